/*
 * Handles the controls on pages 1005 to 1013 of an option form. Each control has a Source method
 * that supplies the value it shows, and an OnClick or OnValidate method that writes the user's
 * change back to numbered options held by BSH. Pages 1007 to 1011 work on grid control 2001
 * instead: each grid handler wraps the current grid row in a record class, writes the edited
 * column, and decides through its return value whether an insert or delete may go ahead. When a
 * page is selected, FORM.SetSubForm is called first and UpdateSubform after it. The default-value
 * buttons also end with UpdateSubform once they have written their fixed option values.
 */
namespace dalririo.translated
{
	using saXmlHtmlParser;
	using saPdfLib;
	using saRecordLib;
	using craftsBase.Modules;
	using craftsReport;
	using craftsMgt.Database;
	using craftsMgt;

	public partial class fm000104_code : CVbsFormModule, Ifm000104_code
	{

		// CONTROLS EVENTS ALWAYS NAME WITH Page Level-Nr and control Nr
		// CONTROLS EVENTS ALWAYS ANPASSEN
		#region "Page 1005"
		public void OnValidate_Page1005_C2038()
		{
			int fc = 0;
			string s = "";
			fc = 2038;
			// The control number set in fc is read back from the subform. The text is uppercased
			// before it is stored, so "abc" entered in control 2038 is saved in option 5318 as
			// "ABC". Options 5319 to 5321 below follow the same pattern.
			s = FORM.SubForm.GetControlData(fc);
			BSH.SetFs99OptString(5318, CVbsBase.UCase(CVbsBase.CStr(s)));
		}

		public object Source_Page1005_C2039()
		{
			return BSH.GetFs99OptString(5319);
		}

		public void OnValidate_Page1005_C2039()
		{
			int fc = 0;
			string s = "";
			fc = 2039;
			s = FORM.SubForm.GetControlData(fc);
			BSH.SetFs99OptString(5319, CVbsBase.UCase(CVbsBase.CStr(s)));
		}

		public object Source_Page1005_C2041()
		{
			return BSH.GetFs99OptString(5320);
		}

		public void OnValidate_Page1005_C2041()
		{
			int fc = 0;
			string s = "";
			fc = 2041;
			s = FORM.SubForm.GetControlData(fc);
			BSH.SetFs99OptString(5320, CVbsBase.UCase(CVbsBase.CStr(s)));
		}

		public object Source_Page1005_C2040()
		{
			return BSH.GetFs99OptString(5321);
		}

		public void OnValidate_Page1005_C2040()
		{
			int fc = 0;
			string s = "";
			fc = 2040;
			s = FORM.SubForm.GetControlData(fc);
			BSH.SetFs99OptString(5321, CVbsBase.UCase(CVbsBase.CStr(s)));
		}

		public object Source_Page1005_C2047()
		{
			// The checkbox is derived rather than stored: it shows true only while option 5322 is
			// an empty string, and its click handler changes nothing.
			return BSH.GetFs99OptString(5322) == "";
		}

		public void OnClick_Page1005_C2047()
		{
		}

		public object Source_Page1005_C2045()
		{
			return GetFS_Bool(5346);
		}

		public void OnClick_Page1005_C2045()
		{
			// Each click handler on this page passes ChangeFs99Bool the same option number that
			// its Source method reads, so the shown value and the changed option stay paired.
			ChangeFs99Bool(5346);
		}

		public object Source_Page1005_C2046()
		{
			return GetFS_Bool(5310);
		}


		public void OnClick_Page1005_C2046()
		{
			ChangeFs99Bool(5310);
		}

		public object Source_Page1005_C2048()
		{
			return GetFS_Bool(5347);
		}

		public void OnClick_Page1005_C2048()
		{
			ChangeFs99Bool(5347);
		}

		public object Source_Page1005_C2011()
		{
			// The value comes from GetUseCodepages, and the click handler is empty, so this page
			// itself never writes it.
			return GetUseCodepages();
		}

		public bool Enable_Page1005_C2011()
		{
			// The control is enabled only when the client type is exactly "Win32"; C2004 and C2012
			// use the same test.
			return (BSH.Main.ClientType == "Win32");
		}

		public void OnClick_Page1005_C2011()
		{
		}

		public object Source_Page1005_C2007()
		{
			// This Source reads the option as a long through GetFs99OptLong rather than
			// GetFS_Bool, so the control receives the raw stored number.
			return BSH.GetFs99OptLong(5230);
		}
		public void OnClick_Page1005_C2007()
		{
			ChangeFs99Bool(5230);
		}

		public object Source_Page1005_C2005()
		{
			return BSH.GetFs99OptLong(5066);
		}
		public void OnClick_Page1005_C2005()
		{
			ChangeFs99Bool(5066);
		}

		public object Source_Page1005_C2002()
		{
			return BSH.GetFs99OptLong(5036);
		}

