using System;
using System.Collections.Generic;

using craftsBase.Client;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;

namespace craftsBase.Modules
{
	/// <summary>
	/// Document services the scripts call through Main: number ranges (table Nummernkreise), names,
	/// pictures and print variants of the document types (table Belegarten), creating, copying and
	/// opening documents and supplier orders.
	/// </summary>
	public abstract partial class CVbsMain
	{
		#region Formularnummern

		/// <summary>
		/// Creates a document or a supplier order (CVbsBelegCreateStruct).
		/// </summary>
		private const int FormBelegAnlegen = 23;
		/// <summary>
		/// Edits the positions of one supplier order (m_Data on Bestellungen).
		/// </summary>
		private const int FormBestellungBearbeiten = 1123;
		/// <summary>
		/// Edits one maintenance order (m_Data on WartungsAuftraege).
		/// </summary>
		private const int FormWartungsAuftrag = 2710;

		#endregion

		#region Nummernkreise

		/// <summary>
		/// Row of the number range nNrKreis in Nummernkreise. A range that has no row yet gets one
		/// with the values a new range gets in the options (form 104): last number 0, 8 digits,
		/// numeric, not unique. Null without a database.
		/// </summary>
		private INummernkreise FindNummernkreis(int nNrKreis)
		{
			IsaRecord rec = BSH.CreateRecord("Nummernkreise");
			if (rec == null)
			{
				return null;
			}
			INummernkreise recKreis = new CNummernkreise(rec);
			recKreis.CurrentKey = 0;
			if (!recKreis.FindFirst(SYSTEM.FormatLong(nNrKreis, 2), 2))
			{
				recKreis.SeekTo(0);
				recKreis.o_Nr = nNrKreis;
				recKreis.o_Beschr = "Nummernkreis " + CStr(nNrKreis);
				recKreis.o_LetzteNr = "0";
				recKreis.o_Laenge = 8;
				recKreis.o_Numerisch = true;
				recKreis.o_Eindeutig = false;
				recKreis.Insert();
			}
			return recKreis;
		}

		/// <summary>
		/// Number range of a document type (number or text, e.g. 1 or " 1"): the range of its row
		/// in Belegarten; a type without a row or range counts in the range of its own number.
		/// </summary>
		public int NrKreis(object oBelArt)
		{
			int nBelArt = SYSTEM.CastLong(oBelArt);
			IBelegarten recArt = FindBelegart(nBelArt);
			return recArt != null && recArt.m_NrKreis > 0 ? recArt.m_NrKreis : nBelArt;
		}

		/// <summary>
		/// The next number of the range without reserving it: the last number plus one, as the
		/// documents store it (right-aligned to 8). A range that is not numeric counts its text on
		/// (IncString, "R-0041" gives "R-0042"). All projects share the counter of a range, so the
		/// project number does not change the result.
		/// </summary>
		public string NextBelNr(object oNrKreis, string bsPrjNr)
		{
			INummernkreise recKreis = FindNummernkreis(SYSTEM.CastLong(oNrKreis));
			if (recKreis == null)
			{
				return "";
			}
			string bsLetzte = RTrim(recKreis.m_LetzteNr);
			if (recKreis.m_Numerisch || bsLetzte == "")
			{
				return SYSTEM.FormatLong(SYSTEM.CastLong(bsLetzte) + 1, 8);
			}
			return IncString(bsLetzte);
		}

		/// <summary>
		/// Stores bsBelNr as the last number of the range; the callers decide whether the number
		/// counts (it is the one NextBelNr gave).
		/// </summary>
		public void SetLastBelNr(object oNrKreis, object oBelNr, string bsPrjNr)
		{
			INummernkreise recKreis = FindNummernkreis(SYSTEM.CastLong(oNrKreis));
			if (recKreis == null)
			{
				return;
			}
			if (recKreis.m_Numerisch)
			{
				recKreis.o_LetzteNr = CStr(SYSTEM.CastLong(oBelNr));
			}
			else
			{
				recKreis.o_LetzteNr = LTrim(RTrim(CStr(oBelNr)));
			}
			recKreis.Update();
		}

