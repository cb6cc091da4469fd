using craftsMgt.Database;
using saRecordLib;

namespace craftsBase.Modules
{
	/// <summary>
	/// Formulare, die die Skripte über Main öffnen: Listen als MDI-Fenster, Suchen als modale
	/// Auswahl (der gewählte Satz kommt zurück, null bei Abbruch).
	/// </summary>
	public abstract partial class CVbsMain
	{
		#region Formularnummern

		/// <summary>
		/// Adressen (Kunden, Lieferanten, Mitarbeiter, ...); die Art kommt in m_Type.
		/// </summary>
		private const int FormAdressen = 52;
		/// <summary>
		/// Projekte (Belegverzeichnis, Belegart 0).
		/// </summary>
		private const int FormProjekte = 71;
		/// <summary>
		/// Belege einer Belegart (m_BelegArt).
		/// </summary>
		private const int FormBelegVerzeichnis = 73;
		/// <summary>
		/// Auswertung der Adressen (CVbsAdressDruckParameters).
		/// </summary>
		private const int FormAdressenDruck = 114;
		/// <summary>
		/// Kontenplan; m_TypFilter "P" Personenkonten, "S" Sachkonten.
		/// </summary>
		private const int FormKontenplan = 2114;

		#endregion

		#region MDI-Listen

		/// <summary>
		/// Adressen einer Art (DESTTYP, zweistellig) als eigenes Fenster.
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
		/// Die Belege einer Belegart (Nummer als Zahl oder Text, z.B. 1 oder " 1"); der Titel ist
		/// die Beschreibung der Belegart.
		/// </summary>
		public void Mdi_BelegMappe(object oBelArt)
		{
			int nBelArt = SYSTEM.CastLong(oBelArt);
			string bsTitle = "Belegart " + nBelArt;
			IBelegarten recArt = Create_Belegarten();
			recArt.CurrentKey = 0;
			if (recArt.FindFirst(SYSTEM.FormatLong(nBelArt, 2), 2) && recArt.m_Beschr.Trim() != "")
			{
				bsTitle = recArt.m_Beschr.Trim();
			}

			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Belegverzeichnis");
			Params.m_BelegArt = SYSTEM.FormatLong(nBelArt, 2);
			BSH.RunMdiDocument(FormBelegVerzeichnis, Params, bsTitle);
		}

		/// <summary>
		/// Öffnet das Projekt im Belegformular: sein Kopf ist der Beleg der Belegart 0 mit der
		/// Projektnummer als Belegnummer.
		/// </summary>
		public void ProjektOeffnen(string bsPrjNr)
		{
			EditBeleg2005AutoRO(bsPrjNr, " 0", bsPrjNr);
		}

		/// <summary>
		/// Auswertung der Adressen (Bericht mit Von/Bis und Auswahl) als Dialog.
		/// </summary>
		public void OnMnu_AdressenDrucken(CVbsFormModule ParentForm)
		{
			BSH.RunModalPage(ParentForm, FormAdressenDruck, new CVbsAdressDruckParameters());
		}

		#endregion

		#region Suchen

		/// <summary>
		/// Kundenauswahl, die Liste steht auf bsKdNr (wenn es sie gibt). Liefert die gewählte
		/// Adresse, null bei Abbruch.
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
		/// Projektauswahl, die Liste steht auf dem Projekt bsPrjNr (wenn es das gibt). Liefert den
		/// Kopf des gewählten Projektes, null bei Abbruch.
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
