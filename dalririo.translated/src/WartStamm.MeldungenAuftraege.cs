using System.Collections.Generic;
using System.Text.RegularExpressions;
using craftsBase.Modules;
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using saRecordLib;

namespace dalririo.translated
{
	/// <summary>
	/// Members of WartStamm that IWartStamm declares and the forms and document code call: item
	/// prices, schedule dates, reports, orders and their closing, and the texts of the billing
	/// documents. Options used: 8152 last object number, 9900/9927 project of maintenance/service
	/// documents, 9902 last order number, 9903 Vk2 from the article master, 9905 fitter note as
	/// report text, 9912 shift the schedule to the service month, 9913 report text as order
	/// text, 9922/9926 maintenance/repair invoice text, 9928 last service number (text) and
	/// several open orders per installation (number), 9937 closing document types.
	/// </summary>
	public partial class WartStamm : CDalriRio, IWartStamm
	{
		#region Posten

		/// <summary>
		/// Takes description, unit, time and prices of the article (key: 2-character Lkz plus
		/// article number) into the item and saves it; with bNurPreise only time and prices.
		/// False when the article does not exist.
		/// </summary>
		public bool UpdatePostenRec(object recPos, string pArtnr, bool bNurPreise)
		{
			IWartungsPosten recPosten = new CWartungsPosten(((IsaRecord)recPos).innerRecord);
			IStammpositionen recStamm = Create_Stammpositionen();
			recStamm.CurrentKey = 0;
			if (!recStamm.FindFirst(KeyStr(pArtnr, 20), 20))
			{
				return false;
			}
			if (!bNurPreise)
			{
				recPosten.o_Lkz = recStamm.m_Lkz;
				recPosten.o_ArtNr = recStamm.m_Artnr;
				recPosten.o_Bez1 = recStamm.m_Bez1;
				recPosten.o_Bez2 = recStamm.m_Bez2;
				recPosten.o_Merkmal = recStamm.m_Merkmal;
				recPosten.o_Einheit = recStamm.m_Einheit;
			}
			recPosten.o_Minuten = recStamm.m_Zeit;
			SetPostenPreise(recPosten, recStamm);
			recPosten.Update();
			return true;
		}

		/// <summary>
		/// Material and labour sales prices of one unit: with option 9903 the fixed Vk2 prices of
		/// the article, otherwise the prices the article calculation gives.
		/// </summary>
		private void SetPostenPreise(IWartungsPosten recPosten, IStammpositionen recStamm)
		{
			TeilCalc oCalc = new TeilCalc(BSH);
			oCalc.AssignData(recStamm);
			recPosten.o_EkMat = recStamm.m_Ekmat;
			if (BSH.GetFs99OptLong(9903) == 1)
			{
				recPosten.o_VkMat = recStamm.m_Vkm2;
				recPosten.o_VkLohn = recStamm.m_Vkl2;
			}
			else
			{
				recPosten.o_VkMat = oCalc.CalcVk1Mat();
				recPosten.o_VkLohn = oCalc.CalcVk1Lohn();
			}
			recPosten.o_RabattEUR = recPosten.m_RabattVH * GetPosten_GP(recPosten) / 100;
		}

		public void PostenValidate_RabattVH(object recPos, double n)
		{
			IWartungsPosten recPosten = new CWartungsPosten(((IsaRecord)recPos).innerRecord);
			recPosten.o_RabattVH = n;
			PostenCalculate_Rabatt(recPosten);
		}

		/// <summary>
		/// Labour price from the minutes: rate per minute (7006) with the labour surcharge (7009),
		/// as the item grid computes it.
		/// </summary>
		public void PostenCalculate_Lohn(object recPos)
		{
			IWartungsPosten recPosten = new CWartungsPosten(((IsaRecord)recPos).innerRecord);
			recPosten.o_VkLohn = BSH.GetFs99OptDouble(7006) * recPosten.m_Minuten * (1 + BSH.GetFs99OptDouble(7009) / 100);
			PostenCalculate_Rabatt(recPosten);
		}

		/// <summary>
		/// Material price of the item's article; an item without a known article keeps its price.
		/// </summary>
		public void PostenCalculate_Mat(object recPos)
		{
			IWartungsPosten recPosten = new CWartungsPosten(((IsaRecord)recPos).innerRecord);
			IStammpositionen recStamm = Create_Stammpositionen();
			recStamm.CurrentKey = 0;
			if (recStamm.FindFirst(KeyStr(recPosten.m_Lkz, 2) + KeyStr(recPosten.m_ArtNr, 18), 20))
			{
				double dVkLohn = recPosten.m_VkLohn;
				SetPostenPreise(recPosten, recStamm);
				recPosten.o_VkLohn = dVkLohn;
			}
			PostenCalculate_Rabatt(recPosten);
		}

		/// <summary>
		/// Discount amount = percentage of the total price; the caller saves the record.
		/// </summary>
		public void PostenCalculate_Rabatt(object recPos)
		{
			IWartungsPosten recPosten = new CWartungsPosten(((IsaRecord)recPos).innerRecord);
			recPosten.o_RabattEUR = recPosten.m_RabattVH * GetPosten_GP(recPosten) / 100;
		}

		/// <summary>
		/// Metal surcharge of the article for 100 units (local metal prices).
		/// </summary>
		public double GetNichteisenPreis(string pArtnr)
		{
			IStammpositionen recStamm = Create_Stammpositionen();
			recStamm.CurrentKey = 0;
			if (!recStamm.FindFirst(KeyStr(pArtnr, 20), 20))
			{
				return 0;
			}
			TeilCalc oCalc = new TeilCalc(BSH);
			oCalc.AssignData(recStamm);
			return oCalc.CalcEkNe100();
		}

		/// <summary>
		/// Sum of the billed items of an order, discounts deducted.
		/// </summary>
		public double GetAuftragSumme(int mAuftragId)
		{
			double dSumme = 0;
			IWartungsPosten recPosten = Create_WartungsPosten();
			recPosten.CurrentKey = 0;
			recPosten.FindFirst(SYSTEM.FormatLong(mAuftragId, 8), 8);
			while (recPosten.Recno > 0 && recPosten.m_AuftragId == mAuftragId)
			{
				if (recPosten.m_Berechnet)
				{
					dSumme = dSumme + GetPosten_Preis(recPosten);
				}
				recPosten.GoNext();
			}
			return SYSTEM.RoundKfm(dSumme, 2);
		}

		#endregion

		#region Termine

