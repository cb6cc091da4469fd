using craftsMgt.Database;

namespace craftsBase.Modules
{
	/// <summary>
	/// Werte aus den Stammdaten, die die Skripte über Main lesen: Buchungsgruppen je Steuerfall,
	/// Preiseinheiten, Zeichen des Benutzers, Verbindung der Suchmaschine.
	/// </summary>
	public abstract partial class CVbsMain
	{
		#region Buchungsgruppen

		/// <summary>
		/// Buchungsgruppe des ersten MwSt-Kennzeichens der Kategorie (UN/CEFACT 5305 wie in der
		/// XRechnung: S Normalsatz, Z Nullsatz, E steuerfrei, AE Steuerschuld des Empfängers nach
		/// § 13b UStG); leer, wenn keines die Kategorie hat.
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
		/// Faktor der Preiseinheit (Nummer als Zahl oder Text): der Faktor aus Preiseinheiten, ohne
		/// Satz die festen Einheiten 2 bis 5 (10, 100, 1000, 10000), sonst 1.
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
		/// "Unser Zeichen" des angemeldeten Benutzers (seine Option UnserZeichen); ohne Eintrag
		/// sein Anmeldename.
		/// </summary>
		public string GetUnserZeichen()
		{
			string bsZeichen = GetUserOptionValue("UnserZeichen");
			return string.IsNullOrEmpty(bsZeichen) ? CStr(BSH.CurrentUserName) : bsZeichen;
		}

		#endregion

		#region Suchmaschine

		/// <summary>
		/// Verbindung zur Suchmaschine der Schnellsuche (Tokens, z.B. "Name=pipe;..."): Eintrag
		/// Connect im Abschnitt [Suchmaschine] der Optionen im Arbeitsordner; leer, wenn keine
		/// eingerichtet ist.
		/// </summary>
		public string GetTldbsConnectString()
		{
			return SYSTEM.GetProfileString(GetOptionFileName(), "Suchmaschine", "Connect");
		}

		#endregion
	}
}
