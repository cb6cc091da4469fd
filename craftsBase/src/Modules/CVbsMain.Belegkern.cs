using System;
using System.IO;

using craftsBase.Client;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;
using saXmlHtmlParser.Xml;

namespace craftsBase.Modules
{
	/// <summary>
	/// Services of Main that only the document core (TmpBelMain and its helpers) calls: settings of
	/// the document types, address lines of the print, the document history and XML archive, and
	/// the pickers and dialogs of the document editor.
	/// </summary>
	public abstract partial class CVbsMain
	{
		#region Formularnummern

		/// <summary>
		/// Service orders (WartungsAuftraege).
		/// </summary>
		private const int FormWartungsAuftraege = 2713;

		#endregion

		#region Belegarten

		/// <summary>
		/// Print layout of the document type (Formular in Belegarten); 0 when the type has none.
		/// </summary>
		public int GetBelArtFormNo(object oBelArt)
		{
			IBelegarten recArt = FindBelegart(SYSTEM.CastLong(oBelArt));
			return recArt != null ? recArt.m_Formular : 0;
		}

		/// <summary>
		/// Document type a document of this type is usually processed into (NextArt); the type
		/// itself when it names none.
		/// </summary>
		public int GetBelArtNextArt(object oBelArt)
		{
			IBelegarten recArt = FindBelegart(SYSTEM.CastLong(oBelArt));
			return recArt != null && recArt.m_NextArt != 0 ? recArt.m_NextArt : SYSTEM.CastLong(oBelArt);
		}

		/// <summary>
		/// A document of this type is marked finished once it has been processed (FixVorlauf).
		/// </summary>
		public bool GetBelegFixVorlauf(object oBelArt)
		{
			IBelegarten recArt = FindBelegart(SYSTEM.CastLong(oBelArt));
			return recArt != null && recArt.m_FixVorlauf;
		}

		/// <summary>
		/// A document of this type is saved once it has been processed (FixAndSave).
		/// </summary>
		public bool GetBelegFixAndSave(object oBelArt)
		{
			IBelegarten recArt = FindBelegart(SYSTEM.CastLong(oBelArt));
			return recArt != null && recArt.m_FixAndSave;
		}

		/// <summary>
		/// A new document of this type gets the closing phrase line (Floskel).
		/// </summary>
		public bool GetBelegHasFloskel(object oBelArt)
		{
			IBelegarten recArt = FindBelegart(SYSTEM.CastLong(oBelArt));
			return recArt != null && recArt.m_Floskel;
		}

		/// <summary>
		/// The creation dialog (form 23) for a document made from another one: nDefArt preselected,
		/// the processing options in VAStruct (the dialog sets its return type), the source document
		/// and its cost unit given along. Returns the new document, null on cancel.
		/// </summary>
		public IBelege NeuerProjektBelegEx(CVbsFormModule ParentForm, string bsPrjNr, string bsKdNr, string bsArten, int nDefArt,
			CVbsBelegVAStruct VAStruct, string bsOldArt, string bsOldNr, string bsOldKtr)
		{
			CVbsBelegCreateStruct Params = new CVbsBelegCreateStruct(BSH);
			Params.m_PrjNr = bsPrjNr;
			Params.m_KdNr = bsKdNr;
			Params.m_Arten = bsArten == "" ? BelegArtenMaske(0) : bsArten;
			Params.m_DefArt = nDefArt;
			Params.m_ExtData = VAStruct;
			Params.m_oldPrj = bsPrjNr;
			Params.m_oldArt = bsOldArt;
			Params.m_oldNr = bsOldNr;
			Params.m_oldKtr = bsOldKtr;
			BSH.RunModalPage(ParentForm, FormBelegAnlegen, Params);
			return Params.m_Beleg as IBelege;
		}