		/// <summary>
		/// Month count (year * 12 + month - 1) of a date, -1 for an empty date.
		/// </summary>
		private int GetMonatsIndex(string bsDatum)
		{
			string cDatum = BSH.DateStr(bsDatum);
			if (cDatum == "")
			{
				return -1;
			}
			return SYSTEM.CastLong(Right(cDatum, 4)) * 12 + SYSTEM.CastLong(SubStr(cDatum, 4, 2)) - 1;
		}

		private string GetMonatsErster(int nIndex)
		{
			return "01." + Right("0" + CStr(nIndex % 12 + 1), 2) + "." + CStr(nIndex / 12);
		}

		/// <summary>
		/// First month from nVon on in which a schedule row falls due: its month in the start year
		/// and then every Turnus months (no interval counts as yearly, no start year as the year
		/// of nVon).
		/// </summary>
		private int GetTurnusTermin(IWartungsTurnus recTurnus, int nVon)
		{
			int nTurnus = recTurnus.m_Turnus > 0 ? recTurnus.m_Turnus : 12;
			int nJahr = SYSTEM.CastLong(recTurnus.m_BeginnJahr);
			if (nJahr <= 0)
			{
				nJahr = nVon / 12;
			}
			int nStart = nJahr * 12 + SYSTEM.CastLong(recTurnus.m_Monat) - 1;
			if (nStart >= nVon)
			{
				return nStart;
			}
			return nStart + ((nVon - nStart + nTurnus - 1) / nTurnus) * nTurnus;
		}

		/// <summary>
		/// Next due month of the installation's service rows (Gross/Klein) or billing rows
		/// (Pauschal) from the month of mHeute on; bAktuell counts that month itself. -1 without
		/// rows.
		/// </summary>
		private int GetNaechsterTurnusIndex(int mAnlagenId, string mHeute, bool bAktuell, bool bAbrechnung)
		{
			int nVon = GetMonatsIndex(mHeute);
			if (nVon < 0)
			{
				nVon = GetMonatsIndex("H");
			}
			if (!bAktuell)
			{
				nVon++;
			}
			int nNaechste = -1;
			IWartungsTurnus recTurnus = Create_WartungsTurnus();
			recTurnus.CurrentKey = 0;
			recTurnus.FindFirst(SYSTEM.FormatLong(mAnlagenId, 8), 8);
			while (recTurnus.Recno > 0 && recTurnus.m_AnlagenId == mAnlagenId)
			{
				if (bAbrechnung ? recTurnus.m_Pauschal : (recTurnus.m_Gross || recTurnus.m_Klein))
				{
					int n = GetTurnusTermin(recTurnus, nVon);
					if (nNaechste < 0 || n < nNaechste)
					{
						nNaechste = n;
					}
				}
				recTurnus.GoNext();
			}
			return nNaechste;
		}

		/// <summary>
		/// First day of the month of the next service (dd.mm.yyyy), "" when the installation has no
		/// service in its schedule.
		/// </summary>
		public string GetNaechsteWartung(int mAnlagenId, string mHeute, bool bAktuell)
		{
			int n = GetNaechsterTurnusIndex(mAnlagenId, mHeute, bAktuell, false);
			return n < 0 ? "" : GetMonatsErster(n);
		}

		/// <summary>
		/// First day of the month of the next flat-rate billing (dd.mm.yyyy), "" without one.
		/// </summary>
		public string GetNaechsteAbrechnung(int mAnlagenId, string mHeute, bool bAktuell)
		{
			int n = GetNaechsterTurnusIndex(mAnlagenId, mHeute, bAktuell, true);
			return n < 0 ? "" : GetMonatsErster(n);
		}

		/// <summary>
		/// Period a billing on mAbrDatum covers: from that date to the day before the next billing,
		/// each padded to 10 characters (from first, to last).
		/// </summary>
		private string GetAbrechnungsZeitRaum(int mAnlagenId, string mAbrDatum)
		{
			string cVon = BSH.DateStr(mAbrDatum);
			string cBis = GetNaechsteAbrechnung(mAnlagenId, cVon, false);
			if (cBis != "")
			{
				cBis = BSH.DateCalc(cBis, -1);
			}
			return KeyStr(cVon, 10) + KeyStr(cBis, 10);
		}

		/// <summary>
		/// Flat rate billed at the first billing month from mDatum on: the sum of the fees of the
		/// billing rows due in that month.
		/// </summary>
		private double GetAbrechnungsPauschale(int mAnlagenId, string mDatum)
		{
			int nMonat = GetNaechsterTurnusIndex(mAnlagenId, mDatum, true, true);
			double dPauschale = 0;
			if (nMonat < 0)
			{
				return 0;
			}
			IWartungsTurnus recTurnus = Create_WartungsTurnus();
			recTurnus.CurrentKey = 0;
			recTurnus.FindFirst(SYSTEM.FormatLong(mAnlagenId, 8), 8);
			while (recTurnus.Recno > 0 && recTurnus.m_AnlagenId == mAnlagenId)
			{
				if (recTurnus.m_Pauschal && GetTurnusTermin(recTurnus, nMonat) == nMonat)
				{
					dPauschale = dPauschale + recTurnus.m_Pauschale;
				}
				recTurnus.GoNext();
			}
			return dPauschale;
		}

		/// <summary>
		/// Closes an order on the service date: order status 3, its reports status 5 (with the
		/// document when bMitBeleg), and for a service order of an installation the last and next
		/// service date (option 9912 first moves the due schedule rows to the service month).
		/// Saves the order, so document fields set by the caller are stored with it.
		/// </summary>
		private void AbschlussTerminberechnung(IWartungsAuftraege recAuftrag, bool bMitBeleg, string mDatum)
		{
			string cDatum = BSH.DateStr(mDatum);
			if (cDatum == "")
			{
				cDatum = BSH.DateStr("H");
			}
			recAuftrag.o_Status = 3;
			recAuftrag.Update();

			IWartungsMeldungen recMeldung = Create_WartungsMeldungen();
			recMeldung.CurrentKey = 3;
			recMeldung.FindFirst(SYSTEM.FormatLong(recAuftrag.m_Ident, 8), 8);
			while (recMeldung.Recno > 0 && recMeldung.m_AuftragId == recAuftrag.m_Ident)
			{
				recMeldung.o_Status = 5;
				recMeldung.o_Vorgemerkt = 0;
				if (bMitBeleg)
				{
					recMeldung.o_PrjNr = recAuftrag.m_PrjNr;
					recMeldung.o_BelNr = recAuftrag.m_BelNr;
				}
				recMeldung.Update();
				recMeldung.GoNext();
			}

			IWartungsAnlagen recAnlagen = Create_WartungsAnlagen();
			recAnlagen.CurrentKey = 0;
			if (recAuftrag.m_AnlagenId == 0 || !recAnlagen.FindFirst(SYSTEM.FormatLong(recAuftrag.m_AnlagenId, 8), 8))
			{
				return;
			}
			if (recAuftrag.m_Art != 2)
			{
				int nGeplant = GetMonatsIndex(recAnlagen.m_Naechste);
				int nAusgefuehrt = GetMonatsIndex(cDatum);
				if (BSH.GetFs99OptLong(9912) == 1 && nGeplant >= 0 && nGeplant != nAusgefuehrt)
				{
					TurnusVerschieben(recAnlagen.m_Ident, nGeplant, cDatum);
				}
				recAnlagen.o_Letzte = cDatum;
				recAnlagen.o_Naechste = GetNaechsteWartung(recAnlagen.m_Ident, cDatum, false);
				recAnlagen.Update();
			}
			TestVorgemerkt(recAnlagen.m_Ident);
		}