		public void OnClick_Page1005_C2002()
		{
			ChangeFs99Bool(5036);
		}

		public object Source_Page1005_C2003()
		{
			return BSH.GetFs99OptLong(5037);
		}

		public void OnClick_Page1005_C2003()
		{
			ChangeFs99Bool(5037);
		}

		/// <summary>
		/// Option 5267 is read here as a string and again by Source_Page1005_C2014 through
		/// GetFS_Bool. Options 5271, 5275 and 5279 are paired the same way with C2018/C2019,
		/// C2023/C2024 and C2028/C2029.
		/// </summary>
		public object Source_Page1005_C2013()
		{
			return GetFS_String(5267);
		}

		public void OnValidate_Page1005_C2013()
		{
			int fc = 0;
			string s = "";
			fc = 2013;
			s = FORM.SubForm.GetControlData(fc);
			// Unlike options 5318 to 5321, this text is stored as entered, without uppercasing.
			SetFS_String(5267, s);
		}

		public object Source_Page1005_C2014()
		{
			return GetFS_Bool(5267);
		}

		public void OnClick_Page1005_C2014()
		{
			ChangeFs99Bool(5267);
		}

		public object Source_Page1005_C2015()
		{
			return GetFS_Bool(5268);
		}

		public void OnClick_Page1005_C2015()
		{
			ChangeFs99Bool(5268);
		}

		public object Source_Page1005_C2016()
		{
			return GetFS_Bool(5269);
		}

		public void OnClick_Page1005_C2016()
		{
			ChangeFs99Bool(5269);
		}

		public object Source_Page1005_C2017()
		{
			return GetFS_Bool(5270);
		}

		public void OnClick_Page1005_C2017()
		{
			ChangeFs99Bool(5270);
		}

		public object Source_Page1005_C2018()
		{
			return GetFS_String(5271);
		}

		public void OnValidate_Page1005_C2018()
		{
			int fc = 0;
			string s = "";
			fc = 2018;
			s = FORM.SubForm.GetControlData(fc);
			SetFS_String(5271, s);
		}

		public object Source_Page1005_C2019()
		{
			return GetFS_Bool(5271);
		}

		public void OnClick_Page1005_C2019()
		{
			ChangeFs99Bool(5271);
		}

		public object Source_Page1005_C2020()
		{
			return GetFS_Bool(5272);
		}

		public void OnClick_Page1005_C2020()
		{
			ChangeFs99Bool(5272);
		}

		public object Source_Page1005_C2021()
		{
			return GetFS_Bool(5273);
		}

		public void OnClick_Page1005_C2021()
		{
			ChangeFs99Bool(5273);
		}

		public object Source_Page1005_C2022()
		{
			return GetFS_Bool(5274);
		}

		public void OnClick_Page1005_C2022()
		{
			ChangeFs99Bool(5274);
		}

		public object Source_Page1005_C2023()
		{
			return GetFS_String(5275);
		}

		public void OnValidate_Page1005_C2023()
		{
			int fc = 0;
			string s = "";
			fc = 2023;
			s = FORM.SubForm.GetControlData(fc);
			SetFS_String(5275, s);
		}

		public object Source_Page1005_C2024()
		{
			return GetFS_Bool(5275);
		}

		public void OnClick_Page1005_C2024()
		{
			ChangeFs99Bool(5275);
		}

		public object Source_Page1005_C2025()
		{
			return GetFS_Bool(5276);
		}

		public void OnClick_Page1005_C2025()
		{
			ChangeFs99Bool(5276);
		}

		public object Source_Page1005_C2026()
		{
			return GetFS_Bool(5277);
		}

		public void OnClick_Page1005_C2026()
		{
			ChangeFs99Bool(5277);
		}

		public object Source_Page1005_C2027()
		{
			return GetFS_Bool(5278);
		}

		public void OnClick_Page1005_C2027()
		{
			ChangeFs99Bool(5278);
		}


		public object Source_Page1005_C2028()
		{
			return GetFS_String(5279);
		}

		public void OnValidate_Page1005_C2028()
		{
			int fc = 0;
			string s = "";
			fc = 2028;
			s = FORM.SubForm.GetControlData(fc);
			SetFS_String(5279, s);
		}

		public object Source_Page1005_C2029()
		{
			return GetFS_Bool(5279);
		}

		public void OnClick_Page1005_C2029()
		{
			ChangeFs99Bool(5279);
		}

		public object Source_Page1005_C2030()
		{
			return GetFS_Bool(5280);
		}

		public void OnClick_Page1005_C2030()
		{
			ChangeFs99Bool(5280);
		}

		public object Source_Page1005_C2031()
		{
			return GetFS_Bool(5281);
		}

		public void OnClick_Page1005_C2031()
		{
			ChangeFs99Bool(5281);
		}

