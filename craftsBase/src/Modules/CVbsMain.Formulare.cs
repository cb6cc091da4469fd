using craftsMgt.Database;
using saRecordLib;

namespace craftsBase.Modules
{
	/// <summary>
	/// Forms the scripts open through Main: lists as MDI windows, searches as modal
	/// choice (the chosen record comes back, null on cancel).
	/// </summary>
	public abstract partial class CVbsMain
	{
		#region Formularnummern

		/// <summary>
		/// Addresses (customers, suppliers, employees, ...); the kind comes in m_Type.
		/// </summary>
		private const int FormAdressen = 52;
		/// <summary>
		/// Projects (Belegverzeichnis, document type 0).
		/// </summary>
		private const int FormProjekte = 71;
		/// <summary>
		/// Documents of one document type (m_BelegArt).
		/// </summary>
		private const int FormBelegVerzeichnis = 73;
		/// <summary>
		/// Evaluation of the addresses (CVbsAdressDruckParameters).
		/// </summary>
		private const int FormAdressenDruck = 114;
		/// <summary>
		/// Chart of accounts; m_TypFilter "P" personal accounts, "S" nominal accounts.
		/// </summary>
		private const int FormKontenplan = 2114;

		#endregion

		#region MDI-Listen

		/// <summary>
		/// Addresses of one kind (DESTTYP, two digits) as a window of their own.
		/// </summary>
		private void Mdi_Adressen(string bsDestTyp, string bsTitle)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Adressstamm");
			Params.m_Type = bsDestTyp;
			Params.m_TypeToInsert = bsDestTyp;
			BSH.RunMdiDocument(FormAdressen, Params, bsTitle);
		}

		public void Mdi_Lieferanten()
		{
			Mdi_Adressen(" 3", "Lieferanten");
		}

		public void Mdi_Mitarbeiter()
		{
			Mdi_Adressen(" 4", "Mitarbeiter");
		}

		public void Mdi_Standorte()
		{
			Mdi_Adressen("22", "Standorte");
		}

		public void Mdi_Hausmeister()
		{
			Mdi_Adressen("23", "Hausmeister");
		}

		public void Mdi_Mieter()
		{
			Mdi_Adressen("24", "Mieter");
		}

		private void Mdi_Konten(string bsTypFilter, string bsTitle)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Kontenplan");
			Params.m_TypFilter = bsTypFilter;
			BSH.RunMdiDocument(FormKontenplan, Params, bsTitle);
		}

		public void Mdi_Personenkonten()
		{
			Mdi_Konten("P", "Personenkonten");
		}

		public void Mdi_Sachkonten()
		{
			Mdi_Konten("S", "Sachkonten");
		}

		/// <summary>
		/// The documents of one document type (number as number or text, e.g. 1 or " 1"); the title is
		/// the description of the document type.
		/// </summary>
		public void Mdi_BelegMappe(object oBelArt)
		{
			int nBelArt = SYSTEM.CastLong(oBelArt);
			string bsTitle = BelArtName(nBelArt);
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Belegverzeichnis");
			Params.m_BelegArt = SYSTEM.FormatLong(nBelArt, 2);
			BSH.RunMdiDocument(FormBelegVerzeichnis, Params, bsTitle);
		}

		/// <summary>
		/// Opens the project in the document form: its head is the document of document type 0 with the
		/// project number as document number.
		/// </summary>
		public void ProjektOeffnen(string bsPrjNr)
		{
			EditBeleg2005AutoRO(bsPrjNr, " 0", bsPrjNr);
		}

		/// <summary>
		/// Evaluation of the addresses (report with from/to and selection) as a dialog.
		/// </summary>
		public void OnMnu_AdressenDrucken(CVbsFormModule ParentForm)
		{
			BSH.RunModalPage(ParentForm, FormAdressenDruck, new CVbsAdressDruckParameters());
		}

		#endregion

		#region Suchen

		/// <summary>
		/// Customer choice, the list stands on bsKdNr (if it exists). Returns the chosen
		/// address, null on cancel.
		/// </summary>
		public IAdressen Search_Adressen(CVbsFormModule ParentForm, string bsKdNr)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Adressstamm");
			IsaRecord rec = Params.m_Data;
			if (rec == null)
			{
				return null;
			}
			Params.m_bModal = true;
			Params.m_Type = " 0";
			Params.m_TypeToInsert = " 0";
			rec.CurrentKey = 0;
			if (!string.IsNullOrEmpty(bsKdNr))
			{
				rec.FindFirst(KeyStr(bsKdNr, 15), 15);
			}
			BSH.RunModalPage(ParentForm, FormAdressen, Params);
			return Params.m_Success ? new CAdressen(Params.m_Data) : null;
		}

		/// <summary>
		/// Project choice, the list stands on the project bsPrjNr (if it exists). Returns the
		/// head of the chosen project, null on cancel.
		/// </summary>
		public IBelege Search_PrjNr(CVbsFormModule ParentForm, string bsPrjNr)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Belegverzeichnis");
			IsaRecord rec = Params.m_Data;
			if (rec == null)
			{
				return null;
			}
			Params.m_bModal = true;
			rec.CurrentKey = 0;
			if (!string.IsNullOrEmpty(bsPrjNr))
			{
				rec.FindFirst(KeyStr(bsPrjNr, 8) + " 0", 10);
			}
			BSH.RunModalPage(ParentForm, FormProjekte, Params);
			return Params.m_Success ? new CBelege(Params.m_Data) : null;
		}

		#endregion
	}
}