		/// <summary>
		/// Moves the service rows due in month nGeplant to the month of cDatum, starting that year.
		/// </summary>
		private void TurnusVerschieben(int mAnlagenId, int nGeplant, string cDatum)
		{
			List<int> aRecnos = new List<int>();
			IWartungsTurnus recTurnus = Create_WartungsTurnus();
			recTurnus.CurrentKey = 0;
			recTurnus.FindFirst(SYSTEM.FormatLong(mAnlagenId, 8), 8);
			while (recTurnus.Recno > 0 && recTurnus.m_AnlagenId == mAnlagenId)
			{
				if ((recTurnus.m_Gross || recTurnus.m_Klein) && GetTurnusTermin(recTurnus, nGeplant) == nGeplant)
				{
					aRecnos.Add(recTurnus.Recno);
				}
				recTurnus.GoNext();
			}
			// The month is part of the key, so the rows are changed after the walk.
			foreach (int nRecno in aRecnos)
			{
				recTurnus.SeekTo(nRecno);
				recTurnus.o_Monat = SubStr(cDatum, 4, 2);
				recTurnus.o_BeginnJahr = Right(cDatum, 4);
				recTurnus.Update();
			}
		}

		#endregion

		#region MFR-Status

		public string GetMfrStatusText(object recAuftrag)
		{
			return GetMfrStatusText2(new CWartungsAuftraege(((IsaRecord)recAuftrag).innerRecord).m_MfrStatus);
		}

		/// <summary>
		/// Transfer state of an order in the fitters' portal, in the order of the order's fields
		/// MfrUpload, MfrDownload, MfrDone and MfrClosed.
		/// </summary>
		public string GetMfrStatusText2(int nStatus)
		{
			switch (nStatus)
			{
				case 1:
					return "Übertragen";
				case 2:
					return "Empfangen";
				case 3:
					return "Erledigt";
				case 4:
					return "Abgeschlossen";
			}
			return "";
		}

		/// <summary>
		/// State number of a state name, the field name (Upload, Download, Done, Closed) or the
		/// text; 0 for anything else.
		/// </summary>
		public int GetMfrStatus(string bsState)
		{
			string cState = UCase(LTrim(RTrim(bsState)));
			for (int n = 1; n <= 4; n++)
			{
				if (cState == UCase(GetMfrStatusText2(n)) || cState == new[] { "", "UPLOAD", "DOWNLOAD", "DONE", "CLOSED" }[n])
				{
					return n;
				}
			}
			return 0;
		}

		#endregion

		#region Objekte und Anlagen

		/// <summary>
		/// New maintenance object for the customer: number from the shared counter 8152 or the
		/// customer's last object number, asked for when wanted or when none can be proposed;
		/// returns the record number, 0 when cancelled or taken.
		/// </summary>
		public int InitNewObjektRec(string mKdNr, bool mAskNr)
		{
			IWartungsObjekte recObjekte = Create_WartungsObjekte();
			IWartungsObjekte recNeu = recObjekte.CreateNewInstance();
			string mNr = BSH.GetFs99OptString(8152);
			if (mNr == "" && mKdNr != "")
			{
				mNr = mKdNr + "-00000";
				recObjekte.CurrentKey = 2;
				if (recObjekte.FindLast(KeyStr(mKdNr, 15), 15))
				{
					mNr = recObjekte.m_Nr;
				}
			}
			mNr = IncString(mNr);
			if (mAskNr || mNr == "")
			{
				mNr = UCase(LTrim(RTrim(TextInput("Objektnummer", mNr, 20))));
			}
			if (mNr == "")
			{
				return 0;
			}
			recObjekte.CurrentKey = 1;
			if (recObjekte.FindFirst(KeyStr(mNr, 20), 20))
			{
				Confirm("", "Objektnummer " + mNr + " ist bereits vergeben.");
				return 0;
			}
			if (BSH.GetFs99OptString(8152) != "")
			{
				BSH.SetFs99OptString(8152, mNr);
			}
			recObjekte.CurrentKey = 0;
			recObjekte.GoBottom();
			recNeu.SeekTo(0);
			recNeu.o_Ident = recObjekte.m_Ident + 1;
			recNeu.o_Nr = mNr;
			recNeu.o_KdNr = UCase(mKdNr);
			recNeu.Insert();
			BSH.DeleteTextBlob(25, "OT", "OBJ" + KeyStrR(SYSTEM.FormatLong(recNeu.m_Ident, 8), 15));
			return recNeu.Recno;
		}

		/// <summary>
		/// True while one of the object's installations is reserved (open order or report).
		/// </summary>
		public bool VorgemerktObjekt(int mObjektId)
		{
			IWartungsAnlagen recAnlagen = Create_WartungsAnlagen();
			recAnlagen.CurrentKey = 2;
			recAnlagen.FindFirst(SYSTEM.FormatLong(mObjektId, 8), 8);
			while (recAnlagen.Recno > 0 && recAnlagen.m_ObjektId == mObjektId)
			{
				if (recAnlagen.m_Vorgemerkt)
				{
					return true;
				}
				recAnlagen.GoNext();
			}
			return false;
		}

		public bool DeleteObjektRec(int mObjektId)
		{
			IWartungsObjekte recObjekte = Create_WartungsObjekte();
			recObjekte.CurrentKey = 0;
			while (recObjekte.FindFirstR(SYSTEM.FormatLong(mObjektId, 8))) { recObjekte.Delete(); }
			BSH.DeleteTextBlob(25, "OT", "OBJ" + KeyStrR(SYSTEM.FormatLong(mObjektId, 8), 15));
			return true;
		}