		#endregion

		#region Belegarten

		/// <summary>
		/// Names of the standard document types, as the creation dialog (form 23) labels them.
		/// </summary>
		private static readonly Dictionary<int, string> m_StandardBelegarten = new Dictionary<int, string>
		{
			{ 0, "Projekt" }, { 1, "Rechnung" }, { 2, "Gutschrift" }, { 3, "Teilrechnung" },
			{ 4, "Schlussrechnung" }, { 5, "Materialschein" }, { 6, "Lieferschein" },
			{ 7, "Auftragsbestätigung" }, { 8, "Angebot" }, { 9, "Reservebeleg" }, { 22, "Mahnung" }
		};

		/// <summary>
		/// Print text variants (DRKTEXT of a document, KzDrk of a document type) in the order the
		/// document form's combo box lists them.
		/// </summary>
		private static readonly string[] m_DruckVarianten =
		{
			"variabel", "Kurztext", "Angebotstext", "Rechnungstext", "Kurz erweitert", "Lang Angebot", "Lang Rechnung"
		};

		/// <summary>
		/// Row of the document type in Belegarten, null when there is none.
		/// </summary>
		private IBelegarten FindBelegart(int nBelArt)
		{
			if (!BSH.TestTable("Belegarten"))
			{
				return null;
			}
			IBelegarten recArt = Create_Belegarten();
			recArt.CurrentKey = 0;
			return recArt.FindFirst(SYSTEM.FormatLong(nBelArt, 2), 2) ? recArt : null;
		}

		/// <summary>
		/// Name of a document type: the description in Belegarten, else the standard name, else
		/// "Belegart n" as new types are called in the options.
		/// </summary>
		public string BelArtName(object oBelArt)
		{
			int nBelArt = SYSTEM.CastLong(oBelArt);
			IBelegarten recArt = FindBelegart(nBelArt);
			if (recArt != null && RTrim(recArt.m_Beschr) != "")
			{
				return RTrim(recArt.m_Beschr);
			}
			string bsName;
			if (m_StandardBelegarten.TryGetValue(nBelArt, out bsName))
			{
				return bsName;
			}
			return "Belegart " + CStr(nBelArt);
		}

		/// <summary>
		/// Picture of a document type for the lists: its icon from Belegarten in the icon folder,
		/// the document icon new types get when it has none.
		/// </summary>
		public string CalcBelArtPicture(object oBelArt)
		{
			IBelegarten recArt = FindBelegart(SYSTEM.CastLong(oBelArt));
			string bsIcon = recArt != null ? RTrim(recArt.m_Icon) : "";
			if (bsIcon == "")
			{
				bsIcon = "16BELEG.ICO";
			}
			return GetIconPath() + System.IO.Path.GetFileName(bsIcon.Replace('\\', '/'));
		}

		/// <summary>
		/// Picture of the state of a document (first character of PHASE): none while it is free
		/// ("0"), otherwise the picture of that phase, e.g. 16phase1.ico for a locked document.
		/// </summary>
		public string CalcBelStatusPicture(object oPhase)
		{
			string bsPhase = KeyStr(CStr(oPhase), 1);
			if (bsPhase == "0" || bsPhase == " ")
			{
				return "";
			}
			return GetIconPath() + "16phase" + bsPhase + ".ico";
		}

		/// <summary>
		/// Material slips (5), delivery notes (6) and reserve documents (9) are licensed modules
		/// (BelArt05, BelArt06, BelArt09); every other type may be used.
		/// </summary>
		public bool IsBelegArtEnabled(object oBelArt)
		{
			int nBelArt = SYSTEM.CastLong(oBelArt);
			if (nBelArt == 5 || nBelArt == 6 || nBelArt == 9)
			{
				return TestRight("BelArt0" + CStr(nBelArt));
			}
			return true;
		}

