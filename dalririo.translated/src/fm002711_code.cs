/*
 * Backs the options dialog of form 2711, where maintenance, address and contract billing settings
 * are edited on four subform pages rather than as records. Each CreateSubForm_ builder calls one
 * Create_ factory per control, and the input controls are bound to a Source_ method, which mostly
 * reads one numbered option or INI key, and to an OnValidate_ or OnClick_ handler that writes the
 * value back. OnSelect_ handlers show a page by name and refresh it, and CreateSubFormByName maps
 * the same names to the builders. The only state kept between calls is the WartStamm helper,
 * created in DalriRioMain, used by one Adressen field and released in OnExit.
 */
namespace dalririo.translated
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using global::craftsBase.Modules;
	using global::craftsBase.Interfaces;
	using global::craftsMgt.Database;
	using global::craftsReport;
	using global::saRecordLib;
	
	/// <summary>
	/// Exposed to COM with no generated class interface, so COM callers reach the object only
	/// through Ifm002711_code; the fixed Guid keeps its class identity the same wherever it is
	/// registered.
	/// </summary>
	[ComVisible(true)]
	[Guid("7435426D-10C0-4B3A-9CA3-BF800004B501")]
	[ClassInterface(ClassInterfaceType.None)]
	public class fm002711_code : CVbsFormModule, Ifm002711_code
	{
		/// <summary>
		/// Nothing is prepared here. BSH and FORM, which every handler uses, are not declared in
		/// this class, and the page setup and oWartung are done later in DalriRioMain.
		/// </summary>
		public fm002711_code(CVbsBsh param_Bsh) : base(param_Bsh)
		{
		}

		/// <summary>
		/// WartStamm helper built in DalriRioMain with this form as its argument. Only
		/// Source_Adressen_C2004 and OnValidate_Adressen_C2004 read it, so the Adressen page needs
		/// DalriRioMain to have run and OnExit not to have run yet.
		/// </summary>
		private WartStamm oWartung { get; set; }

		private bool bBase64 { get; set; }

		/// <summary>
		/// Sets up the shell of the dialog before any page is built: messages on, the INI profile,
		/// a visible subform area, no record grid and the page titles. oWartung is set from this
		/// point on.
		/// </summary>
		public override void DalriRioMain()
		{
			// The form profile path is relative to the working directory, like the INI paths used
			// below.
			FORM.Messages = true;
			FORM.Profile = "..\\VBS\\FM002711.ini";
			FORM.SubFormVisible = true;
			// With the grid hidden and the subform shown, the pages are the only editing surface;
			// there is no record list because every value edited here is a stored option or INI
			// entry.
			FORM.GridVisible = false;
			FORM.ToolSpace = 2;
			// PageTitles labels only three pages. GetAutoDlgPages also returns
			// "Vertragsabrechnung", and that page is created by CreateSubFormByName as well.
			FORM.PageTitles = "Eigenschaften= Optionen ;Special= Erweitert ;Adressen= Adressen / Belegart ;";
			this.oWartung = new WartStamm(this);
			// bBase64 is set here but not read anywhere in this class.
			this.bBase64 = true;
		}

		private fm002711_code ThisObject()
		{
			return this;
		}
		
		/// <summary>
		/// 2711 is the same number that appears in the class name and in the FM002711.ini profile
		/// set in DalriRioMain.
		/// </summary>
		public override int GetFormNo()
		{
			return 2711;
		}
		
		/// <summary>
		/// Every record action is switched off, because each control writes its value to the option
		/// store or INI file as soon as it is edited or clicked.
		/// </summary>
		public override void OnInit()
		{
			FORM.AcceptEnabled = false;
			FORM.InsertEnabled = false;
			FORM.DeleteEnabled = false;
			FORM.SaveEnabled = false;
			FORM.PrintEnabled = false;
			// With "(auto)" no page list is given here; the GetAutoDlgPages and
			// CreateSubFormByName overrides below are the ones that name and build the pages.
			FORM.DlgPages = "(auto)";
		}
		
		/// <summary>
		/// The subform is removed before oWartung is released, so no handler that reads oWartung
		/// can run on a page that is still shown.
		/// </summary>
		public override void OnExit()
		{
			FORM.SetSubForm("");
			this.oWartung = null;
		}

		/// <summary>
		/// The control handlers call FORM.SubForm.UpdateControls without this guard; they are only
		/// reached from a control on a page that exists, whereas this method is also called right
		/// after a page switch.
		/// </summary>
		public void UpdateSubform()
		{
			// Page handlers call this right after SetSubForm. The guard avoids touching a subform
			// that was not created, for example when CreateSubFormByName returns null.
			if (FORM.SubFormPresent)
				FORM.SubForm.UpdateControls();
		}
		
		/// <summary>
		/// Shows the Eigenschaften page and refreshes it. SetSubForm has to come first, otherwise
		/// UpdateSubform would refresh the page shown before, or find none at all.
		/// </summary>
		public void OnSelect_Eigenschaften()
		{
			FORM.SetSubForm("Eigenschaften");
			this.UpdateSubform();
		}

		/// <summary>
		/// Supplies option 9900 as text to the WartungProjekt edit C2001, whose TextLimit of 20
		/// bounds what can be typed into it.
		/// </summary>
		public object Source_Eigenschaften_C2001()
		{
			return BSH.GetFs99OptString(9900);
		}

		/// <summary>
		/// nc must equal the id in the control name "C2001", or GetControlData would read a
		/// different field. The text is stored without a lookup, so a number that matches no
		/// project is still kept exactly as typed.
		/// </summary>
		public void OnValidate_Eigenschaften_C2001()
		{
			int nc;
			string s;
			
			nc = 2001;
			s = FORM.SubForm.GetControlData(nc);
			// The project number is stored exactly as typed. UpdateControls then refreshes the
			// page so the value read back from the store is what is shown.
			BSH.SetFs99OptString(9900, CStr(s) );
			FORM.SubForm.UpdateControls();
		}
		public object Source_Eigenschaften_C2034()
		{
			return "";
		}

		/// <summary>
		/// Edit C2001 and this button, both on row y 14, write the same option 9900, so whichever
		/// ran last decides the stored project number. After a hit, the refresh puts the chosen
		/// m_PRJNR into C2001.
		/// </summary>
		public void OnClick_Eigenschaften_C2034()
		{
			IBelege dBelege;
			
			// The search is seeded with the stored project number. Only a found record replaces
			// it; cancelling keeps the old value.
			dBelege = BSH.Main.Search_PrjNr(this, BSH.GetFs99OptString(9900));
			if (!SYSTEM.IsEmpty(dBelege))
			{
				BSH.SetFs99OptString(9900, dBelege.m_PRJNR);
				FORM.SubForm.UpdateControls();
			}
		}
		/// <summary>
		/// Option 9927 is the service project number, shown in C2033 on row y 28. Unlike C2001 this
		/// edit gets no TextLimit, so the control does not bound its length.
		/// </summary>
		public object Source_Eigenschaften_C2033()
		{
			return BSH.GetFs99OptString(9927);
		}

		/// <summary>
		/// Stores the typed text in 9927 unchanged and refreshes the page, in the same way as the
		/// handler for 9900.
		/// </summary>
		public void OnValidate_Eigenschaften_C2033()
		{
			int nc;
			string s;
			
			nc = 2033;
			s = FORM.SubForm.GetControlData(nc);
			BSH.SetFs99OptString(9927, CStr(s) );
			FORM.SubForm.UpdateControls();
		}
		public object Source_Eigenschaften_C2035()
		{
			return "";
		}

		/// <summary>
		/// Same search as C2034, but seeded with and writing to option 9927, the service project. A
		/// cancelled search leaves 9927 as it was.
		/// </summary>
		public void OnClick_Eigenschaften_C2035()
		{
			IBelege dBelege;
			
			dBelege = BSH.Main.Search_PrjNr(this, BSH.GetFs99OptString(9927));
			if (!SYSTEM.IsEmpty(dBelege))
			{
				BSH.SetFs99OptString(9927, dBelege.m_PRJNR);
				FORM.SubForm.UpdateControls();
			}
		}
		/// <summary>
		/// Option 8152 holds the last object number as text, so whatever is typed, digits or not,
		/// is what gets stored; the TextLimit of 20 on C2002 bounds it.
		/// </summary>
		public object Source_Eigenschaften_C2002()
		{
			return BSH.GetFs99OptString(8152);
		}

		/// <summary>
		/// No numeric check runs here: typing A7 stores A7 in 8152, and a value lower than before
		/// is accepted too.
		/// </summary>
		public void OnValidate_Eigenschaften_C2002()
		{
			int nc;
			string s;
			
			nc = 2002;
			s = FORM.SubForm.GetControlData(nc);
			BSH.SetFs99OptString(8152, CStr(s) );
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Last order number, option 9902, shown in C2003 with a TextLimit of 20.
		/// </summary>
		public object Source_Eigenschaften_C2003()
		{
			return BSH.GetFs99OptString(9902);
		}

		/// <summary>
		/// Overwrites 9902 with the typed text and refreshes; there is no trimming, case change or
		/// range check.
		/// </summary>
		public void OnValidate_Eigenschaften_C2003()
		{
			int nc;
			string s;
			
			nc = 2003;
			s = FORM.SubForm.GetControlData(nc);
			BSH.SetFs99OptString(9902, CStr(s));
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Last service number, option 9928, read as a string for edit C2036 on row y 70.
		/// </summary>
		public object Source_Eigenschaften_C2036()
		{
			return BSH.GetFs99OptString(9928);
		}

		/// <summary>
		/// C2036 sets no TextLimit, so the stored text is as long as what was typed.
		/// </summary>
		public void OnValidate_Eigenschaften_C2036()
		{
			int nc;
			string s;
			
			nc = 2036;
			s = FORM.SubForm.GetControlData(nc);
			BSH.SetFs99OptString(9928, CStr(s));
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 8153, the last plant type number, for edit C2004 with a TextLimit of 20.
		/// </summary>
		public object Source_Eigenschaften_C2004()
		{
			return BSH.GetFs99OptString(8153);
		}

		/// <summary>
		/// Writes the typed text to 8153 unchanged and refreshes the page.
		/// </summary>
		public void OnValidate_Eigenschaften_C2004()
		{
			int nc;
			string s;
			
			nc = 2004;
			s = FORM.SubForm.GetControlData(nc);
			BSH.SetFs99OptString(8153, CStr(s) );
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 8154, the last article dimension. Edit C2005 takes at most 5 characters, the
		/// shortest limit on this page apart from the 2 of C2043.
		/// </summary>
		public object Source_Eigenschaften_C2005()
		{
			return BSH.GetFs99OptString(8154);
		}

		public void OnValidate_Eigenschaften_C2005()
		{
			int nc;
			string s;
			
			nc = 2005;
			s = FORM.SubForm.GetControlData(nc);
			BSH.SetFs99OptString(8154, CStr(s) );
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 7100 backs the hidden edit C2008, which allows 15 characters; its source and
		/// validate handlers are bound all the same.
		/// </summary>
		public object Source_Eigenschaften_C2008()
		{
			return BSH.GetFs99OptString(7100);
		}

		public void OnValidate_Eigenschaften_C2008()
		{
			int nc;
			string s;
			
			nc = 2008;
			s = FORM.SubForm.GetControlData(nc);
			BSH.SetFs99OptString(7100, CStr(s) );
			FORM.SubForm.UpdateControls();
		}
		public object Source_Eigenschaften_C2014()
		{
			// A stored 0 shows as an empty field instead of "0". Any other value is formatted
			// through FormatLong with width 4.
			return IIF(BSH.GetFs99OptLong(9909) == 0, "", SYSTEM.FormatLong(BSH.GetFs99OptLong(9909), 4));
		}

		/// <summary>
		/// Worked case: typing 12 stores 12 in option 9909, while typing 0 stores 0, which
		/// Source_Eigenschaften_C2014 then shows as an empty field.
		/// </summary>
		public void OnValidate_Eigenschaften_C2014()
		{
			int nc;
			string s;
			
			nc = 2014;
			s = FORM.SubForm.GetControlData(nc);
			// The entry is stored as a number via CastLong, so what comes back out of
			// Source_Eigenschaften_C2014 may not match what was typed. An empty field shows as
			// empty again on the next refresh only if CastLong returns 0 for it.
			BSH.SetFs99OptLong(9909, SYSTEM.CastLong(s) );
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Not an option number: the source file path comes from key Quelle in section Serienbrief
		/// of HWPCOLOR.INI, so it is kept in that INI file rather than in the option store.
		/// </summary>
		public object Source_Eigenschaften_C2015()
		{
			return SYSTEM.GetProfileString(".\\HWPCOLOR.INI", "Serienbrief", "Quelle");
		}

		/// <summary>
		/// Without the Win right the field is disabled, so such a user can neither type into it nor
		/// clear the stored source path.
		/// </summary>
		public bool Enable_Eigenschaften_C2015()
		{
			return BSH.Main.TestRight("Win");
		}

		public void OnValidate_Eigenschaften_C2015()
		{
			int nc;
			
			nc = 2015;
			// Typing into this field does not store anything. Only clearing it writes an empty
			// "Quelle" entry to HWPCOLOR.INI. A non-empty path comes only from the file dialog
			// behind C2016.
			if (FORM.SubForm.GetControlData(nc) == "")
			{
				SYSTEM.WriteProfile(".\\HWPCOLOR.INI", "Serienbrief", "Quelle", "");
				FORM.SubForm.UpdateControls();
			}
		}
		public object Source_Eigenschaften_C2016()
		{
			return "";
		}

		/// <summary>
		/// Gated by the same Win right as C2015, so the path field and its picker are enabled or
		/// disabled together.
		/// </summary>
		public bool Enable_Eigenschaften_C2016()
		{
			return BSH.Main.TestRight("Win");
		}

		/// <summary>
		/// The dialog starts from pattern ..\WORK\*.TXT with TXT passed as the second argument, and
		/// the chosen path is written to the INI exactly as AskSaveFileName returns it, with no
		/// change.
		/// </summary>
		public void OnClick_Eigenschaften_C2016()
		{
			string s;
			
			// An empty string from the save dialog leaves the INI entry untouched. Only the path
			// field 2015 is refreshed, not the whole subform.
			s = BSH.AskSaveFileName(this, "..\\WORK\\*.TXT", "TXT");
			if (s != "")
			{
				SYSTEM.WriteProfile(".\\HWPCOLOR.INI", "Serienbrief", "Quelle", s);
				FORM.SubForm.UpdateItem(2015);
			}
		}
		/// <summary>
		/// Target file path, key Ziel in the same Serienbrief section of HWPCOLOR.INI; no option
		/// number is involved.
		/// </summary>
		public object Source_Eigenschaften_C2017()
		{
			return SYSTEM.GetProfileString(".\\HWPCOLOR.INI", "Serienbrief", "Ziel");
		}

		/// <summary>
		/// The same Win check as the other three serial letter controls C2015, C2016 and C2018.
		/// </summary>
		public bool Enable_Eigenschaften_C2017()
		{
			return BSH.Main.TestRight("Win");
		}

		public void OnValidate_Eigenschaften_C2017()
		{
			int nc;
			
			nc = 2017;
			// Like C2015, an edit is ignored unless it empties the field, which clears "Ziel" in
			// HWPCOLOR.INI. New paths come from the C2018 open dialog.
			if (FORM.SubForm.GetControlData(nc) == "")
			{
				SYSTEM.WriteProfile(".\\HWPCOLOR.INI", "Serienbrief", "Ziel", "");
				FORM.SubForm.UpdateControls();
			}
		}
		public object Source_Eigenschaften_C2018()
		{
			return "";
		}

		public bool Enable_Eigenschaften_C2018()
		{
			return BSH.Main.TestRight("Win");
		}

		/// <summary>
		/// The target is picked with an open dialog over ..\WORK\*.DOC, whereas the source path
		/// uses a save dialog over *.TXT; each writes only its own INI key.
		/// </summary>
		public void OnClick_Eigenschaften_C2018()
		{
			string s;
			
			// An empty string from the dialog leaves the stored target unchanged.
			s = BSH.AskOpenFileName(this, "..\\WORK\\*.DOC", "DOC", false);
			if (s != "")
			{
				SYSTEM.WriteProfile(".\\HWPCOLOR.INI", "Serienbrief", "Ziel", s);
				FORM.SubForm.UpdateItem(2017);
			}
		}
		/// <summary>
		/// Option 9920, the number of the text placed before a maintenance invoice, shown in C2019
		/// on row y 154.
		/// </summary>
		public object Source_Eigenschaften_C2019()
		{
			return BSH.GetFs99OptString(9920);
		}

		public void OnValidate_Eigenschaften_C2019()
		{
			int nc;
			
			nc = 2019;
			// Only clearing the field has an effect. A text number is set through the lookup
			// button C2022, never by typing, which is why this field has no tab stop and its own
			// back colour.
			if (FORM.SubForm.GetControlData(nc) == "")
			{
				BSH.SetFs99OptString(9920, "");
				FORM.SubForm.UpdateControls();
			}
		}
		public object Source_Eigenschaften_C2022()
		{
			return "";
		}

		/// <summary>
		/// Search_Langtext75 receives an empty second argument and the padded key as its third;
		/// what gets stored is dText.m_Nr as returned, not the padded key s.
		/// </summary>
		public void OnClick_Eigenschaften_C2022()
		{
			string s;
			ILangtexte dText;
			
			// The stored number is padded or cut to 20 characters with KeyStr, so the lookup can
			// start at the current value. An empty option still makes a 20-character key.
			s = KeyStr(BSH.GetFs99OptString(9920), 20);
			dText = BSH.Main.Search_Langtext75(this, "", s);
			// A cancelled or empty search leaves the option as it was.
			if (!SYSTEM.IsEmpty(dText))
			{
				BSH.SetFs99OptString(9920, dText.m_Nr);
				FORM.SubForm.UpdateControls();
			}
		}
		/// <summary>
		/// Option 9921, the text after a maintenance invoice, paired with picker C2023 on row y
		/// 168.
		/// </summary>
		public object Source_Eigenschaften_C2020()
		{
			return BSH.GetFs99OptString(9921);
		}

		/// <summary>
		/// Clearing C2020 empties 9921 and refreshes. Typed text that is not empty is not stored
		/// and no refresh runs, so it stays in the field until the page is refreshed.
		/// </summary>
		public void OnValidate_Eigenschaften_C2020()
		{
			int nc;
			
			nc = 2020;
			if (FORM.SubForm.GetControlData(nc) == "")
			{
				BSH.SetFs99OptString(9921, "");
				FORM.SubForm.UpdateControls();
			}
		}
		public object Source_Eigenschaften_C2023()
		{
			return "";
		}

		/// <summary>
		/// Same lookup as C2022, applied to 9921: the current number, padded to 20 by KeyStr, is
		/// the start key, and a found text replaces it.
		/// </summary>
		public void OnClick_Eigenschaften_C2023()
		{
			string s;
			ILangtexte dText;
			
			s = KeyStr(BSH.GetFs99OptString(9921), 20);
			dText = BSH.Main.Search_Langtext75(this, "", s);
			if (!SYSTEM.IsEmpty(dText))
			{
				BSH.SetFs99OptString(9921, dText.m_Nr);
				FORM.SubForm.UpdateControls();
			}
		}
		/// <summary>
		/// Option 9922, the text of the maintenance invoice itself, paired with picker C2024 on row
		/// y 182.
		/// </summary>
		public object Source_Eigenschaften_C2021()
		{
			return BSH.GetFs99OptString(9922);
		}

		/// <summary>
		/// As with 9921, only an emptied field writes 9922; any other text is not stored.
		/// </summary>
		public void OnValidate_Eigenschaften_C2021()
		{
			int nc;
			
			nc = 2021;
			if (FORM.SubForm.GetControlData(nc) == "")
			{
				BSH.SetFs99OptString(9922, "");
				FORM.SubForm.UpdateControls();
			}
		}
		public object Source_Eigenschaften_C2024()
		{
			return "";
		}

		/// <summary>
		/// Picker for 9922. A cancelled search keeps 9922, while a found one stores m_Nr and
		/// refreshes the whole page.
		/// </summary>
		public void OnClick_Eigenschaften_C2024()
		{
			string s;
			ILangtexte dText;
			
			s = KeyStr(BSH.GetFs99OptString(9922), 20);
			dText = BSH.Main.Search_Langtext75(this, "", s);
			if (!SYSTEM.IsEmpty(dText))
			{
				BSH.SetFs99OptString(9922, dText.m_Nr);
				FORM.SubForm.UpdateControls();
			}
		}
		/// <summary>
		/// Option 9926, the text for repair invoices. Its edit is C2009 and its picker C2011, ids
		/// that are out of sequence with the rows around them at y 196.
		/// </summary>
		public object Source_Eigenschaften_C2009()
		{
			return BSH.GetFs99OptString(9926);
		}

		/// <summary>
		/// Emptying C2009 clears 9926 and refreshes; anything else typed is not stored.
		/// </summary>
		public void OnValidate_Eigenschaften_C2009()
		{
			int nc;
			
			nc = 2009;
			if (FORM.SubForm.GetControlData(nc) == "")
			{
				BSH.SetFs99OptString(9926, "");
				FORM.SubForm.UpdateControls();
			}
		}
		public object Source_Eigenschaften_C2011()
		{
			return "";
		}

		/// <summary>
		/// Picker for 9926, seeded with the current number padded to 20 characters.
		/// </summary>
		public void OnClick_Eigenschaften_C2011()
		{
			string s;
			ILangtexte dText;
			
			s = KeyStr(BSH.GetFs99OptString(9926), 20);
			dText = BSH.Main.Search_Langtext75(this, "", s);
			if (!SYSTEM.IsEmpty(dText))
			{
				BSH.SetFs99OptString(9926, dText.m_Nr);
				FORM.SubForm.UpdateControls();
			}
		}
		/// <summary>
		/// Option 9923, the text for flat-rate invoices. Unlike its neighbours it can hold a
		/// two-character prefix in front of the number, written by OnClick_Eigenschaften_C2026, and
		/// this field shows the combined value.
		/// </summary>
		public object Source_Eigenschaften_C2025()
		{
			return BSH.GetFs99OptString(9923);
		}

		/// <summary>
		/// Clearing removes the prefix and the number together, since both are kept in the one
		/// option.
		/// </summary>
		public void OnValidate_Eigenschaften_C2025()
		{
			int nc;
			
			nc = 2025;
			if (FORM.SubForm.GetControlData(nc) == "")
			{
				BSH.SetFs99OptString(9923, "");
				FORM.SubForm.UpdateControls();
			}
		}
		public object Source_Eigenschaften_C2026()
		{
			return "";
		}

		/// <summary>
		/// Worked case: a chosen text with m_Lkz DE and m_Nr 100 stores DE100, and a one-character
		/// m_Lkz is first padded to two characters by KeyStr before the number is appended.
		/// </summary>
		public void OnClick_Eigenschaften_C2026()
		{
			string s;
			ILangtexte dText;
			
			s = KeyStr(BSH.GetFs99OptString(9923), 20);
			dText = BSH.Main.Search_Langtext75(this, "", s);
			if (!SYSTEM.IsEmpty(dText))
			{
				// Unlike the other text pickers, this one stores the result of KeyStr(m_Lkz, 2) in
				// front of the text number, so option 9923 holds a two-character prefix followed
				// by the number. The lookup above passes the whole stored value as the search key.
				BSH.SetFs99OptString(9923, KeyStr(dText.m_Lkz, 2) + dText.m_Nr);
				FORM.SubForm.UpdateControls();
			}
		}
		/// <summary>
		/// Option 9924, service text 1, with edit C2029 and picker C2031 on row y 224.
		/// </summary>
		public object Source_Eigenschaften_C2029()
		{
			return BSH.GetFs99OptString(9924);
		}

		/// <summary>
		/// Only clearing C2029 writes 9924; a number comes from picker C2031.
		/// </summary>
		public void OnValidate_Eigenschaften_C2029()
		{
			int nc;
			
			nc = 2029;
			if (FORM.SubForm.GetControlData(nc) == "")
			{
				BSH.SetFs99OptString(9924, "");
				FORM.SubForm.UpdateControls();
			}
		}
		public object Source_Eigenschaften_C2031()
		{
			return "";
		}

		/// <summary>
		/// Picker for 9924; a hit stores m_Nr and refreshes, while a cancel changes nothing.
		/// </summary>
		public void OnClick_Eigenschaften_C2031()
		{
			string s;
			ILangtexte dText;
			
			s = KeyStr(BSH.GetFs99OptString(9924), 20);
			dText = BSH.Main.Search_Langtext75(this, "", s);
			if (!SYSTEM.IsEmpty(dText))
			{
				BSH.SetFs99OptString(9924, dText.m_Nr);
				FORM.SubForm.UpdateControls();
			}
		}
		/// <summary>
		/// Option 9925, service text 2, with edit C2030 and picker C2032 on row y 238.
		/// </summary>
		public object Source_Eigenschaften_C2030()
		{
			return BSH.GetFs99OptString(9925);
		}

		/// <summary>
		/// Only clearing C2030 writes 9925; other typed text is not stored.
		/// </summary>
		public void OnValidate_Eigenschaften_C2030()
		{
			int nc;
			
			nc = 2030;
			if (FORM.SubForm.GetControlData(nc) == "")
			{
				BSH.SetFs99OptString(9925, "");
				FORM.SubForm.UpdateControls();
			}
		}
		public object Source_Eigenschaften_C2032()
		{
			return "";
		}

		/// <summary>
		/// Picker for 9925, following the same pattern as the service text 1 picker.
		/// </summary>
		public void OnClick_Eigenschaften_C2032()
		{
			string s;
			ILangtexte dText;
			
			s = KeyStr(BSH.GetFs99OptString(9925), 20);
			dText = BSH.Main.Search_Langtext75(this, "", s);
			if (!SYSTEM.IsEmpty(dText))
			{
				BSH.SetFs99OptString(9925, dText.m_Nr);
				FORM.SubForm.UpdateControls();
			}
		}
		/// <summary>
		/// Option 9936 holds the flat-rate text itself, not a text number, which is why C2042 is a
		/// normal typed field with a TextLimit of 42 and no picker.
		/// </summary>
		public object Source_Eigenschaften_C2042()
		{
			return BSH.GetFs99OptString(9936);
		}

		public void OnValidate_Eigenschaften_C2042()
		{
			int nc;
			string s;
			
			nc = 2042;
			s = FORM.SubForm.GetControlData(nc);
			// Unlike most edits here, these handlers do not call UpdateControls, so other controls
			// are not refreshed after a change.
			BSH.SetFs99OptString(9936, CStr(s) );
		}
		/// <summary>
		/// Option 9955, the online package group. C2043 is 24 wide instead of 66, matching its
		/// two-character limit.
		/// </summary>
		public object Source_Eigenschaften_C2043()
		{
			return BSH.GetFs99OptString(9955);
		}

		/// <summary>
		/// Worked case: typing A stores A padded to two characters by KeyStr, while AB is stored
		/// unchanged.
		/// </summary>
		public void OnValidate_Eigenschaften_C2043()
		{
			int nc;
			string s;
			
			nc = 2043;
			s = FORM.SubForm.GetControlData(nc);
			// The package group is kept to two characters with KeyStr. The edit's TextLimit is
			// also 2, so the stored value has a fixed width.
			BSH.SetFs99OptString(9955, KeyStr(s, 2) );
		}
		/// <summary>
		/// Option 9957, the last contract number, for edit C2045 on the page's last row at y 280.
		/// </summary>
		public object Source_Eigenschaften_C2045()
		{
			return BSH.GetFs99OptString(9957);
		}

		/// <summary>
		/// Leading blanks in the input survive, since only RTrim is applied after KeyStr; only
		/// trailing blanks are removed.
		/// </summary>
		public void OnValidate_Eigenschaften_C2045()
		{
			int nc;
			string s;
			
			nc = 2045;
			s = FORM.SubForm.GetControlData(nc);
			// The contract number is cut or padded to 20 with KeyStr and then right-trimmed. Short
			// input is therefore stored without trailing blanks, and anything longer than 20
			// characters is cut.
			BSH.SetFs99OptString(9957, RTrim(KeyStr(s, 20)) );
		}
		/// <summary>
		/// Option 9903, taking the sales price from the article master, returned as a long for
		/// checkbox C2007.
		/// </summary>
		public object Source_Eigenschaften_C2007()
		{
			return BSH.GetFs99OptLong(9903);
		}

		public void OnClick_Eigenschaften_C2007()
		{
			// Each checkbox option is kept as 0 or 1 and toggled as 1 - value: 0 becomes 1, and 1
			// becomes 0. A stored value outside 0/1 does not fall back into that range; 2, for
			// example, becomes -1.
			BSH.SetFs99OptLong(9903, 1 - BSH.GetFs99OptLong(9903) );
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 9911, printing measurement data by plant type pattern, returned as a long.
		/// </summary>
		public object Source_Eigenschaften_C2028()
		{
			return BSH.GetFs99OptLong(9911);
		}

		/// <summary>
		/// Flips 9911 between 0 and 1 and refreshes the page, as the handler for 9903 does.
		/// </summary>
		public void OnClick_Eigenschaften_C2028()
		{
			BSH.SetFs99OptLong(9911, 1 - BSH.GetFs99OptLong(9911) );
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 9901, printing the order text in the report, for checkbox C2006.
		/// </summary>
		public object Source_Eigenschaften_C2006()
		{
			return BSH.GetFs99OptLong(9901);
		}

		/// <summary>
		/// Flips 9901 with 1 - value and refreshes.
		/// </summary>
		public void OnClick_Eigenschaften_C2006()
		{
			BSH.SetFs99OptLong(9901, 1 - BSH.GetFs99OptLong(9901) );
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 9905, taking the technician note as message text, for checkbox C2010.
		/// </summary>
		public object Source_Eigenschaften_C2010()
		{
			return BSH.GetFs99OptLong(9905);
		}

		/// <summary>
		/// Flips 9905 and refreshes. 9905, 9913 and 9914 are stored independently; nothing here
		/// enforces any combination of them.
		/// </summary>
		public void OnClick_Eigenschaften_C2010()
		{
			BSH.SetFs99OptLong(9905, 1 - BSH.GetFs99OptLong(9905) );
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 9913, taking the message text as order text, for checkbox C2012.
		/// </summary>
		public object Source_Eigenschaften_C2012()
		{
			return BSH.GetFs99OptLong(9913);
		}

		/// <summary>
		/// Flips 9913 and refreshes the page.
		/// </summary>
		public void OnClick_Eigenschaften_C2012()
		{
			BSH.SetFs99OptLong(9913, 1 - BSH.GetFs99OptLong(9913) );
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 9914, taking the order text as preamble text, for checkbox C2027.
		/// </summary>
		public object Source_Eigenschaften_C2027()
		{
			return BSH.GetFs99OptLong(9914);
		}

		/// <summary>
		/// Flips 9914 and refreshes the page.
		/// </summary>
		public void OnClick_Eigenschaften_C2027()
		{
			BSH.SetFs99OptLong(9914, 1 - BSH.GetFs99OptLong(9914) );
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 9930, not printing sub-items on the invoice, for checkbox C2037.
		/// </summary>
		public object Source_Eigenschaften_C2037()
		{
			return BSH.GetFs99OptLong(9930);
		}

		/// <summary>
		/// No UpdateControls call follows, unlike the toggles above; the handlers for 9933, 9931,
		/// 9932 and 9934 below do the same.
		/// </summary>
		public void OnClick_Eigenschaften_C2037()
		{
			BSH.SetFs99OptLong(9930, 1 - BSH.GetFs99OptLong(9930));
		}
		/// <summary>
		/// Option 9933, adding the customer address to the appointment text, for checkbox C2040.
		/// </summary>
		public object Source_Eigenschaften_C2040()
		{
			return BSH.GetFs99OptLong(9933);
		}

		public void OnClick_Eigenschaften_C2040()
		{
			BSH.SetFs99OptLong(9933, 1 - BSH.GetFs99OptLong(9933) );
		}
		/// <summary>
		/// Option 9931, adding the caretaker address to the appointment text, for checkbox C2038.
		/// </summary>
		public object Source_Eigenschaften_C2038()
		{
			return BSH.GetFs99OptLong(9931);
		}

		public void OnClick_Eigenschaften_C2038()
		{
			BSH.SetFs99OptLong(9931, 1 - BSH.GetFs99OptLong(9931) );
		}
		/// <summary>
		/// Option 9932, adding the site address to the appointment text, for checkbox C2039.
		/// </summary>
		public object Source_Eigenschaften_C2039()
		{
			return BSH.GetFs99OptLong(9932);
		}

		public void OnClick_Eigenschaften_C2039()
		{
			BSH.SetFs99OptLong(9932, 1 - BSH.GetFs99OptLong(9932) );
		}
		/// <summary>
		/// Option 9934, adding the order text to the appointment text, for checkbox C2041.
		/// </summary>
		public object Source_Eigenschaften_C2041()
		{
			return BSH.GetFs99OptLong(9934);
		}

		public void OnClick_Eigenschaften_C2041()
		{
			BSH.SetFs99OptLong(9934, 1 - BSH.GetFs99OptLong(9934) );
		}
		/// <summary>
		/// Option 9908, adding the message text to the appointment text, for checkbox C2013.
		/// </summary>
		public object Source_Eigenschaften_C2013()
		{
			return BSH.GetFs99OptLong(9908);
		}

		/// <summary>
		/// Flips 9908 and refreshes, unlike the appointment-text options 9933, 9931, 9932 and 9934
		/// above.
		/// </summary>
		public void OnClick_Eigenschaften_C2013()
		{
			BSH.SetFs99OptLong(9908, 1 - BSH.GetFs99OptLong(9908) );
			FORM.SubForm.UpdateControls();
		}
		public object Source_Eigenschaften_C2044()
		{
			// This switch is read and written as a bool through GetFS_Bool and SetFS_Bool, not as
			// a 0/1 long like the checkboxes above.
			return GetFS_Bool(9956);
		}

		/// <summary>
		/// The new value is the negation of the one read through GetFS_Bool, and no refresh
		/// follows.
		/// </summary>
		public void OnClick_Eigenschaften_C2044()
		{
			SetFS_Bool(9956, (!GetFS_Bool(9956)));
		}

		/// <summary>
		/// Shows the Special page, titled Erweitert in PageTitles, and refreshes it.
		/// </summary>
		public void OnSelect_Special()
		{
			FORM.SetSubForm("Special");
			this.UpdateSubform();
		}

		/// <summary>
		/// Option 9907, updating the next maintenance date after a change of interval, for checkbox
		/// C2003 on the first row at y 16.
		/// </summary>
		public object Source_Special_C2003()
		{
			return BSH.GetFs99OptLong(9907);
		}

		/// <summary>
		/// Flips 9907 with 1 - value and refreshes the page.
		/// </summary>
		public void OnClick_Special_C2003()
		{
			BSH.SetFs99OptLong(9907, 1 - BSH.GetFs99OptLong(9907));
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 9912, fitting the interval to the maintenance date after a maintenance, for
		/// checkbox C2004.
		/// </summary>
		public object Source_Special_C2004()
		{
			return BSH.GetFs99OptLong(9912);
		}

		/// <summary>
		/// Flips 9912 and refreshes the page.
		/// </summary>
		public void OnClick_Special_C2004()
		{
			BSH.SetFs99OptLong(9912, 1 - BSH.GetFs99OptLong(9912));
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 9910, switching off the maintenance flat rate on the invoice, for checkbox C2005.
		/// </summary>
		public object Source_Special_C2005()
		{
			return BSH.GetFs99OptLong(9910);
		}

		/// <summary>
		/// Flips 9910 and refreshes the page.
		/// </summary>
		public void OnClick_Special_C2005()
		{
			BSH.SetFs99OptLong(9910, 1 - BSH.GetFs99OptLong(9910));
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 9904 for checkbox C2001, which is shown but created disabled.
		/// </summary>
		public object Source_Special_C2001()
		{
			return BSH.GetFs99OptLong(9904);
		}

		/// <summary>
		/// Bound to C2001 like the other toggles, although that checkbox is created with Enabled
		/// false.
		/// </summary>
		public void OnClick_Special_C2001()
		{
			BSH.SetFs99OptLong(9904, 1 - BSH.GetFs99OptLong(9904));
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 9906, allowing dimensions to be entered for each plant, for checkbox C2002.
		/// </summary>
		public object Source_Special_C2002()
		{
			return BSH.GetFs99OptLong(9906);
		}

		/// <summary>
		/// Flips 9906 and refreshes the page.
		/// </summary>
		public void OnClick_Special_C2002()
		{
			BSH.SetFs99OptLong(9906, 1 - BSH.GetFs99OptLong(9906));
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 9928 read as a long, allowing several open orders for one plant, for checkbox
		/// C2006.
		/// </summary>
		public object Source_Special_C2006()
		{
			return BSH.GetFs99OptLong(9928);
		}

		/// <summary>
		/// Flips 9928 with 1 - value and refreshes the page.
		/// </summary>
		public void OnClick_Special_C2006()
		{
			BSH.SetFs99OptLong(9928, 1 - BSH.GetFs99OptLong(9928));
			FORM.SubForm.UpdateControls();
		}
		/// <summary>
		/// Option 9938 is read as a bool, like 9956 on the first page, for creating a service
		/// report without a customer number.
		/// </summary>
		public object Source_Special_C2007()
		{
			return GetFS_Bool(9938);
		}

		/// <summary>
		/// Negates 9938, with no refresh afterwards.
		/// </summary>
		public void OnClick_Special_C2007()
		{
			SetFS_Bool(9938, (!GetFS_Bool(9938)));
		}
		public object Source_Special_C2008()
		{
			// The checkbox shows the inverse of option 5337: it appears ticked when the stored
			// flag is false, and the click handler flips the stored flag, so the box and the
			// stored value always stay opposite.
			return (!GetFS_Bool(5337));
		}

		public void OnClick_Special_C2008()
		{
			SetFS_Bool(5337, (!GetFS_Bool(5337)));
		}

		/// <summary>
		/// Shows the Adressen page. Its C2004 field reads oWartung, so the page may only be shown
		/// between DalriRioMain and OnExit.
		/// </summary>
		public void OnSelect_Adressen()
		{
			FORM.SetSubForm("Adressen");
			this.UpdateSubform();
		}

		/// <summary>
		/// Option 7422, the number prefix for site addresses, for edit C2001 with a TextLimit of
		/// 15.
		/// </summary>
		public object Source_Adressen_C2001()
		{
			return BSH.GetFs99OptString(7422);
		}

		/// <summary>
		/// Worked case: typing st- stores ST-. No refresh runs, so the field keeps showing st-
		/// until a refresh reads 7422 again.
		/// </summary>
		public void OnValidate_Adressen_C2001()
		{
			int nc;
			string s;
			
			nc = 2001;
			s = FORM.SubForm.GetControlData(nc);
			// Number prefixes for addresses are always stored in upper case, whatever was typed.
			BSH.SetFs99OptString(7422, UCase(s) );
		}
		/// <summary>
		/// Option 7423, the number prefix for caretaker addresses, for edit C2002 with a TextLimit
		/// of 15.
		/// </summary>
		public object Source_Adressen_C2002()
		{
			return BSH.GetFs99OptString(7423);
		}

		/// <summary>
		/// Upper-cases the prefix before storing it in 7423, as for 7422.
		/// </summary>
		public void OnValidate_Adressen_C2002()
		{
			int nc;
			string s;
			
			nc = 2002;
			s = FORM.SubForm.GetControlData(nc);
			BSH.SetFs99OptString(7423, UCase(s) );
		}
		/// <summary>
		/// Option 7424, the number prefix for tenant addresses; its edit C2003 has no TextLimit.
		/// </summary>
		public object Source_Adressen_C2003()
		{
			return BSH.GetFs99OptString(7424);
		}

		/// <summary>
		/// Upper-cases the prefix before storing it in 7424; no refresh follows.
		/// </summary>
		public void OnValidate_Adressen_C2003()
		{
			int nc;
			string s;
			
			nc = 2003;
			s = FORM.SubForm.GetControlData(nc);
			BSH.SetFs99OptString(7424, UCase(s) );
		}
		public object Source_Adressen_C2004()
		{
			// This relies on oWartung, which is set in DalriRioMain and set to null in OnExit.
			// Calling it after OnExit would fail.
			return this.oWartung.GetAbschlussBelegArten();
		}

		/// <summary>
		/// The typed text goes to WartStamm as is; edit C2004 limits it to 20 characters.
		/// </summary>
		public void OnValidate_Adressen_C2004()
		{
			int nc;
			string s;
			
			nc = 2004;
			s = FORM.SubForm.GetControlData(nc);
			// The closing document types are read and written through WartStamm rather than
			// directly through an option, so any format rules for the list live there.
			this.oWartung.SetAbschlussBelegArten(s);
		}
		/// <summary>
		/// Option 5311, indexing all address types, read as a long for checkbox C2005.
		/// </summary>
		public object Source_Adressen_C2005()
		{
			return BSH.GetFs99OptLong(5311);
		}

		/// <summary>
		/// Flips 5311 with no refresh; it is the only checkbox on this page.
		/// </summary>
		public void OnClick_Adressen_C2005()
		{
			BSH.SetFs99OptLong(5311, 1 - BSH.GetFs99OptLong(5311));
		}

		/// <summary>
		/// Shows the contract billing page and refreshes it.
		/// </summary>
		public void OnSelect_Vertragsabrechnung()
		{
			FORM.SetSubForm("Vertragsabrechnung");
			this.UpdateSubform();
		}

		public object Source_Vertragsabrechnung_C2001()
		{
			// The second argument is passed with the read of option 9950 and is shown when that
			// call supplies it. The project number is stored in upper case by the validate handler
			// below.
			return GetFS_String2(9950, " VERTRAG");
		}

		public void OnValidate_Vertragsabrechnung_C2001()
		{
			int nc;
			string s;
			
			nc = 2001;
			s = FORM.SubForm.GetControlData(nc);
			// Upper case here keeps a typed number in the same form the text of the default
			// suggests.
			SetFS_String(9950, UCase(s) );
		}
		public object Source_Vertragsabrechnung_C2002()
		{
			return "";
		}

		/// <summary>
		/// The search is seeded through GetFS_String(9950), while the field itself reads through
		/// GetFS_String2 with a second argument. A found m_PRJNR is stored as returned, without the
		/// UCase applied to typed input.
		/// </summary>
		public void OnClick_Vertragsabrechnung_C2002()
		{
			IBelege dBelege;
			
			// The search starts at the current project number. If it is cancelled, option 9950 is
			// left unchanged.
			dBelege = BSH.Main.Search_PrjNr(this, GetFS_String(9950));
			if (!SYSTEM.IsEmpty(dBelege))
			{
				SetFS_String(9950, dBelege.m_PRJNR);
				FORM.SubForm.UpdateControls();
			}
		}
		/// <summary>
		/// Subject line, option 9951, read through GetFS_String2 with the text Vertragsabrechnung
		/// as second argument, the same two-argument form used for 9950.
		/// </summary>
		public object Source_Vertragsabrechnung_C2003()
		{
			return GetFS_String2(9951, "Vertragsabrechnung");
		}

		public void OnValidate_Vertragsabrechnung_C2003()
		{
			int nc;
			string s;
			
			nc = 2003;
			s = FORM.SubForm.GetControlData(nc);
			// Subject and title are stored exactly as typed, without changing the case.
			SetFS_String(9951, s);
		}
		/// <summary>
		/// Title heading, option 9952, read with the one-argument GetFS_String, so no second text
		/// is passed for it.
		/// </summary>
		public object Source_Vertragsabrechnung_C2004()
		{
			return GetFS_String(9952);
		}

		/// <summary>
		/// Stores the heading as typed, like the subject; C2004 allows 50 characters.
		/// </summary>
		public void OnValidate_Vertragsabrechnung_C2004()
		{
			int nc;
			string s;
			
			nc = 2004;
			s = FORM.SubForm.GetControlData(nc);
			SetFS_String(9952, s);
		}
		/// <summary>
		/// Option 9953, the number of the text placed before the billing; C2005 allows 18
		/// characters.
		/// </summary>
		public object Source_Vertragsabrechnung_C2005()
		{
			return GetFS_String(9953);
		}

		public void OnValidate_Vertragsabrechnung_C2005()
		{
			int nc;
			string s;
			
			nc = 2005;
			s = FORM.SubForm.GetControlData(nc);
			// Text numbers for contract billing are stored in upper case. The lookup button C2006
			// writes m_Nr unchanged.
			SetFS_String(9953, UCase(s) );
		}
		public object Source_Vertragsabrechnung_C2006()
		{
			return "";
		}

		/// <summary>
		/// A cancelled search keeps 9953; a found text replaces it and refreshes the page.
		/// </summary>
		public void OnClick_Vertragsabrechnung_C2006()
		{
			string s;
			ILangtexte dText;
			
			s = KeyStr(GetFS_String(9953), 20);
			dText = BSH.Main.Search_Langtext75(this, "", s);
			if (!SYSTEM.IsEmpty(dText))
			{
				SetFS_String(9953, dText.m_Nr);
				FORM.SubForm.UpdateControls();
			}
		}
		/// <summary>
		/// Option 9954, the closing text number; C2007 sets no TextLimit, unlike the 18 of C2005.
		/// </summary>
		public object Source_Vertragsabrechnung_C2007()
		{
			return GetFS_String(9954);
		}

		/// <summary>
		/// Upper-cases typed input the same way as for 9953. Worked case: v10 is stored as V10.
		/// </summary>
		public void OnValidate_Vertragsabrechnung_C2007()
		{
			int nc;
			string s;
			
			nc = 2007;
			s = FORM.SubForm.GetControlData(nc);
			SetFS_String(9954, UCase(s) );
		}
		public object Source_Vertragsabrechnung_C2008()
		{
			return "";
		}

		/// <summary>
		/// Same picker pattern for 9954, seeded with the current number padded to 20 characters.
		/// </summary>
		public void OnClick_Vertragsabrechnung_C2008()
		{
			string s;
			ILangtexte dText;
			
			s = KeyStr(GetFS_String(9954), 20);
			dText = BSH.Main.Search_Langtext75(this, "", s);
			if (!SYSTEM.IsEmpty(dText))
			{
				SetFS_String(9954, dText.m_Nr);
				FORM.SubForm.UpdateControls();
			}
		}

		/// <summary>
		/// The names in this switch must match GetAutoDlgPages and the SetSubForm calls. An unknown
		/// name returns null, and UpdateSubform guards against that.
		/// </summary>
		public override ICraftsSubForm CreateSubFormByName(string bsName)
		{
			// The switch is case-sensitive: eigenschaften, for example, falls through to default
			// and yields null.
			switch(bsName)
			{
				case "Eigenschaften": return CreateSubForm_Eigenschaften();
				case "Special": return CreateSubForm_Special();
				case "Adressen": return CreateSubForm_Adressen();
				case "Vertragsabrechnung": return CreateSubForm_Vertragsabrechnung();
				default: break;
			}
			return null;
		}
		
		/// <summary>
		/// Four names, each ended by a semicolon including the last. A name added here also needs a
		/// case in CreateSubFormByName, or it yields null.
		/// </summary>
		public override string GetAutoDlgPages()
		{
			return "Eigenschaften;Special;Adressen;Vertragsabrechnung;";
		}

		/// <summary>
		/// Controls are added in row order, not id order: label C1018 follows C1002, and each edit
		/// is followed by its search button, such as C2001 and then C2034.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Eigenschaften()
		{
			// Each control passes through OnBeforeCreateSubFormControl, which can skip it.
			// OnAfterCreateSubFormControl runs only for controls that were actually added.
			ICraftsSubForm dSubForm = FORM.Create_SubForm("Eigenschaften");
			
			// OnBeforeCreateSubFormControl gets the page and the numeric id; when it returns false
			// the factory is not called, so neither AddControl nor OnAfterCreateSubFormControl
			// runs for that id.
			if (OnBeforeCreateSubFormControl(dSubForm, 1001))
			{
				IVbsGroupbox c = Create_Eigenschaften_IVbsGroupbox_1001();
				dSubForm.AddControl(c);
				// The after hook receives the created control object as well as its id.
				OnAfterCreateSubFormControl(dSubForm, 1001, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1002))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1002();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1002, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1018))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1018();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1018, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1003))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1003();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1003, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1004))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1004();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1004, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1007))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1007();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1007, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1005))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1005();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1005, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1006))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1006();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1006, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1008))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1008();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1008, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1009))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1009();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1009, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1010))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1010();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1010, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1011))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1011();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1011, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1012))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1012();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1012, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1013))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1013();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1013, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1017))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1017();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1017, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1014))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1014();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1014, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1015))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1015();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1015, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1016))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1016();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1016, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1019))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1019();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1019, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1020))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1020();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1020, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1021))
			{
				IVbsStatic c = Create_Eigenschaften_IVbsStatic_1021();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1021, c);
			}
			// From here on the input column: each edit that has a picker is added directly before
			// that picker.
			if (OnBeforeCreateSubFormControl(dSubForm, 2001))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2001();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2001, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2034))
			{
				IVbsIconButton c = Create_Eigenschaften_IVbsIconButton_2034();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2034, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2033))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2033();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2033, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2035))
			{
				IVbsIconButton c = Create_Eigenschaften_IVbsIconButton_2035();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2035, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2002))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2002();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2002, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2003))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2003();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2003, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2036))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2036();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2036, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2004))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2004();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2004, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2005))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2005();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2005, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2008))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2008();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2008, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2014))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2014();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2014, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2015))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2015();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2015, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2016))
			{
				IVbsIconButton c = Create_Eigenschaften_IVbsIconButton_2016();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2016, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2017))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2017();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2017, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2018))
			{
				IVbsIconButton c = Create_Eigenschaften_IVbsIconButton_2018();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2018, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2019))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2019();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2019, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2022))
			{
				IVbsIconButton c = Create_Eigenschaften_IVbsIconButton_2022();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2022, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2020))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2020();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2020, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2023))
			{
				IVbsIconButton c = Create_Eigenschaften_IVbsIconButton_2023();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2023, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2021))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2021();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2021, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2024))
			{
				IVbsIconButton c = Create_Eigenschaften_IVbsIconButton_2024();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2024, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2009))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2009();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2009, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2011))
			{
				IVbsIconButton c = Create_Eigenschaften_IVbsIconButton_2011();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2011, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2025))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2025();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2025, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2026))
			{
				IVbsIconButton c = Create_Eigenschaften_IVbsIconButton_2026();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2026, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2029))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2029();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2029, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2031))
			{
				IVbsIconButton c = Create_Eigenschaften_IVbsIconButton_2031();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2031, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2030))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2030();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2030, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2032))
			{
				IVbsIconButton c = Create_Eigenschaften_IVbsIconButton_2032();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2032, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2042))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2042();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2042, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2043))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2043();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2043, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2045))
			{
				IVbsEdit c = Create_Eigenschaften_IVbsEdit_2045();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2045, c);
			}
			// The checkboxes of the right-hand column, added from y 16 down to y 128.
			if (OnBeforeCreateSubFormControl(dSubForm, 2007))
			{
				IVbsCheckbox c = Create_Eigenschaften_IVbsCheckbox_2007();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2007, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2028))
			{
				IVbsCheckbox c = Create_Eigenschaften_IVbsCheckbox_2028();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2028, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2006))
			{
				IVbsCheckbox c = Create_Eigenschaften_IVbsCheckbox_2006();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2006, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2010))
			{
				IVbsCheckbox c = Create_Eigenschaften_IVbsCheckbox_2010();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2010, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2012))
			{
				IVbsCheckbox c = Create_Eigenschaften_IVbsCheckbox_2012();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2012, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2027))
			{
				IVbsCheckbox c = Create_Eigenschaften_IVbsCheckbox_2027();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2027, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2037))
			{
				IVbsCheckbox c = Create_Eigenschaften_IVbsCheckbox_2037();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2037, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2040))
			{
				IVbsCheckbox c = Create_Eigenschaften_IVbsCheckbox_2040();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2040, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2038))
			{
				IVbsCheckbox c = Create_Eigenschaften_IVbsCheckbox_2038();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2038, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2039))
			{
				IVbsCheckbox c = Create_Eigenschaften_IVbsCheckbox_2039();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2039, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2041))
			{
				IVbsCheckbox c = Create_Eigenschaften_IVbsCheckbox_2041();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2041, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2013))
			{
				IVbsCheckbox c = Create_Eigenschaften_IVbsCheckbox_2013();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2013, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2044))
			{
				IVbsCheckbox c = Create_Eigenschaften_IVbsCheckbox_2044();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2044, c);
			}

			// The page is returned even when every control was skipped by
			// OnBeforeCreateSubFormControl; it then holds no controls.
			return dSubForm;
		}

		private IVbsGroupbox Create_Eigenschaften_IVbsGroupbox_1001()
		{
			IVbsGroupbox c = FORM.Create_IVbsGroupbox("C1001");
			
			c.Text = "Wartungsoptionen";
			c.x = 2;
			c.y = 2;
			// A negative cx or cy appears to size the control relative to the far edge of the page
			// rather than as an absolute size. The same pattern is used for the other group boxes
			// and for the checkbox widths.
			c.cx = -2;
			c.cy = -2;
			c.Visible = true;
			c.Enabled = true;
			return c;
		}

		/// <summary>
		/// Labels sit at x 8 and are 90 wide, ending at 98 just before the edits at x 100; rows are
		/// 14 apart, starting at y 16. The option number in a label is only text, and the code
		/// never reads it.
		/// </summary>
		private IVbsStatic Create_Eigenschaften_IVbsStatic_1002()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1002");
			
			c.Text = "9900: Projektnummer für Wartung";
			c.x = 8;
			c.y = 16;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		/// <summary>
		/// Label for the service project row at y 30, between the maintenance project and the last
		/// object number.
		/// </summary>
		private IVbsStatic Create_Eigenschaften_IVbsStatic_1018()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1018");
			
			c.Text = "9927: Projektnummer für Service";
			c.x = 8;
			c.y = 30;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		/// <summary>
		/// Names option 8152, which Source_Eigenschaften_C2002 reads, on row y 44.
		/// </summary>
		private IVbsStatic Create_Eigenschaften_IVbsStatic_1003()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1003");
			
			c.Text = "8152: Letzte Objektnummer";
			c.x = 8;
			c.y = 44;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Eigenschaften_IVbsStatic_1004()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1004");
			
			c.Text = "9902: Letzte Auftragsnummer";
			c.x = 8;
			c.y = 58;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		/// <summary>
		/// Id C1007 sits on row y 72, between C1004 and C1005, so ids do not follow the row order.
		/// </summary>
		private IVbsStatic Create_Eigenschaften_IVbsStatic_1007()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1007");
			
			c.Text = "9928: Letzte Servicenummer";
			c.x = 8;
			c.y = 72;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Eigenschaften_IVbsStatic_1005()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1005");
			
			c.Text = "8153: Letzte Anlagetypnummer";
			c.x = 8;
			c.y = 86;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Eigenschaften_IVbsStatic_1006()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1006");
			
			c.Text = "8154: Letzte Artikeldimension";
			c.x = 8;
			c.y = 100;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Eigenschaften_IVbsStatic_1008()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1008");
			
			c.Text = "9909: Standard Auftragsformular";
			c.x = 8;
			c.y = 114;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		/// <summary>
		/// This label and C1010 carry no option number, because their values come from
		/// HWPCOLOR.INI.
		/// </summary>
		private IVbsStatic Create_Eigenschaften_IVbsStatic_1009()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1009");
			
			c.Text = "Serienbrief Datenquelle-Datei";
			c.x = 8;
			c.y = 128;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Eigenschaften_IVbsStatic_1010()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1010");
			
			c.Text = "Serienbrief Ziel-Datei";
			c.x = 8;
			c.y = 142;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Eigenschaften_IVbsStatic_1011()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1011");
			
			c.Text = "9920: Vortext Wartungsrechnung";
			c.x = 8;
			c.y = 156;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Eigenschaften_IVbsStatic_1012()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1012");
			
			c.Text = "9921: Nachtext Wartungsrechnung";
			c.x = 8;
			c.y = 170;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Eigenschaften_IVbsStatic_1013()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1013");
			
			c.Text = "9922: Text Wartungsrechnung";
			c.x = 8;
			c.y = 184;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		/// <summary>
		/// Id C1017 sits on row y 198, between C1013 and C1014.
		/// </summary>
		private IVbsStatic Create_Eigenschaften_IVbsStatic_1017()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1017");
			
			c.Text = "9926: Text Reparaturrechnung";
			c.x = 8;
			c.y = 198;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Eigenschaften_IVbsStatic_1014()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1014");
			
			c.Text = "9923: Text Pauschalrechnung";
			c.x = 8;
			c.y = 212;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Eigenschaften_IVbsStatic_1015()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1015");
			
			c.Text = "9924: Service Text 1";
			c.x = 8;
			c.y = 226;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Eigenschaften_IVbsStatic_1016()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1016");
			
			c.Text = "9925: Service Text 2";
			c.x = 8;
			c.y = 240;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Eigenschaften_IVbsStatic_1019()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1019");
			
			c.Text = "9936: Text Pauschale";
			c.x = 8;
			c.y = 254;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Eigenschaften_IVbsStatic_1020()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1020");
			
			c.Text = "9955: Online Paketgruppe";
			c.x = 8;
			c.y = 268;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Eigenschaften_IVbsStatic_1021()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1021");
			
			c.Text = "9957: Letzte Vertragsnummer";
			c.x = 8;
			c.y = 282;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		/// <summary>
		/// Edits are 12 high and placed 2 above their label, so the label at y 16 with height 8 and
		/// the edit at y 14 with height 12 share the centre line at y 20.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2001()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2001");
			
			c.Text = "WartungProjekt";
			c.x = 100;
			c.y = 14;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.TextLimit = 20;
			// OnGetSource supplies the shown value and OnValidate2 receives the edited one; each
			// Create_ call adds one handler per event.
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2001);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2001);
			return c;
		}

		/// <summary>
		/// The button's Text holds the icon path, and x 166 puts it right at the end of the edit
		/// that starts at 100 and is 66 wide.
		/// </summary>
		private IVbsIconButton Create_Eigenschaften_IVbsIconButton_2034()
		{
			IVbsIconButton c = FORM.Create_IVbsIconButton("C2034");
			
			c.Text = "..\\icons\\32search.ico";
			c.x = 166;
			c.y = 14;
			c.cx = 12;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2034);
			return c;
		}

		/// <summary>
		/// No TextLimit here, unlike C2001 above.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2033()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2033");
			
			c.Text = "ServiceProjekt";
			c.x = 100;
			c.y = 28;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2033);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2033);
			return c;
		}

		private IVbsIconButton Create_Eigenschaften_IVbsIconButton_2035()
		{
			IVbsIconButton c = FORM.Create_IVbsIconButton("C2035");
			
			c.Text = "..\\icons\\32search.ico";
			c.x = 166;
			c.y = 28;
			c.cx = 12;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2035);
			return c;
		}

		/// <summary>
		/// The last object number edit, TextLimit 20, on row y 42.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2002()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2002");
			
			c.Text = "Objekt";
			c.x = 100;
			c.y = 42;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.TextLimit = 20;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2002);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2002);
			return c;
		}

		private IVbsEdit Create_Eigenschaften_IVbsEdit_2003()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2003");
			
			c.Text = "Auftrag";
			c.x = 100;
			c.y = 56;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.TextLimit = 20;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2003);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2003);
			return c;
		}

		private IVbsEdit Create_Eigenschaften_IVbsEdit_2036()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2036");
			
			c.Text = "Servicebericht";
			c.x = 100;
			c.y = 70;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2036);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2036);
			return c;
		}

		private IVbsEdit Create_Eigenschaften_IVbsEdit_2004()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2004");
			
			c.Text = "Typ";
			c.x = 100;
			c.y = 84;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.TextLimit = 20;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2004);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2004);
			return c;
		}

		/// <summary>
		/// TextLimit 5 for the dimension, the shortest on this page after C2043.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2005()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2005");
			
			c.Text = "Dimension";
			c.x = 100;
			c.y = 98;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.TextLimit = 5;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2005);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2005);
			return c;
		}

		private IVbsEdit Create_Eigenschaften_IVbsEdit_2008()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2008");
			
			c.Text = "Kunde";
			c.x = 100;
			c.y = 112;
			c.cx = 66;
			c.cy = 12;
			// This edit sits at the same place as C2014 (x 100, y 112) and is hidden, so only the
			// order-form field is seen there.
			c.Visible = false;
			c.Enabled = true;
			c.TabStop = true;
			c.TextLimit = 15;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2008);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2008);
			return c;
		}

		/// <summary>
		/// Shares row y 112 with the hidden C2008 and has no TextLimit; its value is turned into a
		/// number through CastLong.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2014()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2014");
			
			c.Text = "Auftragsformular";
			c.x = 100;
			c.y = 112;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2014);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2014);
			return c;
		}

		/// <summary>
		/// Gets OnGetEnabled in addition to its source and validate handlers; on this page only
		/// C2015 and C2017 among the edits do so.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2015()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2015");
			
			c.Text = "SBQuelle";
			c.x = 100;
			c.y = 126;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = false;
			// This back colour and the missing tab stop mark fields whose value is chosen through
			// the button beside them. The validate handlers for these fields only accept clearing.
			c.BackColor = 14869204;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2015);
			// The field is enabled only when TestRight("Win") holds. The same check gates the
			// button C2016 and the target pair C2017 and C2018.
			c.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Eigenschaften_C2015);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2015);
			return c;
		}

		/// <summary>
		/// Has a Tooltip, as does C2018; the other search buttons have none.
		/// </summary>
		private IVbsIconButton Create_Eigenschaften_IVbsIconButton_2016()
		{
			IVbsIconButton c = FORM.Create_IVbsIconButton("C2016");
			
			c.Text = "..\\icons\\32search.ico";
			c.Tooltip = "Serienbrief Datenquelle-Datei auswählen";
			c.x = 166;
			c.y = 126;
			c.cx = 12;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Eigenschaften_C2016);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2016);
			return c;
		}

		/// <summary>
		/// Target path edit, built like C2015 with the back colour, no tab stop and a check of the
		/// Win right.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2017()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2017");
			
			c.Text = "SBZiel";
			c.x = 100;
			c.y = 140;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = false;
			c.BackColor = 14869204;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2017);
			c.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Eigenschaften_C2017);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2017);
			return c;
		}

		private IVbsIconButton Create_Eigenschaften_IVbsIconButton_2018()
		{
			IVbsIconButton c = FORM.Create_IVbsIconButton("C2018");
			
			c.Text = "..\\icons\\32search.ico";
			c.Tooltip = "Serienbrief Ziel-Datei auswählen";
			c.x = 166;
			c.y = 140;
			c.cx = 12;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Eigenschaften_C2018);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2018);
			return c;
		}

		/// <summary>
		/// No TextLimit is set; values normally arrive through picker C2022.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2019()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2019");
			
			c.Text = "Vortext";
			c.x = 100;
			c.y = 154;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = false;
			c.BackColor = 14869204;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2019);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2019);
			return c;
		}

		/// <summary>
		/// Picker for C2019. Unlike the serial letter buttons it has no OnGetEnabled, so it is not
		/// tied to the Win right.
		/// </summary>
		private IVbsIconButton Create_Eigenschaften_IVbsIconButton_2022()
		{
			IVbsIconButton c = FORM.Create_IVbsIconButton("C2022");
			
			c.Text = "..\\icons\\32search.ico";
			c.x = 166;
			c.y = 154;
			c.cx = 12;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2022);
			return c;
		}

		/// <summary>
		/// Edit for 9921, built like C2019.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2020()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2020");
			
			c.Text = "Nachtext";
			c.x = 100;
			c.y = 168;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = false;
			c.BackColor = 14869204;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2020);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2020);
			return c;
		}

		private IVbsIconButton Create_Eigenschaften_IVbsIconButton_2023()
		{
			IVbsIconButton c = FORM.Create_IVbsIconButton("C2023");
			
			c.Text = "..\\icons\\32search.ico";
			c.x = 166;
			c.y = 168;
			c.cx = 12;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2023);
			return c;
		}

		/// <summary>
		/// Edit for 9922, built like C2019.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2021()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2021");
			
			c.Text = "Wartung";
			c.x = 100;
			c.y = 182;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = false;
			c.BackColor = 14869204;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2021);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2021);
			return c;
		}

		private IVbsIconButton Create_Eigenschaften_IVbsIconButton_2024()
		{
			IVbsIconButton c = FORM.Create_IVbsIconButton("C2024");
			
			c.Text = "..\\icons\\32search.ico";
			c.x = 166;
			c.y = 182;
			c.cx = 12;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2024);
			return c;
		}

		/// <summary>
		/// Edit for 9926, built like C2019.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2009()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2009");
			
			c.Text = "Reparatur";
			c.x = 100;
			c.y = 196;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = false;
			c.BackColor = 14869204;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2009);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2009);
			return c;
		}

		private IVbsIconButton Create_Eigenschaften_IVbsIconButton_2011()
		{
			IVbsIconButton c = FORM.Create_IVbsIconButton("C2011");
			
			c.Text = "..\\icons\\32search.ico";
			c.x = 166;
			c.y = 196;
			c.cx = 12;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2011);
			return c;
		}

		/// <summary>
		/// Edit for 9923, whose stored value can include the two-character prefix.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2025()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2025");
			
			c.Text = "Abrechnung";
			c.x = 100;
			c.y = 210;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = false;
			c.BackColor = 14869204;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2025);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2025);
			return c;
		}

		private IVbsIconButton Create_Eigenschaften_IVbsIconButton_2026()
		{
			IVbsIconButton c = FORM.Create_IVbsIconButton("C2026");
			
			c.Text = "..\\icons\\32search.ico";
			c.x = 166;
			c.y = 210;
			c.cx = 12;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2026);
			return c;
		}

		/// <summary>
		/// Edit for 9924, built like C2019.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2029()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2029");
			
			c.Text = "Service1";
			c.x = 100;
			c.y = 224;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = false;
			c.BackColor = 14869204;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2029);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2029);
			return c;
		}

		private IVbsIconButton Create_Eigenschaften_IVbsIconButton_2031()
		{
			IVbsIconButton c = FORM.Create_IVbsIconButton("C2031");
			
			c.Text = "..\\icons\\32search.ico";
			c.x = 166;
			c.y = 224;
			c.cx = 12;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2031);
			return c;
		}

		/// <summary>
		/// Edit for 9925, built like C2019.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2030()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2030");
			
			c.Text = "Service2";
			c.x = 100;
			c.y = 238;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = false;
			c.BackColor = 14869204;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2030);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2030);
			return c;
		}

		private IVbsIconButton Create_Eigenschaften_IVbsIconButton_2032()
		{
			IVbsIconButton c = FORM.Create_IVbsIconButton("C2032");
			
			c.Text = "..\\icons\\32search.ico";
			c.x = 166;
			c.y = 238;
			c.cx = 12;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2032);
			return c;
		}

		/// <summary>
		/// TextLimit 42, the highest on this page; 9936 holds text, not a text number.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2042()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2042");
			
			c.Text = "Text Pauschal";
			c.x = 100;
			c.y = 252;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.TextLimit = 42;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2042);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2042);
			return c;
		}

		private IVbsEdit Create_Eigenschaften_IVbsEdit_2043()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2043");
			
			c.Text = "Online-Paketgruppe";
			// Shown as a tooltip in the application; the text is left exactly as it appears.
			c.Tooltip = "Aus Paketen dieer Gruppe kann in der WEB-App ausgewählt werden.";
			c.x = 100;
			c.y = 266;
			c.cx = 24;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.TextLimit = 2;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2043);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2043);
			return c;
		}

		/// <summary>
		/// No TextLimit is set here; the validate handler cuts to 20 characters instead.
		/// </summary>
		private IVbsEdit Create_Eigenschaften_IVbsEdit_2045()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2045");
			
			c.Text = "Vertragsnummer";
			c.x = 100;
			c.y = 280;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2045);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Eigenschaften_C2045);
			return c;
		}

		/// <summary>
		/// Checkboxes start at x 200, right of the input column that ends at 178 (button at 166
		/// plus 12), and stack 8 apart from y 16.
		/// </summary>
		private IVbsCheckbox Create_Eigenschaften_IVbsCheckbox_2007()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2007");
			
			c.Text = "9903: Vk2 aus Artikelstamm übernehmen";
			c.x = 200;
			c.y = 16;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2007);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2007);
			return c;
		}

		private IVbsCheckbox Create_Eigenschaften_IVbsCheckbox_2028()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2028");
			
			c.Text = "9911: Messdaten nach Anlagentypenmuster drucken";
			c.x = 200;
			c.y = 24;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2028);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2028);
			return c;
		}

		private IVbsCheckbox Create_Eigenschaften_IVbsCheckbox_2006()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2006");
			
			c.Text = "9901: Auftragstext im Bericht drucken";
			c.x = 200;
			c.y = 32;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2006);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2006);
			return c;
		}

		private IVbsCheckbox Create_Eigenschaften_IVbsCheckbox_2010()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2010");
			
			c.Text = "9905: Monteurhinweis als Meldungstext übernehmen";
			c.x = 200;
			c.y = 40;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2010);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2010);
			return c;
		}

		private IVbsCheckbox Create_Eigenschaften_IVbsCheckbox_2012()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2012");
			
			c.Text = "9913: Meldungstext als Auftragstext übernehmen";
			c.x = 200;
			c.y = 48;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2012);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2012);
			return c;
		}

		private IVbsCheckbox Create_Eigenschaften_IVbsCheckbox_2027()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2027");
			
			c.Text = "9914: Auftragstext als Vortext übernehmen";
			c.x = 200;
			c.y = 56;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2027);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2027);
			return c;
		}

		/// <summary>
		/// Row y 64; the next checkbox, C2040, is at y 80, leaving row 72 empty.
		/// </summary>
		private IVbsCheckbox Create_Eigenschaften_IVbsCheckbox_2037()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2037");
			
			c.Text = "9930: Unterpositionen in der Rechnung nicht drucken";
			c.x = 200;
			c.y = 64;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2037);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2037);
			return c;
		}

		private IVbsCheckbox Create_Eigenschaften_IVbsCheckbox_2040()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2040");
			
			c.Text = "9933: Kundenanschrift zum Termintext hinzufügen";
			c.x = 200;
			c.y = 80;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2040);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2040);
			return c;
		}

		private IVbsCheckbox Create_Eigenschaften_IVbsCheckbox_2038()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2038");
			
			c.Text = "9931: Hausmeisteradresse zum Termintext hinzufügen";
			c.x = 200;
			c.y = 88;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2038);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2038);
			return c;
		}

		private IVbsCheckbox Create_Eigenschaften_IVbsCheckbox_2039()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2039");
			
			c.Text = "9932: Standortadresse zum Termintext hinzufügen";
			c.x = 200;
			c.y = 96;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2039);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2039);
			return c;
		}

		private IVbsCheckbox Create_Eigenschaften_IVbsCheckbox_2041()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2041");
			
			c.Text = "9934: Auftragstext zum Termintext hinzufügen";
			c.x = 200;
			c.y = 104;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2041);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2041);
			return c;
		}

		/// <summary>
		/// At y 112, with C2044 next at y 128, again skipping one 8-unit row.
		/// </summary>
		private IVbsCheckbox Create_Eigenschaften_IVbsCheckbox_2013()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2013");
			
			c.Text = "9908: Meldungstext zum Termintext hinzufügen";
			c.x = 200;
			c.y = 112;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2013);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2013);
			return c;
		}

		/// <summary>
		/// The only checkbox on this page bound to a bool option, 9956.
		/// </summary>
		private IVbsCheckbox Create_Eigenschaften_IVbsCheckbox_2044()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2044");
			
			c.Text = "9956: Klassische Berichte bereitstellen";
			c.x = 200;
			c.y = 128;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Eigenschaften_C2044);
			c.OnClick += new __OnClickHandler__(OnClick_Eigenschaften_C2044);
			return c;
		}

		/// <summary>
		/// Builds the Special page: one group box and eight checkboxes, added top to bottom, each
		/// passed through the same before and after hooks as on the first page.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Special()
		{
			ICraftsSubForm dSubForm = FORM.Create_SubForm("Special");
			
			if (OnBeforeCreateSubFormControl(dSubForm, 1001))
			{
				IVbsGroupbox c = Create_Special_IVbsGroupbox_1001();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1001, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2003))
			{
				IVbsCheckbox c = Create_Special_IVbsCheckbox_2003();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2003, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2004))
			{
				IVbsCheckbox c = Create_Special_IVbsCheckbox_2004();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2004, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2005))
			{
				IVbsCheckbox c = Create_Special_IVbsCheckbox_2005();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2005, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2001))
			{
				IVbsCheckbox c = Create_Special_IVbsCheckbox_2001();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2001, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2002))
			{
				IVbsCheckbox c = Create_Special_IVbsCheckbox_2002();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2002, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2006))
			{
				IVbsCheckbox c = Create_Special_IVbsCheckbox_2006();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2006, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2007))
			{
				IVbsCheckbox c = Create_Special_IVbsCheckbox_2007();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2007, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2008))
			{
				IVbsCheckbox c = Create_Special_IVbsCheckbox_2008();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2008, c);
			}

			return dSubForm;
		}

		/// <summary>
		/// Same full-page group box as on the first page, with its own caption; the id C1001
		/// appears on both pages.
		/// </summary>
		private IVbsGroupbox Create_Special_IVbsGroupbox_1001()
		{
			IVbsGroupbox c = FORM.Create_IVbsGroupbox("C1001");
			
			c.Text = "erweiterte Wartungsoptionen";
			c.x = 2;
			c.y = 2;
			c.cx = -2;
			c.cy = -2;
			c.Visible = true;
			c.Enabled = true;
			return c;
		}

		/// <summary>
		/// Checkboxes here sit at x 8, since this page has no label or edit column.
		/// </summary>
		private IVbsCheckbox Create_Special_IVbsCheckbox_2003()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2003");
			
			c.Text = "9907: Datum der nächsten Wartung nach Turnusänderung  aktualisieren";
			c.x = 8;
			c.y = 16;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Special_C2003);
			c.OnClick += new __OnClickHandler__(OnClick_Special_C2003);
			return c;
		}

		private IVbsCheckbox Create_Special_IVbsCheckbox_2004()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2004");
			
			c.Text = "9912: Turnus nach der Wartung dem Wartungstermin anpassen";
			c.x = 8;
			c.y = 24;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Special_C2004);
			c.OnClick += new __OnClickHandler__(OnClick_Special_C2004);
			return c;
		}

		private IVbsCheckbox Create_Special_IVbsCheckbox_2005()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2005");
			
			c.Text = "9910: Wartungspauschale in der Rechnung deaktivieren";
			c.x = 8;
			c.y = 32;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Special_C2005);
			c.OnClick += new __OnClickHandler__(OnClick_Special_C2005);
			return c;
		}

		private IVbsCheckbox Create_Special_IVbsCheckbox_2001()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2001");
			
			c.Text = "9904: Anlagenverarbeitung im Anlagenstammdialog aktivieren";
			c.x = 8;
			c.y = 40;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			// This checkbox is created disabled, so option 9904 is shown but cannot be toggled
			// from this dialog.
			c.Enabled = false;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Special_C2001);
			c.OnClick += new __OnClickHandler__(OnClick_Special_C2001);
			return c;
		}

		private IVbsCheckbox Create_Special_IVbsCheckbox_2002()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2002");
			
			c.Text = "9906: Dimensionserfassung für jede einzelne Anlage zulassen";
			c.x = 8;
			c.y = 48;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Special_C2002);
			c.OnClick += new __OnClickHandler__(OnClick_Special_C2002);
			return c;
		}

		private IVbsCheckbox Create_Special_IVbsCheckbox_2006()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2006");
			
			c.Text = "9928: Mehrere offene Aufträge zu einer Anlage zulassen";
			c.x = 8;
			c.y = 56;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Special_C2006);
			c.OnClick += new __OnClickHandler__(OnClick_Special_C2006);
			return c;
		}

		/// <summary>
		/// Bool option 9938, row y 64.
		/// </summary>
		private IVbsCheckbox Create_Special_IVbsCheckbox_2007()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2007");
			
			c.Text = "9938: Servicebericht ohne Kundennummer anlegen";
			c.x = 8;
			c.y = 64;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Special_C2007);
			c.OnClick += new __OnClickHandler__(OnClick_Special_C2007);
			return c;
		}

		/// <summary>
		/// Its shown state is inverted against option 5337 by Source_Special_C2008.
		/// </summary>
		private IVbsCheckbox Create_Special_IVbsCheckbox_2008()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2008");
			
			c.Text = "5337: Abrechnungsbelege beim Erstellen in Spooler drucken";
			c.x = 8;
			c.y = 72;
			c.cx = -8;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Special_C2008);
			c.OnClick += new __OnClickHandler__(OnClick_Special_C2008);
			return c;
		}

		/// <summary>
		/// Builds the Adressen page: group box C1004 first, then four labels, four edits and one
		/// checkbox.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Adressen()
		{
			ICraftsSubForm dSubForm = FORM.Create_SubForm("Adressen");
			
			if (OnBeforeCreateSubFormControl(dSubForm, 1004))
			{
				IVbsGroupbox c = Create_Adressen_IVbsGroupbox_1004();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1004, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1001))
			{
				IVbsStatic c = Create_Adressen_IVbsStatic_1001();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1001, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1002))
			{
				IVbsStatic c = Create_Adressen_IVbsStatic_1002();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1002, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1003))
			{
				IVbsStatic c = Create_Adressen_IVbsStatic_1003();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1003, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1005))
			{
				IVbsStatic c = Create_Adressen_IVbsStatic_1005();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1005, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2001))
			{
				IVbsEdit c = Create_Adressen_IVbsEdit_2001();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2001, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2002))
			{
				IVbsEdit c = Create_Adressen_IVbsEdit_2002();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2002, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2003))
			{
				IVbsEdit c = Create_Adressen_IVbsEdit_2003();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2003, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2004))
			{
				IVbsEdit c = Create_Adressen_IVbsEdit_2004();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2004, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2005))
			{
				IVbsCheckbox c = Create_Adressen_IVbsCheckbox_2005();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2005, c);
			}

			return dSubForm;
		}

		private IVbsGroupbox Create_Adressen_IVbsGroupbox_1004()
		{
			IVbsGroupbox c = FORM.Create_IVbsGroupbox("C1004");
			
			c.Text = "Adressnummernvergabe";
			c.x = 2;
			c.y = 2;
			c.cx = -2;
			c.cy = -2;
			c.Visible = true;
			c.Enabled = true;
			return c;
		}

		private IVbsStatic Create_Adressen_IVbsStatic_1001()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1001");
			
			c.Text = "7422: Nr. Standort";
			c.x = 8;
			c.y = 16;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Adressen_IVbsStatic_1002()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1002");
			
			c.Text = "7423: Nr. Hausmeister";
			c.x = 8;
			c.y = 30;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Adressen_IVbsStatic_1003()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1003");
			
			c.Text = "7424: Nr. Mieter";
			c.x = 8;
			c.y = 44;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		/// <summary>
		/// The label names 9937, but the value behind C2004 is read and written through oWartung,
		/// not through an option call in this class.
		/// </summary>
		private IVbsStatic Create_Adressen_IVbsStatic_1005()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1005");
			
			c.Text = "9937: Abschlussbelegart";
			c.x = 8;
			c.y = 58;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		/// <summary>
		/// Site prefix edit, TextLimit 15, upper-cased on validate.
		/// </summary>
		private IVbsEdit Create_Adressen_IVbsEdit_2001()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2001");
			
			c.Text = "Standort";
			c.x = 100;
			c.y = 14;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.TextLimit = 15;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Adressen_C2001);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Adressen_C2001);
			return c;
		}

		/// <summary>
		/// Caretaker prefix edit, TextLimit 15, upper-cased on validate.
		/// </summary>
		private IVbsEdit Create_Adressen_IVbsEdit_2002()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2002");
			
			c.Text = "Hausmeister";
			c.x = 100;
			c.y = 28;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.TextLimit = 15;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Adressen_C2002);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Adressen_C2002);
			return c;
		}

		/// <summary>
		/// No TextLimit for the tenant prefix, unlike the two edits above.
		/// </summary>
		private IVbsEdit Create_Adressen_IVbsEdit_2003()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2003");
			
			c.Text = "Mieter";
			c.x = 100;
			c.y = 42;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Adressen_C2003);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Adressen_C2003);
			return c;
		}

		/// <summary>
		/// TextLimit 20 bounds the list of document types handed to oWartung.
		/// </summary>
		private IVbsEdit Create_Adressen_IVbsEdit_2004()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2004");
			
			c.Text = "Belegart(en)";
			c.x = 100;
			c.y = 56;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.TextLimit = 20;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Adressen_C2004);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Adressen_C2004);
			return c;
		}

		/// <summary>
		/// A positive width of 98 here instead of the -8 used by the checkboxes on the other pages.
		/// </summary>
		private IVbsCheckbox Create_Adressen_IVbsCheckbox_2005()
		{
			IVbsCheckbox c = FORM.Create_IVbsCheckbox("C2005");
			
			// TextAtLeft puts the label on the left, which lines this checkbox up with the
			// labelled edits above it at x 8.
			c.Text = "5311: Alle Adresstypen indizieren";
			c.x = 8;
			c.y = 72;
			c.cx = 98;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.TextAtLeft = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Adressen_C2005);
			c.OnClick += new __OnClickHandler__(OnClick_Adressen_C2005);
			return c;
		}

		/// <summary>
		/// Builds the contract billing page: group box C1002 first, then five labels, then the
		/// edits with their search buttons in row order.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Vertragsabrechnung()
		{
			ICraftsSubForm dSubForm = FORM.Create_SubForm("Vertragsabrechnung");
			
			if (OnBeforeCreateSubFormControl(dSubForm, 1002))
			{
				IVbsGroupbox c = Create_Vertragsabrechnung_IVbsGroupbox_1002();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1002, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1001))
			{
				IVbsStatic c = Create_Vertragsabrechnung_IVbsStatic_1001();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1001, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1003))
			{
				IVbsStatic c = Create_Vertragsabrechnung_IVbsStatic_1003();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1003, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1004))
			{
				IVbsStatic c = Create_Vertragsabrechnung_IVbsStatic_1004();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1004, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1005))
			{
				IVbsStatic c = Create_Vertragsabrechnung_IVbsStatic_1005();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1005, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 1006))
			{
				IVbsStatic c = Create_Vertragsabrechnung_IVbsStatic_1006();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 1006, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2001))
			{
				IVbsEdit c = Create_Vertragsabrechnung_IVbsEdit_2001();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2001, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2002))
			{
				IVbsIconButton c = Create_Vertragsabrechnung_IVbsIconButton_2002();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2002, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2003))
			{
				IVbsEdit c = Create_Vertragsabrechnung_IVbsEdit_2003();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2003, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2004))
			{
				IVbsEdit c = Create_Vertragsabrechnung_IVbsEdit_2004();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2004, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2005))
			{
				IVbsEdit c = Create_Vertragsabrechnung_IVbsEdit_2005();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2005, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2006))
			{
				IVbsIconButton c = Create_Vertragsabrechnung_IVbsIconButton_2006();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2006, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2007))
			{
				IVbsEdit c = Create_Vertragsabrechnung_IVbsEdit_2007();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2007, c);
			}
			if (OnBeforeCreateSubFormControl(dSubForm, 2008))
			{
				IVbsIconButton c = Create_Vertragsabrechnung_IVbsIconButton_2008();
				dSubForm.AddControl(c);
				OnAfterCreateSubFormControl(dSubForm, 2008, c);
			}

			return dSubForm;
		}

		private IVbsGroupbox Create_Vertragsabrechnung_IVbsGroupbox_1002()
		{
			IVbsGroupbox c = FORM.Create_IVbsGroupbox("C1002");
			
			c.Text = "Vertragsabrechnung";
			c.x = 2;
			c.y = 2;
			c.cx = -2;
			c.cy = -2;
			c.Visible = true;
			c.Enabled = true;
			return c;
		}

		private IVbsStatic Create_Vertragsabrechnung_IVbsStatic_1001()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1001");
			
			c.Text = "9950: Projektnummer";
			c.x = 8;
			c.y = 16;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Vertragsabrechnung_IVbsStatic_1003()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1003");
			
			c.Text = "9951: Betreff";
			c.x = 8;
			c.y = 30;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Vertragsabrechnung_IVbsStatic_1004()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1004");
			
			c.Text = "9952: Titelüberschrift";
			c.x = 8;
			c.y = 44;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Vertragsabrechnung_IVbsStatic_1005()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1005");
			
			c.Text = "9953: Vortextnummer";
			c.x = 8;
			c.y = 58;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		private IVbsStatic Create_Vertragsabrechnung_IVbsStatic_1006()
		{
			IVbsStatic c = FORM.Create_IVbsStatic("C1006");
			
			c.Text = "9954: Schlusstextnummer";
			c.x = 8;
			c.y = 72;
			c.cx = 90;
			c.cy = 8;
			c.Visible = true;
			c.Enabled = true;
			c.InputType = craftsInputType.Static;
			return c;
		}

		/// <summary>
		/// The edit's Text repeats its label text, 9950: Projektnummer, as do the other edits on
		/// this page.
		/// </summary>
		private IVbsEdit Create_Vertragsabrechnung_IVbsEdit_2001()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2001");
			
			c.Text = "9950: Projektnummer";
			c.x = 100;
			c.y = 14;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			// The project number for contract billing allows 8 characters, whereas the maintenance
			// and service project edits on the first page allow up to 20.
			c.TextLimit = 8;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Vertragsabrechnung_C2001);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vertragsabrechnung_C2001);
			return c;
		}

		private IVbsIconButton Create_Vertragsabrechnung_IVbsIconButton_2002()
		{
			IVbsIconButton c = FORM.Create_IVbsIconButton("C2002");
			
			c.Text = "..\\icons\\32search.ico";
			c.x = 166;
			c.y = 14;
			c.cx = 12;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnClick += new __OnClickHandler__(OnClick_Vertragsabrechnung_C2002);
			return c;
		}

		/// <summary>
		/// Subject edit, 120 wide instead of 66 and taking up to 50 characters; it has no picker
		/// beside it.
		/// </summary>
		private IVbsEdit Create_Vertragsabrechnung_IVbsEdit_2003()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2003");
			
			c.Text = "9951: Betreff";
			c.x = 100;
			c.y = 28;
			c.cx = 120;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.TextLimit = 50;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Vertragsabrechnung_C2003);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vertragsabrechnung_C2003);
			return c;
		}

		private IVbsEdit Create_Vertragsabrechnung_IVbsEdit_2004()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2004");
			
			c.Text = "9952: Titelüberschrift";
			c.x = 100;
			c.y = 42;
			c.cx = 120;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.TextLimit = 50;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Vertragsabrechnung_C2004);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vertragsabrechnung_C2004);
			return c;
		}

		/// <summary>
		/// 18-character limit for the preamble text number, with picker C2006 at x 166 on the same
		/// row.
		/// </summary>
		private IVbsEdit Create_Vertragsabrechnung_IVbsEdit_2005()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2005");
			
			c.Text = "9953: Vortextnummer";
			c.x = 100;
			c.y = 56;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.TextLimit = 18;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Vertragsabrechnung_C2005);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vertragsabrechnung_C2005);
			return c;
		}

		private IVbsIconButton Create_Vertragsabrechnung_IVbsIconButton_2006()
		{
			IVbsIconButton c = FORM.Create_IVbsIconButton("C2006");
			
			c.Text = "..\\icons\\32search.ico";
			c.x = 166;
			c.y = 56;
			c.cx = 12;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnClick += new __OnClickHandler__(OnClick_Vertragsabrechnung_C2006);
			return c;
		}

		/// <summary>
		/// No TextLimit, unlike C2005 above.
		/// </summary>
		private IVbsEdit Create_Vertragsabrechnung_IVbsEdit_2007()
		{
			IVbsEdit c = FORM.Create_IVbsEdit("C2007");
			
			c.Text = "9954: Schlusstextnummer";
			c.x = 100;
			c.y = 70;
			c.cx = 66;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnGetSource += new __OnGetSourceHandler__(Source_Vertragsabrechnung_C2007);
			c.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vertragsabrechnung_C2007);
			return c;
		}

		/// <summary>
		/// Last control of the page: the picker for 9954 on row y 70.
		/// </summary>
		private IVbsIconButton Create_Vertragsabrechnung_IVbsIconButton_2008()
		{
			IVbsIconButton c = FORM.Create_IVbsIconButton("C2008");
			
			c.Text = "..\\icons\\32search.ico";
			c.x = 166;
			c.y = 70;
			c.cx = 12;
			c.cy = 12;
			c.Visible = true;
			c.Enabled = true;
			c.TabStop = true;
			c.OnClick += new __OnClickHandler__(OnClick_Vertragsabrechnung_C2008);
			return c;
		}

	}
}