		/// <summary>
		/// Deletes an installation with its orders, reports, schedule, service list, parts,
		/// dimensions, measurements and texts.
		/// </summary>
		public bool DeleteAnlagenRec(int mAnlagenIdent)
		{
			string cKey = SYSTEM.FormatLong(mAnlagenIdent, 8);
			IWartungsAuftraege recAuftraege = Create_WartungsAuftraege();
			recAuftraege.CurrentKey = 1;
			while (recAuftraege.FindFirstR(cKey)) { DeleteAuftragRec(recAuftraege.m_Ident); }
			IWartungsMeldungsZeilen recZeilen = Create_WartungsMeldungsZeilen();
			while (recZeilen.FindFirstR(cKey)) { recZeilen.Delete(); }
			IWartungsMeldungen recMeldungen = Create_WartungsMeldungen();
			while (recMeldungen.FindFirstR(cKey)) { recMeldungen.Delete(); }
			IWartungsTurnus recTurnus = Create_WartungsTurnus();
			while (recTurnus.FindFirstR(cKey)) { recTurnus.Delete(); }
			IWartungsTodo recTodo = Create_WartungsTodo();
			while (recTodo.FindFirstR(cKey)) { recTodo.Delete(); }
			IWartungsPositionen recPositionen = Create_WartungsPositionen();
			while (recPositionen.FindFirstR(cKey)) { recPositionen.Delete(); }
			IWartungsDimensionen recDimensionen = Create_WartungsDimensionen();
			while (recDimensionen.FindFirstR(cKey)) { recDimensionen.Delete(); }
			IWartungsMessDaten recMessDaten = Create_WartungsMessDaten();
			while (recMessDaten.FindFirstR(cKey)) { recMessDaten.Delete(); }
			BSH.DeleteTextBlob(25, "AT", "ANL" + KeyStrR(cKey, 15));
			BSH.DeleteTextBlob(25, "MT", "MON" + KeyStrR(cKey, 15));
			IWartungsAnlagen recAnlagen = Create_WartungsAnlagen();
			recAnlagen.CurrentKey = 0;
			while (recAnlagen.FindFirstR(cKey)) { recAnlagen.Delete(); }
			return true;
		}

		/// <summary>
		/// Measurement rows of the installation for mHeute: one empty row (mLeer) or the rows of
		/// the type's measurement template, marked as commissioning values with mInbetrieb (which
		/// also sets the commissioning date). Returns the record number of the first new row, 0
		/// without a template.
		/// </summary>
		public int MessdatenErrichten(int mAnlIdent, int mAnlTyp, string mHeute, bool mInbetrieb, bool mLeer)
		{
			string cDatum = BSH.DateStr(mHeute);
			if (cDatum == "")
			{
				cDatum = BSH.DateStr("H");
			}
			string cKey = SYSTEM.FormatLong(mAnlIdent, 8) + Right(cDatum, 4) + "-" + SubStr(cDatum, 4, 2) + "-" + Left(cDatum, 2);
			IWartungsMessDaten recMessDaten = Create_WartungsMessDaten();
			int nLfdNr = 1;
			int nErster = 0;
			recMessDaten.CurrentKey = 0;
			if (recMessDaten.FindLast(cKey, 18))
			{
				nLfdNr = recMessDaten.m_LfdNr + 1;
			}
			if (mLeer)
			{
				recMessDaten.SeekTo(0);
				recMessDaten.o_AnlagenId = mAnlIdent;
				recMessDaten.o_Datum = cDatum;
				recMessDaten.o_LfdNr = nLfdNr;
				recMessDaten.Insert();
				return recMessDaten.Recno;
			}
			IWartungsTypenDaten recMuster = Create_WartungsTypenDaten();
			recMuster.CurrentKey = 0;
			recMuster.FindFirst(SYSTEM.FormatLong(mAnlTyp, 8), 8);
			while (mAnlTyp > 0 && recMuster.Recno > 0 && recMuster.m_Ident == mAnlTyp)
			{
				recMessDaten.SeekTo(0);
				recMessDaten.o_AnlagenId = mAnlIdent;
				recMessDaten.o_Datum = cDatum;
				recMessDaten.o_LfdNr = nLfdNr;
				recMessDaten.o_Inbetrieb = mInbetrieb;
				recMessDaten.o_Bez = recMuster.m_Bez;
				recMessDaten.o_Sollwert = recMuster.m_Sollwert;
				recMessDaten.o_Zusatz = recMuster.m_Zusatz;
				recMessDaten.Insert();
				if (nErster == 0)
				{
					nErster = recMessDaten.Recno;
				}
				nLfdNr++;
				recMuster.GoNext();
			}
			if (nErster > 0 && mInbetrieb)
			{
				IWartungsAnlagen recAnlagen = Create_WartungsAnlagen();
				recAnlagen.CurrentKey = 0;
				if (recAnlagen.FindFirst(SYSTEM.FormatLong(mAnlIdent, 8), 8))
				{
					recAnlagen.o_Inbetrieb = cDatum;
					recAnlagen.Update();
				}
			}
			return nErster;
		}

		#endregion

		#region Meldungen

		/// <summary>
		/// Takes a new customer or site of the object into its open reports ("NULL" clears the
		/// value, "" leaves it); a new customer also goes into the object's open orders.
		/// </summary>
		public bool UpdateMeldungen(int mObjektId, string mNewKunde, string mNewStandort)
		{
			string cKunde = mNewKunde == "NULL" ? "" : mNewKunde;
			string cStandort = mNewStandort == "NULL" ? "" : mNewStandort;
			string cName = "";
			if (mNewKunde != "")
			{
				IAdressen recAdresse = Create_Adressen();
				recAdresse.CurrentKey = 0;
				if (cKunde != "" && recAdresse.FindFirst(KeyStr(cKunde, 15), 15))
				{
					cName = recAdresse.m_Name1;
				}
			}
			IWartungsAnlagen recAnlagen = Create_WartungsAnlagen();
			IWartungsMeldungen recMeldungen = Create_WartungsMeldungen();
			recAnlagen.CurrentKey = 2;
			recMeldungen.CurrentKey = 14;
			recAnlagen.FindFirst(SYSTEM.FormatLong(mObjektId, 8), 8);
			while (recAnlagen.Recno > 0 && recAnlagen.m_ObjektId == mObjektId)
			{
				recMeldungen.FindFirst(SYSTEM.FormatLong(recAnlagen.m_Ident, 8), 8);
				while (recMeldungen.Recno > 0 && recMeldungen.m_AnlagenId == recAnlagen.m_Ident)
				{
					if (recMeldungen.m_Status < 5)
					{
						if (mNewKunde != "")
						{
							recMeldungen.o_KdNr = cKunde;
							recMeldungen.o_KdName = cName;
						}
						if (mNewStandort != "")
						{
							recMeldungen.o_Standort = cStandort;
						}
						recMeldungen.Update();
					}
					recMeldungen.GoNext();
				}
				recAnlagen.GoNext();
			}
			if (mNewKunde != "")
			{
				IWartungsAuftraege recAuftraege = Create_WartungsAuftraege();
				recAuftraege.CurrentKey = 2;
				recAuftraege.FindFirst(SYSTEM.FormatLong(mObjektId, 8), 8);
				while (recAuftraege.Recno > 0 && recAuftraege.m_ObjektId == mObjektId)
				{
					if (recAuftraege.m_Status < 3)
					{
						recAuftraege.o_KdNr = cKunde;
						recAuftraege.Update();
					}
					recAuftraege.GoNext();
				}
			}
			return true;
		}

