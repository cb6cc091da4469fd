using System.Collections.Generic;

using craftsBase.Client;
using craftsMgt.Database;
using saRecordLib;

namespace craftsBase.Modules
{
	/// <summary>
	/// Pickers the scripts open through Main: the list form of the table runs as a modal choice
	/// (like Search_Adressen), starting on the given key; the chosen row comes back, null on
	/// cancel.
	/// </summary>
	public abstract partial class CVbsMain
	{
		#region Formularnummern

		private const int FormDimensionen = 39;
		private const int FormPostleitzahlen = 51;
		private const int FormPakete = 60;
		/// <summary>
		/// Long texts of 42 characters (kind "11").
		/// </summary>
		private const int FormLangtexte42 = 61;
		/// <summary>
		/// Long texts of 75 characters (kind "31").
		/// </summary>
		private const int FormLangtexte75 = 64;
		private const int FormStammpositionen = 68;
		private const int FormWaehrungen = 100;
		private const int FormBelegDocumentType = 122;
		/// <summary>
		/// Supplier orders; m_PrjNr limits the list to one project, m_BestNr is the start row.
		/// </summary>
		private const int FormBestellungen = 1122;

		#endregion

		/// <summary>
		/// Runs the picker nFormNo on the parameter record, which first stands on the first row
		/// that starts with bsKey in key nKey (when bsKey is not empty). Returns the chosen row,
		/// null on cancel or without the table.
		/// </summary>
		private IsaRecord RunSearch(CVbsFormModule ParentForm, int nFormNo, CVbsDialogParameters Params, int nKey, string bsKey)
		{
			IsaRecord rec = Params.m_Data;
			if (rec == null)
			{
				return null;
			}
			Params.m_bModal = true;
			rec.CurrentKey = nKey;
			if (RTrim(bsKey) != "")
			{
				rec.FindFirst(bsKey, bsKey.Length);
			}
			BSH.RunModalPage(ParentForm, nFormNo, Params);
			return Params.m_Success ? Params.m_Data : null;
		}

		#region Texte und Stammpositionen

		/// <summary>
		/// Long text of 75 characters (kind "31" in Langtexte) with the number bsLkz/bsNr.
		/// </summary>
		public ILangtexte Search_Langtext75(CVbsFormModule ParentForm, string bsLkz, string bsNr)
		{
			string bsKey = RTrim(bsNr) != "" ? "31" + KeyStr(bsLkz, 2) + KeyStr(bsNr, 18) : "";
			IsaRecord rec = RunSearch(ParentForm, FormLangtexte75, new CVbsDialogParameters(this, "Langtexte"), 0, bsKey);
			return rec != null ? new CLangtexte(rec) : null;
		}

		/// <summary>
		/// Long text of 42 characters (kind "11" in Langtexte) with the number bsLkz/bsNr.
		/// </summary>
		public ILangtexte Search_Langtext42(CVbsFormModule ParentForm, string bsLkz, string bsNr)
		{
			string bsKey = RTrim(bsNr) != "" ? "11" + KeyStr(bsLkz, 2) + KeyStr(bsNr, 18) : "";
			IsaRecord rec = RunSearch(ParentForm, FormLangtexte42, new CVbsDialogParameters(this, "Langtexte"), 0, bsKey);
			return rec != null ? new CLangtexte(rec) : null;
		}

		/// <summary>
		/// Article (Stammpositionen, key Lkz + Artnr).
		/// </summary>
		public IStammpositionen Search_Stammpositionen(CVbsFormModule ParentForm, string bsLkz, string bsArtNr)
		{
			IsaRecord rec = RunSearch(ParentForm, FormStammpositionen, new CVbsDialogParameters(this, "Stammpositionen"), 0,
				RTrim(KeyStr(bsLkz, 2) + KeyStr(bsArtNr, 18)));
			return rec != null ? new CStammpositionen(rec) : null;
		}

