/*
 * Turns maintenance reports into billing documents. The batch entry walks a list of report record
 * positions. For each report it finds the plant and object, then picks a collective or a single
 * document from the report status and the object's m_Sammel flag. The single path for an order
 * first creates the document header through CreateBeleg. It attaches the object and tenant
 * addresses, then opens the document through Beleg_vbs. Into it go an optional flat-rate text, a
 * package built from the flat-rate items, the remaining items, pre and post texts and the subject.
 * It then totals, saves, closes and optionally spools the document, and finally passes the order
 * to AbschlussTerminberechnung.
 */
namespace dalririo.translated
{
	using System.Runtime.InteropServices;
	using craftsBase.Modules;
	using craftsMgt.Database;
	using craftsMgt.saScriptLib;
	using craftsReport;
	using System;
	using saRecordLib;

	[ComVisible(true), System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF8000061521"), ClassInterface(ClassInterfaceType.None)]
	public partial class WartStamm: CDalriRio, IWartStamm
	{
		public WartStamm(CVbsFormModule param_Form) : base(param_Form)
		{
		}
		
		#region "Interface"
		
		/// <summary>
		/// Holds the prefix text assigned in DalriRioMain; until DalriRioMain runs it keeps its
		/// default null.
		/// </summary>
		public string bsMfrCommentStart {get; set;}
		public override void DalriRioMain()
		{
			bsMfrCommentStart = "Monteurbemerkung:";
		}
		private WartStamm ThisObject()
		{
			return this;
		}
		public override void OnInit()
		{
		}
		public override void OnDestroy()
		{
		}
		#endregion

		/// <summary>
		/// Copies the address found under cObjekt into the document's address entry with sequence
		/// "2" and returns true, or returns false and writes nothing when no address matches. The
		/// lookup key is the project number in 8 characters, the document type right-aligned in 2,
		/// the document number in 8 and the sequence digit, 8+2+8+1 = 19 characters. Any existing
		/// entry under that key is deleted first, so the document keeps at most one sequence-2
		/// entry.
		/// </summary>
		private bool BelegObjekt(IBelege oVorlauf, string cObjekt)
		{
			IBelAdresse impBelAdresse = Create_BelAdresse();
			IAdressen recObjekt = Create_Adressen();
			recObjekt.CurrentKey = 0;
			if (recObjekt.FindFirst((CVbsBase.KeyStr(cObjekt, 15)), 15))
			{
				impBelAdresse.CurrentKey = 0;
				if (impBelAdresse.FindFirst(CVbsBase.KeyStr(oVorlauf.m_PRJNR, 8) + CVbsBase.KeyStrR(oVorlauf.m_BELEGART, 2) + CVbsBase.KeyStr(oVorlauf.m_BELEGNR, 8) + "2", 19))
				{
					impBelAdresse.Delete();
				}
				impBelAdresse.SeekTo(0);
				impBelAdresse.o_PrjNr = oVorlauf.m_PRJNR;
				impBelAdresse.o_BelArt = oVorlauf.m_BELEGART;
				impBelAdresse.o_BelNr = oVorlauf.m_BELEGNR;
				impBelAdresse.o_LfdNr = "2";
				impBelAdresse.o_DestDebNr = recObjekt.m_DESTDEBNR;
				impBelAdresse.o_DestTyp = recObjekt.m_DESTTYP;
				impBelAdresse.o_Suchen = recObjekt.m_SUCHEN;
				impBelAdresse.o_Anrede = recObjekt.m_Anrede;
				impBelAdresse.o_Vorname = recObjekt.m_VorName;
				impBelAdresse.o_Name1 = recObjekt.m_Name1;
				impBelAdresse.o_Name2 = recObjekt.m_Name2;
				impBelAdresse.o_Branche = recObjekt.m_Branche;
				impBelAdresse.o_Strasse = recObjekt.m_Strasse;
				impBelAdresse.o_Ort = recObjekt.m_Ort;
				impBelAdresse.o_Plz = recObjekt.m_Plz;
				impBelAdresse.o_zuHaenden = recObjekt.m_zuHaenden;
				impBelAdresse.o_BrAnrede = recObjekt.m_BrAnrede;
				impBelAdresse.o_BrGruss = recObjekt.m_BrGruss;
				impBelAdresse.o_Telefon1 = recObjekt.m_Telefon1;
				impBelAdresse.o_Telefon2 = recObjekt.m_Telefon2;
				impBelAdresse.o_FaxNummer = recObjekt.m_FaxNummer;
				impBelAdresse.o_EMail = recObjekt.m_EMail;
				impBelAdresse.o_FibuKonto = recObjekt.m_FibuKonto;
				impBelAdresse.o_UstId1 = recObjekt.m_UstId1;
				impBelAdresse.Insert();
				return true;
			}
			return false;
		}
		/// <summary>
		/// Same copy as BelegObjekt but under sequence "3", so the tenant address never overwrites
		/// the object address in entry 2.
		/// </summary>
		private bool BelegMieter(IBelege oVorlauf, string cMieter)
		{
			IBelAdresse impBelAdresse = Create_BelAdresse();
			IAdressen recObjekt = Create_Adressen();
			recObjekt.CurrentKey = 0;
			if (recObjekt.FindFirst((CVbsBase.KeyStr(cMieter, 15)), 15))
			{
				impBelAdresse.CurrentKey = 0;
				if (impBelAdresse.FindFirst(CVbsBase.KeyStr(oVorlauf.m_PRJNR, 8) + CVbsBase.KeyStrR(oVorlauf.m_BELEGART, 2) + CVbsBase.KeyStr(oVorlauf.m_BELEGNR, 8) + "3", 19))
				{
					impBelAdresse.Delete();
				}
				impBelAdresse.SeekTo(0);
				impBelAdresse.o_PrjNr = oVorlauf.m_PRJNR;
				impBelAdresse.o_BelArt = oVorlauf.m_BELEGART;
				impBelAdresse.o_BelNr = oVorlauf.m_BELEGNR;
				impBelAdresse.o_LfdNr = "3";
				impBelAdresse.o_DestDebNr = recObjekt.m_DESTDEBNR;
				impBelAdresse.o_DestTyp = recObjekt.m_DESTTYP;
				impBelAdresse.o_Suchen = recObjekt.m_SUCHEN;
				impBelAdresse.o_Anrede = recObjekt.m_Anrede;
				impBelAdresse.o_Vorname = recObjekt.m_VorName;
				impBelAdresse.o_Name1 = recObjekt.m_Name1;
				impBelAdresse.o_Name2 = recObjekt.m_Name2;
				impBelAdresse.o_Branche = recObjekt.m_Branche;
				impBelAdresse.o_Strasse = recObjekt.m_Strasse;
				impBelAdresse.o_Ort = recObjekt.m_Ort;
				impBelAdresse.o_Plz = recObjekt.m_Plz;
				impBelAdresse.o_zuHaenden = recObjekt.m_zuHaenden;
				impBelAdresse.o_BrAnrede = recObjekt.m_BrAnrede;
				impBelAdresse.o_BrGruss = recObjekt.m_BrGruss;
				impBelAdresse.o_Telefon1 = recObjekt.m_Telefon1;
				impBelAdresse.o_Telefon2 = recObjekt.m_Telefon2;
				impBelAdresse.o_FaxNummer = recObjekt.m_FaxNummer;
				impBelAdresse.o_EMail = recObjekt.m_EMail;
				impBelAdresse.o_FibuKonto = recObjekt.m_FibuKonto;
				impBelAdresse.o_UstId1 = recObjekt.m_UstId1;
				impBelAdresse.Insert();
				return true;
			}
			return false;
		}
		/// <summary>
		/// Resets the header's flags and amounts to defaults, then overlays them from three sources
		/// in turn: the project's template header, the date string and the customer record. Later
		/// sources win over earlier ones. It always returns true.
		/// </summary>
		private bool BelegUpdate(IBelege oVorlauf, IAdressen recKnd, string mHeute)
		{
			IBelege recVorlauf = Create_Belege();
			oVorlauf.o_TITEL = false;
			oVorlauf.o_FERTIGJN = false;
			oVorlauf.o_DRKARTNR = false;
			oVorlauf.o_DRKRABATT = false;
			oVorlauf.o_ZUVERBUCH = BSH.GetFs99OptLong(5283) == 0;
			oVorlauf.o_VERBUCHT = false;
			oVorlauf.o_WAEHRUNG = BSH.Waehrung;
			oVorlauf.o_KURSZUEURO = 1;
			oVorlauf.o_NETTO = 0;
			oVorlauf.o_BRUTTO = 0;
			oVorlauf.o_DRKUPOS = BSH.GetFs99OptLong(9930) == 0;
			oVorlauf.o_DRKUPOSPR = false;
			oVorlauf.o_KZVK2 = 1;
			oVorlauf.o_SKONTOSATZ = 0;
			oVorlauf.o_SKONTOTAGE = 0;
			oVorlauf.o_FAELLTAGE = 0;
			oVorlauf.o_BELARTTEXT = BSH.Main.BelArtName(oVorlauf.m_BELEGART);
			oVorlauf.o_BETREFF1 = "";
			oVorlauf.o_BETREFF2 = "";
			oVorlauf.o_BETREFF3 = "";
			oVorlauf.o_DRKTEXT = 0;
			recVorlauf.CurrentKey = 0;
			// The 18-character key is the project number, " 0" as document type and the project
			// number again, so only the template whose number equals the project is found; if none
			// exists the defaults above stay.
			if (recVorlauf.FindFirst(CVbsBase.KeyStr(oVorlauf.m_PRJNR, 8) + " 0" + CVbsBase.KeyStr(oVorlauf.m_PRJNR, 8), 18))
			{
				oVorlauf.o_OZMASKE = recVorlauf.m_OZMASKE;
				oVorlauf.o_UNSERZEI = recVorlauf.m_UNSERZEI;
				oVorlauf.o_DRKARTNR = recVorlauf.m_DRKARTNR;
				oVorlauf.o_SKONTOSATZ = recVorlauf.m_SKONTOSATZ;
				oVorlauf.o_SKONTOTAGE = recVorlauf.m_SKONTOTAGE;
				oVorlauf.o_FAELLTAGE = recVorlauf.m_FAELLTAGE;
				oVorlauf.o_KZVK2 = recVorlauf.m_KZVK2;
				oVorlauf.o_BETREFF1 = recVorlauf.m_BETREFF1;
				oVorlauf.o_BETREFF2 = recVorlauf.m_BETREFF2;
				oVorlauf.o_BETREFF3 = recVorlauf.m_BETREFF3;
			}
			// mHeute is read as dd.mm.yyyy: characters 1-2 give the day, characters 4-5 (right two
			// of the left five) the month and the last four the year; an empty string leaves the
			// date fields untouched.
			if (CVbsBase.Len(mHeute) > 0)
			{
				oVorlauf.o_TAG = CVbsBase.Left(mHeute, 2);
				oVorlauf.o_MONAT = CVbsBase.Right(CVbsBase.Left(mHeute, 5), 2);
				oVorlauf.o_JAHR = CVbsBase.Right(mHeute, 4);
			}
			if (!SYSTEM.IsEmpty(recKnd))
			{
				oVorlauf.o_KDNR = recKnd.m_DESTDEBNR;
				oVorlauf.o_DEBKONTO = recKnd.m_FibuKonto;
				oVorlauf.o_ANREDE = recKnd.m_Anrede;
				oVorlauf.o_NAME1 = recKnd.m_Name1;
				oVorlauf.o_STRASSE = recKnd.m_Strasse;
				oVorlauf.o_PLZ = recKnd.m_Plz;
				oVorlauf.o_ORT = recKnd.m_Ort;
				oVorlauf.o_LAND = recKnd.m_Land;
				// Customer payment terms apply only when the value, padded to 10 characters, ends
				// in "1". For "3.001430 1" characters 1-4 give rate 3.00, 5-6 give 14 discount
				// days and 7-8 give 30 due days, replacing the template values.
				if (CVbsBase.Right(CVbsBase.KeyStr(recKnd.m_SkontoTole, 10), 1) == "1")
				{
					oVorlauf.o_SKONTOSATZ = SYSTEM.CastDouble(CVbsBase.SubStr(recKnd.m_SkontoTole, 1, 4));
					oVorlauf.o_SKONTOTAGE = SYSTEM.CastLong(CVbsBase.SubStr(recKnd.m_SkontoTole, 5, 2));
					oVorlauf.o_FAELLTAGE = SYSTEM.CastLong(CVbsBase.SubStr(recKnd.m_SkontoTole, 7, 2));
				}
			}
			oVorlauf.Update();
			return true;
		}
		/// <summary>
		/// COM entry point that takes the list as an untyped object and casts it to IsaLongList; an
		/// object of another type raises InvalidCastException at the cast.
		/// </summary>
		public int BelegErrichtenStapel(int nBelegArt, object mMeldungsListe)
		{
			return private_BelegErrichtenStapel(nBelegArt, mMeldungsListe != null ? (IsaLongList) mMeldungsListe : null);
		}
		/// <summary>
		/// Dispatches every listed report by status. Statuses 3 and 4 build documents from the
		/// order's items, statuses 1 and 2 build flat-rate documents, and other statuses produce
		/// nothing. A report whose plant or object is missing is skipped but still counted for
		/// progress. It returns 0 in every case.
		/// </summary>
		private int private_BelegErrichtenStapel(int nBelegArt, IsaLongList mMeldungsListe)
		{
			int First=0;
			int Last=0;
			int i=0;
			IWartungsAnlagen recAnlage = Create_WartungsAnlagen();
			IWartungsObjekte recObjekt = Create_WartungsObjekte();
			IWartungsMeldungen recMeldung = Create_WartungsMeldungen();
			First = 0;
			Last = mMeldungsListe.Count;
			BSH.BreakStart(FormModule, true);
			BSH.BreakText = ("Wartungsbelege erstellen...");
			// On cancel, setting i to Count makes the next increment leave the loop, so BreakExit
			// below still closes the progress display.
			for (i = 0; i <= mMeldungsListe.Count-1; i++)
			{
				if (BSH.BreakState)
				{
					i = mMeldungsListe.Count;
				}
				else
				{
					// Each list value is a record position in the report table, read by moving
					// CurrPos to the index and then reading Value.
					mMeldungsListe.CurrPos = i;
					recMeldung.SeekTo(mMeldungsListe.Value);
					if (recAnlage.FindFirst(SYSTEM.FormatLong(recMeldung.m_AnlagenId, 8), 8))
					{
						if (recObjekt.FindFirst(SYSTEM.FormatLong(recAnlage.m_ObjektId, 8), 8))
						{
							if (recMeldung.m_Status == 3 | recMeldung.m_Status == 4)
							{
								if (recObjekt.m_Sammel == 1)
								{
									// The collective builders also receive the list and the
									// current index, unlike the single builders, which get only
									// ids.
									SammelbelegErrichten(nBelegArt, mMeldungsListe, i, recObjekt.m_KdNr);
								}
								else
								{
									EinzelbelegErrichten(nBelegArt, recMeldung.m_AuftragId);
								}
							}
							if (recMeldung.m_Status == 1 | recMeldung.m_Status == 2)
							{
								if (recObjekt.m_Sammel == 1)
								{
									SammelbelegPauschal(nBelegArt, mMeldungsListe, i, recObjekt.m_KdNr);
								}
								else
								{
									EinzelbelegPauschalEx(nBelegArt, recMeldung.m_AnlagenId, recMeldung.m_Datum, recMeldung.m_LfdNr);
								}
							}
						}
					}
					// Progress is processed entries over the list size; with 3 of 8 done it is
					// 37.5 before CastLong turns it into a whole percent.
					First = First+1;
					if (Last > 0)
					{
						BSH.BreakText = ("Objekt: " + recMeldung.m_ObjektNr + " / " + recMeldung.m_AnlagenNr);
						BSH.BreakPercent = SYSTEM.CastLong(First * 100.0 / Last);
					}
				}
			}
			BSH.BreakExit(false);
			return 0;
		}
		/// <summary>
		/// Builds one document for an order and returns the order's record number. It returns 0
		/// after a message when the order is missing or the document cannot be opened, and silently
		/// when CreateBeleg yields nothing. Report (key 3, by order id), object, plant and contract
		/// lookups are not checked here; later steps guard them with Recno &gt; 0.
		/// </summary>
		public int EinzelbelegErrichten(int nBelegArt, int mAuftragId)
		{
			string nPrjNr = "";
			string nBelArt = "";
			string nBelNr = "";
			string mParam = "";
			string mBelNotizen = "";
			string mPauschale = "";
			string mTxt = "";
			IWartungsAnlagen recAnlage;
			IWartungsObjekte recObjekt;
			IWartungsPosten recPosten;
			IWartungsAuftraege recAuftrag;
			IWartungsMeldungen recMeldung;
			IWartungsMeldungsZeilen recMeldungsZeile;
			IWartungsVertraege recVertrag;
			string mText = "";
			bool mIstPaketHaupt = false;
			string mPosNr = "";
			
			recAnlage = Create_WartungsAnlagen();
			recObjekt = Create_WartungsObjekte();
			recPosten = Create_WartungsPosten();
			recAuftrag = Create_WartungsAuftraege();
			recMeldung = Create_WartungsMeldungen();
			recMeldungsZeile = Create_WartungsMeldungsZeilen();
			recVertrag = Create_WartungsVertraege();
			recAuftrag.CurrentKey = 0;
			if(!recAuftrag.FindFirst(SYSTEM.FormatLong(mAuftragId, 8), 8))
			{
				Confirm("", "kein Auftrag vorhanden.");
				return 0;
			}
			recMeldung.CurrentKey = 3;
			recMeldung.FindFirst(SYSTEM.FormatLong(mAuftragId, 8), 8);
			recObjekt.CurrentKey = 0;

			recObjekt.FindFirst(SYSTEM.FormatLong(recAuftrag.m_ObjektId, 8), 8);
			recAnlage.CurrentKey = 0;
			recAnlage.FindFirst(SYSTEM.FormatLong(recAuftrag.m_AnlagenId, 8), 8);
			recVertrag.CurrentKey = 0;
			recVertrag.FindFirst(SYSTEM.FormatLong(recObjekt.m_VertragId, 8), 8);
			Beleg_vbs oBeleg;
			IBelege impVorlauf = CreateBeleg(nBelegArt, recAuftrag, recAnlage, recObjekt, "");
			if (SYSTEM.IsEmpty(impVorlauf))
			{
				return 0;
			}
			nPrjNr = impVorlauf.m_PRJNR;
			nBelArt = impVorlauf.m_BELEGART;
			nBelNr = impVorlauf.m_BELEGNR;
			// The service date is rebuilt as day.month.year from the new header and handed to
			// AbschlussTerminberechnung at the end.
			string nLeistungsdatum = impVorlauf.m_TAG + "." + impVorlauf.m_MONAT + "." + impVorlauf.m_JAHR;
			if (recObjekt.Recno > 0 && recObjekt.m_Standort != "")
			{
				BelegObjekt(impVorlauf, recObjekt.m_Standort);
			}
			if (recAnlage.Recno > 0 && recAnlage.m_Mieter != "")
			{
				BelegMieter(impVorlauf, recAnlage.m_Mieter);
			}
			// A report with a named editor overrides the header's UNSERZEI value.
			if (recMeldung.Recno > 0 && recMeldung.m_Bearbeiter != "")
			{
				impVorlauf.o_UNSERZEI = recMeldung.m_Bearbeiter;
				impVorlauf.Update();
			}
			impVorlauf.o_TITEL = false;
			oBeleg = new Beleg_vbs(FormModule);
			if (!oBeleg.Open(impVorlauf.m_PRJNR, impVorlauf.m_BELEGART, impVorlauf.m_BELEGNR))
			{
				mBelNotizen = "Der Beleg " + nPrjNr + "/" + nBelArt + "/" + nBelNr + CVbsBase.CHR(13)+ CVbsBase.CHR(10) +
							   "konnte nicht geöffnet werden.";
				Confirm("", mBelNotizen);
				return 0;
			}
			// The flat-rate text is fetched by order type and filled from object, plant, order and
			// contract in turn before ReplaceLeerText. Only a non-empty result becomes a text
			// position.
			mPauschale = GetWartungstext(recAuftrag.m_Art);
			mPauschale = FormatObjektText(recObjekt, mPauschale);
			mPauschale = FormatAnlageText(recAnlage, mPauschale);
			mPauschale = FormatAuftragText(recAuftrag, mPauschale);
			mPauschale = FormatVertragText(recVertrag, mPauschale);
			mPauschale = ReplaceLeerText(mPauschale);
			if (mPauschale != "")
			{
				if (oBeleg.CreatePosition())
				{
					IBelPos impVBelPos = oBeleg.CurrPosRec;
					if (!SYSTEM.IsEmpty(impVBelPos))
					{
						impVBelPos.o_KzDrk1 = 1;
						impVBelPos.o_SatzArt = 0;
						impVBelPos.o_Saved = false;
						impVBelPos.Update();
						oBeleg.SetPosTextA(oBeleg.CurrPos(), mPauschale);
					}
				}
			}


			// The first flat-rate item becomes the package head numbered "1", and later ones
			// become package positions without their own number. mIstPaketHaupt flips only after a
			// head is written, so if CreatePaket fails the next item tries again as head.
			mIstPaketHaupt = true;
			mPosNr = "1";
			recPosten.CurrentKey = 1;
			// The 9-character key is the 8-character order id followed by the flat-rate flag 1.
			// The loop stops at the first record whose order id or flag differs, so it relies on
			// key 1 grouping items by order and then flag.
			recPosten.FindFirst(SYSTEM.FormatLong(recAuftrag.m_Ident, 8) + 1, 9);
			while (recPosten.Recno > 0 && (recPosten.m_AuftragId == recAuftrag.m_Ident && recPosten.m_Pauschal == 1))
			{
				if (mIstPaketHaupt)
				{
					if (oBeleg.CreatePaket())
					{
						IBelPos impVBelPos = oBeleg.CurrPosRec;
						if (!SYSTEM.IsEmpty(impVBelPos))
						{
							impVBelPos.o_ArtNr = recPosten.m_Lkz + recPosten.m_ArtNr;
							impVBelPos.o_MatJN = recPosten.m_MatJN;
							impVBelPos.o_LohnJN = recPosten.m_LohnJN;
							impVBelPos.o_Ktxt1 = recPosten.m_Bez1;
							impVBelPos.o_Ktxt2 = recPosten.m_Bez2;
							impVBelPos.o_Ktxt3 = recPosten.m_Merkmal;
							// Only the package head takes Vk2JN from option 9910 (true unless it
							// is 1); package positions and single items always set it true.
							impVBelPos.o_Vk2JN = BSH.GetFs99OptLong(9910) != 1;
							impVBelPos.o_Vk2Mat = recPosten.m_VkMat;
							impVBelPos.o_Vk2Lohn = recPosten.m_VkLohn;
							impVBelPos.o_VkMat = recPosten.m_VkMat;
							impVBelPos.o_VkLohn = recPosten.m_VkLohn;
							impVBelPos.o_Zeit = recPosten.m_Minuten;
							impVBelPos.o_RabattVH = recPosten.m_RabattVH;
							impVBelPos.o_RabattDM = recPosten.m_RabattEUR;
							impVBelPos.o_Menge = recPosten.m_Menge;
							impVBelPos.o_Me = " ";
							impVBelPos.o_KzDrk1 = 7;
							impVBelPos.o_PosNr = mPosNr;
							impVBelPos.o_Saved = false;
							impVBelPos.Update();
							mPosNr = CVbsBase.IncString(mPosNr);
							mIstPaketHaupt = false;
						}
					}
				}
				else
				{
					if (oBeleg.CreatePaketPosition())
					{
						IBelPos impVBelPos = oBeleg.CurrPosRec;
						if (!SYSTEM.IsEmpty(impVBelPos))
						{
							impVBelPos.o_ArtNr = recPosten.m_Lkz + recPosten.m_ArtNr;
							impVBelPos.o_MatJN = recPosten.m_MatJN;
							impVBelPos.o_LohnJN = recPosten.m_LohnJN;
							impVBelPos.o_Ktxt1 = recPosten.m_Bez1;
							impVBelPos.o_Ktxt2 = recPosten.m_Bez2;
							impVBelPos.o_Ktxt3 = recPosten.m_Merkmal;
							impVBelPos.o_Menge = recPosten.m_Menge;
							impVBelPos.o_Zeit = recPosten.m_Minuten;
							impVBelPos.o_Vk2Mat = recPosten.m_VkMat;
							impVBelPos.o_Vk2Lohn = recPosten.m_VkLohn;
							impVBelPos.o_VkMat = recPosten.m_VkMat;
							impVBelPos.o_VkLohn = recPosten.m_VkLohn;
							impVBelPos.o_Vk2JN = true;
							impVBelPos.o_RabattVH = recPosten.m_RabattVH;
							impVBelPos.o_RabattDM = recPosten.m_RabattEUR;
							impVBelPos.o_KzDrk1 = 7;
							impVBelPos.o_Me = BSH.Main.GetMeText(recPosten.m_Einheit);
							impVBelPos.o_Saved = false;
							impVBelPos.Update();
						}
					}
				}
				recPosten.GoNext();
			}
			
			recPosten.CurrentKey = 1;
			// Non-flat items (flag 0) each get a position number continuing from the value left
			// after the package head, advanced by IncString per written item.
			recPosten.FindFirst(SYSTEM.FormatLong(recAuftrag.m_Ident, 8) + 0, 9);
			while (recPosten.Recno > 0 && (recPosten.m_AuftragId == recAuftrag.m_Ident && recPosten.m_Pauschal == 0))
			{
				if (oBeleg.CreatePosition())
				{
					IBelPos impVBelPos = oBeleg.CurrPosRec;
					if (!SYSTEM.IsEmpty(impVBelPos))
					{
						impVBelPos.o_ArtNr = recPosten.m_Lkz + recPosten.m_ArtNr;
						impVBelPos.o_MatJN = recPosten.m_MatJN;
						impVBelPos.o_LohnJN = recPosten.m_LohnJN;
						impVBelPos.o_Ktxt1 = recPosten.m_Bez1;
						impVBelPos.o_Ktxt2 = recPosten.m_Bez2;
						impVBelPos.o_Ktxt3 = recPosten.m_Merkmal;
						impVBelPos.o_Menge = recPosten.m_Menge;
						impVBelPos.o_KzDrk1 = 7;
						impVBelPos.o_DrkLF = 1;
						impVBelPos.o_Zeit = recPosten.m_Minuten;
						impVBelPos.o_Me = BSH.Main.GetMeText(recPosten.m_Einheit);
						impVBelPos.o_Vk2Mat = recPosten.m_VkMat;
						impVBelPos.o_Vk2Lohn = recPosten.m_VkLohn;
						impVBelPos.o_VkMat = recPosten.m_VkMat;
						impVBelPos.o_VkLohn = recPosten.m_VkLohn;
						impVBelPos.o_Vk2JN = true;
						impVBelPos.o_RabattVH = recPosten.m_RabattVH;
						impVBelPos.o_RabattDM = recPosten.m_RabattEUR;
						impVBelPos.o_PosNr = mPosNr;
						impVBelPos.o_Saved = false;
						impVBelPos.Update();
						mPosNr = CVbsBase.IncString(mPosNr);
					}
				}
				recPosten.GoNext();
			}
			mText = "";
			// The order text is added only when option 9914 is 1. It is joined to the customer's
			// pre-text with CR LF only when both are non-empty, otherwise they are simply
			// concatenated.
			if (BSH.GetFs99OptLong(9914) == 1)
			{
				mText = GetAuftragsText(recAuftrag.m_Ident);
			}
			mTxt = GetVortextEx(impVorlauf.m_KDNR);
			if (mTxt != "" && mText != "")
			{
				mTxt = mTxt + CVbsBase.CHR(13) + CVbsBase.CHR(10) + mText;
			}
			else
			{
				mTxt = mTxt + mText;
			}
			mParam = GetNachtextEx(impVorlauf.m_KDNR);
			// Pre and post texts are written only when non-empty, each with its text number from
			// the customer-specific lookup.
			if (mTxt != "")
			{
				oBeleg.GotoVortext();
				oBeleg.CurrPosRec.m_KzDrk1 = 1;
				oBeleg.CurrPosRec.m_TxtNr = GetVortextNrEx(impVorlauf.m_KDNR);
				oBeleg.CurrPosRec.m_Saved = false;
				oBeleg.CurrPosRec.Update();
				oBeleg.SetPosTextA(oBeleg.CurrPos(), mTxt);
			}
			if (mParam != "")
			{
				oBeleg.GotoNachtext();
				oBeleg.CurrPosRec.m_KzDrk1 = 1;
				oBeleg.CurrPosRec.m_TxtNr = GetNachtextNrEx(impVorlauf.m_KDNR);
				oBeleg.CurrPosRec.m_Saved = false;
				oBeleg.CurrPosRec.Update();
				oBeleg.SetPosTextA(oBeleg.CurrPos(), mParam);
			}
			// BETREFF1 receives the whole subject. Beyond 40 characters BETREFF2 gets characters
			// 41-80, and the 40 padding spaces ensure that range exists. For a 55-character
			// subject that is characters 41-55 plus 25 spaces.
			if (CVbsBase.Len(recAuftrag.m_Betreff) > 0)
			{
				oBeleg.Vorlauf.m_BETREFF1 = recAuftrag.m_Betreff;
				oBeleg.Vorlauf.Update();
			}
			if (CVbsBase.Len(recAuftrag.m_Betreff) > 40)
			{
				oBeleg.Vorlauf.m_BETREFF2 = CVbsBase.SubStr(recAuftrag.m_Betreff + Space(40), 41, 40);
				oBeleg.Vorlauf.Update();
			}
			// Totals are recalculated before Save so the stored document carries current sums;
			// Close follows Save.
			oBeleg.SummenAktuell();
			oBeleg.Save();
			oBeleg.Close();
			// The finished document is spooled only when option 5337 is 0.
			if (BSH.GetFs99OptLong(5337) == 0)
			{
				TmpBelMain.BelegSpoolen(FormModule, CVbsBase.CStr(oBeleg.Vorlauf.m_PRJNR), CVbsBase.CStr(oBeleg.Vorlauf.m_BELEGART), CVbsBase.CStr(oBeleg.Vorlauf.m_BELEGNR));
			}
			// The result is the order's record number, taken before the order receives the new
			// document's project, type and number and goes to AbschlussTerminberechnung with true
			// and the service date.
			int resRechnungJN = recAuftrag.Recno;

			recAuftrag.o_PrjNr = nPrjNr;
			recAuftrag.o_BelArt = nBelArt;
			recAuftrag.o_BelNr = nBelNr;
			AbschlussTerminberechnung(recAuftrag, true, nLeistungsdatum);
			return resRechnungJN;
		}
		/// <summary>
		/// Forwards to EinzelbelegPauschalEx with sequence number 0.
		/// </summary>
		private int EinzelbelegPauschal(int nBelegArt, int mAnlagenId, string mMeldungsDatum)
		{
			return EinzelbelegPauschalEx(nBelegArt, mAnlagenId, mMeldungsDatum, 0);
		}
	}
}