		/// <summary>
		/// Opens the document in the document form, read-only as asked. False when the document
		/// does not exist.
		/// </summary>
		public bool EditBeleg2005(string bsPrjNr, string bsBelArt, string bsBelNr, bool fReadOnly)
		{
			IBelege recBeleg = Create_Belege();
			recBeleg.CurrentKey = 0;
			if (!recBeleg.FindFirst(KeyStr(bsPrjNr, 8) + KeyStr(bsBelArt, 2) + KeyStr(bsBelNr, 8), 18))
			{
				ErrorDisplay.ShowInfo("Der Beleg " + bsPrjNr + "/" + bsBelArt + "/" + bsBelNr + " wurde nicht gefunden.");
				return false;
			}
			CVbsDialogParameters Params = new CVbsDialogParameters();
			Params.m_PrjNr = bsPrjNr;
			Params.m_BelArt = bsBelArt;
			Params.m_BelNr = bsBelNr;
			Params.m_ReadOnly = fReadOnly;
			BSH.RunMdiDocument(FormBelegBearbeiten, Params, null);
			return true;
		}

		/// <summary>
		/// The posting group exists (BuchungsGruppe); an empty group is allowed, it means the
		/// default group.
		/// </summary>
		public bool TestBuchGrp(string bsBuchGrp)
		{
			if (RTrim(bsBuchGrp) == "")
			{
				return true;
			}
			IBuchungsGruppe rec = Create_BuchungsGruppe();
			rec.CurrentKey = 0;
			return rec.FindFirst(KeyStr(bsBuchGrp, 10), 10);
		}

		#endregion

		#region Adresszeilen

		/// <summary>
		/// Line nZeile (from 1) of the address field after DIN 5008: salutation, name, name
		/// addition, for the attention of, street, postcode and town, and the country in capitals
		/// when it is abroad; empty parts take no line and the field has at most nZeilen lines.
		/// With bAnredeMitName the salutation stands on the name line instead of its own.
		/// </summary>
		public string Adresszeile_DIN5008_pAm03(IBelAdresse rec, int nZeile, bool bAnredeMitName, int nZeilen)
		{
			string bsName = RTrim(RTrim(rec.m_Vorname) + " " + rec.m_Name1).Trim();
			string[] arZeilen =
			{
				bAnredeMitName ? "" : rec.m_Anrede,
				bAnredeMitName ? (RTrim(rec.m_Anrede) + " " + bsName).Trim() : bsName,
				rec.m_Name2,
				RTrim(rec.m_zuHaenden) != "" ? "z. Hd. " + rec.m_zuHaenden : "",
				rec.m_Strasse,
				(RTrim(rec.m_Plz) + " " + rec.m_Ort).Trim(),
				IsAusland(rec) ? UCase(rec.m_LandName) : ""
			};
			return AdressZeile(arZeilen, nZeile, nZeilen);
		}

		/// <summary>
		/// Line nZeile (from 1) of the classic four-line address: salutation, name, name addition
		/// or for the attention of, street; then an empty line, postcode and town, and the country
		/// when it is abroad.
		/// </summary>
		public string Adresszeile_Vers36(IBelAdresse rec, int nZeile)
		{
			string[] arKopf =
			{
				rec.m_Anrede,
				RTrim(RTrim(rec.m_Vorname) + " " + rec.m_Name1).Trim(),
				RTrim(rec.m_Name2) != "" ? rec.m_Name2 : (RTrim(rec.m_zuHaenden) != "" ? "z. Hd. " + rec.m_zuHaenden : ""),
				rec.m_Strasse
			};
			int nKopf = 0;
			foreach (string bs in arKopf)
			{
				if (RTrim(bs) != "")
				{
					nKopf++;
				}
			}
			if (nZeile <= nKopf)
			{
				return AdressZeile(arKopf, nZeile, 4);
			}
			if (nZeile == nKopf + 2)
			{
				return (RTrim(rec.m_Plz) + " " + rec.m_Ort).Trim();
			}
			if (nZeile == nKopf + 3 && IsAusland(rec))
			{
				return rec.m_LandName;
			}
			return "";
		}

		private static bool IsAusland(IBelAdresse rec)
		{
			string bsLand = UCase(RTrim(rec.m_Land));
			return bsLand != "" && bsLand != "D" && bsLand != "DE";
		}