		public object Source_Page1005_C2032()
		{
			return GetFS_Bool(5282);
		}

		public void OnClick_Page1005_C2032()
		{
			ChangeFs99Bool(5282);
		}

		public object Source_Page1005_C2033()
		{
			return GetFS_Bool(5284);
		}

		public void OnClick_Page1005_C2033()
		{
			ChangeFs99Bool(5284);
		}


		public object Source_Page1005_C2006()
		{
			// The control is true only when option 30002 is set and option 5418 is not. With 30002
			// true and 5418 true it shows false. No click handler writes either option.
			return (GetFS_Bool(30002) && !GetFS_Bool(5418));
		}

		public object Source_Page1005_C2004()
		{
			return BSH.GetFs99OptLong(5045);
		}

		public bool Enable_Page1005_C2004()
		{
			return (BSH.Main.ClientType == "Win32");
		}

		public void OnClick_Page1005_C2004()
		{
			ChangeFs99Bool(5045);
		}

		public object Source_Page1005_C2044()
		{
			return GetFS_Bool(5342);
		}

		public void OnClick_Page1005_C2044()
		{
			ChangeFs99Bool(5342);
		}

		public object Source_Page1005_C2043()
		{
			return BSH.GetFs99OptLong(5420);
		}

		public void OnClick_Page1005_C2043()
		{
			// The option changes only when the dialog returns exactly "Yes". Any other answer
			// leaves option 5420 untouched. The message tells the user the change takes effect at
			// the next login.
			if ("Yes" == Confirm("YesNo", "Die Änderung wirkt erst nach der nächsten Anmeldung"))
			{
				ChangeFs99Bool(5420);
			}
		}

		public object Source_Page1005_C2049()
		{
			return GetFS_Bool(5421);
		}

		public void OnClick_Page1005_C2049()
		{
			ChangeFs99Bool(5421);
		}

		public object Source_Page1005_C2050()
		{
			return GetFS_Bool(5422);
		}

		public void OnClick_Page1005_C2050()
		{
			ChangeFs99Bool(5422);
		}

		public object Source_Page1005_C2012()
		{
			return "";
		}

		public bool Enable_Page1005_C2012()
		{
			return (BSH.Main.ClientType == "Win32");
		}

		public void OnClick_Page1005_C2012()
		{
		}

		public object Source_Page1005_C2001()
		{
			return "";
		}

		public void OnClick_Page1005_C2001()
		{
			// Defaults are written only after AskDefaultWerte returns true. Only the five numeric
			// options below are reset; the string and GetFS_Bool options on this page keep their
			// values.
			if (AskDefaultWerte())
			{
				BSH.SetFs99OptLong(5036, 0);
				BSH.SetFs99OptLong(5037, 0);
				BSH.SetFs99OptLong(5045, 1);
				BSH.SetFs99OptLong(5066, 0);
				BSH.SetFs99OptLong(5205, 1);
				// UpdateSubform runs after all writes so the controls are refreshed only once the
				// whole set of defaults is in place.
				UpdateSubform();
			}
		}

		#endregion

		#region "Page 1006"
		public void OnSelect_Page1006()
		{
			// The subform is set to "Page1006" with 382 and 292 before UpdateSubform is called, so
			// the update works on the newly set page.
			FORM.SetSubForm("Page1006", 382, 292);
			UpdateSubform();
		}

		public object Source_Page1006_C2001()
		{
			return BSH.GetFs99OptLong(5012);
		}

		public void OnClick_Page1006_C2001()
		{
			ChangeFs99Bool(5012);
		}

		public object Source_Page1006_C2002()
		{
			return BSH.GetFs99OptLong(5013);
		}

		public void OnClick_Page1006_C2002()
		{
			ChangeFs99Bool(5013);
		}

		public object Source_Page1006_C2003()
		{
			return BSH.GetFs99OptLong(5014);
		}

		public void OnClick_Page1006_C2003()
		{
			ChangeFs99Bool(5014);
		}

		public object Source_Page1006_C2004()
		{
			return BSH.GetFs99OptLong(5015);
		}

		public void OnClick_Page1006_C2004()
		{
			ChangeFs99Bool(5015);
		}

		public object Source_Page1006_C2005()
		{
			return BSH.GetFs99OptLong(5016);
		}

		public void OnClick_Page1006_C2005()
		{
			ChangeFs99Bool(5016);
		}

		public object Source_Page1006_C2006()
		{
			return BSH.GetFs99OptLong(5017);
		}

		public void OnClick_Page1006_C2006()
		{
			ChangeFs99Bool(5017);
		}

		public object Source_Page1006_C2007()
		{
			return BSH.GetFs99OptLong(5018);
		}

		public void OnClick_Page1006_C2007()
		{
			ChangeFs99Bool(5018);
		}

		public object Source_Page1006_C2022()
		{
			return BSH.GetFs99OptLong(5019);
		}