		/// <summary>
		/// Mask of the document types a new document may have, one character per type 1 to 40
		/// ("J"/"N", as the creation dialog reads it): the standard types that are enabled and the
		/// own types 10 to 40 except the internal 20 and 22. nBelArt 0 gives all of them, another
		/// number only that type.
		/// </summary>
		public string BelegArtenMaske(int nBelArt)
		{
			char[] arMaske = new char[40];
			for (int nArt = 1; nArt <= 40; nArt++)
			{
				bool bErlaubt = nArt <= 9 ? IsBelegArtEnabled(nArt) : nArt != 20 && nArt != 22;
				if (nBelArt != 0 && nArt != nBelArt)
				{
					bErlaubt = false;
				}
				arMaske[nArt - 1] = bErlaubt ? 'J' : 'N';
			}
			return new string(arMaske);
		}

		/// <summary>
		/// Print text variant of a document type: KzDrk of its row in Belegarten, 0 ("variabel")
		/// without one.
		/// </summary>
		public int GetKompatibleDruckVariante(object oBelArt)
		{
			IBelegarten recArt = FindBelegart(SYSTEM.CastLong(oBelArt));
			return recArt != null ? recArt.m_KzDrk : 0;
		}

		/// <summary>
		/// Option 7118: new documents take the print text variant of their document type, as
		/// version 3.3 did, instead of the one of their project.
		/// </summary>
		public bool GetInitDrkTextLike33()
		{
			return BSH.GetFs99OptLong(7118) != 0;
		}

		/// <summary>
		/// Lets the user choose a print text variant from a menu; -1 on cancel.
		/// </summary>
		public int SelectDruckVariante(CVbsFormModule ParentForm)
		{
			string bsMenu = "";
			for (int i = 0; i < m_DruckVarianten.Length; i++)
			{
				bsMenu += CStr(101 + i) + " " + m_DruckVarianten[i] + ";";
			}
			int nChoice = BSH.GetMenuChoice(ParentForm, bsMenu + "-;100 Abbrechen");
			return nChoice > 100 ? nChoice - 101 : -1;
		}

		#endregion

		#region Belege anlegen und bearbeiten

		/// <summary>
		/// The creation dialog (form 23) for a new document of the project: the types of the mask
		/// bsArten (BelegArtenMaske when empty), nDefArt preselected. Returns the new document, null
		/// on cancel.
		/// </summary>
		public IBelege NeuerProjektBeleg(CVbsFormModule ParentForm, string bsPrjNr, string bsKdNr, string bsArten, int nDefArt)
		{
			CVbsBelegCreateStruct Params = new CVbsBelegCreateStruct(BSH);
			Params.m_PrjNr = bsPrjNr;
			Params.m_KdNr = bsKdNr;
			Params.m_Arten = bsArten == "" ? BelegArtenMaske(0) : bsArten;
			Params.m_DefArt = nDefArt;
			BSH.RunModalPage(ParentForm, FormBelegAnlegen, Params);
			return Params.m_Beleg as IBelege;
		}

		/// <summary>
		/// A new invoice of the project: the creation dialog offers the invoice types only (1 to 4
		/// and the own types marked as invoice in Belegarten), invoice (1) preselected.
		/// </summary>
		public IBelege NeueProjektRechnung(CVbsFormModule ParentForm, string bsPrjNr, string bsKdNr)
		{
			char[] arMaske = BelegArtenMaske(0).ToCharArray();
			for (int nArt = 5; nArt <= 40; nArt++)
			{
				IBelegarten recArt = nArt >= 10 ? FindBelegart(nArt) : null;
				if (recArt == null || !recArt.m_Rechnung)
				{
					arMaske[nArt - 1] = 'N';
				}
			}
			return NeuerProjektBeleg(ParentForm, bsPrjNr, bsKdNr, new string(arMaske), 1);
		}

