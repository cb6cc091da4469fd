using System;

using craftsBase.Client;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;

namespace craftsBase.Modules
{
	/// <summary>
	/// Services of the article, purchasing and stock forms (68, 1106-1108, 1122, 1123) that only
	/// they call through Main: their pickers, values kept per article, the article journal
	/// (Artikelkladde) and the order print.
	/// </summary>
	public abstract partial class CVbsMain
	{
		#region Formularnummern

		/// <summary>
		/// Product groups of the suppliers (RabWaGruppen, area "W").
		/// </summary>
		private const int FormWarengruppen = 65;
		/// <summary>
		/// Discount groups of the suppliers (RabWaGruppen, area "R").
		/// </summary>
		private const int FormRabattgruppen = 67;
		/// <summary>
		/// Insertion texts of 42 characters (kind "14" in Langtexte).
		/// </summary>
		private const int FormEinfuegetexte42 = 63;
		private const int FormKalkulationsgruppen = 115;
		private const int FormArtikelKladdenKopf = 1106;
		/// <summary>
		/// Lines of one article journal (m_Data on ArtikelKladdenKopf).
		/// </summary>
		private const int FormArtikelKladde = 1107;
		/// <summary>
		/// The purchase document of a supplier order (report).
		/// </summary>
		private const int ReportEinkaufsbeleg = 507;

		#endregion

		#region Suchen

		/// <summary>
		/// Product group of the supplier bsLkz, the list standing on bsWarGru.
		/// </summary>
		public IRabWaGruppen Search_WarGru(CVbsFormModule ParentForm, string bsLkz, string bsWarGru)
		{
			return SearchRabWaGruppe(ParentForm, FormWarengruppen, "W", bsLkz, bsWarGru);
		}

		/// <summary>
		/// Discount group of the supplier bsLkz, the list standing on bsRabGru.
		/// </summary>
		public IRabWaGruppen Search_RabGru(CVbsFormModule ParentForm, string bsLkz, string bsRabGru)
		{
			return SearchRabWaGruppe(ParentForm, FormRabattgruppen, "R", bsLkz, bsRabGru);
		}

		/// <summary>
		/// The group forms show the rows of area bsBereich and the supplier of m_Lkz (key "W" or "R"
		/// + Lkz + group).
		/// </summary>
		private IRabWaGruppen SearchRabWaGruppe(CVbsFormModule ParentForm, int nFormNo, string bsBereich, string bsLkz, string bsGruppe)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Lieferantenwarengruppen");
			Params.m_Lkz = KeyStr(bsLkz, 2);
			IsaRecord rec = RunSearch(ParentForm, nFormNo, Params, 0, bsBereich + KeyStr(bsLkz, 2) + RTrim(bsGruppe));
			return rec != null ? new CRabWaGruppen(rec) : null;
		}

		/// <summary>
		/// Insertion text of 42 characters (kind "14" in Langtexte) with the number bsLkz/bsNr.
		/// </summary>
		public ILangtexte Search_Einfuegetext42(CVbsFormModule ParentForm, string bsLkz, string bsNr)
		{
			string bsKey = RTrim(bsNr) != "" ? "14" + KeyStr(bsLkz, 2) + KeyStr(bsNr, 18) : "";
			IsaRecord rec = RunSearch(ParentForm, FormEinfuegetexte42, new CVbsDialogParameters(this, "Langtexte"), 0, bsKey);
			return rec != null ? new CLangtexte(rec) : null;
		}

		/// <summary>
		/// Number of the chosen calculation group; empty on cancel.
		/// </summary>
		public string Search_Kalkulationsgruppe(CVbsFormModule ParentForm)
		{
			IsaRecord rec = RunSearch(ParentForm, FormKalkulationsgruppen, new CVbsDialogParameters(this, "Kalkulationsgruppen"), 0, "");
			return rec != null ? LTrim(new CKalkulationsgruppen(rec).m_Nr) : "";
		}

		/// <summary>
		/// Head of an article journal.
		/// </summary>
		public IArtikelKladdenKopf Search_ArtikelKladdenKopf(CVbsFormModule ParentForm)
		{
			IsaRecord rec = RunSearch(ParentForm, FormArtikelKladdenKopf, new CVbsDialogParameters(this, "ArtikelKladdenKopf"), 0, "");
			return rec != null ? new CArtikelKladdenKopf(rec) : null;
		}