		/// <summary>
		/// Line nZeile of the non-empty parts, with no more than nZeilen lines.
		/// </summary>
		private static string AdressZeile(string[] arTeile, int nZeile, int nZeilen)
		{
			int n = 0;
			if (nZeile < 1 || nZeile > nZeilen)
			{
				return "";
			}
			foreach (string bs in arTeile)
			{
				if (RTrim(bs) != "" && ++n == nZeile)
				{
					return RTrim(bs);
				}
			}
			return "";
		}

		#endregion

		#region Historie und XML-Archiv

		/// <summary>
		/// The document history (table BelegArchiv) keeps documents: it exists and option 5240
		/// ("Archiv als Blob speichern", as form 104 reads it) is 0.
		/// </summary>
		public bool ArchivAlsBlobSpeichern()
		{
			return BSH.TestTable("BelegArchiv") && BSH.GetFs99OptLong(5240) == 0;
		}

		/// <summary>
		/// While the history keeps the XML copy of a document, the copy is written to a temporary
		/// file and not to the archive folder.
		/// </summary>
		public bool GetArchivIsTemp()
		{
			return ArchivAlsBlobSpeichern();
		}

		/// <summary>
		/// File name of a document key in the archive folder: blanks and characters a file name
		/// cannot hold become "_" ("  12345 8    17" gives "__12345_8____17").
		/// </summary>
		public string FormatArchivName(string bsKey)
		{
			char[] arName = bsKey.ToCharArray();
			char[] arVerboten = Path.GetInvalidFileNameChars();
			for (int i = 0; i < arName.Length; i++)
			{
				if (arName[i] == ' ' || Array.IndexOf(arVerboten, arName[i]) >= 0 || arName[i] == '\\' || arName[i] == '/')
				{
					arName[i] = '_';
				}
			}
			return new string(arName);
		}

		/// <summary>
		/// Shows what an XML document file holds (type, number, date, customer, net amount) and
		/// the document it is read into; true when the user confirms.
		/// </summary>
		public bool XMLBelegInfoDlg(CVbsFormModule ParentForm, CVbsDialogParameters Params, IsaXmlItem xRoot)
		{
			if (ParentForm == null || xRoot == null)
			{
				return false;
			}
			string bsInfo = "XML-Beleg: " + xRoot.GetValueOf("Vorlauf/BELARTTEXT") + " Nr. " + LTrim(xRoot.GetValueOf("Vorlauf/BELEGNR"))
				+ " vom " + xRoot.GetValueOf("Vorlauf/TAG") + "." + xRoot.GetValueOf("Vorlauf/MONAT") + "." + xRoot.GetValueOf("Vorlauf/JAHR")
				+ ", Kunde " + xRoot.GetValueOf("Vorlauf/KDNR") + " " + xRoot.GetValueOf("Vorlauf/NAME1")
				+ ", netto " + xRoot.GetValueOf("Vorlauf/NETTO") + "\r\n"
				+ "Einlesen in Projekt " + LTrim(Params.m_PrjNr) + ", Belegart " + LTrim(Params.m_BelArt) + ", Nr. " + LTrim(Params.m_BelNr);
			return ParentForm.Confirm2("YesNo", "Beleg aus der XML-Datei einlesen?", bsInfo) == "Yes";
		}

		#endregion

		#region Auswahl

		/// <summary>
		/// Articles gathered in the basket of the article master (form 68, page Merkliste); the
		/// basket rows, null on cancel.
		/// </summary>
		public ItmpBasket Search_StammposList(CVbsFormModule ParentForm)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Stammpositionen");
			Params.m_UseMerkListe = true;
			if (RunSearch(ParentForm, FormStammpositionen, Params, 0, "") == null || !BSH.TestTable("Merkliste"))
			{
				return null;
			}
			return new CtmpBasket(BSH.CreateRecord("Merkliste"));
		}

		/// <summary>
		/// Service order from the list of service orders (form 2713), null on cancel.
		/// </summary>
		public IWartungsAuftraege Search_WartungsAuftrag(CVbsFormModule ParentForm)
		{
			IsaRecord rec = RunSearch(ParentForm, FormWartungsAuftraege, new CVbsDialogParameters(this, "WartungsAuftraege"), 0, "");
			return rec != null ? new CWartungsAuftraege(rec) : null;
		}

		#endregion
	}
}