		public void OnClick_Page1006_C2022()
		{
			ChangeFs99Bool(5019);
		}

		public object Source_Page1006_C2008()
		{
			return BSH.GetFs99OptLong(5020);
		}

		public void OnClick_Page1006_C2008()
		{
			ChangeFs99Bool(5020);
		}

		public object Source_Page1006_C2009()
		{
			return BSH.GetFs99OptLong(5021);
		}

		public void OnClick_Page1006_C2009()
		{
			ChangeFs99Bool(5021);
		}

		public object Source_Page1006_C2016()
		{
			return BSH.GetFs99OptLong(5022);
		}

		public void OnClick_Page1006_C2016()
		{
			ChangeFs99Bool(5022);
		}

		public object Source_Page1006_C2017()
		{
			return BSH.GetFs99OptLong(7039);
		}

		public void OnClick_Page1006_C2017()
		{
			// This toggle is written inline on the long value: any nonzero value, not just 1,
			// becomes 0, and 0 becomes 1. Options 7112 and 7113 below work the same way.
			if (BSH.GetFs99OptLong(7039) != 0)
			{
				BSH.SetFs99OptLong(7039, 0);
			}
			else
			{
				BSH.SetFs99OptLong(7039, 1);
			}
		}

		public object Source_Page1006_C2018()
		{
			return BSH.GetFs99OptLong(7112);
		}

		public void OnClick_Page1006_C2018()
		{
			if (BSH.GetFs99OptLong(7112) != 0)
			{
				BSH.SetFs99OptLong(7112, 0);
			}
			else
			{
				BSH.SetFs99OptLong(7112, 1);
			}
		}

		public object Source_Page1006_C2019()
		{
			return BSH.GetFs99OptLong(7113);
		}

		public void OnClick_Page1006_C2019()
		{
			if (BSH.GetFs99OptLong(7113) != 0)
			{
				BSH.SetFs99OptLong(7113, 0);
			}
			else
			{
				BSH.SetFs99OptLong(7113, 1);
			}
		}

		public object Source_Page1006_C2020()
		{
			return BSH.GetFs99OptLong(5023);
		}

		public void OnClick_Page1006_C2020()
		{
			ChangeFs99Bool(5023);
		}

		public object Source_Page1006_C2021()
		{
			return BSH.GetFs99OptLong(5024);
		}

		public void OnClick_Page1006_C2021()
		{
			ChangeFs99Bool(5024);
		}

		public object Source_Page1006_C2024()
		{
			// Option 5040 acts as a checkbox that is true only at the value 2. Any other stored
			// value, such as 1, shows as unchecked.
			return (BSH.GetFs99OptLong(5040) == 2);
		}

		public void OnClick_Page1006_C2024()
		{
			// A click sets 0 when the value is 2 and sets 2 otherwise, so a stored 1 becomes 2 on
			// the first click.
			if (BSH.GetFs99OptLong(5040) == 2)
			{
				BSH.SetFs99OptLong(5040, 0);
			}
			else
			{
				BSH.SetFs99OptLong(5040, 2);
			}
		}

		public object Source_Page1006_C2025()
		{
			return BSH.GetFs99OptLong(5041);
		}

		public void OnClick_Page1006_C2025()
		{
			ChangeFs99Bool(5041);
		}

		public object Source_Page1006_C2026()
		{
			return BSH.GetFs99OptLong(5046);
		}

		public void OnClick_Page1006_C2026()
		{
			ChangeFs99Bool(5046);
		}

		public object Source_Page1006_C2010()
		{
			return BSH.GetFs99OptLong(5025);
		}

		public void OnClick_Page1006_C2010()
		{
			ChangeFs99Bool(5025);
		}

		public object Source_Page1006_C2011()
		{
			return BSH.GetFs99OptLong(5027);
		}

		public void OnClick_Page1006_C2011()
		{
			ChangeFs99Bool(5027);
		}

		public object Source_Page1006_C2012()
		{
			return BSH.GetFs99OptLong(5028);
		}

		public void OnClick_Page1006_C2012()
		{
			ChangeFs99Bool(5028);
		}

		public object Source_Page1006_C2013()
		{
			return BSH.GetFs99OptLong(5029);
		}

		public void OnClick_Page1006_C2013()
		{
			ChangeFs99Bool(5029);
		}

		public object Source_Page1006_C2014()
		{
			return BSH.GetFs99OptLong(5030);
		}

		public void OnClick_Page1006_C2014()
		{
			ChangeFs99Bool(5030);
		}

		public object Source_Page1006_C2015()
		{
			return GetFS_Bool(5289);
		}

		public void OnClick_Page1006_C2015()
		{
			// Here the flag is flipped through GetFS_Bool and SetFS_Bool instead of
			// ChangeFs99Bool. C2037 does the same for option 5417.
			SetFS_Bool(5289, !GetFS_Bool(5289));
		}

