using System;

using craftsMgt.Database;

namespace craftsBase.Modules
{
	/// <summary>
	/// Services of the address master (form 52) and the project forms 71/74: numbers of the
	/// special addresses, licence ids, incoming invoices and the reservation document of a
	/// project.
	/// </summary>
	public abstract partial class CVbsMain
	{
		/// <summary>
		/// Form of an incoming invoice (goods receipt header, LagerEinKopf).
		/// </summary>
		private const int FormEingangsRechnung = 1102;

		/// <summary>
		/// A new id for the synchronisation of a record ({8-4-4-4-12}, upper case).
		/// </summary>
		public string CreateGuid()
		{
			return Guid.NewGuid().ToString("B").ToUpperInvariant();
		}

		/// <summary>
		/// Next number of the special addresses of type 21 to 24 (contacts, sites, caretakers,
		/// tenants): the number after the last one given, kept in option 7400 + type, skipping
		/// numbers that exist. Empty when no number range is set up for the type.
		/// </summary>
		public string NeueSonderAdressNr(string bsTyp)
		{
			int nOption = 7400 + SYSTEM.CastLong(bsTyp);
			string bsNr = IncString(CStr(BSH.GetFs99OptString(nOption)));
			if (bsNr == "")
			{
				return "";
			}
			IAdressen recAdresse = Create_Adressen();
			recAdresse.CurrentKey = 0;
			for (int i = 0; i < 1000 && recAdresse.FindFirst(KeyStr(bsNr, 15), 15); i++)
			{
				bsNr = IncString(bsNr);
			}
			BSH.SetFs99OptString(nOption, bsNr);
			return bsNr;
		}

		/// <summary>
		/// Opens the reservation document (type 9) bsBelNr of the project, without a number its
		/// last one.
		/// </summary>
		public void ReservierungsPostenBearbeiten(string bsPrjNr, string bsBelNr)
		{
			IBelege recBeleg = Create_Belege();
			recBeleg.CurrentKey = 0;
			string bsKey = KeyStr(bsPrjNr, 8) + " 9" + (RTrim(bsBelNr) != "" ? KeyStr(bsBelNr, 8) : "");
			if (!recBeleg.FindLast(bsKey, bsKey.Length))
			{
				Client.ErrorDisplay.ShowInfo("Zum Projekt " + RTrim(bsPrjNr) + " gibt es keinen Reservierungsbeleg.");
				return;
			}
			EditBeleg2005AutoRO(recBeleg.m_PRJNR, recBeleg.m_BELEGART, recBeleg.m_BELEGNR);
		}

		/// <summary>
		/// Opens the incoming invoice in its own form.
		/// </summary>
		public void EditEingangsRechnung(ILagerEinKopf recKopf)
		{
			if (recKopf == null || recKopf.Recno == 0)
			{
				return;
			}
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "LagerEinKopf");
			Params.m_Data.SeekTo(recKopf.Recno);
			BSH.RunMdiDocument(FormEingangsRechnung, Params, "Eingangsrechnung " + CStr(recKopf.m_BelNr));
		}
	}
}
