using System;
using System.Collections.Generic;
using System.Data;
using craftsMgt.Database;

namespace craftsMgt.CsvObjects
{
	/// <summary>
	/// Stored procedures of the stock slips (LagerEinKopf/LagerEinPos: type "Z" goods receipt with its
	/// incoming invoice, type "A" stock withdrawal), answered for the SQL stand-in from the open database:
	/// [dbo].[itcproc_LagerEin_Calculate] and [dbo].[itcproc_LagerAb_Calculate] (BelNr),
	/// [dbo].[itcproc_LagerEin_Kontieren] (BelNr) and [dbo].[itcproc_LagerAb_Kontieren] (BelNr, NurLager).
	/// Posting writes a stock movement (Lagerbewegungen) for each line of an article and, for the
	/// accounts, the lines of one transaction in the journal BELEGSTAPEL (KladdenZeile, where the posting
	/// of documents puts theirs); the slip's KladCode/KladLfdNr point at its first line, which marks it
	/// as posted (LagerEin/LagerAb.Beleg_IsVerbucht). The movements refer to the slip as document
	/// (project, type 41 receipt or 42 withdrawal, number). The answer of a posting is one row with
	/// "success" ("1" or "0") and "msg".
	/// </summary>
	public static class CLagerProcedures
	{
		/// <summary>
		/// The script host (craftsBase CVbsBsh) of the session whose statement runs, set by craftsBase's
		/// SqlHelper for the time of the statement: the stock rule of the scripts runs on it.
		/// </summary>
		[ThreadStatic]
		public static object Host;

		private const string KladdenCode = "BELEGSTAPEL";

		public static DataTable EinCalculate(string bsConnectString, object[] aParams)
		{
			return Calculate(bsConnectString, "Z", aParams);
		}

		public static DataTable AbCalculate(string bsConnectString, object[] aParams)
		{
			return Calculate(bsConnectString, "A", aParams);
		}

		/// <summary>
		/// A counter-entry (UPosNr 1, ZuAb "A": the goods go on from stock at once) is the copy of its
		/// line (same PosNr, UPosNr 0) that LagerEin.Insert_Position2 and Insert_Bestellung make; after
		/// a line changed, its counter-entry takes its values again, and one without its line goes.
		/// </summary>
		private static DataTable Calculate(string bsConnectString, string bsTyp, object[] aParams)
		{
			ClassicDatabase db = ClassicDatabase.FindOpen(bsConnectString);
			if (db == null || aParams.Length < 1)
				return new DataTable("Result");
			int nBelNr = craftsMgtTools.StringToInt(craftsMgtTools.ObjectToString(aParams[0]));
			CLagerEinPos recPos = db.LagerEinPos(), recZeile = db.LagerEinPos();
			Dictionary<int, int> Zeilen = new Dictionary<int, int>();
			List<int> Gegenbuchungen = new List<int>();
			recPos.CurrentKey = 0;
			for (recPos.FindFirst(bsTyp + KeyStr(nBelNr, 8), 9); recPos.Recno != 0 && recPos.m_BelTyp == bsTyp && recPos.m_BelNr == nBelNr; recPos.GoNext())
			{
				if (recPos.m_UPosNr == 0)
					Zeilen[recPos.m_PosNr] = recPos.Recno;
				else if (recPos.m_UPosNr == 1 && recPos.m_ZuAb == "A")
					Gegenbuchungen.Add(recPos.Recno);
			}
			foreach (int nRecno in Gegenbuchungen)
			{
				int nZeile;
				recPos.SeekTo(nRecno);
				if (!Zeilen.TryGetValue(recPos.m_PosNr, out nZeile))
				{
					recPos.Delete();
					continue;
				}
				recZeile.SeekTo(nZeile);
				recPos.CopyBufferFrom(recZeile);
				recPos.m_UPosNr = 1;
				recPos.m_UstSchl = "";
				recPos.m_ZuAb = "A";
				recPos.Update();
			}
			return new DataTable("Result");
		}