		/// <summary>
		/// Copies a document under the next number of its range: the header (free, not booked,
		/// dated today) and every row of its detail tables, then opens the copy.
		/// </summary>
		public void CloneBeleg(string bsPrjNr, string bsBelArt, string bsBelNr)
		{
			string bsQuelle = KeyStr(bsPrjNr, 8) + KeyStr(bsBelArt, 2) + KeyStr(bsBelNr, 8);
			IBelege recQuelle = Create_Belege();
			recQuelle.CurrentKey = 0;
			if (!recQuelle.FindFirst(bsQuelle, 18))
			{
				ErrorDisplay.ShowInfo("Der Beleg " + bsPrjNr + "/" + bsBelArt + "/" + bsBelNr + " wurde nicht gefunden.");
				return;
			}
			int nNrKreis = SYSTEM.CastLong(recQuelle.m_NRKREIS);
			string bsNeuNr = NextBelNr(nNrKreis, bsPrjNr);
			IBelege recKopie = recQuelle.CreateNewInstance();
			recKopie.CurrentKey = 0;
			if (recKopie.FindFirst(KeyStr(bsPrjNr, 8) + KeyStr(bsBelArt, 2) + KeyStr(bsNeuNr, 8), 18))
			{
				ErrorDisplay.ShowInfo("Die Belegnummer " + LTrim(bsNeuNr) + " ist bereits vergeben.");
				return;
			}

			string bsHeute = BSH.DateStr("H");
			recKopie.SeekTo(0);
			recKopie.CopyBufferFrom(recQuelle);
			recKopie.o_BELEGNR = bsNeuNr;
			recKopie.o_PHASE = "0 ";
			recKopie.o_VERBUCHT = false;
			recKopie.o_ZUVERBUCH = false;
			recKopie.o_TAG = Left(bsHeute, 2);
			recKopie.o_MONAT = Left(Right(bsHeute, 7), 2);
			recKopie.o_JAHR = Right(bsHeute, 4);
			recKopie.Insert();
			SetLastBelNr(nNrKreis, bsNeuNr, bsPrjNr);

			foreach (string bsTable in m_BelegDetailTabellen)
			{
				if (!BSH.TestTable(bsTable))
				{
					continue;
				}
				IsaRecord rec = BSH.CreateRecord(bsTable);
				IsaRecord recNeu = BSH.CreateRecord(bsTable);
				rec.CurrentKey = 0;
				rec.FindFirst(bsQuelle, 18);
				while (rec.Recno > 0 && KeyStr(CStr(rec.Get("PrjNr")), 8) + KeyStr(CStr(rec.Get("BelArt")), 2) + KeyStr(CStr(rec.Get("BelNr")), 8) == bsQuelle)
				{
					recNeu.SeekTo(0);
					recNeu.CopyBufferFrom(rec);
					recNeu.Set("BelNr", bsNeuNr);
					recNeu.Insert();
					rec.GoNext();
				}
			}
			EditBeleg2005AutoRO(bsPrjNr, bsBelArt, bsNeuNr);
		}

		/// <summary>
		/// Opens a document that a script holds (an object with the header mVorlauf, e.g. an
		/// extract made from another document) in the document form, with the given title.
		/// </summary>
		public void EditBelegObject(object oBeleg, string bsTitle)
		{
			System.Reflection.PropertyInfo prop = oBeleg != null ? oBeleg.GetType().GetProperty("mVorlauf") : null;
			IBelege recVorlauf = prop != null ? prop.GetValue(oBeleg, null) as IBelege : null;
			if (recVorlauf == null || recVorlauf.Recno <= 0)
			{
				return;
			}
			CVbsDialogParameters Params = new CVbsDialogParameters();
			Params.m_PrjNr = recVorlauf.m_PRJNR;
			Params.m_BelArt = recVorlauf.m_BELEGART;
			Params.m_BelNr = recVorlauf.m_BELEGNR;
			Params.m_ReadOnly = recVorlauf.m_VERBUCHT;
			BSH.RunMdiDocument(FormBelegBearbeiten, Params, bsTitle);
		}

