using craftsMgt.Database;
using saRecordLib;

namespace craftsBase.Modules
{
	/// <summary>
	/// Settings the system forms write through Main: options of a form for all users, the
	/// reference of the user, filing prefixes, long option texts, start of the route planner;
	/// number ranges, print variants and the mail setup choice.
	/// </summary>
	public abstract partial class CVbsMain
	{
		#region Optionen

		/// <summary>
		/// Option of a form for all users (section [Formular] of the options in the work folder);
		/// a value of the user himself still goes before it (GetOptionValue10).
		/// </summary>
		public void SetOptionValue10_AllUsers(string bsForm, string bsName, string bsValue)
		{
			SYSTEM.WriteProfile(GetOptionFileName(), bsForm, bsName, bsValue);
		}

		/// <summary>
		/// Writes a long text into nCount consecutive Fs99 options from nOption on, each piece as
		/// wide as the text field of the option (read back with GetFs99BigString); what does not
		/// fit is cut off.
		/// </summary>
		public void SetFs99BigString(int nOption, int nCount, string bsText)
		{
			IsaRecord rec = BSH.CreateRecord("Optionen");
			int nLen = rec != null && rec.FieldIndex("OptDataC") > 0 ? rec.FieldLen(rec.FieldIndex("OptDataC")) : 0;
			string bsRest = CStr(bsText);

			for (int i = 0; i < nCount; i++)
			{
				string bsPart = bsRest.Length > nLen ? bsRest.Substring(0, nLen) : bsRest;
				bsRest = bsRest.Substring(bsPart.Length);
				BSH.SetFs99OptString(nOption + i, bsPart);
			}
		}

		/// <summary>
		/// Start address of a route (options 5351 to 5353); without an entry the address of the
		/// own company.
		/// </summary>
		public string GetGoogleMapsStart()
		{
			string bsStart = GetFs99BigString(5351, 3);
			if (string.IsNullOrEmpty(bsStart))
			{
				CAnschriften recFirma = Create_Anschriften();
				recFirma.GoTop();
				if (recFirma.Recno != 0)
				{
					bsStart = recFirma.m_Strasse.Trim() + ", " + recFirma.m_PlzOrt.Trim();
				}
			}
			return bsStart;
		}

		#endregion

		#region Benutzer

		/// <summary>
		/// Sets "Unser Zeichen" of the logged-in user (read with GetUnserZeichen).
		/// </summary>
		public void SetUnserZeichen(string bsZeichen)
		{
			SetUserOptionValue("UnserZeichen", bsZeichen);
		}

		#endregion

		#region Ablage

		/// <summary>
		/// Prefixes of the filing folders, section [Ablage] of the options; empty gives the default again.
		/// </summary>
		private void SetOleDocFolderPrefix(string bsName, string bsPrefix)
		{
			SYSTEM.WriteProfile(GetOptionFileName(), "Ablage", bsName, CStr(bsPrefix));
		}

		public void SetOleDocFolderPrefixPrj(string bsPrefix)
		{
			SetOleDocFolderPrefix("PrefixPrj", bsPrefix);
		}

		public void SetOleDocFolderPrefixAdr(string bsPrefix)
		{
			SetOleDocFolderPrefix("PrefixAdr", bsPrefix);
		}

		public void SetOleDocFolderPrefixUsr(string bsPrefix)
		{
			SetOleDocFolderPrefix("PrefixUsr", bsPrefix);
		}

		#endregion

		#region Belege

		/// <summary>
		/// Name of a print text variant (m_DruckVarianten); empty for a number without a variant.
		/// </summary>
		public string GetDruckVariantenName(int nVariante)
		{
			return nVariante >= 0 && nVariante < m_DruckVarianten.Length ? m_DruckVarianten[nVariante] : "";
		}

		/// <summary>
		/// The number range nNr (table NUMMERNKREISE); null when it does not exist.
		/// </summary>
		public INummernkreise GetNummernKreis(int nNr)
		{
			INummernkreise rec = new CNummernkreise(BSH.CreateRecord("NUMMERNKREISE"));
			rec.CurrentKey = 0;
			return rec.FindFirst(SYSTEM.FormatLong(nNr, 2), 2) ? rec : null;
		}

		#endregion

		#region Suchen

		/// <summary>
		/// Mail accounts (MailSetup), as list and as choice.
		/// </summary>
		private const int FormMailSetup = 124;

		/// <summary>
		/// Choice of a mail account, the list stands on bsCode (if it exists). Returns the chosen
		/// account, null on cancel.
		/// </summary>
		public IMailSetup Search_MailSetup(CVbsFormModule ParentForm, string bsCode)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "MailSetup");
			IsaRecord rec = Params.m_Data;
			if (rec == null)
			{
				return null;
			}
			Params.m_bModal = true;
			rec.CurrentKey = 0;
			if (!string.IsNullOrEmpty(bsCode))
			{
				rec.FindFirst(KeyStr(bsCode, 20), 20);
			}
			BSH.RunModalPage(ParentForm, FormMailSetup, Params);
			return Params.m_Success ? new CMailSetup(Params.m_Data) : null;
		}

		#endregion
	}
}
