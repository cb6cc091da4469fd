using System;

using craftsMgt.Database;
using saRecordLib;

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

		#region Auswahl

		/// <summary>
		/// Debtor account (personal account of a customer), the list standing on bsKonto.
		/// </summary>
		public IKontenplan Search_Debitor(CVbsFormModule ParentForm, string bsKonto)
		{
			return Search_Personenkonto(ParentForm, bsKonto);
		}

		/// <summary>
		/// Creditor account (personal account of a supplier), the list standing on bsKonto.
		/// </summary>
		public IKontenplan Search_Kreditor(CVbsFormModule ParentForm, string bsKonto)
		{
			return Search_Personenkonto(ParentForm, bsKonto);
		}

		/// <summary>
		/// Post code (Postleitzahlen), the list standing on the code bsPlz.
		/// </summary>
		public IPostleitzahlen Search_PLZ(CVbsFormModule ParentForm, string bsPlz)
		{
			IsaRecord rec = RunSearch(ParentForm, FormPostleitzahlen, new CVbsDialogParameters(this, "Postleitzahlen"), 0, RTrim(KeyStr(bsPlz, 8)));
			return rec != null ? new CPostleitzahlen(rec) : null;
		}

		/// <summary>
		/// Bank (Bankleitzahlen), the list standing on the BIC bsBic.
		/// </summary>
		public IBankleitzahlen Search_Swift_Bic(CVbsFormModule ParentForm, string bsBic)
		{
			IsaRecord rec = RunSearch(ParentForm, FormBankleitzahlen, new CVbsDialogParameters(this, "Bankleitzahlen"), 2, RTrim(bsBic));
			return rec != null ? new CBankleitzahlen(rec) : null;
		}

		/// <summary>
		/// Special address of the type bsTyp (21 contacts, 22 sites, 23 caretakers, 24 tenants) in
		/// the address list, standing on bsNr, where it can be edited and new ones made.
		/// </summary>
		public IAdressen Search_SonderAdresse(CVbsFormModule ParentForm, string bsTyp, string bsNr)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Adressstamm");
			Params.m_Type = bsTyp;
			Params.m_TypeToInsert = bsTyp;
			IsaRecord rec = RunSearch(ParentForm, FormAdressen, Params, 0, RTrim(bsNr) != "" ? KeyStr(bsNr, 15) : "");
			return rec != null ? new CAdressen(rec) : null;
		}

		/// <summary>
		/// Vendor of the online catalogues, chosen from a menu of all vendors.
		/// </summary>
		public IOCVendor Search_OCVendor(CVbsFormModule ParentForm)
		{
			IOCVendor recVendor = new COCVendor(BSH.CreateRecord("OCVendor"));
			recVendor.CurrentKey = 0;
			recVendor.GoTop();
			return SearchPerMenu(ParentForm, recVendor, () => true,
				() => RTrim(recVendor.m_Name) + (RTrim(recVendor.m_DestNr) != "" ? " (" + RTrim(recVendor.m_DestNr) + ")" : "")) ? recVendor : null;
		}

		/// <summary>
		/// Opens the address the vendor is linked to in the address form.
		/// </summary>
		public void Mdi_OCVendor(IOCVendor recVendor)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Adressstamm");
			Params.m_Data.CurrentKey = 0;
			if (recVendor == null || RTrim(recVendor.m_DestNr) == "" || !Params.m_Data.FindFirst(KeyStr(recVendor.m_DestNr, 15), 15))
			{
				Client.ErrorDisplay.ShowInfo("Der Anbieter ist keiner Adresse zugeordnet.");
				return;
			}
			Params.m_Type = CStr(Params.m_Data.Get("DESTTYP"));
			Params.m_TypeToInsert = Params.m_Type;
			BSH.RunMdiDocument(FormAdressen, Params, RTrim(recVendor.m_Name));
		}

		#endregion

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