		/// <summary>
		/// Report key: installation (8), date as yyyy-mm-dd, running number (8).
		/// </summary>
		private string GetMeldungsKey(int mAnlagenIdent, string mDatum, int mLfdNr)
		{
			string cDatum = BSH.DateStr(mDatum);
			return SYSTEM.FormatLong(mAnlagenIdent, 8) + Right(cDatum, 4) + "-" + SubStr(cDatum, 4, 2) + "-" + Left(cDatum, 2) + SYSTEM.FormatLong(mLfdNr, 8);
		}

		/// <summary>
		/// New report of the installation on mHeute with the object's customer and site; the text
		/// (with option 9905 the fitter note when none is given) goes into the report lines.
		/// Returns the record number, 0 for an unknown installation.
		/// </summary>
		public int MeldungenErrichten(int mAnlageIdent, string mHeute, string mText)
		{
			IWartungsAnlagen recAnlagen = Create_WartungsAnlagen();
			IWartungsObjekte recObjekte = Create_WartungsObjekte();
			IAdressen recAdresse = Create_Adressen();
			IWartungsMeldungen recMeldungen = Create_WartungsMeldungen();
			string cDatum = BSH.DateStr(mHeute);
			int nLfdNr = 1;
			if (cDatum == "")
			{
				cDatum = BSH.DateStr("H");
			}
			recAnlagen.CurrentKey = 0;
			if (!recAnlagen.FindFirst(SYSTEM.FormatLong(mAnlageIdent, 8), 8))
			{
				return 0;
			}
			recObjekte.CurrentKey = 0;
			recObjekte.FindFirst(SYSTEM.FormatLong(recAnlagen.m_ObjektId, 8), 8);
			recAdresse.CurrentKey = 0;
			if (recObjekte.m_KdNr != "")
			{
				recAdresse.FindFirst(KeyStr(recObjekte.m_KdNr, 15), 15);
			}
			recMeldungen.CurrentKey = 0;
			if (recMeldungen.FindLast(Left(GetMeldungsKey(mAnlageIdent, cDatum, 0), 18), 18))
			{
				nLfdNr = recMeldungen.m_LfdNr + 1;
			}
			recMeldungen.SeekTo(0);
			recMeldungen.o_AnlagenId = mAnlageIdent;
			recMeldungen.o_Datum = cDatum;
			recMeldungen.o_LfdNr = nLfdNr;
			recMeldungen.o_KdNr = recObjekte.m_KdNr;
			recMeldungen.o_KdName = recAdresse.m_Name1;
			recMeldungen.o_ObjektNr = recObjekte.m_Nr;
			recMeldungen.o_ObjektBez = recObjekte.m_Bez1;
			recMeldungen.o_Standort = recObjekte.m_Standort;
			recMeldungen.o_AnlagenNr = recAnlagen.m_Nr;
			recMeldungen.o_AnlagenBez = recAnlagen.m_Bez1;
			recMeldungen.o_Monteur = recAnlagen.m_Monteur;
			recMeldungen.o_Bearbeiter = BSH.Main.GetUnserZeichen();
			recMeldungen.o_Status = 1;
			recMeldungen.Insert();
			int nRecno = recMeldungen.Recno;

			if (mText == "" && BSH.GetFs99OptLong(9905) == 1)
			{
				mText = GetMonteurText(mAnlageIdent);
			}
			IWartungsMeldungsZeilen recZeilen = Create_WartungsMeldungsZeilen();
			int nZeile = 0;
			foreach (string cZeile in Replace(mText, CHR(13) + CHR(10), CHR(10)).Split('\n'))
			{
				// A report line holds 40 characters; longer lines go on in the next ones.
				string cRest = RTrim(cZeile);
				do
				{
					if (mText == "")
					{
						break;
					}
					nZeile++;
					recZeilen.SeekTo(0);
					recZeilen.o_AnlagenId = mAnlageIdent;
					recZeilen.o_Datum = cDatum;
					recZeilen.o_MeldLfdNr = nLfdNr;
					recZeilen.o_LfdNr = nZeile;
					recZeilen.o_Bemerkung = Left(cRest, 40);
					recZeilen.Insert();
					cRest = Len(cRest) > 40 ? SubStr(cRest, 41, Len(cRest) - 40) : "";
				} while (cRest != "");
			}
			TestVorgemerkt(mAnlageIdent);
			return nRecno;
		}

		/// <summary>
		/// Deletes a report with its lines; a report whose order is still open stays.
		/// </summary>
		public bool MeldungenEntfernen(int mAnlagenIdent, string mHeute, int mLfdNr)
		{
			string cKey = GetMeldungsKey(mAnlagenIdent, mHeute, mLfdNr);
			IWartungsMeldungen recMeldungen = Create_WartungsMeldungen();
			recMeldungen.CurrentKey = 0;
			if (!recMeldungen.FindFirst(cKey, 26))
			{
				return false;
			}
			if (recMeldungen.m_AuftragId > 0 && (recMeldungen.m_Status == 3 || recMeldungen.m_Status == 4))
			{
				Confirm("", "Die Meldung gehört zu einem offenen Auftrag.");
				return false;
			}
			IWartungsMeldungsZeilen recZeilen = Create_WartungsMeldungsZeilen();
			while (recZeilen.FindFirstR(cKey)) { recZeilen.Delete(); }
			recMeldungen.Delete();
			TestVorgemerkt(mAnlagenIdent);
			return true;
		}

		#endregion

		#region Aufträge