		/// <summary>
		/// Head of a booking journal of the accounts (KladdenKopf), chosen from a menu of their
		/// codes; null on cancel or when there is none.
		/// </summary>
		public IKladdenKopf Search_KladdenKopf(CVbsFormModule ParentForm)
		{
			IKladdenKopf rec = Create_KladdenKopf();
			string bsMenu = "";
			int nAnz = 0;
			rec.CurrentKey = 0;
			rec.GoTop();
			while (rec.Recno > 0)
			{
				nAnz++;
				bsMenu += CStr(1000 + nAnz) + " " + RTrim(rec.m_Code) + ";";
				rec.GoNext();
			}
			if (nAnz == 0)
			{
				return null;
			}
			int nChoice = BSH.GetMenuChoice(ParentForm, bsMenu + "-;100 Abbrechen");
			if (nChoice <= 1000 || nChoice > 1000 + nAnz)
			{
				return null;
			}
			rec.GoTop();
			for (int n = 1001; n < nChoice; n++)
			{
				rec.GoNext();
			}
			return rec;
		}

		#endregion

		#region Artikelwerte

		/// <summary>
		/// Keeps the number bsName for the article in Statusfelder (read by GetArtikelStatusD).
		/// </summary>
		public void SetArtikelStatusD(IStammpositionen recArtikel, string bsName, double nWert)
		{
			IStatusfelder rec = Create_Statusfelder();
			rec.CurrentKey = 2;
			if (rec.FindFirst(KeyStr(recArtikel.m_Lkz, 2) + KeyStr(recArtikel.m_Artnr, 20) + KeyStr(bsName, 10), 32))
			{
				rec.o_StWertD = nWert;
				rec.Update();
				return;
			}
			rec.SeekTo(0);
			rec.o_ArtLkz = recArtikel.m_Lkz;
			rec.o_ArtNr = recArtikel.m_Artnr;
			rec.o_StatId = bsName;
			rec.o_StWertD = nWert;
			rec.Insert();
		}

		#endregion

		#region Artikelkladde

