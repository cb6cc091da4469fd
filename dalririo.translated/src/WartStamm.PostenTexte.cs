/*
 * Builds item rows for a maintenance order, stores free texts for plants, objects, contracts and
 * orders, and updates a service report's date, time, duration and fitter while keeping calendar
 * entries and the linked order in step. PostenErrichten and PaketAnfuegen continue numbering after
 * the order's highest LfdNr and call UpdatePostenRec to fill each row from an article key. Each
 * text is a blob keyed by 25, a two-letter type, and a three-letter prefix plus the padded ident.
 * The public WMeldung_* methods wrap the COM object in CWartungsMeldungen. The Monteur, Uhrzeit
 * and Dauer validators set one field and then run the Termin path, which writes the report, its
 * calendar entry, its link record and the order.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using dalririo.translated.WartStamm_classes;
namespace dalririo.translated
{
	public partial class WartStamm : CDalriRio, IWartStamm
	{
		/// <summary>
		///  ''' Funktion zur Erstellung von Posten im Wartungsauftrag
		/// </summary>
		public int PostenErrichten(int mAuftragId, int mGrund, double mPauschale)
		{
			IWartungsAuftraege recWAuftr;
			IWartungsTodo recWTodo;
			IWartungsPosten recWPosten;
			IWartungsPosten recWPSoll;
			int nLfdNr = 0;
			// WaitCount is raised on entry and must be lowered on every exit; both early returns
			// below do so.
			WaitCount++;
			recWAuftr = Create_WartungsAuftraege();
			recWTodo = Create_WartungsTodo();
			recWPosten = Create_WartungsPosten();
			// recWPSoll is a second instance used as the write buffer for every inserted row,
			// while recWPosten only serves the key lookups.
			recWPSoll = recWPosten.CreateNewInstance();
			// The order ident is formatted to 8 characters and matched on 8 key characters; if the
			// order is missing, 0 is returned and nothing is written.
			if (!recWAuftr.FindFirst(SYSTEM.FormatLong(mAuftragId, 8), 8))
			{
				WaitCount--;
				return 0;
			}

			// Wartungs-Posten anfuegen:
			recWPosten.CurrentKey = 1;
			// A match under key 1 on the order id followed by "1" aborts with 0 before any row is
			// inserted.
			if (recWPosten.FindFirst(SYSTEM.FormatLong(mAuftragId, 8) + "1", 9))
			{
				// eigener Primaerindex auf AuftragId / LfdNr
				// der durch LfdNr eindeutige Schluessel ist groesser als der Wert des Auftrags-Zaehlers??!!
				// bei Import aus anderer Datenbank ?????
				// -> vorrige Verarbeitung der Datenbank abbrechen
				WaitCount--;
				return 0;
			}
			nLfdNr = 1;
			recWPosten.CurrentKey = 0;
			// Key 0 is ordered by order id and LfdNr, so FindLast within the order's prefix yields
			// the highest number; existing rows 1..4 give 5, no rows leave nLfdNr at 1.
			if (recWPosten.FindLast(SYSTEM.FormatLong(mAuftragId, 8), 8))
			{
				nLfdNr = recWPosten.m_LfdNr + 1;
			}
			((IsaRecord)recWPSoll).SeekTo(0);
			recWPSoll.o_AnlagenId = recWAuftr.m_AnlagenId;
			recWPSoll.o_AuftragId = mAuftragId;
			recWPSoll.o_LfdNr = nLfdNr;
			recWPSoll.o_LohnJN = true;
			recWPSoll.o_MatJN = true;
			recWPSoll.o_SammelRng = true;
			recWPSoll.o_Berechnet = true;
			recWPSoll.o_Menge = 1;
			recWPSoll.o_Einheit = 1;
			recWPSoll.o_Grund = mGrund;
			recWPSoll.o_Pauschal = 1;
			recWPSoll.o_Check = 0;
			// Only a non-zero flat amount sets VkLohn and a label; the label comes from option
			// 9936 and falls back to "Pauschale" when that option is empty.
			if (mPauschale != 0.0d)
			{
				recWPSoll.o_VkLohn = mPauschale;
				recWPSoll.o_Bez1 = BSH.GetFs99OptString(9936);
				if (recWPSoll.m_Bez1 == "")
				{
					recWPSoll.o_Bez1 = "Pauschale";
				}
			}
			((IsaRecord)recWPSoll).Insert();

			// Wartungs-Todos in auftrag uebernehmen
			recWTodo.FindFirst(SYSTEM.FormatLong(recWAuftr.m_AnlagenId, 8), 8);
			nLfdNr = nLfdNr + 1;
			while (recWTodo.Recno > 0 && recWTodo.m_AnlagenId == recWAuftr.m_AnlagenId)
			{
				// mGrund selects the qualifying flag: 0 uses m_Klein, 1 uses m_Gross, 5 uses
				// m_Bedarf; any other value inserts only the header row.
				if ((mGrund == 0 && recWTodo.m_Klein) || (mGrund == 1 && recWTodo.m_Gross) || (mGrund == 5 && recWTodo.m_Bedarf))
				{
					recWPSoll.o_EkMat = 0.0d;     // pro-rata-Summe
					recWPSoll.o_VkMat = 0.0d;     // pro-rata-Summe
					recWPSoll.o_VkLohn = 0.0d;    // pro-rata-Summe
					recWPSoll.o_Minuten = 0;    // pro-rata-Summe
					recWPSoll.o_LfdNr = nLfdNr;
					recWPSoll.o_Lkz = recWTodo.m_Lkz;
					recWPSoll.o_ArtNr = recWTodo.m_ArtNr;
					recWPSoll.o_Menge = recWTodo.m_Menge;
					recWPSoll.o_Einheit = recWTodo.m_Einheit;
					recWPSoll.o_Bez1 = recWTodo.m_Bez1;
					recWPSoll.o_Bez2 = recWTodo.m_Bez2;
					recWPSoll.o_Merkmal = recWTodo.m_Merkmal;
					recWPSoll.o_Check = 1;
					((IsaRecord)recWPSoll).Insert();
					if (recWTodo.m_Lkz + recWTodo.m_ArtNr != "")
					{
						UpdatePostenRec(recWPSoll, recWTodo.m_Lkz + recWTodo.m_ArtNr, true);
					}
				}
				recWTodo.GoNext();
				nLfdNr = nLfdNr + 1;
			}
			WaitCount = WaitCount - 1;
			// The result is the record number of the order's first item row under key 0.
			recWPosten.FindFirst(SYSTEM.FormatLong(mAuftragId, 8), 8);
			return recWPosten.Recno;
		}

		/// <summary>
		/// Funktion zur Auswahl eines Paketes und einfuegen der Posten ins Auftrag mit Neuberechnung der Posten mit Listenpreisermittlung
		/// </summary>
		/// <param name="nGrund">unbenutzt!</param>
		public bool PaketAnfuegen(int nAuftragId, int nGrund, string bsPaketNrParam)
		{
			string bsPaketNr = "";
			IStammPakete recPaket;
			bool rc = false;
			IWartungsAuftraege recAuftr;
			IWartungsPosten recWPosten;
			int nLfdNr = 0;

			// Paket waehlen:
			bsPaketNr = bsPaketNrParam;
			// An empty package number opens the package search; cancelling it returns false before
			// any record is read or written.
			if (bsPaketNr == "")
			{
				recPaket = BSH.Main.Search_Paket(FormModule, "");
				if (SYSTEM.IsEmpty(recPaket))
				{
					return false;
				}
				bsPaketNr = recPaket.m_PktNr;
			}

			// Posten im Auftrag einfuegen
			rc = false;
			recAuftr = Create_WartungsAuftraege();
			recAuftr.CurrentKey = 0;
			if (!recAuftr.FindFirst(SYSTEM.FormatLong(nAuftragId, 8), 8))
			{
				return false;
			}

			// Zaehler holen
			recWPosten = Create_WartungsPosten();
			((IsaRecord)recWPosten).CurrentKey = 0;
			((IsaRecord)recWPosten).FindLast(SYSTEM.FormatLong(nAuftragId, 8), 8);
			// Numbering continues after the last existing item of the order.
			nLfdNr = recWPosten.m_LfdNr;

			// Pakete-Artikel aus der Datenbank holen:
			recPaket = Create_StammPakete();
			((IsaRecord)recPaket).CurrentKey = 2;
			((IsaRecord)recPaket).FindFirst(KeyStr(bsPaketNr, 17), 17);
			// Key 2 lists package lines by the package number padded to 17 characters; lines with
			// LfdNr 0 or an inactive flag are skipped.
			while (((IsaRecord)recPaket).Recno != 0 && recPaket.m_PktNr == bsPaketNr)
			{
				if (SYSTEM.CastLong(recPaket.m_LfdNr) > 0 && recPaket.m_KzAktiv == true)
				{
					nLfdNr = nLfdNr + 1;
					// rc turns true once one line is added, so a package with no active lines
					// reports false.
					rc = true;
					((IsaRecord)recWPosten).SeekTo(0);
					recWPosten.o_AuftragId = nAuftragId;
					recWPosten.o_AnlagenId = recAuftr.m_AnlagenId;
					recWPosten.o_LfdNr = nLfdNr;
					recWPosten.o_Menge = recPaket.m_Aufwand;
					recWPosten.o_LohnJN = true;
					recWPosten.o_MatJN = true;
					recWPosten.o_Check = true;
					((IsaRecord)recWPosten).Insert();
					// The article key is Lkz padded to 2 plus ArtNr; here the last argument to
					// UpdatePostenRec is false, whereas PostenErrichten passes true.
					UpdatePostenRec(recWPosten, KeyStr(recPaket.m_ArtLkz, 2) + recPaket.m_ArtNr, false);
				}
				((IsaRecord)recPaket).GoNext();
			}
			return rc;
		}

		/// <summary>
		/// Returns the plant's fitter text, or "" when the plant ident is not found; the blob key
		/// is "MON" plus the 8-digit ident passed through KeyStrR with length 15.
		/// </summary>
		public string GetMonteurText(int mAnlIdent)
		{
			string bsResult = "";
			CWartungsAnlagen recWAnlagen = Create_WartungsAnlagen();
			bsResult = "";
			((IsaRecord)recWAnlagen).CurrentKey = 0;
			if (((IsaRecord)recWAnlagen).FindFirst(SYSTEM.FormatLong(mAnlIdent, 8), 8))
			{
				bsResult = BSH.LoadTextBlob(25, "MT", "MON" + KeyStrR(SYSTEM.FormatLong(mAnlIdent, 8), 15));
			}
			return bsResult;

		}

		/// <summary>
		/// Replaces the text by deleting any existing blob before saving; it returns true even when
		/// the plant is missing and nothing was saved.
		/// </summary>
		public bool SetMonteurText(int mAnlIdent, string mText)
		{
			if (((IsaRecord)Create_WartungsAnlagen()).FindFirst(SYSTEM.FormatLong(mAnlIdent, 8), 8))
			{
				if (BSH.ExistsTextBlob(25, "MT", "MON" + KeyStrR(SYSTEM.FormatLong(mAnlIdent, 8), 15)))
				{
					BSH.DeleteTextBlob(25, "MT", "MON" + KeyStrR(SYSTEM.FormatLong(mAnlIdent, 8), 15));
				}
				BSH.SaveTextBlob(25, "MT", "MON" + KeyStrR(SYSTEM.FormatLong(mAnlIdent, 8), 15), mText, false);
			}
			return true;

		}

		/// <summary>
		/// Follows the same pattern as the fitter text, with type "AT" and prefix "ANL" as the only
		/// differences in the key.
		/// </summary>
		public string GetAnlagenText(int mAnlIdent)
		{
			string bsResult = "";
			CWartungsAnlagen recWAnlagen = Create_WartungsAnlagen();
			bsResult = "";
			((IsaRecord)recWAnlagen).CurrentKey = 0;
			if (((IsaRecord)recWAnlagen).FindFirst(SYSTEM.FormatLong(mAnlIdent, 8), 8))
			{
				bsResult = BSH.LoadTextBlob(25, "AT", "ANL" + KeyStrR(SYSTEM.FormatLong(mAnlIdent, 8), 15));
			}
			return bsResult;

		}

		public bool SetAnlagenText(int mAnlIdent, string mText)
		{
			if (((IsaRecord)Create_WartungsAnlagen()).FindFirst(SYSTEM.FormatLong(mAnlIdent, 8), 8))
			{
				if (BSH.ExistsTextBlob(25, "AT", "ANL" + KeyStrR(SYSTEM.FormatLong(mAnlIdent, 8), 15)))
				{
					BSH.DeleteTextBlob(25, "AT", "ANL" + KeyStrR(SYSTEM.FormatLong(mAnlIdent, 8), 15));
				}
				BSH.SaveTextBlob(25, "AT", "ANL" + KeyStrR(SYSTEM.FormatLong(mAnlIdent, 8), 15), mText, false);
			}
			return true;

		}

		/// <summary>
		/// Objects use type "OT" and prefix "OBJ"; an unknown ident yields "".
		/// </summary>
		public string GetObjektText(int mObjektIdent)
		{
			string bsResult = "";
			CWartungsObjekte recWObjekte = Create_WartungsObjekte();
			bsResult = "";
			((IsaRecord)recWObjekte).CurrentKey = 0;
			if (((IsaRecord)recWObjekte).FindFirst(SYSTEM.FormatLong(mObjektIdent, 8), 8))
			{
				bsResult = BSH.LoadTextBlob(25, "OT", "OBJ" + KeyStrR(SYSTEM.FormatLong(mObjektIdent, 8), 15));
			}
			return bsResult;

		}

		public bool SetObjektText(int mObjektIdent, string mText)
		{
			if (((IsaRecord)Create_WartungsObjekte()).FindFirst(SYSTEM.FormatLong(mObjektIdent, 8), 8))
			{
				if (BSH.ExistsTextBlob(25, "OT", "OBJ" + KeyStrR(SYSTEM.FormatLong(mObjektIdent, 8), 15)))
				{
					BSH.DeleteTextBlob(25, "OT", "OBJ" + KeyStrR(SYSTEM.FormatLong(mObjektIdent, 8), 15));
				}
				BSH.SaveTextBlob(25, "OT", "OBJ" + KeyStrR(SYSTEM.FormatLong(mObjektIdent, 8), 15), mText, false);
			}
			return true;

		}

		/// <summary>
		/// Contracts use type "VT" and prefix "VER"; an unknown ident yields "".
		/// </summary>
		public string GetVertragsText(int mVertragIdent)
		{
			string bsResult = "";
			CWartungsVertraege recWVertrag = Create_WartungsVertraege();
			bsResult = "";
			((IsaRecord)recWVertrag).CurrentKey = 0;
			if (((IsaRecord)recWVertrag).FindFirst(SYSTEM.FormatLong(mVertragIdent, 8), 8))
			{
				bsResult = BSH.LoadTextBlob(25, "VT", "VER" + KeyStrR(SYSTEM.FormatLong(mVertragIdent, 8), 15));
			}
			return bsResult;

		}

		/// <summary>
		/// This setter sets key 0 explicitly before the lookup; like the others, it returns true
		/// whether or not it saved.
		/// </summary>
		public bool SetVertragsText(int mVertragIdent, string mText)
		{
			CWartungsVertraege recWVertrag = Create_WartungsVertraege();
			((IsaRecord)recWVertrag).CurrentKey = 0;
			if (((IsaRecord)recWVertrag).FindFirst(SYSTEM.FormatLong(mVertragIdent, 8), 8))
			{
				if (BSH.ExistsTextBlob(25, "VT", "VER" + KeyStrR(SYSTEM.FormatLong(mVertragIdent, 8), 15)))
				{
					BSH.DeleteTextBlob(25, "VT", "VER" + KeyStrR(SYSTEM.FormatLong(mVertragIdent, 8), 15));
				}
				BSH.SaveTextBlob(25, "VT", "VER" + KeyStrR(SYSTEM.FormatLong(mVertragIdent, 8), 15), mText, false);
			}
			return true;

		}

		/// <summary>
		/// Orders use type "AU" and prefix "AUF"; an unknown ident yields "".
		/// </summary>
		public string GetAuftragsText(int mAuftragId)
		{
			string bsResult = "";
			CWartungsAuftraege recWAuftrag = Create_WartungsAuftraege();
			bsResult = "";
			((IsaRecord)recWAuftrag).CurrentKey = 0;
			if (((IsaRecord)recWAuftrag).FindFirst(SYSTEM.FormatLong(mAuftragId, 8), 8))
			{
				bsResult = BSH.LoadTextBlob(25, "AU", "AUF" + KeyStrR(SYSTEM.FormatLong(mAuftragId, 8), 15));
			}
			return bsResult;

		}

		public bool SetAuftragsText(int mAuftragId, string mText)
		{
			if (((IsaRecord)Create_WartungsAuftraege()).FindFirst(SYSTEM.FormatLong(mAuftragId, 8), 8))
			{
				if (BSH.ExistsTextBlob(25, "AU", "AUF" + KeyStrR(SYSTEM.FormatLong(mAuftragId, 8), 15)))
				{
					BSH.DeleteTextBlob(25, "AU", "AUF" + KeyStrR(SYSTEM.FormatLong(mAuftragId, 8), 15));
				}
				BSH.SaveTextBlob(25, "AU", "AUF" + KeyStrR(SYSTEM.FormatLong(mAuftragId, 8), 15), mText, false);
			}
			return true;
		}

		/// <summary>
		///  ''' Diese Funktion validiert den maschinellen Bezug eines Monteursausweises.
		/// </summary>
		public bool WMeldung_ValidateMonteur(object recWMeld, string cValue)
		{
			// The wrapper shares the caller's inner record, so writes reach the same record; a
			// null argument is passed on as null.
			CWartungsMeldungen recWMeldV = recWMeld != null ? new CWartungsMeldungen(((IsaRecord)recWMeld).innerRecord) : null;
			return private_WMeldung_ValidateMonteur(recWMeldV, cValue);
		}

		private bool private_WMeldung_ValidateMonteur(IWartungsMeldungen recWMeld, string cValue)
		{
			bool bsResult = false;

			IAdressen recAdr = Create_Adressen();
			recAdr.CurrentKey = 6;
			// Fitters are looked up on key 6 by " 4" plus the value padded to 4; when found, the
			// address number becomes Monteur and the current Termin is validated again.
			if (recAdr.FindFirst(" 4" + KeyStr(cValue, 4), 6))
			{
				recWMeld.o_Monteur = recAdr.m_Annr;
				bsResult = WMeldung_ValidateTermin(recWMeld, recWMeld.m_Termin);
			}
			else
			{
				// If no fitter is found, a message is shown and false is returned without changing
				// the report.
				Confirm("", CStr(cValue) + " Monteur nicht gefunden.");
				bsResult = false;
			}
			return bsResult;
		}

		/// <summary>
		///  ''' Diese Funktion validiert den maschinellen Bezug einer Monteursmeldung.
		/// </summary>
		public bool WMeldung_ValidateUhrzeit(object recWMeld, string cValue)
		{
			CWartungsMeldungen recWMeldV = recWMeld != null ? new CWartungsMeldungen(((IsaRecord)recWMeld).innerRecord) : null;
			return private_WMeldung_ValidateUhrzeit(recWMeldV, cValue);
		}

		private bool private_WMeldung_ValidateUhrzeit(IWartungsMeldungen recWMeld, string cValue)
		{
			recWMeld.o_Uhrzeit = cValue;
			// Re-running the Termin validation with the stored date carries the new time to the
			// calendar entry and the order.
			return WMeldung_ValidateTermin(recWMeld, recWMeld.m_Termin);
		}

		/// <summary>
		///  ''' Diese Funktion validiert den maschinellen Bezug einer Monteursmeldung.
		/// </summary>
		public bool WMeldung_ValidateDauer(object recWMeld, string cValue)
		{
			CWartungsMeldungen recWMeldV = recWMeld != null ? new CWartungsMeldungen(((IsaRecord)recWMeld).innerRecord) : null;
			return private_WMeldung_ValidateDauer(recWMeldV, cValue);
		}

		private bool private_WMeldung_ValidateDauer(IWartungsMeldungen recWMeld, string cValue)
		{
			recWMeld.o_Dauer = cValue;
			return WMeldung_ValidateTermin(recWMeld, recWMeld.m_Termin);
		}

		/// <summary>
		///  ''' Diese Funktion validiert den maschinellen Bezug einer Monteursmeldung.
		/// </summary>
		public bool WMeldung_ValidateTermin(object recWMeld, string cValue)
		{
			CWartungsMeldungen recWMeldV = recWMeld != null ? new CWartungsMeldungen(((IsaRecord)recWMeld).innerRecord) : null;
			return private_WMeldung_ValidateTermin(recWMeldV, cValue);
		}

		private bool private_WMeldung_ValidateTermin(IWartungsMeldungen recWMeld, string cValue)
		{
			IWartungsAuftraege recWAuftr;
			IWartungsTermine recWTermin;
			IResPlandaten recTermin;
			string cDatum = "";

			WaitCount++;

			// DateStr normalizes the input; the zero date "00.00.0000" is treated as no date.
			cDatum = BSH.DateStr(CStr(cValue));
			if (cDatum == "00.00.0000")
			{
				cDatum = "";
			}
			recTermin = Create_ResPlandaten();
			// The report's existing link record, if any, gives the entry id used to load
			// recTermin; otherwise recTermin stays at Recno 0.
			IsaRecord recFound = BSH.Main.FindWartungsTermin(recWMeld.innerRecord);
			recWTermin = recFound != null ? new CWartungsTermine(recFound.innerRecord) : null;
			if (!SYSTEM.IsEmpty(recWTermin))
			{
				recTermin.FindFirst(KeyStr(recWTermin.m_TerminId, 8), 8);
			}

			recWMeld.o_Termin = cDatum;
			// Status follows the date: setting a date raises a status below 2 to 2, and clearing
			// it drops status 2 back to 1; higher statuses are kept either way.
			if (cDatum != "" && recWMeld.m_Status < 2)
			{
				recWMeld.o_Status = 2;
			}
			if (cDatum == "" && recWMeld.m_Status == 2)
			{
				recWMeld.o_Status = 1;
			}
			// Option 9935 supplies a default fitter when a date is set without one.
			if (cDatum != "" && recWMeld.m_Monteur == "")
			{
				recWMeld.o_Monteur = BSH.GetFs99OptString(9935);
			}
			recWMeld.Update();

			// Termin-Kalendereinträge setzen, auftraege setzen etc ...
			if (cDatum == "" || recWMeld.m_Monteur == "")
			{
				// Without a date or fitter, any existing calendar entry is deleted and recTermin
				// is moved to record 0.
				if (recTermin.Recno != 0)
				{
					BSH.Main.Kalendereintrag__Loeschen(FormModule, recTermin);
					recTermin.SeekTo(0);
				}
			}
			else
			{
				if (recTermin.Recno == 0)
				{
					recTermin.o_KurzBezeichnung = "Kunde: " + recWMeld.m_KdNr + " Objekt: " + recWMeld.m_ObjektNr;
				}
				// A new entry gets a customer/object title first; times are then computed and
				// FindAndSaveTermin inserts or updates it.
				CalcTerminVonMeldung(recTermin, recWMeld);
				FindAndSaveTermin(recTermin);

				// Termin-Kalendereinträge setzen, auftraege setzen etc ...
				if (SYSTEM.IsEmpty(recWTermin))
				{
					// A type 1 link ties the report's plant, date and LfdNr to the entry; the
					// calendar text is written only when this link is created.
					recWTermin = Create_WartungsTermine();
					recWTermin.o_Type = 1;
					recWTermin.o_RefIdent = recWMeld.m_AnlagenId;
					recWTermin.o_RefDatum = recWMeld.m_Datum;
					recWTermin.o_RefLfdNr = recWMeld.m_LfdNr;
					((IsaRecord)recWTermin).Insert();
					BSH.Main.SaveTerminText(recTermin, WMeldung_CalcTerminText(recWMeld));
				}
				// The link always takes the entry's current LfdNr, which FindAndSaveTermin assigns
				// for new entries.
				recWTermin.o_TerminId = recTermin.m_LfdNr;
				((IsaRecord)recWTermin).Update();
			}

			// uebertragen auf Auftrag
			if (recWMeld.m_AuftragId > 0)
			{
				recWAuftr = Create_WartungsAuftraege();
				// Date, time and fitter are copied only to an order that exists.
				if (recWAuftr.FindFirst(SYSTEM.FormatLong(recWMeld.m_AuftragId, 8), 8))
				{
					// alle felder im Auftrag neu belegen:
					SetAuftragTerminVonMeldung(recWAuftr, recWMeld, recTermin);
				}
			}

			bool bsResult = true;
			// This is the only exit, so the result is always true and WaitCount is restored here.
			WaitCount--;
			return bsResult;
		}

		/// <summary>
		///  ''' Kalkuliert den Termin "from scratch" mit Uhrzeit und Dauer
		/// </summary>
		private void CalcTerminVonMeldung(IResPlandaten recTermin, IWartungsMeldungen recWMeld)
		{
			string SSv = "";
			string ESv = "";
			double DauerV = 0.0d;
			string bsDatum = "";
			string cVonUhrzeit = "";

			int nStundeV = 0;
			int nMinuteV = 0;

			// Vorbereitung: allg Optionen pruefen:
			SSv = BSH.GetFs99OptString(11009);
			ESv = BSH.GetFs99OptString(11010);
			// Options 11009 and 11010 must be "HH:MM"; if either is malformed, the start becomes
			// 08:00 and the default duration 2 hours, otherwise CalcDuration2 derives the duration
			// from both.
			if (Len(SSv) != 5 || SubStr(SSv, 3, 1) != ":" || Len(ESv) != 5 || SubStr(ESv, 3, 1) != ":")
			{
				SSv = "08:00";
				DauerV = 2.0d;
			}
			else
			{
				DauerV = BSH.Main.CalcDuration2(Left(SSv, 2), Right(SSv, 2), Left(ESv, 2), Right(ESv, 2));
			}

			// Day, month and year are cut from a DD.MM.YYYY string.
			bsDatum = BSH.DateStr(recWMeld.m_Termin);
			recTermin.o_Tag = SubStr(bsDatum, 1, 2);
			recTermin.o_Monat = SubStr(bsDatum, 4, 2);
			recTermin.o_Jahr = SubStr(bsDatum, 7, 4);
			recTermin.o_ResTyp = " 4";
			recTermin.o_ResNr = recWMeld.m_Monteur;

			// 	'*** Uhrzeit pruefen:
			cVonUhrzeit = recWMeld.m_Uhrzeit;
			// An empty time takes the default start and saves it to the report; a 5-character time
			// needs ':' at position 3; other lengths return with only date and resource set.
			switch (Len(cVonUhrzeit))
			{
				case 0:
					cVonUhrzeit = SSv;
					recWMeld.o_Uhrzeit = cVonUhrzeit;
					recWMeld.Update();
					break;
				case 5:
					if (SubStr(cVonUhrzeit, 3, 1) != ":")
					{
						return;
					}
					break;
				default:
					return;
			}

			// *** Dauer pruefen
			if (recWMeld.m_Dauer == 0.0d)
			{
				// A zero duration is replaced by the default and saved to the report.
				recWMeld.o_Dauer = DauerV;
				recWMeld.Update();
			}

			nStundeV = SYSTEM.CastLong(SubStr(cVonUhrzeit, 1, 2));
			nMinuteV = SYSTEM.CastLong(SubStr(cVonUhrzeit, 4, 2));
			// Hours outside 0-23 or minutes outside 0-59, for example "25:10", return without
			// times set.
			if (nStundeV < 0 || nStundeV > 23)
			{
				return;
				// Nutzlose Uhrzeit
			}
			if (nMinuteV < 0 || nMinuteV > 59)
			{
				return;
				// Nutzlose Uhrzeit
			}
			VDateTime VonUhrzeit1 = new VDateTime(0L);
			VDateTime BisUhrzeit1 = new VDateTime(0L);

			// Today's date only carries the time for adding the duration; crossing midnight clamps
			// the end to 24:00, so 22:30 plus 3 hours gives 24:00 and 08:00 plus 2 gives 10:00.
			VonUhrzeit1.InitToday();
			VonUhrzeit1.Hour = nStundeV;
			VonUhrzeit1.Minute = nMinuteV;
			recTermin.o_SS = Right("00" + CStr(VonUhrzeit1.Hour), 2);
			recTermin.o_SM = Right("00" + CStr(VonUhrzeit1.Minute), 2);

			// A negative duration leaves ES and EM as they were.
			if (recWMeld.m_Dauer > 0.0d)
			{
				BisUhrzeit1 = VonUhrzeit1.AddHours(recWMeld.m_Dauer);
				if (BisUhrzeit1.Day != VonUhrzeit1.Day)
				{
					recTermin.o_ES = "24";
					recTermin.o_EM = "00";
				}
				else
				{
					recTermin.o_ES = Right("00" + CStr(BisUhrzeit1.Hour), 2);
					recTermin.o_EM = Right("00" + CStr(BisUhrzeit1.Minute), 2);
				}
			}
		}
		/// <summary>
		///  ''' Uebertraegt einen Termin auf alle Felder im Wartungsauftrag.
		/// </summary>
		private void SetAuftragTerminVonMeldung(IWartungsAuftraege recAuftr, IWartungsMeldungen recWMeld, IResPlandaten recTermin)
		{
			IWartungsTermine recWTermin;
			IResPlandaten recTermin1;
			string cDatum = "";
			cDatum = recWMeld.m_Termin;
			if (cDatum == "00.00.0000")
			{
				cDatum = "";
			}

			// recTermin1 is looked up the same way as in the Termin validation, while recTermin is
			// the entry the caller has just saved.
			recTermin1 = Create_ResPlandaten();
			IsaRecord recFound = BSH.Main.FindWartungsTermin(recWMeld.innerRecord);
			recWTermin = recFound != null ? new CWartungsTermine(recFound.innerRecord) : null;
			if (!SYSTEM.IsEmpty(recWTermin))
			{
				recTermin1.FindFirst(KeyStr(recWTermin.m_TerminId, 8), 8);
			}

			// Termin-Kalendereinträge und sonstige Felder setzen...
			if (cDatum == "" || recWMeld.m_Monteur == "")
			{
				// Without a date or fitter, any entry found is deleted and recTermin1 is moved to
				// record 0.
				if (recTermin1.Recno != 0)
				{
					BSH.Main.Kalendereintrag__Loeschen(FormModule, recTermin1);
					recTermin1.SeekTo(0);
				}
			}
			else if (recTermin.Recno != 0)
			{
				// If a saved entry exists, a different linked entry is deleted and its link
				// dropped so that a new type 2 link is created; the order then uses the caller's
				// entry.
				if (recTermin1.Recno != 0 && recTermin1.Recno != recTermin.Recno)
				{
					// eliminieren - der Monteursausweis hato schon einen AUftragstermin
					BSH.Main.Kalendereintrag__Loeschen(FormModule, recTermin1);
					recWTermin = null;
				}
				recTermin1 = recTermin;
			}
			else if (recTermin1.Recno != 0)
			{
				// cDatum here is the raw m_Termin and is sliced as DD.MM.YYYY; an existing entry
				// is moved to that date and fitter, otherwise a new titled entry is created.
				recTermin1.o_Tag = SubStr(cDatum, 1, 2);
				recTermin1.o_Monat = SubStr(cDatum, 4, 2);
				recTermin1.o_Jahr = SubStr(cDatum, 7, 4);
				recTermin1.o_ResTyp = " 4";
				recTermin1.o_ResNr = recWMeld.m_Monteur;
				FindAndSaveTermin(recTermin1);
			}
			else
			{
				recTermin1.o_KurzBezeichnung = "Kunde: " + recWMeld.m_KdNr + " Objekt: " + recWMeld.m_ObjektNr;
				recTermin1.o_Tag = SubStr(cDatum, 1, 2);
				recTermin1.o_Monat = SubStr(cDatum, 4, 2);
				recTermin1.o_Jahr = SubStr(cDatum, 7, 4);
				recTermin1.o_ResTyp = " 4";
				recTermin1.o_ResNr = recWMeld.m_Monteur;
				FindAndSaveTermin(recTermin1);
			}

			if (SYSTEM.IsEmpty(recWTermin))
			{
				// A type 2 link refers to the order by m_Ident, with no date or LfdNr.
				recWTermin = Create_WartungsTermine();
				recWTermin.o_Type = 2;
				recWTermin.o_RefIdent = recAuftr.m_Ident;
				recWTermin.o_RefDatum = "";
				recWTermin.o_RefLfdNr = 0;
				recWTermin.Insert();
			}

			// ( mit) AuftragsMeldung ist immer zu aktualisieren, weil nur aktuell mit dem Monteur verknuepft!
			recWTermin.o_TerminId = recTermin1.m_LfdNr;
			recWTermin.Update();
			// speichern im Auftrag
			// ACHTUNG: AUftrag referenziert nur Kalendereintrag - muss erst
			// von WMeldung-Kalendereintrag rausgelöst werden!!!
			recAuftr.o_Termin = recWMeld.m_Termin;
			recAuftr.o_Uhrzeit = recWMeld.m_Uhrzeit;
			recAuftr.o_Monteur = recWMeld.m_Monteur;
			// The order takes date, time and fitter from the report after the link is saved.
			recAuftr.Update();
		}
		/// <summary>
		///  ''' Speichert einen Kalendereintrag mit programmierten SS, SM, ES, EM, Wdhlg, Serie, Tag, Monat, Jahr, Bemerkung, Serie
		/// </summary>
		private void FindAndSaveTermin(IResPlandaten recTermin)
		{
			IResPlandaten recRT;
			string cVonUhrzeit = "";
			string cBisUhrzeit = "";
			// Only a record at Recno 0 counts as new: it gets the last LfdNr plus one as 8 digits
			// (last "00000041" gives "00000042"), is inserted, then gets project, type and colour
			// from options.
			if (recTermin.Recno == 0)
			{
				recRT = recTermin.CreateNewInstance();
				recRT.GoBottom();
				recTermin.o_LfdNr = Right("0000000" + CStr(SYSTEM.CastLong(recRT.m_LfdNr) + 1), 8);
				recTermin.Insert();
				recTermin.o_PrjNr = BSH.GetFs99OptString(9900);
				recTermin.o_BelArt = " 0";
				recTermin.o_BelegNr = recTermin.m_PrjNr;
				recTermin.o_Farbe = SYSTEM.FormatLong(BSH.GetFs99OptLong(11001), 8);
				recTermin.o_Uebernommen = false;
				recTermin.o_Serie = 0;
				// Wenn Von-Bis Zeit NICHT belegt, dann Tag-Standard verwenden:
				if (StringCompare(recTermin.m_SS + recTermin.m_SM, "0000") < 0)
				{
					// Times that compare below "0000", such as an empty SS+SM, count as unset and
					// take option 11006 or 07:30; the end time likewise takes option 11007 or
					// 17:30.
					cVonUhrzeit = BSH.GetFs99OptString(11006);
					if (Len(cVonUhrzeit) != 5)
					{
						cVonUhrzeit = "07:30";
					}
					recTermin.o_SS = Left(cVonUhrzeit, 2);
					recTermin.o_SM = Right(cVonUhrzeit, 2);
				}
				if (StringCompare(recTermin.m_ES + recTermin.m_EM, "0000") < 0)
				{
					//            ' Tagesendzeit:
					cBisUhrzeit = BSH.GetFs99OptString(11007);
					if (Len(cBisUhrzeit) != 5)
					{
						cBisUhrzeit = "17:30";
					}
					recTermin.o_ES = Left(cBisUhrzeit, 2);
					recTermin.o_EM = Right(cBisUhrzeit, 2);
				}
			}
			// Every call, for new or existing entries, clears ExchgDrop and writes the record.
			recTermin.o_ExchgDrop = false;
			recTermin.Update();
		}
		/// <summary>
		///  ''' Eingabe eines neuen Termins fuer einen Monteursauftrag - interaktiv
		/// </summary>
		public bool WMeldung_TerminInteraktiv(object recWMeld)
		{
			// The wrapper shares the caller's inner record; a null argument is passed on as null.
			CWartungsMeldungen recWMeldV = recWMeld != null ? new CWartungsMeldungen(((IsaRecord)recWMeld).innerRecord) : null;
			return private_WMeldung_TerminInteraktiv(recWMeldV);
		}
	}
}