		/// <summary>
		/// Package (StammPakete); its header row has the running number "000".
		/// </summary>
		public IStammPakete Search_Paket(CVbsFormModule ParentForm, string bsPktNr)
		{
			string bsKey = RTrim(bsPktNr) != "" ? "000" + KeyStr(bsPktNr, 17) : "";
			IsaRecord rec = RunSearch(ParentForm, FormPakete, new CVbsDialogParameters(this, "Pakete"), 0, bsKey);
			return rec != null ? new CStammPakete(rec) : null;
		}

		/// <summary>
		/// Dimension of an article (StammPosDimensionen), to take over as a template.
		/// </summary>
		public IStammPosDimensionen Search_Dimension(CVbsFormModule ParentForm)
		{
			IsaRecord rec = RunSearch(ParentForm, FormDimensionen, new CVbsDialogParameters(this, "StammPosDimensionen"), 0, "");
			return rec != null ? new CStammPosDimensionen(rec) : null;
		}

		#endregion

		#region Adressen und Konten

		/// <summary>
		/// Employee (address type " 4") with the employee number bsAnnr.
		/// </summary>
		public IAdressen Search_Annr(CVbsFormModule ParentForm, string bsAnnr)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Adressstamm");
			Params.m_Type = " 4";
			Params.m_TypeToInsert = " 4";
			string bsKey = RTrim(bsAnnr) != "" ? " 4" + KeyStr(bsAnnr, 4) : "";
			IsaRecord rec = RunSearch(ParentForm, FormAdressen, Params, 6, bsKey);
			return rec != null ? new CAdressen(rec) : null;
		}