		/// <summary>
		/// Puts the document into RecentFiles of the computer and user (once) with the time it was
		/// opened; returns its row there, null without the table.
		/// </summary>
		public IRecentFiles AddBelegToRecentFiles(IsaRecord oBeleg)
		{
			IsaRecord rec = BSH.CreateRecord("RecentFiles");
			if (rec == null || oBeleg == null)
			{
				return null;
			}
			IRecentFiles recFile = new CRecentFiles(rec);
			string bsPrjNr = CStr(oBeleg.Get("PRJNR"));
			string bsBelArt = CStr(oBeleg.Get("BELEGART"));
			string bsBelNr = CStr(oBeleg.Get("BELEGNR"));
			// One row per document, computer and user (the list of form 78 is theirs).
			string bsUser = KeyStr(ComputerName, 20) + KeyStr(LoginName, 50);
			recFile.CurrentKey = 0;
			if (!recFile.FindFirst(bsUser + KeyStr(bsPrjNr, 8) + KeyStr(bsBelArt, 2) + KeyStr(bsBelNr, 8), 88))
			{
				recFile.SeekTo(0);
				recFile.o_Computer = RTrim(KeyStr(ComputerName, 20));
				recFile.o_LoginName = RTrim(KeyStr(LoginName, 50));
				recFile.o_PrjNr = bsPrjNr;
				recFile.o_BelArt = bsBelArt;
				recFile.o_BelNr = bsBelNr;
				recFile.Insert();
			}
			recFile.o_Zuletzt = DateTime.Now.ToString("yyyyMMddHHmmss");
			recFile.Update();
			return recFile;
		}

		/// <summary>
		/// Runs a stored procedure of the document transaction backup (start, restore, close) for
		/// the document key; the values go to the procedure as its arguments.
		/// </summary>
		public void Beleg_Sql_TrnCall(CVbsFormModule ParentForm, string bsProcedureName, string bsPrjNr, string bsBelArt, string bsBelNr)
		{
			new craftsMgtSQLRequest(BSH.ThreadData.SessionData.sqlConnectString).Execute("EXEC " + bsProcedureName + " @P1, @P2, @P3",
				craftsMgtTools.GUI_enabled, new object[] { bsPrjNr, bsBelArt, bsBelNr });
		}

		/// <summary>
		/// The form module whose page message runs; the form hosts set it for each message.
		/// </summary>
		public CVbsFormModule AktivesFormular { get; set; }

		/// <summary>
		/// The document history is written by the scripts' archive writer (BelegArchiv37Writer of
		/// calriDex, found by name as ArtikelKladdeBuchen finds TeilCalc), bound to the form module
		/// whose message runs. Null outside a form's message or when calriDex is not loaded.
		/// </summary>
		private object CreateArchivWriter(out Type tWriter)
		{
			tWriter = Type.GetType("dalririo.translated.BelegArchiv37Writer, calriDex");
			return (tWriter == null || AktivesFormular == null) ? null : Activator.CreateInstance(tWriter, AktivesFormular);
		}

		/// <summary>
		/// Stores the XML export of the document in its history with the reason given.
		/// </summary>
		public void BelegInHistorySpeichern(object oVorlauf, string bsReason)
		{
			Type tWriter;
			object oWriter = CreateArchivWriter(out tWriter);
			if (oWriter != null)
				tWriter.GetMethod("BelegInHistorySpeichern").Invoke(oWriter, new object[] { oVorlauf, bsReason });
		}

		/// <summary>
		/// Stores a print file of the document in its history with the reason given.
		/// </summary>
		public void DruckInHistorySpeichern(object oVorlauf, string bsReason, string bsFileName, bool fManuell)
		{
			Type tWriter;
			object oWriter = CreateArchivWriter(out tWriter);
			if (oWriter != null)
				tWriter.GetMethod("DruckInHistorySpeichern").Invoke(oWriter, new object[] { oVorlauf, bsReason, bsFileName, fManuell });
		}