		public object Source_Page1006_C2037()
		{
			return GetFS_Bool(5417);
		}


		public void OnClick_Page1006_C2037()
		{
			SetFS_Bool(5417, !GetFS_Bool(5417));
		}

		public object Source_Page1006_C2023()
		{
			return "";
		}

		public void OnClick_Page1006_C2023()
		{
			// After confirmation, every numeric option on this page is reset, including 7039, 7112
			// and 7113 and option 5040 set to 0, which unchecks C2024. The text options 5324 to
			// 5334 and the flags 5289 and 5417 are not touched.
			if (AskDefaultWerte())
			{
				BSH.SetFs99OptLong(5012, 0);
				BSH.SetFs99OptLong(5013, 1);
				BSH.SetFs99OptLong(5014, 0);
				BSH.SetFs99OptLong(5015, 0);
				BSH.SetFs99OptLong(5016, 1);
				BSH.SetFs99OptLong(5017, 1);
				BSH.SetFs99OptLong(5018, 0);
				BSH.SetFs99OptLong(5019, 1);
				BSH.SetFs99OptLong(5020, 1);
				BSH.SetFs99OptLong(5021, 1);
				BSH.SetFs99OptLong(5022, 0);
				BSH.SetFs99OptLong(7039, 0);
				BSH.SetFs99OptLong(7112, 1);
				BSH.SetFs99OptLong(7113, 1);
				BSH.SetFs99OptLong(5023, 1);
				BSH.SetFs99OptLong(5024, 1);
				BSH.SetFs99OptLong(5040, 0);
				BSH.SetFs99OptLong(5041, 1);
				BSH.SetFs99OptLong(5046, 0);
				BSH.SetFs99OptLong(5025, 0);
				BSH.SetFs99OptLong(5027, 1);
				BSH.SetFs99OptLong(5028, 1);
				BSH.SetFs99OptLong(5029, 1);
				BSH.SetFs99OptLong(5030, 1);
				UpdateSubform();
			}
		}

		public object Source_Page1006_C2036()
		{
			return BSH.GetFs99OptString(5331);
		}

		public void OnValidate_Page1006_C2036()
		{
			int fc = 0;
			string s = "";
			fc = 2036;
			s = FORM.SubForm.GetControlData(fc);
			// The text on this page is stored as entered, with no uppercasing, unlike options 5318
			// to 5321 on page 1005.
			BSH.SetFs99OptString(5331, CVbsBase.CStr(s));
		}

		public object Source_Page1006_C2035()
		{
			return BSH.GetFs99OptString(5332);
		}

		public void OnValidate_Page1006_C2035()
		{
			int fc = 0;
			string s = "";
			fc = 2035;
			s = FORM.SubForm.GetControlData(fc);
			BSH.SetFs99OptString(5332, CVbsBase.CStr(s));
		}

		public object Source_Page1006_C2034()
		{
			return BSH.GetFs99OptString(5333);
		}

		public void OnValidate_Page1006_C2034()
		{
			int fc = 0;
			string s = "";
			fc = 2034;
			s = FORM.SubForm.GetControlData(fc);
			BSH.SetFs99OptString(5333, CVbsBase.CStr(s));
		}

		public object Source_Page1006_C2033()
		{
			return BSH.GetFs99OptString(5334);
		}

		public void OnValidate_Page1006_C2033()
		{
			int fc = 0;
			string s = "";
			fc = 2033;
			s = FORM.SubForm.GetControlData(fc);
			BSH.SetFs99OptString(5334, CVbsBase.CStr(s));
		}


		public object Source_Page1006_C2028()
		{
			return BSH.GetFs99OptString(5324);
		}

		public void OnValidate_Page1006_C2028()
		{
			int fc = 0;
			string s = "";
			fc = 2028;
			s = FORM.SubForm.GetControlData(fc);
			BSH.SetFs99OptString(5324, CVbsBase.CStr(s));
		}

		public object Source_Page1006_C2029()
		{
			return BSH.GetFs99OptString(5325);
		}

		public void OnValidate_Page1006_C2029()
		{
			int fc = 0;
			string s = "";
			fc = 2029;
			s = FORM.SubForm.GetControlData(fc);
			BSH.SetFs99OptString(5325, CVbsBase.CStr(s));
		}

		public object Source_Page1006_C2030()
		{
			return BSH.GetFs99OptString(5326);
		}

		public void OnValidate_Page1006_C2030()
		{
			int fc = 0;
			string s = "";
			fc = 2030;
			s = FORM.SubForm.GetControlData(fc);
			BSH.SetFs99OptString(5326, CVbsBase.CStr(s));
		}

		public object Source_Page1006_C2031()
		{
			return BSH.GetFs99OptString(5327);
		}