		public bool SetAuftragBetreff(int mAuftragId, string mBetreff)
		{
			IWartungsAuftraege recAuftraege = Create_WartungsAuftraege();
			recAuftraege.CurrentKey = 0;
			if (!recAuftraege.FindFirst(SYSTEM.FormatLong(mAuftragId, 8), 8))
			{
				return false;
			}
			recAuftraege.o_Betreff = mBetreff;
			recAuftraege.Update();
			return true;
		}

		/// <summary>
		/// Ident and number of a new order; the number continues the counter option nOption
		/// (the ident when it is empty).
		/// </summary>
		private void InitNewAuftrag(IWartungsAuftraege recNeu, int nOption)
		{
			IWartungsAuftraege recLetzter = Create_WartungsAuftraege();
			recLetzter.CurrentKey = 0;
			recLetzter.GoBottom();
			recNeu.SeekTo(0);
			recNeu.o_Ident = recLetzter.m_Ident + 1;
			string cNr = IncString(BSH.GetFs99OptString(nOption));
			if (cNr == "")
			{
				cNr = CStr(recNeu.m_Ident);
			}
			BSH.SetFs99OptString(nOption, cNr);
			recNeu.o_Nr = cNr;
			recNeu.o_Datum = BSH.DateStr("H");
			recNeu.o_Status = 1;
		}

		/// <summary>
		/// New order (kind 1 maintenance, 2 repair) for an installation, from its open report
		/// without order or from a new one. Unless option 9928 allows it, an installation gets no
		/// second open order. Returns the record number of the order, 0 if none was made.
		/// </summary>
		public int AuftragErrichtenEinzel(int mAnlagenId, int mMeldungsArt)
		{
			IWartungsAnlagen recAnlagen = Create_WartungsAnlagen();
			recAnlagen.CurrentKey = 0;
			if (!recAnlagen.FindFirst(SYSTEM.FormatLong(mAnlagenId, 8), 8))
			{
				Confirm("", "Anlage nicht gefunden.");
				return 0;
			}
			if (BSH.GetFs99OptLong(9928) != 1)
			{
				IWartungsAuftraege recAuftraege = Create_WartungsAuftraege();
				recAuftraege.CurrentKey = 1;
				recAuftraege.FindFirst(SYSTEM.FormatLong(mAnlagenId, 8), 8);
				while (recAuftraege.Recno > 0 && recAuftraege.m_AnlagenId == mAnlagenId)
				{
					if (recAuftraege.m_Status < 3)
					{
						Confirm("", "Für diese Anlage besteht bereits der offene Auftrag " + recAuftraege.m_Nr + ".");
						return 0;
					}
					recAuftraege.GoNext();
				}
			}
			IWartungsMeldungen recMeldungen = Create_WartungsMeldungen();
			recMeldungen.CurrentKey = 14;
			recMeldungen.FindFirst(SYSTEM.FormatLong(mAnlagenId, 8), 8);
			while (recMeldungen.Recno > 0 && recMeldungen.m_AnlagenId == mAnlagenId && (recMeldungen.m_Status >= 3 || recMeldungen.m_AuftragId != 0))
			{
				recMeldungen.GoNext();
			}
			if (recMeldungen.Recno == 0 || recMeldungen.m_AnlagenId != mAnlagenId)
			{
				recMeldungen.SeekTo(MeldungenErrichten(mAnlagenId, BSH.DateStr("H"), ""));
			}
			return AuftragAusMeldung(recMeldungen, mMeldungsArt);
		}

		/// <summary>
		/// Order for the report's installation; the report gets the order (status 3) and with
		/// option 9913 its lines become the order text.
		/// </summary>
		private int AuftragAusMeldung(IWartungsMeldungen recMeldung, int mMeldungsArt)
		{
			IWartungsAnlagen recAnlagen = Create_WartungsAnlagen();
			IWartungsAuftraege recAuftrag = Create_WartungsAuftraege();
			recAnlagen.CurrentKey = 0;
			if (recMeldung.Recno == 0 || !recAnlagen.FindFirst(SYSTEM.FormatLong(recMeldung.m_AnlagenId, 8), 8))
			{
				return 0;
			}
			InitNewAuftrag(recAuftrag, 9902);
			recAuftrag.o_AnlagenId = recAnlagen.m_Ident;
			recAuftrag.o_ObjektId = recAnlagen.m_ObjektId;
			recAuftrag.o_KdNr = recMeldung.m_KdNr;
			recAuftrag.o_Art = mMeldungsArt;
			recAuftrag.o_Monteur = recMeldung.m_Monteur;
			recAuftrag.o_Termin = recMeldung.m_Termin;
			recAuftrag.o_Uhrzeit = recMeldung.m_Uhrzeit;
			recAuftrag.o_PrjNr = BSH.GetFs99OptString(9900);
			recAuftrag.Insert();

			recMeldung.o_AuftragId = recAuftrag.m_Ident;
			recMeldung.o_Status = 3;
			recMeldung.o_KzStoerung = mMeldungsArt == 2 ? 1 : 0;
			recMeldung.Update();
			if (BSH.GetFs99OptLong(9913) == 1)
			{
				string cText = GetMeldungsZeilen(recMeldung);
				if (cText != "")
				{
					SetAuftragsText(recAuftrag.m_Ident, cText);
				}
			}
			TestVorgemerkt(recAnlagen.m_Ident);
			return recAuftrag.Recno;
		}

		/// <summary>
		/// Orders for the listed reports (record numbers) that have none yet; returns how many
		/// were made.
		/// </summary>
		public int AuftragErrichtenStapel(object mMeldungsListe, int mMeldungsArt)
		{
			IsaLongList oListe = (IsaLongList)mMeldungsListe;
			IWartungsMeldungen recMeldungen = Create_WartungsMeldungen();
			int nAnzahl = 0;
			for (int i = 0; i < oListe.Count; i++)
			{
				oListe.CurrPos = i;
				if (recMeldungen.SeekTo(oListe.Value) && recMeldungen.m_AuftragId == 0 && recMeldungen.m_Status < 3)
				{
					if (AuftragAusMeldung(recMeldungen, mMeldungsArt) > 0)
					{
						nAnzahl++;
					}
				}
			}
			return nAnzahl;
		}

