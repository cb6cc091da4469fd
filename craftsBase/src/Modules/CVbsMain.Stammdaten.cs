using craftsMgt.Database;

namespace craftsBase.Modules
{
	/// <summary>
	/// Values from the master data the scripts read through Main: posting groups per tax case,
	/// price units, reference of the user, connection of the search engine.
	/// </summary>
	public abstract partial class CVbsMain
	{
		#region Buchungsgruppen

		/// <summary>
		/// Posting group of the first VAT code of the category (UN/CEFACT 5305 as in the
		/// XRechnung: S standard rate, Z zero rate, E exempt, AE reverse charge (recipient liable) under
		/// § 13b UStG); empty when none has the category.
		/// </summary>
		private string FindBuchGrp(string bsMWStKateg)
		{
			IMwstKennzeichen rec = Create_MwstKennzeichen();
			rec.CurrentKey = 2;
			if (rec.FindFirst(KeyStr(bsMWStKateg, 3), 3))
			{
				return rec.m_BuchGrp;
			}
			return "";
		}

		public string FindBuchGrp13b()
		{
			return FindBuchGrp("AE");
		}

		public string FindBuchGrpSteuerfrei()
		{
			return FindBuchGrp("E");
		}

		public string FindBuchGrpSteuerNull()
		{
			return FindBuchGrp("Z");
		}

		public string FindBuchGrpStandard()
		{
			return FindBuchGrp("S");
		}

		#endregion

		#region Preiseinheiten

		/// <summary>
		/// Factor of the price unit (number as number or text): the factor from Preiseinheiten, without
		/// a record the fixed units 2 to 5 (10, 100, 1000, 10000), else 1.
		/// </summary>
		public double GetPeValue(object oPe)
		{
			int nPe = SYSTEM.CastLong(oPe);
			IPreiseinheiten rec = Create_Preiseinheiten();
			rec.CurrentKey = 0;
			if (rec.FindFirst(SYSTEM.FormatLong(nPe, 2), 2) && rec.m_Faktor > 0)
			{
				return rec.m_Faktor;
			}
			switch (nPe)
			{
				case 2:
					return 10;
				case 3:
					return 100;
				case 4:
					return 1000;
				case 5:
					return 10000;
			}
			return 1;
		}

		#endregion

		#region Benutzer

		/// <summary>
		/// "Unser Zeichen" (our reference) of the logged-in user (his option UnserZeichen); without an entry
		/// his login name.
		/// </summary>
		public string GetUnserZeichen()
		{
			string bsZeichen = GetUserOptionValue("UnserZeichen");
			return string.IsNullOrEmpty(bsZeichen) ? CStr(BSH.CurrentUserName) : bsZeichen;
		}

		#endregion

		#region Suchmaschine

		/// <summary>
		/// Connection to the search engine of the quick search (tokens, e.g. "Name=pipe;..."): entry
		/// Connect in the section [Suchmaschine] of the options in the work folder; empty when none
		/// is set up.
		/// </summary>
		public string GetTldbsConnectString()
		{
			return SYSTEM.GetProfileString(GetOptionFileName(), "Suchmaschine", "Connect");
		}

		#endregion
	}
}