		public void OnValidate_Page1006_C2031()
		{
			int fc = 0;
			string s = "";
			fc = 2031;
			s = FORM.SubForm.GetControlData(fc);
			BSH.SetFs99OptString(5327, CVbsBase.CStr(s));
		}

		public object Source_Page1006_C2032()
		{
			return BSH.GetFs99OptString(5328);
		}

		public void OnValidate_Page1006_C2032()
		{
			int fc = 0;
			string s = "";
			fc = 2032;
			s = FORM.SubForm.GetControlData(fc);
			BSH.SetFs99OptString(5328, CVbsBase.CStr(s));
		}

		#endregion

		#region "Page 1007"
		public void OnSelect_Page1007()
		{
			FORM.SetSubForm("Page1007", 382, 292);
			UpdateSubform();
		}

		public object Source_Page1007_C2001()
		{
			return "";
		}

		public void OnValidate_Page1007_C2001()
		{
			// The edited grid row is wrapped in a CKalkulationsgruppen record. Its number is cast
			// to a long so the option columns below can store which group was chosen.
			IsaGridRecord gr = null;
			IKalkulationsgruppen rec = null;
			int i = 0;
			gr = GetSubFormGrid(2001);
			rec = new CKalkulationsgruppen(gr);
			i = SYSTEM.CastLong(rec.m_Nr);
			// InputCol identifies the edited column. Columns 1002 to 1009 write a field of the row
			// and save it with Update; columns 2011 to 2014 write options instead of the row.
			switch (gr.InputCol)
			{
				case 1002:
					rec.o_VhMat = gr.InputText;
					// Setting the material surcharge also copies rec.m_VhMat into the Fremd, Ne
					// and Sonst surcharges. Editing column 1004, 1005 or 1006 afterwards changes
					// only that one field.
					rec.o_VhFremd = rec.m_VhMat;
					rec.o_VhNe = rec.m_VhMat;
					rec.o_VhSonst = rec.m_VhMat;
					rec.Update();
					break;
				case 1003:
					rec.o_VhLohn = gr.InputText;
					rec.Update();
					break;
				case 1004:
					rec.o_VhFremd = gr.InputText;
					rec.Update();
					break;
				case 1005:
					rec.o_VhNe = gr.InputText;
					rec.Update();
					break;
				case 1006:
					rec.o_VhSonst = gr.InputText;
					rec.Update();
					break;
				case 1007:
					rec.o_Name = gr.InputText;
					rec.Update();
					break;
				case 1008:
					rec.o_LohnAnt1 = gr.InputText;
					rec.Update();
					break;
				case 1009:
					rec.o_LohnAnt2 = gr.InputText;
					rec.Update();
					break;
				case 2011:
					// Each of options 5236 to 5239 holds a single group number, so only one row
					// per column can be the chosen one. For example, checking column 2011 on group
					// 7 stores 7 in option 5236, and unchecking it on any row stores 0.
					if (SYSTEM.CastLong(gr.InputText) != 0)
					{
						BSH.SetFs99OptLong(5236, i);
					}
					else
					{
						BSH.SetFs99OptLong(5236, 0);
					}
					// The whole grid is refreshed because changing the option alters the checkbox
					// shown on other rows, not just the edited one.
					gr.RefreshEx(true, true);
					break;
				case 2012:
					if (SYSTEM.CastLong(gr.InputText) != 0)
					{
						BSH.SetFs99OptLong(5237, i);
					}
					else
					{
						BSH.SetFs99OptLong(5237, 0);
					}
					gr.RefreshEx(true, true);
					break;
				case 2013:
					if (SYSTEM.CastLong(gr.InputText) != 0)
					{
						BSH.SetFs99OptLong(5238, i);
					}
					else
					{
						BSH.SetFs99OptLong(5238, 0);
					}
					gr.RefreshEx(true, true);
					break;
				case 2014:
					if (SYSTEM.CastLong(gr.InputText) != 0)
					{
						BSH.SetFs99OptLong(5239, i);
					}
					else
					{
						BSH.SetFs99OptLong(5239, 0);
					}
					gr.RefreshEx(true, true);
					break;
			}
		}

		public bool OnInsert_Page1007_C2001()
		{
			IKalkulationsgruppen firstrec = null;
			IKalkulationsgruppen rec = null;
			firstrec = new CKalkulationsgruppen((IsaRecord)GetSubFormGrid(2001));
			rec = firstrec.CreateNewInstance();
			// The lookup runs on a separate instance so that firstrec stays free to receive the
			// new row's values. Key 0 with GoBottom positions it on the last record.
			rec.CurrentKey = (0);
			rec.GoBottom();
			// An insert is refused while the last group number is below 15.
			if (SYSTEM.CastLong(rec.m_Nr) < 15)
				return false;
			// The new number is the last number plus one, formatted by SYSTEM.FormatLong with
			// argument 2. For example, a last number of 15 gives 16 for the new row, which starts
			// with zero surcharges and an empty name.
			firstrec.x_Nr = SYSTEM.FormatLong(SYSTEM.CastLong(rec.m_Nr) + 1, 2);
			firstrec.x_VhMat = 0;
			firstrec.x_VhLohn = 0;
			firstrec.x_VhFremd = 0;
			firstrec.x_VhNe = 0;
			firstrec.x_VhSonst = 0;
			firstrec.x_Name = "";
			return true;
		}