		/// <summary>
		/// Goods receipt: each line "Z" of an amount goes to the journal (the net on its account, the
		/// input tax of its tax key on the tax account, the gross to the supplier's account); with
		/// ArtPosten each line of an article moves the stock (receipt, its counter-entry a withdrawal).
		/// </summary>
		public static DataTable EinKontieren(string bsConnectString, object[] aParams)
		{
			ClassicDatabase db = ClassicDatabase.FindOpen(bsConnectString);
			CLagerEinKopf recKopf = Kopf(db, "Z", aParams);
			string bsFehler = Pruefen(recKopf, "Z");
			if (bsFehler == "" && recKopf.m_KredKto.Trim() == "")
				bsFehler = "Für den Eingangsbeleg ist kein Lieferant angegeben.";
			CLagerEinPos recPos = db != null ? db.LagerEinPos() : null;
			bool bBetrag = false;
			if (bsFehler == "")
			{
				for (recPos.FindFirst("Z" + KeyStr(recKopf.m_BelNr, 8), 9); recPos.Recno != 0 && recPos.m_BelTyp == "Z" && recPos.m_BelNr == recKopf.m_BelNr; recPos.GoNext())
					bBetrag |= ZuBuchen(recPos);
				if (!bBetrag)
					bsFehler = "Der Eingangsbeleg enthält keine Position mit einem Betrag.";
			}
			if (bsFehler != "")
				return Antwort("0", bsFehler);

			CKontenplan recKonto = db.Kontenplan();
			recKonto.CurrentKey = 0;
			string bsKredTyp = recKonto.FindFirst("S" + KeyStr(recKopf.m_KredKto, 8), 9) ? "S" : "P";
			CKladdenZeile recZeile = null;
			int nErste = 0;
			for (recPos.FindFirst("Z" + KeyStr(recKopf.m_BelNr, 8), 9); recPos.Recno != 0 && recPos.m_BelTyp == "Z" && recPos.m_BelNr == recKopf.m_BelNr; recPos.GoNext())
			{
				bool bFibu = ZuBuchen(recPos);
				if (bFibu)
				{
					recZeile = NeueKladdenZeile(db, recKopf, "41", recZeile != null, recKopf.m_ERDatum);
					nErste = nErste != 0 ? nErste : recZeile.m_LfdNr;
					recZeile.m_Typ = "S";
					recZeile.m_Kto = recPos.m_LgKto;
					recZeile.m_Kst = recPos.m_Kst;
					recZeile.m_GK_Typ = bsKredTyp;
					recZeile.m_GK_Kto = recKopf.m_KredKto;
					recZeile.m_Netto = recPos.m_NettoGes;
					recKonto.CurrentKey = 4;
					if (recPos.m_UstSchl.Trim() != "" && recKonto.FindFirst("SU" + KeyStr(recPos.m_UstSchl, 3), 5))
					{
						recZeile.m_KtoUSt = recKonto.m_Konto;
						recZeile.m_UStSatz = recKonto.m_AutoSatz;
						recZeile.m_MWSt = Math.Round(recPos.m_NettoGes * recKonto.m_AutoSatz / 100, 2);
					}
					recZeile.m_Betrag = recPos.m_NettoGes + recZeile.m_MWSt;
					recZeile.m_SkoSatz = recKopf.m_SkontoSatz;
					recZeile.m_SkoFrist = recKopf.m_SkontoTage;
					recZeile.m_Faellig = recKopf.m_FaelligTage;
					recZeile.Insert();
				}
				if (recKopf.m_ArtPosten)
					Bewegen(db, recKopf, recPos, "41", recPos.m_ZuAb == "Z" ? "1" : "2", recKopf.m_KredKto, bFibu);
			}
			Verbucht(recKopf, nErste);
			return Antwort("1", "");
		}

		/// <summary>
		/// Stock withdrawal: each line of an article leaves the stock; unless NurLager is 1, each line of
		/// an amount also goes to the journal (its value from the line's stock account to the
		/// consumption account, option 6214).
		/// </summary>
		public static DataTable AbKontieren(string bsConnectString, object[] aParams)
		{
			ClassicDatabase db = ClassicDatabase.FindOpen(bsConnectString);
			CLagerEinKopf recKopf = Kopf(db, "A", aParams);
			string bsFehler = Pruefen(recKopf, "A");
			bool bNurLager = aParams.Length > 1 && craftsMgtTools.StringToInt(craftsMgtTools.ObjectToString(aParams[1])) == 1;
			string bsVerbrauch = "";
			if (bsFehler == "" && !bNurLager)
			{
				COptionen recOption = db.Optionen();
				recOption.CurrentKey = 0;
				bsVerbrauch = recOption.FindFirst(" 6214", 5) ? recOption.m_OptDataC.Trim() : "";
				if (bsVerbrauch == "")
					bsFehler = "Es ist kein Verbrauchskonto für Lagerabgänge eingestellt.";
			}
			if (bsFehler != "")
				return Antwort("0", bsFehler);

			CKladdenZeile recZeile = null;
			int nErste = 0;
			CLagerEinPos recPos = db.LagerEinPos();
			for (recPos.FindFirst("A" + KeyStr(recKopf.m_BelNr, 8), 9); recPos.Recno != 0 && recPos.m_BelTyp == "A" && recPos.m_BelNr == recKopf.m_BelNr; recPos.GoNext())
			{
				bool bFibu = !bNurLager && Math.Round(recPos.m_NettoGes, 2) != 0;
				if (bFibu)
				{
					recZeile = NeueKladdenZeile(db, recKopf, "42", recZeile != null, recKopf.m_Datum);
					nErste = nErste != 0 ? nErste : recZeile.m_LfdNr;
					recZeile.m_Typ = "S";
					recZeile.m_Kto = bsVerbrauch;
					recZeile.m_Kst = recPos.m_Kst;
					recZeile.m_GK_Typ = "S";
					recZeile.m_GK_Kto = recPos.m_LgKto;
					recZeile.m_Netto = recPos.m_NettoGes;
					recZeile.m_Betrag = recPos.m_NettoGes;
					recZeile.Insert();
				}
				if (recKopf.m_ArtPosten)
					Bewegen(db, recKopf, recPos, "42", "2", bsVerbrauch, bFibu);
			}
			if (nErste != 0)
				Verbucht(recKopf, nErste);
			return Antwort("1", "");
		}