		/// <summary>
		/// Marks an open order as done (status 2) and its reports likewise (status 4).
		/// </summary>
		public bool AuftragErledigt(int mAuftragId)
		{
			IWartungsAuftraege recAuftraege = Create_WartungsAuftraege();
			recAuftraege.CurrentKey = 0;
			if (!recAuftraege.FindFirst(SYSTEM.FormatLong(mAuftragId, 8), 8) || recAuftraege.m_Status != 1)
			{
				return false;
			}
			recAuftraege.o_Status = 2;
			recAuftraege.Update();
			IWartungsMeldungen recMeldungen = Create_WartungsMeldungen();
			recMeldungen.CurrentKey = 3;
			recMeldungen.FindFirst(SYSTEM.FormatLong(mAuftragId, 8), 8);
			while (recMeldungen.Recno > 0 && recMeldungen.m_AuftragId == mAuftragId)
			{
				if (recMeldungen.m_Status == 3)
				{
					recMeldungen.o_Status = 4;
					recMeldungen.Update();
				}
				recMeldungen.GoNext();
			}
			TestVorgemerkt(recAuftraege.m_AnlagenId);
			return true;
		}

		/// <summary>
		/// Closes an order without a document, on its appointment date or today.
		/// </summary>
		public bool AuftragAbschlissen(int mAuftragId)
		{
			IWartungsAuftraege recAuftraege = Create_WartungsAuftraege();
			recAuftraege.CurrentKey = 0;
			if (!recAuftraege.FindFirst(SYSTEM.FormatLong(mAuftragId, 8), 8) || recAuftraege.m_Status >= 3)
			{
				return false;
			}
			AbschlussTerminberechnung(recAuftraege, false, BSH.DateStr(recAuftraege.m_Termin) != "00.00.0000" ? recAuftraege.m_Termin : BSH.DateStr("H"));
			return true;
		}

		public bool AuftragErledigtStapel(object mMeldungsListe)
		{
			return AuftragStapel((IsaLongList)mMeldungsListe, false);
		}

		public bool AuftragAbschlissenStapel(object mMeldungsListe)
		{
			return AuftragStapel((IsaLongList)mMeldungsListe, true);
		}