		public bool OnDelete_Page1007_C2001()
		{
			IKalkulationsgruppen rec = null;
			rec = new CKalkulationsgruppen((IsaRecord)GetSubFormGrid(2001));
			// Groups numbered 15 or lower can never be deleted. Higher numbers still need
			// AskDelete to return true.
			if (SYSTEM.CastLong(rec.m_Nr) <= 15)
				return false;
			return AskDelete("");
		}

		public void OnPrint_Page1007_C2001()
		{
			// Printing the grid calls report 310 through BSH.ReportCall with an empty third
			// argument.
			BSH.ReportCall(this, 310, "");
		}

		public object Source_Page1007_C2002()
		{
			return "";
		}

		public void OnClick_Page1007_C2002()
		{
		}

		#endregion

		#region "Page 1008"
		public void OnSelect_Page1008()
		{
			FORM.SetSubForm("Page1008", 382, 292);
			// InsertMissingPE runs between setting the subform and UpdateSubform, so any rows it
			// adds are in place before the page is refreshed.
			InsertMissingPE();
			UpdateSubform();
		}

		public object Source_Page1008_C2001()
		{
			return "";
		}

		public void OnValidate_Page1008_C2001()
		{
			IsaGridRecord gr = null;
			IPreiseinheiten rec = null;
			int i = 0;
			gr = GetSubFormGrid(2001);
			rec = new CPreiseinheiten(gr);
			// Only rows numbered above 5 accept a new factor, and only a value that casts to a
			// positive long is applied. On row 6, input "12" sets the factor to 12, while "0" or
			// "-3" leave it unchanged. Rows 1 to 5 ignore every edit.
			if (SYSTEM.CastLong(rec.m_Nr) > 5)
			{
				i = SYSTEM.CastLong(gr.InputText);
				if (i > 0)
				{
					rec.o_Faktor = i;
				}
			}
		}

		public bool OnInsert_Page1008_C2001()
		{
			// Insert and delete always return false on this grid, so its rows can only be edited,
			// never added or removed.
			return false;
		}

		public bool OnDelete_Page1008_C2001()
		{
			return false;
		}

		public object Source_Page1008_C2002()
		{
			return "";
		}

		public void OnClick_Page1008_C2002()
		{
		}

		#endregion

		#region "Page 1009"
		public void OnSelect_Page1009()
		{
			FORM.SetSubForm("Page1009", 382, 292);
			UpdateSubform();
		}

		public object Source_Page1009_C2001()
		{
			return "";
		}

		public bool OnInsert_Page1009_C2001()
		{
			INichteisen firstrec = null;
			INichteisen rec = null;
			string s = "";
			string msg = "";
			firstrec = new CNichteisen((IsaRecord)GetSubFormGrid(2001));
			rec = firstrec.CreateNewInstance();
			// The new type is asked for with the number 2, which is also passed to KeyStr and
			// FindFirst below. Leading and trailing spaces are trimmed before the input is
			// checked.
			s = CVbsBase.RTrim(CVbsBase.LTrim(TextInput("Neue Art", "", 2)));
			// An empty or all-space input cancels the insert without any message.
			if (CVbsBase.Len(s) == 0)
			{
				return false;
			}
			// The duplicate check runs on the separate instance rec. A match shows a message and
			// refuses the insert, so two rows with the same type are not created through this
			// handler.
			if (rec.FindFirst(CVbsBase.KeyStr(s, 2), 2))
			{
				msg = "Die Rohstoffart " + s + " existert bereits.";
				Confirm("", msg);
				return false;
			}
			// A new type starts with a daily price of 0 and 1 kg per price.
			firstrec.x_Art = s;
			firstrec.x_Tagespreis = 0;
			firstrec.x_KgJePreis = 1;
			return true;
		}

		public bool OnDelete_Page1009_C2001()
		{
			return AskDelete("Diese Rohstoffart entfernen?");
		}

		public object Source_Page1009_C2002()
		{
			return "";
		}

		public void OnClick_Page1009_C2002()
		{
		}

		#endregion

		#region "Page 1010"
		public void OnSelect_Page1010()
		{
			FORM.SetSubForm("Page1010", 382, 292);
			UpdateSubform();
		}

		public object Source_Page1010_C2001()
		{
			return "";
		}