		/// <summary>
		/// A receipt line with an amount goes to the journal; its counter-entry only moves the stock.
		/// </summary>
		private static bool ZuBuchen(CLagerEinPos recPos)
		{
			return recPos.m_ZuAb == "Z" && Math.Round(recPos.m_NettoGes, 2) != 0;
		}

		private static CLagerEinKopf Kopf(ClassicDatabase db, string bsTyp, object[] aParams)
		{
			CLagerEinKopf recKopf = db != null && aParams.Length > 0 ? db.LagerEinKopf() : null;
			if (recKopf == null)
				return null;
			recKopf.CurrentKey = 0;
			return recKopf.FindFirst(bsTyp + KeyStr(craftsMgtTools.StringToInt(craftsMgtTools.ObjectToString(aParams[0])), 8), 9) ? recKopf : null;
		}

		/// <summary>
		/// "" when the slip may be posted, else why not.
		/// </summary>
		private static string Pruefen(CLagerEinKopf recKopf, string bsTyp)
		{
			if (recKopf == null)
				return bsTyp == "Z" ? "Der Eingangsbeleg wurde nicht gefunden." : "Der Lagerschein wurde nicht gefunden.";
			if (recKopf.m_TransNo.Trim() != "" || recKopf.m_KladLfdNr != 0)
				return "Der Beleg ist bereits verbucht.";
			return "";
		}

		/// <summary>
		/// The next line of the journal, filled from the slip; bVerbunden joins it to the line before
		/// (one transaction, as CVbsMain.KladdenZeileBuchen posts them).
		/// </summary>
		private static CKladdenZeile NeueKladdenZeile(ClassicDatabase db, CLagerEinKopf recKopf, string bsBelArt, bool bVerbunden, string bsBelegDatum)
		{
			CKladdenZeile rec = db.KladdenZeile();
			rec.CurrentKey = 0;
			int nLfdNr = rec.FindLast(KeyStr(KladdenCode, 20), 20) ? rec.m_LfdNr + 1 : 1;
			rec.SeekTo(0);
			rec.m_Code = KladdenCode;
			rec.m_LfdNr = nLfdNr;
			rec.m_Joined = bVerbunden;
			rec.m_PrjNr = recKopf.m_PrjNr;
			rec.m_BelArt = bsBelArt;
			rec.m_BelNr = KeyStr(recKopf.m_BelNr, 8);
			rec.m_BuchDatum = recKopf.m_Datum;
			rec.m_BelegDatum = bsBelegDatum;
			rec.m_ExtBelNr = recKopf.m_ExtBelnr;
			rec.m_BuText = (recKopf.m_BuText.Trim() != "" ? recKopf.m_BuText : recKopf.m_Name1).Trim();
			rec.m_Name1 = recKopf.m_Name1;
			rec.m_VkzExport = 1;
			return rec;
		}

		private static void Verbucht(CLagerEinKopf recKopf, int nLfdNr)
		{
			recKopf.m_KladCode = KladdenCode;
			recKopf.m_KladLfdNr = nLfdNr;
			recKopf.Update();
		}