		/// <summary>
		/// Opens the lines of the article journal bsCode in their form.
		/// </summary>
		public void Mdi_ArtikelKladde(string bsCode)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "ArtikelKladdenKopf");
			IsaRecord rec = Params.m_Data;
			if (rec == null)
			{
				return;
			}
			rec.CurrentKey = 0;
			if (!rec.FindFirst(KeyStr(bsCode, 20), 20))
			{
				ErrorDisplay.ShowInfo("Die Artikelkladde " + RTrim(bsCode) + " wurde nicht gefunden.");
				return;
			}
			BSH.RunMdiDocument(FormArtikelKladde, Params, "Artikelkladde " + RTrim(bsCode));
		}

		/// <summary>
		/// Posts the open lines of the article journal bsCode: each moves the stock of its article
		/// by its kind (1 receipt, 2 issue, 3 stocktake count, 4 reservation) and is marked as
		/// posted; posted lines stay in the journal, read only, until it is emptied. When the head
		/// names a booking journal of the accounts, the value of a receipt or issue with both
		/// accounts goes there as a journal line. False when the head is missing or a line's
		/// article is not found (that line stays open).
		/// </summary>
		public bool ArtikelKladdeBuchen(string bsCode)
		{
			IArtikelKladdenKopf recKopf = Create_ArtikelKladdenKopf();
			recKopf.CurrentKey = 0;
			if (!recKopf.FindFirst(KeyStr(bsCode, 20), 20))
			{
				return false;
			}
			IKladdenKopf recFibu = null;
			if (RTrim(recKopf.m_BuchKladde) != "")
			{
				recFibu = Create_KladdenKopf();
				if (!recFibu.FindFirst(KeyStr(recKopf.m_BuchKladde, 20), 20))
				{
					recFibu = null;
				}
			}
			IStammpositionen recTeil = Create_Stammpositionen();
			ILagerbewegungen recZeile = Create_Lagerbewegungen("Lagerbewegungen");
			bool bAlle = true;
			recZeile.CurrentKey = 8;
			recZeile.FindFirst(KeyStr(bsCode, 20), 20);
			while (recZeile.Recno > 0 && RTrim(recZeile.m_Kladde) == RTrim(bsCode))
			{
				if (!recZeile.m_VERBUCHT)
				{
					recTeil.CurrentKey = 0;
					if (recTeil.FindFirst(KeyStr(recZeile.m_ARTNR, 20), 20))
					{
						LagerZeileBuchen(recTeil, recZeile);
						if (recFibu != null)
						{
							LagerZeileInFibu(recFibu, recZeile);
						}
						recZeile.o_VERBUCHT = true;
						recZeile.o_BuchDatum = BSH.DateStr("H");
						recZeile.Update();
					}
					else
					{
						bAlle = false;
					}
				}
				recZeile.GoNext();
			}
			return bAlle;
		}

		/// <summary>
		/// Empties the article journal bsCode: posted lines leave it (they stay as stock
		/// movements), open lines are discarded.
		/// </summary>
		public bool ArtikelKladdeLeeren(string bsCode)
		{
			ILagerbewegungen recZeile = Create_Lagerbewegungen("Lagerbewegungen");
			recZeile.CurrentKey = 8;
			// Each line leaves the key range of the journal, so the search starts again each time.
			while (RTrim(bsCode) != "" && recZeile.FindFirst(KeyStr(bsCode, 20), 20))
			{
				if (recZeile.m_VERBUCHT)
				{
					recZeile.o_Kladde = "";
					recZeile.Update();
				}
				else
				{
					recZeile.Delete();
				}
			}
			return true;
		}

		/// <summary>
		/// Moves the stock of the article by the journal line. Receipts, issues and counts follow
		/// the stock rules of TeilCalc (average purchase price, stock value), which belong to the
		/// script modules (calriDex) this library does not reference, so 009's stock procedures
		/// create it by name; a reservation raises the reserved quantity.
		/// </summary>
		private void LagerZeileBuchen(IStammpositionen recTeil, ILagerbewegungen recZeile)
		{
			if (recZeile.m_KZ_ZA == "4")
			{
				recTeil.o_Resbest = recTeil.m_Resbest + recZeile.m_MENGE;
				recTeil.Update();
				return;
			}
			craftsMgt.CsvObjects.CLagerProcedures.LagerBewegen(BSH, recTeil, recZeile, recZeile.m_TAG + "." + recZeile.m_MONAT + "." + recZeile.m_JAHR);
		}

		/// <summary>
		/// Writes the value of a receipt (positive) or issue (negative) as the next line of the
		/// booking journal, on the accounts of the movement, and marks the movement as passed on.
		/// </summary>
		private void LagerZeileInFibu(IKladdenKopf recFibu, ILagerbewegungen recZeile)
		{
			if ((recZeile.m_KZ_ZA != "1" && recZeile.m_KZ_ZA != "2") || RTrim(recZeile.m_Konto) == "" || RTrim(recZeile.m_GKonto) == "" || Math.Round(recZeile.m_Wert, 2) == 0)
			{
				return;
			}
			IKladdenZeile recFibuZeile = Create_KladdenZeile();
			recFibuZeile.CurrentKey = 0;
			int nLfdNr = recFibuZeile.FindLast(KeyStr(recFibu.m_Code, 20), 20) ? recFibuZeile.m_LfdNr + 1 : 1;
			recFibuZeile.SeekTo(0);
			recFibuZeile.o_Code = recFibu.m_Code;
			recFibuZeile.o_LfdNr = nLfdNr;
			recFibuZeile.o_BuchDatum = recZeile.m_TAG + "." + recZeile.m_MONAT + "." + recZeile.m_JAHR;
			recFibuZeile.o_BelegDatum = recFibuZeile.m_BuchDatum;
			recFibuZeile.o_Typ = "S";
			recFibuZeile.o_Kto = recZeile.m_Konto;
			recFibuZeile.o_GK_Typ = "S";
			recFibuZeile.o_GK_Kto = recZeile.m_GKonto;
			recFibuZeile.o_Betrag = recZeile.m_KZ_ZA == "1" ? recZeile.m_Wert : 0 - recZeile.m_Wert;
			recFibuZeile.o_Netto = recFibuZeile.m_Betrag;
			recFibuZeile.o_BuText = Left(recZeile.m_Bez1, 23);
			recFibuZeile.o_PrjNr = recZeile.m_PrjNr;
			recFibuZeile.o_BelArt = recZeile.m_BelArt;
			recFibuZeile.o_BelNr = recZeile.m_BelNr;
			recFibuZeile.o_ExtBelNr = recZeile.m_NRHW;
			recFibuZeile.Insert();
			recZeile.o_VerbFibu = true;
		}

		#endregion

		#region Bestellungen

		/// <summary>
		/// Prints the supplier order bsNrHw (with nLfdNr its call-off) with report nReport; 0 is
		/// the purchase document.
		/// </summary>
		public void BestellungDruckenEx(CVbsFormModule ParentForm, int nReport, string bsNrHw, int nLfdNr)
		{
			string bsFilter = "VonNum=" + RTrim(bsNrHw) + ";BisNum=" + RTrim(bsNrHw) + ";";
			if (nLfdNr > 0)
			{
				bsFilter += "LfdNr=" + CStr(nLfdNr) + ";";
			}
			BSH.ReportCall(ParentForm, nReport > 0 ? nReport : ReportEinkaufsbeleg, bsFilter);
		}

		#endregion
	}
}