		/// <summary>
		/// First attachment of the document with the document type nDocType (BelegAnhang), null when
		/// there is none.
		/// </summary>
		public IBelegAnhang GetFirstBelegAnhangByType(string bsPrjNr, string bsBelArt, string bsBelNr, int nDocType)
		{
			string bsKey = KeyStr(bsPrjNr, 8) + KeyStr(bsBelArt, 2) + KeyStr(bsBelNr, 8);
			IBelegAnhang rec = Create_BelegAnhang();
			rec.CurrentKey = 0;
			rec.FindFirst(bsKey, 18);
			while (rec.Recno > 0 && KeyStr(rec.m_PrjNr, 8) + KeyStr(rec.m_BelArt, 2) + KeyStr(rec.m_BelNr, 8) == bsKey)
			{
				if (rec.m_DocType == nDocType)
				{
					return rec;
				}
				rec.GoNext();
			}
			return null;
		}

		#endregion

		#region Ablage

		/// <summary>
		/// Records put aside with DropDataToAblage (copy), the last one is pasted.
		/// </summary>
		protected List<IsaRecord> m_Ablage = new List<IsaRecord>();

		/// <summary>
		/// Puts a record aside for pasting (bDrop), or only tells whether it can be put aside: a
		/// record that stands on a row. The entry is a record of its own on that row.
		/// </summary>
		public bool DropDataToAblage(bool bDrop, IsaRecord oData)
		{
			if (oData == null || oData.Recno <= 0)
			{
				return false;
			}
			if (bDrop)
			{
				IsaRecord rec = oData.CreateRecord();
				rec.SeekTo(oData.Recno);
				m_Ablage.Add(rec);
			}
			return true;
		}

		#endregion

		#region Bestellungen und Wartungsaufträge

		/// <summary>
		/// Opens the supplier order in its form.
		/// </summary>
		public void EditBestellung(string bsNrHw)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Bestellkopf");
			IsaRecord rec = Params.m_Data;
			if (rec == null)
			{
				return;
			}
			rec.CurrentKey = 0;
			if (!rec.FindFirst(KeyStr(bsNrHw, 15), 15))
			{
				ErrorDisplay.ShowInfo("Die Bestellung " + RTrim(bsNrHw) + " wurde nicht gefunden.");
				return;
			}
			Params.m_BestNr = bsNrHw;
			BSH.RunMdiDocument(FormBestellungBearbeiten, Params, "Bestellung " + RTrim(bsNrHw));
		}

		/// <summary>
		/// Creates a supplier order for the project and the supplier's country code, numbered after
		/// the highest order number, dated today. A record passed in (the caller's order grid, in its
		/// OnInsert) receives the new order for the grid to insert. Returns the new order.
		/// </summary>
		public IBestellungen BestellungErrichtenEx(CVbsFormModule ParentForm, string bsPrjNr, string bsLkz, IsaRecord oData)
		{
			IsaRecord rec = BSH.CreateRecord("Bestellkopf");
			if (rec == null)
			{
				return null;
			}
			IBestellungen recBest = new CBestellungen(rec);
			int nLetzte = 0;
			recBest.CurrentKey = 0;
			recBest.GoTop();
			while (recBest.Recno > 0)
			{
				nLetzte = Math.Max(nLetzte, SYSTEM.CastLong(recBest.m_NRHW));
				recBest.GoNext();
			}
			recBest.SeekTo(0);
			// A record passed in is the caller's order grid in its OnInsert: the grid's new record
			// gets the order, and the grid inserts it.
			if (oData != null)
			{
				recBest = new CBestellungen(oData);
			}
			recBest.x_NRHW = CStr(nLetzte + 1);
			recBest.x_PRJNR = bsPrjNr;
			recBest.x_LKZ = bsLkz;
			recBest.x_Datum = BSH.DateStr("H");
			recBest.x_WAEHR = BSH.Waehrung;
			recBest.x_BEARB = GetUnserZeichen();
			if (oData == null)
			{
				recBest.Insert();
			}
			return recBest;
		}

		/// <summary>
		/// Opens the maintenance order (record number in WartungsAuftraege) in its form.
		/// </summary>
		public void WAuftragEdit(int nRecno)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "WartungsAuftraege");
			if (Params.m_Data == null || !Params.m_Data.SeekTo(nRecno))
			{
				return;
			}
			BSH.RunMdiDocument(FormWartungsAuftrag, Params, null);
		}

		#endregion
	}
}