		/// <summary>
		/// Supplier (address type " 3"), the list standing on the first one with the country code
		/// bsLkz.
		/// </summary>
		public IAdressen Search_Lieferanten(CVbsFormModule ParentForm, string bsLkz)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Adressstamm");
			Params.m_Type = " 3";
			Params.m_TypeToInsert = " 3";
			string bsKey = RTrim(bsLkz) != "" ? " 3" + KeyStr(bsLkz, 2) : "";
			IsaRecord rec = RunSearch(ParentForm, FormAdressen, Params, 5, bsKey);
			return rec != null ? new CAdressen(rec) : null;
		}

		/// <summary>
		/// A post code: its row in Postleitzahlen when it is unique, the choice among its towns when
		/// several share it; null when it is unknown or the choice is cancelled.
		/// </summary>
		public IPostleitzahlen Validate_PLZ(CVbsFormModule ParentForm, string bsPlz)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Postleitzahlen");
			IsaRecord rec = Params.m_Data;
			if (rec == null || RTrim(bsPlz) == "")
			{
				return null;
			}
			string bsKey = KeyStr(bsPlz, 8);
			rec.CurrentKey = 0;
			if (!rec.FindFirst(bsKey, 8))
			{
				return null;
			}
			IsaRecord recWeiter = rec.CreateRecord();
			recWeiter.CurrentKey = 0;
			recWeiter.SeekTo(rec.Recno);
			recWeiter.GoNext();
			if (recWeiter.Recno > 0 && KeyStr(CStr(recWeiter.Get("Plz")), 8) == bsKey)
			{
				rec = RunSearch(ParentForm, FormPostleitzahlen, Params, 0, bsKey);
			}
			return rec != null ? new CPostleitzahlen(rec) : null;
		}

		/// <summary>
		/// Account of the general ledger (Kontenplan type "S"); with bsKontenart ("B" bank, "U"
		/// tax, ...) only an account of that kind counts as chosen.
		/// </summary>
		public IKontenplan Search_Sachkonto2(CVbsFormModule ParentForm, string bsKontenart, string bsKonto)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Kontenplan");
			Params.m_TypFilter = "S";
			string bsKey = RTrim(bsKonto) != "" ? "S" + KeyStr(bsKonto, 8) : "";
			IsaRecord rec = RunSearch(ParentForm, FormKontenplan, Params, 0, bsKey);
			if (rec == null)
			{
				return null;
			}
			IKontenplan recKonto = new CKontenplan(rec);
			if (RTrim(bsKontenart) != "" && recKonto.m_KzKasse != bsKontenart)
			{
				ErrorDisplay.ShowInfo("Das Konto " + RTrim(recKonto.m_Konto) + " hat nicht die Kontenart " + bsKontenart + ".");
				return null;
			}
			return recKonto;
		}

		/// <summary>
		/// Personal account (Kontenplan type "P").
		/// </summary>
		public IKontenplan Search_Personenkonto(CVbsFormModule ParentForm, string bsKonto)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Kontenplan");
			Params.m_TypFilter = "P";
			string bsKey = RTrim(bsKonto) != "" ? "P" + KeyStr(bsKonto, 8) : "";
			IsaRecord rec = RunSearch(ParentForm, FormKontenplan, Params, 0, bsKey);
			return rec != null ? new CKontenplan(rec) : null;
		}

		/// <summary>
		/// Cost centre (Kostenstellen, edited on an options page and without a list form of its
		/// own): chosen from a menu of all cost centres, so the current one (bsKst) is not
		/// preselected.
		/// </summary>
		public IKostenstellen Search_Kostenstelle(CVbsFormModule ParentForm, string bsKst)
		{
			IsaRecord rec = BSH.CreateRecord("Kostenstellen");
			if (rec == null)
			{
				return null;
			}
			IKostenstellen recKst = new CKostenstellen(rec);
			List<int> arRecno = new List<int>();
			string bsMenu = "";
			recKst.CurrentKey = 0;
			recKst.GoTop();
			while (recKst.Recno > 0)
			{
				arRecno.Add(recKst.Recno);
				bsMenu += CStr(100 + arRecno.Count) + " " + RTrim(recKst.m_KSTNUMMER) + " " + RTrim(recKst.m_NAME) + ";";
				recKst.GoNext();
			}
			int nChoice = BSH.GetMenuChoice(ParentForm, bsMenu + "-;100 Abbrechen");
			if (nChoice <= 100 || nChoice > 100 + arRecno.Count)
			{
				return null;
			}
			recKst.SeekTo(arRecno[nChoice - 101]);
			return recKst;
		}

		#endregion

		#region Belege und Bestellungen

		/// <summary>
		/// Document of the type nBelArt, the list limited to the project bsPrjNr when given.
		/// </summary>
		public IBelege Search_BelegeEx(CVbsFormModule ParentForm, int nBelArt, string bsPrjNr)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Belegverzeichnis");
			Params.m_BelegArt = SYSTEM.FormatLong(nBelArt, 2);
			Params.m_PrjNr = bsPrjNr;
			IsaRecord rec = RunSearch(ParentForm, FormBelegVerzeichnis, Params, 0, "");
			return rec != null ? new CBelege(rec) : null;
		}

		/// <summary>
		/// Supplier order of the project (all orders when bsPrjNr is empty), starting on bsNrHw.
		/// </summary>
		public IBestellungen ProjektBestellungSuchenEx(CVbsFormModule ParentForm, string bsPrjNr, string bsNrHw)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Bestellkopf");
			Params.m_PrjNr = bsPrjNr;
			Params.m_BestNr = bsNrHw;
			IsaRecord rec = RunSearch(ParentForm, FormBestellungen, Params, 0, "");
			return rec != null ? new CBestellungen(rec) : null;
		}

		/// <summary>
		/// Type of electronic document (BelegDocumentType, key Code).
		/// </summary>
		public IBelegDocumentType Search_BelegDocumentType(CVbsFormModule ParentForm, string bsCode)
		{
			IsaRecord rec = RunSearch(ParentForm, FormBelegDocumentType, new CVbsDialogParameters(this, "BelegDocumentType"), 0,
				RTrim(KeyStr(bsCode, 10)));
			return rec != null ? new CBelegDocumentType(rec) : null;
		}

		/// <summary>
		/// Currency (Waehrungen, key 1 Kuerzel).
		/// </summary>
		public IWaehrungen Search_Waehrung(CVbsFormModule ParentForm, string bsKuerzel)
		{
			IsaRecord rec = RunSearch(ParentForm, FormWaehrungen, new CVbsDialogParameters(this, "Waehrungen"), 1,
				RTrim(bsKuerzel.ToUpperInvariant()));
			return rec != null ? new CWaehrungen(rec) : null;
		}

		#endregion
	}
}