		/// <summary>
		/// Done or closed for the orders of the listed reports (record numbers).
		/// </summary>
		private bool AuftragStapel(IsaLongList oListe, bool bAbschliessen)
		{
			IWartungsMeldungen recMeldungen = Create_WartungsMeldungen();
			for (int i = 0; i < oListe.Count; i++)
			{
				oListe.CurrPos = i;
				if (recMeldungen.SeekTo(oListe.Value) && recMeldungen.m_AuftragId > 0)
				{
					if (bAbschliessen)
					{
						AuftragAbschlissen(recMeldungen.m_AuftragId);
					}
					else
					{
						AuftragErledigt(recMeldungen.m_AuftragId);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// New service order for a customer (no customer with option 9938) and its fault report: repair kind, number
		/// from the service counter 9928, project of option 9927. Returns the record number, 0 for
		/// an unknown customer.
		/// </summary>
		public int ServiceErrichten(string cDESTDEBNR)
		{
			IAdressen recAdresse = Create_Adressen();
			IWartungsAuftraege recAuftrag = Create_WartungsAuftraege();
			recAdresse.CurrentKey = 0;
			if (cDESTDEBNR != "" && !recAdresse.FindFirst(KeyStr(cDESTDEBNR, 15), 15))
			{
				Confirm("", "Adresse " + cDESTDEBNR + " nicht gefunden.");
				return 0;
			}
			// the order's own object without number, through which form 2710 reads and changes its customer
			IWartungsObjekte recObjekte = Create_WartungsObjekte();
			recObjekte.CurrentKey = 0;
			recObjekte.GoBottom();
			int nIdent = recObjekte.m_Ident + 1;
			recObjekte.SeekTo(0);
			recObjekte.o_Ident = nIdent;
			recObjekte.o_KdNr = recAdresse.m_DESTDEBNR;
			recObjekte.Insert();
			InitNewAuftrag(recAuftrag, 9928);
			recAuftrag.o_ObjektId = recObjekte.m_Ident;
			recAuftrag.o_KdNr = recAdresse.m_DESTDEBNR;
			recAuftrag.o_Art = 2;
			recAuftrag.o_PrjNr = BSH.GetFs99OptString(9927);
			recAuftrag.Insert();
			// its fault report (no installation), which the WAuftrag_ methods seek by the order's Ident
			IWartungsMeldungen recMeldungen = Create_WartungsMeldungen();
			recMeldungen.CurrentKey = 0;
			int nLfdNr = recMeldungen.FindLast(Left(GetMeldungsKey(0, recAuftrag.m_Datum, 0), 18), 18) ? recMeldungen.m_LfdNr + 1 : 1;
			recMeldungen.SeekTo(0);
			recMeldungen.o_Datum = recAuftrag.m_Datum;
			recMeldungen.o_LfdNr = nLfdNr;
			recMeldungen.o_KdNr = recAdresse.m_DESTDEBNR;
			recMeldungen.o_KdName = recAdresse.m_Name1;
			recMeldungen.o_Bearbeiter = BSH.Main.GetUnserZeichen();
			recMeldungen.o_AuftragId = recAuftrag.m_Ident;
			recMeldungen.o_Status = 3;
			recMeldungen.o_KzStoerung = 1;
			recMeldungen.Insert();
			return recAuftrag.Recno;
		}

		#endregion

		#region Abschlussbelege

		public string GetAbschlussBelegArten()
		{
			return BSH.GetFs99OptString(9937);
		}

		/// <summary>
		/// Stores the document types (numbers 1 to 99) as a list separated by ";".
		/// </summary>
		public void SetAbschlussBelegArten(string bsArten)
		{
			BSH.SetFs99OptString(9937, string.Join(";", GetBelegArtenListe(bsArten)));
		}

		private List<string> GetBelegArtenListe(string bsArten)
		{
			List<string> aArten = new List<string>();
			foreach (string cArt in Regex.Split(CStr(bsArten), "[^0-9]+"))
			{
				int nArt = SYSTEM.CastLong(cArt);
				if (nArt > 0 && nArt < 100 && !aArten.Contains(CStr(nArt)))
				{
					aArten.Add(CStr(nArt));
				}
			}
			return aArten;
		}

		/// <summary>
		/// Document type of the closing document: the only one set (invoice when none is), or the
		/// one the user picks; 0 when cancelled.
		/// </summary>
		public int AskAbschlussBelegArt()
		{
			List<string> aArten = GetBelegArtenListe(GetAbschlussBelegArten());
			if (aArten.Count == 0)
			{
				return 1;
			}
			if (aArten.Count == 1)
			{
				return SYSTEM.CastLong(aArten[0]);
			}
			string sMenu = "";
			foreach (string cArt in aArten)
			{
				sMenu += CStr(100 + SYSTEM.CastLong(cArt)) + " " + BSH.Main.BelArtName(SYSTEM.FormatLong(SYSTEM.CastLong(cArt), 2)) + ";";
			}
			int nChoice = GetMenuChoice(sMenu + "-;100 Abbrechen;");
			return nChoice > 100 ? nChoice - 100 : 0;
		}

		/// <summary>
		/// Maintenance document (closing, flat-rate or collective) under the order's project, else
		/// the maintenance project (9900) or, for an order without installation, the service
		/// project (9927); the project header is made when missing. Customer is mDestNr, else the
		/// invoice recipient of installation or object, else the object's or order's customer.
		/// The header takes the project's and customer's terms; null when no document was made.
		/// </summary>
		private IBelege CreateBeleg(int nBelegArt, IWartungsAuftraege recAuftrag, IWartungsAnlagen recAnlage, IWartungsObjekte recObjekt, string mDestNr)
		{
			bool bAuftrag = recAuftrag != null && recAuftrag.Recno > 0;
			bool bAnlage = recAnlage != null && recAnlage.Recno > 0;
			bool bObjekt = recObjekt != null && recObjekt.Recno > 0;
			string cPrjNr = bAuftrag ? recAuftrag.m_PrjNr : "";
			if (cPrjNr == "")
			{
				cPrjNr = BSH.GetFs99OptString(bAuftrag && recAuftrag.m_AnlagenId == 0 ? 9927 : 9900);
			}
			string cKdNr = mDestNr;
			if (cKdNr == "" && bAnlage)
			{
				cKdNr = recAnlage.m_KdNrRng;
			}
			if (cKdNr == "" && bObjekt)
			{
				cKdNr = recObjekt.m_KdNrRng != "" ? recObjekt.m_KdNrRng : recObjekt.m_KdNr;
			}
			if (cKdNr == "" && bAuftrag)
			{
				cKdNr = recAuftrag.m_KdNr;
			}

			BelegInit oBelegInit = new BelegInit(FormModule);
			IBelege recProjekt = Create_Belege();
			recProjekt.CurrentKey = 0;
			if (cPrjNr != "" && !recProjekt.FindFirst(KeyStr(cPrjNr, 8) + " 0" + KeyStr(cPrjNr, 8), 18))
			{
				oBelegInit.CreateProjekt(cPrjNr, "");
			}
			IBelege oVorlauf;
			// Types 1 to 9 have their own creation, as the new-document dialog (form 58) calls
			// them; other types are created from the document-type table.
			switch (nBelegArt)
			{
				case 1: oVorlauf = oBelegInit.CreateRechnung(0, cPrjNr, cKdNr); break;
				case 2: oVorlauf = oBelegInit.CreateGutschrift(0, cPrjNr, cKdNr); break;
				case 3: oVorlauf = oBelegInit.CreateTeilrechnung(0, cPrjNr, cKdNr); break;
				case 4: oVorlauf = oBelegInit.CreateSchlussrechnung(0, cPrjNr, cKdNr); break;
				case 5: oVorlauf = oBelegInit.CreateMaterialschein(0, cPrjNr, cKdNr); break;
				case 6: oVorlauf = oBelegInit.CreateLieferschein(0, cPrjNr, cKdNr); break;
				case 7: oVorlauf = oBelegInit.CreateAuftrag(0, cPrjNr, cKdNr); break;
				case 8: oVorlauf = oBelegInit.CreateAngebot(0, cPrjNr, cKdNr); break;
				case 9: oVorlauf = oBelegInit.CreateReservebeleg(0, cPrjNr, cKdNr); break;
				default: oVorlauf = oBelegInit.CreateBelegX(0, cPrjNr, cKdNr, nBelegArt); break;
			}
			if (SYSTEM.IsEmpty(oVorlauf))
			{
				Confirm("", "Der Beleg konnte nicht angelegt werden.");
				return null;
			}
			IAdressen recKunde = Create_Adressen();
			recKunde.CurrentKey = 0;
			if (!recKunde.FindFirst(KeyStr(cKdNr, 15), 15))
			{
				recKunde = null;
			}
			BelegUpdate(oVorlauf, recKunde, bAuftrag && BSH.DateStr(recAuftrag.m_Termin) != "00.00.0000" ? BSH.DateStr(recAuftrag.m_Termin) : "");
			return oVorlauf;
		}

		#endregion

		#region Texte

		/// <summary>
		/// Invoice text of an order: repair (option 9926) or maintenance (9922), phrase texts.
		/// </summary>
		private string GetWartungstext(int nArt)
		{
			string cNr = KeyStr(BSH.GetFs99OptString(nArt == 2 ? 9926 : 9922), 20);
			if (BSH.ExistsTextBlob(31, "", cNr))
			{
				return BSH.LoadTextBlob(31, "", cNr);
			}
			return "";
		}

		/// <summary>
		/// Fills the placeholders [cPrefix:Field] of the text with the fields of the record; a
		/// record that is not positioned leaves them for ReplaceLeerText.
		/// </summary>
		private string FormatPlatzhalter(IsaRecord rec, string cPrefix, string mText)
		{
			if (rec == null || rec.Recno == 0)
			{
				return mText;
			}
			return Regex.Replace(CStr(mText), @"\[" + cPrefix + @":([^\]]+)\]", m => RTrim(FormatRecordField(rec, m.Groups[1].Value)));
		}

		private string FormatObjektText(IWartungsObjekte recObjekt, string mText)
		{
			return FormatPlatzhalter(recObjekt, "Obj", mText);
		}

		private string FormatAnlageText(IWartungsAnlagen recAnlage, string mText)
		{
			return FormatPlatzhalter(recAnlage, "Anl", mText);
		}

		private string FormatAuftragText(IWartungsAuftraege recAuftrag, string mText)
		{
			return FormatPlatzhalter(recAuftrag, "Auf", mText);
		}

		private string FormatVertragText(IWartungsVertraege recVertrag, string mText)
		{
			return FormatPlatzhalter(recVertrag, "Ver", mText);
		}

		/// <summary>
		/// Billing period [Abr:Von] to [Abr:Bis].
		/// </summary>
		private string FormatAbrechnungsText(string mVonDatum, string mBisDatum, string mText)
		{
			return Replace(Replace(CStr(mText), "[Abr:Von]", mVonDatum), "[Abr:Bis]", mBisDatum);
		}

		/// <summary>
		/// Removes the placeholders no record filled; a text of nothing else becomes empty.
		/// </summary>
		private string ReplaceLeerText(string mText)
		{
			return Regex.Replace(CStr(mText), @"\[(Obj|Anl|Auf|Ver|Abr):[^\]]*\]", "").TrimEnd();
		}

		#endregion
	}
}