		public void OnValidate_Page1010_C2001()
		{
			IsaGridRecord gr = null;
			IKostenstellen rec = null;
			gr = GetSubFormGrid(2001);
			rec = new CKostenstellen(gr);
			switch (gr.InputCol)
			{
				case 1004:
					// Only column 1004, the name, is written; edits in any other column are
					// ignored by this handler.
					rec.o_NAME = gr.InputText;
					break;
			}
		}

		public bool OnInsert_Page1010_C2001()
		{
			IKostenstellen firstrec = null;
			IKostenstellen rec = null;
			string s = "";
			string msg = "";
			firstrec = new CKostenstellen((IsaRecord)GetSubFormGrid(2001));
			rec = firstrec.CreateNewInstance();
			// The new cost centre number is uppercased and trimmed, so input " ab1 " becomes
			// "AB1". The number 8 used here is also passed to KeyStr and FindFirst below.
			s = CVbsBase.RTrim(CVbsBase.LTrim(CVbsBase.UCase(TextInput("Neue Kostenstelle", "", 8))));
			if (CVbsBase.Len(s) == 0)
			{
				return false;
			}
			// Key 0 is selected before the search so that FindFirst looks up the cost centre
			// number. An existing number shows a message and refuses the insert.
			rec.CurrentKey = (0);
			if (rec.FindFirst(CVbsBase.KeyStr(s, 8), 8))
			{
				msg = "Die Kostenstelle " + s + " existert bereits.";
				Confirm("", msg);
				return false;
			}
			firstrec.x_KSTNUMMER = s;
			return true;
		}

		public bool OnDelete_Page1010_C2001()
		{
			return AskDelete("");
		}

		public object Source_Page1010_C2002()
		{
			return "";
		}

		public void OnClick_Page1010_C2002()
		{
		}

		#endregion

		#region "Page 1011"
		public void OnSelect_Page1011()
		{
			FORM.SetSubForm("Page1011", 382, 292);
			UpdateSubform();
		}

		public object Source_Page1011_C2001()
		{
			return "";
		}

		public void OnValidate_Page1011_C2001()
		{
			IsaGridRecord gr = null;
			IRundungsTabelle rec = null;
			string sFieldName = "";
			gr = GetSubFormGrid(2001);
			rec = new CRundungsTabelle(gr);
			// The grid field name is found by subtracting 1000 from the column, so column 1003
			// looks up field 3. That name is used only in the message of the default case.
			sFieldName = gr.FieldName(gr.InputCol - 1000);
			switch (gr.InputCol)
			{
				case 1002:
					rec.o_BisPreis = gr.InputText;
					break;
				case 1003:
					rec.o_Maske = gr.InputText;
					break;
				case 1004:
					rec.o_ToAdd = gr.InputText;
					break;
				// A column other than 1002 to 1004 writes nothing and shows the column number,
				// field name and entered text in a message box.
				default:
					MsgBox("OnValidate " + CVbsBase.CStr(gr.InputCol) + " " + sFieldName + ":=" + gr.InputText);
					break;
			}
		}

		public bool OnInsert_Page1011_C2001()
		{
			IRundungsTabelle firstrec = null;
			IRundungsTabelle rec = null;
			string sPrsKey = "";
			double decBisPreis = 0;
			string sMaske = "";
			firstrec = new CRundungsTabelle((IsaRecord)GetSubFormGrid(2001));
			rec = firstrec.CreateNewInstance();
			// These defaults are used when the table is empty. In that case the first key is
			// IncString applied to "0001", with a limit price of 0.
			sPrsKey = "0001";
			decBisPreis = 0;
			sMaske = "#######,##";
			// When the table has rows, the new row continues from the last one: its key is
			// IncString of the last key, its limit price is twice the last one, and its mask is
			// copied. For example, a last limit price of 50 gives 100.
			rec.GoBottom();
			if (rec.Recno > 0)
			{
				sPrsKey = rec.m_PrsKey;
				decBisPreis = 2 * rec.m_BisPreis;
				sMaske = rec.m_Maske;
			}
			sPrsKey = CVbsBase.IncString(sPrsKey);
			firstrec.x_PrsKey = sPrsKey;
			// The amount to add always starts at 0, whichever branch supplied the other values.
			firstrec.x_ToAdd = 0;
			firstrec.x_BisPreis = decBisPreis;
			firstrec.x_Maske = sMaske;
			return true;
		}

		public bool OnDelete_Page1011_C2001()
		{
			return AskDelete("");
		}

		public object Source_Page1011_C2002()
		{
			return "";
		}

		public void OnClick_Page1011_C2002()
		{
		}

		#endregion

		#region "Page 1013"
		public void OnSelect_Page1013()
		{
			FORM.SetSubForm("Page1013", 382, 292);
			UpdateSubform();
		}

		public object Source_Page1013_C2004()
		{
			// Option 15010 is read as a long, and no click or validate handler for this control
			// appears on the page.
			return BSH.GetFs99OptLong(15010);
		}


		#endregion
	}
}