		/// <summary>
		/// The stock movement of a line of an article in the master data (not NonStock), once per line:
		/// the stock rule of the scripts (TeilCalc.LagerBewegen: quantities, average purchase price,
		/// stock value, found by name as CVbsMain.ArtikelKladdeBuchen finds it) moves the stock on the
		/// session's host and the movement counts as posted; without the rule it stays open, to be
		/// posted from an article journal.
		/// </summary>
		private static void Bewegen(ClassicDatabase db, CLagerEinKopf recKopf, CLagerEinPos recPos, string bsBelArt, string bsKzZa, string bsGKonto, bool bFibu)
		{
			CStammpositionen recTeil = db.Stammpositionen();
			CLagerbewegungen recBew = db.Lagerbewegungen();
			string bsPosRef = KeyStr(recPos.m_PosNr, 4) + KeyStr(recPos.m_UPosNr, 2);
			recTeil.CurrentKey = 0;
			recBew.CurrentKey = 7;
			if (recPos.m_NonStock || !recTeil.FindFirst(KeyStr(recPos.m_Lkz, 2) + KeyStr(recPos.m_Artnr, 18), 20)
				|| recBew.FindFirst(KeyStr(recKopf.m_PrjNr, 8) + bsBelArt + KeyStr(recKopf.m_BelNr, 8) + bsPosRef, 24))
				return;
			string bsDatum = recKopf.m_Datum;
			recBew.SeekTo(0);
			recBew.m_ARTNR = KeyStr(recTeil.m_Lkz, 2) + recTeil.m_Artnr;
			recBew.m_TAG = bsDatum.Substring(0, 2);
			recBew.m_TAGDUMMY = ".";
			recBew.m_MONAT = bsDatum.Substring(3, 2);
			recBew.m_MONDUMMY = ".";
			recBew.m_JAHR = bsDatum.Substring(6, 4);
			recBew.m_BuchDatum = bsDatum;
			recBew.m_PrjNr = recKopf.m_PrjNr;
			recBew.m_BelArt = bsBelArt;
			recBew.m_BelNr = KeyStr(recKopf.m_BelNr, 8);
			recBew.m_PosRefKey = bsPosRef;
			recBew.m_NRHW = recPos.m_NRHW;
			recBew.m_KZ_ZA = bsKzZa;
			recBew.m_MENGE = recPos.m_Menge;
			recBew.m_UrsprMenge = recPos.m_Menge;
			// the purchase price per price unit with the metal surcharge (per 100), so that the value
			// is the line's net total
			recBew.m_GEBINDE = recPos.m_PreisJe > 0 ? recPos.m_PreisJe : 1;
			recBew.m_EKPREIS = recPos.m_NettoEk + recPos.m_NeJe100 * recBew.m_GEBINDE / 100;
			recBew.m_Wert = recBew.m_MENGE * recBew.m_EKPREIS / recBew.m_GEBINDE;
			recBew.m_Konto = recPos.m_LgKto;
			recBew.m_GKonto = bsGKonto;
			recBew.m_Bez1 = recPos.m_Bez1;
			recBew.m_Merkmal = recPos.m_Merkmal;
			recBew.m_Einheit = recPos.m_Einheit;
			recBew.m_Bemerkung = (bsBelArt == "41" ? "Eingangsbeleg " : "Lagerschein ") + recKopf.m_BelNr + " Pos. " + recPos.m_PosNr;
			recBew.m_VerbFibu = bFibu;
			recBew.m_VERBUCHT = LagerBewegen(Host, recTeil, recBew, recBew.m_BuchDatum);
			recBew.Insert();
		}

		/// <summary>
		/// Moves the article's stock by the movement through the scripts' stock rule (TeilCalc, created by
		/// name on the script host oHost) and dates the stock; false when the rule is missing or refuses.
		/// Also the article journal's posting (craftsBase CVbsMain.ArtikelKladdeBuchen).
		/// </summary>
		public static bool LagerBewegen(object oHost, IStammpositionen recTeil, ILagerbewegungen recBew, string bsDatum)
		{
			Type tCalc = Type.GetType("dalririo.translated.TeilCalc, calriDex", false);
			if (tCalc == null || oHost == null)
				return false;
			object oCalc = Activator.CreateInstance(tCalc, oHost);
			tCalc.GetMethod("AssignData").Invoke(oCalc, new object[] { recTeil });
			if (!(bool)tCalc.GetMethod("LagerBewegen").Invoke(oCalc, new object[] { recBew.m_KZ_ZA, recBew.m_MENGE, recBew.m_EKPREIS, recBew.m_GEBINDE }))
				return false;
			recTeil.m_Datumlager = bsDatum;
			recTeil.Update();
			return true;
		}

		/// <summary>
		/// The answer of a posting; "success" is text, as the callers compare it.
		/// </summary>
		private static DataTable Antwort(string bsSuccess, string bsMsg)
		{
			DataTable result = new DataTable("Result");
			result.Columns.Add("success", typeof(string));
			result.Columns.Add("msg", typeof(string));
			result.Rows.Add(bsSuccess, bsMsg);
			return result;
		}

		/// <summary>
		/// Text in the width of a key field: texts left-aligned, numbers right-aligned.
		/// </summary>
		private static string KeyStr(object oWert, int nLen)
		{
			string bs = oWert is int ? oWert.ToString().PadLeft(nLen) : craftsMgtTools.ObjectToString(oWert).PadRight(nLen);
			return bs.Substring(0, nLen);
		}
	}
}
