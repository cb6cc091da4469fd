using System.Collections.Generic;
using System.IO;

using craftsMgt.Database;

namespace craftsBase.Modules
{
	/// <summary>
	/// Services of the business modules (booking, payments, numbers, templates) that only they
	/// call through Main.
	/// </summary>
	public abstract partial class CVbsMain
	{
		#region Belegarten

		/// <summary>
		/// Invoices are the document types marked "Rechnung" in Belegarten; a type without a row
		/// counts as the standard types do: invoice, credit note, partial and final invoice (1-4).
		/// Only invoices are booked and tracked for payment.
		/// </summary>
		public bool IsRechnungsBeleg(string bsBelArt)
		{
			int nBelArt = SYSTEM.CastLong(bsBelArt);
			IBelegarten recArt = FindBelegart(nBelArt);
			if (recArt == null)
			{
				return nBelArt >= 1 && nBelArt <= 4;
			}
			return recArt.m_Rechnung;
		}

		/// <summary>
		/// Number range of an invoice document type (a type without a range counts in the range of
		/// its own number); 0 for every other type.
		/// </summary>
		public int GetRechnungsKreis(string bsBelArt)
		{
			return IsRechnungsBeleg(bsBelArt) ? NrKreis(bsBelArt) : 0;
		}

		/// <summary>
		/// True when the number is free: no document of this type has it in the project, and for
		/// invoices and ranges marked unique (Eindeutig) in no project at all. Numbers stand
		/// right-aligned in 8 characters, so "42" and "      42" are the same number.
		/// </summary>
		public bool TestBelegNummer(string bsPrjNr, string bsBelArt, string bsBelNr)
		{
			string bsNr = KeyStrR(CStr(bsBelNr).Trim(), 8);
			string bsArt = KeyStrR(CStr(bsBelArt).Trim(), 2);
			if (bsNr.Trim() == "")
			{
				return false;
			}
			IBelege recBel = Create_Belege();
			recBel.CurrentKey = 0;
			if (recBel.FindFirst(KeyStr(bsPrjNr, 8) + bsArt + bsNr, 18))
			{
				return false;
			}
			INummernkreise recKreis = FindNummernkreis(NrKreis(bsArt));
			if (IsRechnungsBeleg(bsArt) || (recKreis != null && recKreis.m_Eindeutig))
			{
				recBel.CurrentKey = 2;
				return !recBel.FindFirst(bsArt + bsNr, 10);
			}
			return true;
		}

		#endregion

		#region Vorlagen und Dateien

		/// <summary>
		/// Folder of the templates (print layouts, documents) with a closing separator: the
		/// folder Vorlagen of the filing folder, as in GetOleDocTemplateName.
		/// </summary>
		public string GetTemplatePath()
		{
			return Path.Combine(GetOleDocDst(), "Vorlagen") + Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// Copies the file behind a file reference (stamp) to bsFileName: from its stored place
		/// when the file is there, else from its blob. An existing target is replaced only with
		/// bOverwrite. False when the reference or its content is missing.
		/// </summary>
		public bool ExportFileRef(string bsStamp, string bsFileName, bool bOverwrite)
		{
			IFileRef recRef = Create_FileRef();
			recRef.CurrentKey = 0;
			if (CStr(bsStamp).Trim() == "" || !recRef.FindFirst(KeyStr(bsStamp, 32), 32))
			{
				return false;
			}
			if (File.Exists(bsFileName) && !bOverwrite)
			{
				return false;
			}
			string bsSource = CStr(recRef.m_Location) + CStr(recRef.m_BaseName);
			if (File.Exists(bsSource))
			{
				File.Copy(bsSource, bsFileName, true);
				return true;
			}
			return recRef.m_BlobId != 0 && BSH.ThreadData.Database.Blob_SelectToFile(bsFileName, recRef.m_BlobId);
		}

		#endregion

		#region Buchhaltung

		/// <summary>
		/// Form of the payment tracking (open items, ZahlBelege).
		/// </summary>
		private const int FormZahlungsUeberwachung = 890;

		/// <summary>
		/// Choice of an open customer item in the payment tracking, opened on the debtor account
		/// with the booking date and the amount of the payment. Returns the chosen item, null on
		/// cancel.
		/// </summary>
		public IZahlBelege DebitorenpostenSuchen(CVbsFormModule ParentForm, string bsKonto, string bsDatum, double nBetrag, bool bModal)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "ZahlBelege");
			if (Params.m_Data == null)
			{
				return null;
			}
			Params.m_bModal = bModal;
			Params.m_DebKonto = CStr(bsKonto);
			Params.m_Datum = CStr(bsDatum);
			Params.m_Betrag = nBetrag;
			BSH.RunModalPage(ParentForm, FormZahlungsUeberwachung, Params);
			return Params.m_Success ? new CZahlBelege(Params.m_Data) : null;
		}

		/// <summary>
		/// Oldest open supplier item of the creditor account in the ledger: a credit booking on
		/// "P" + account not settled yet (credit minus debit above the settled amount). With
		/// bNurOffene false, settled items count too. Null when there is none.
		/// </summary>
		public IBuchungszeilen KreditorenpostenSuchen(CVbsFormModule ParentForm, string bsKonto, string bsDatum, bool bNurOffene, string bsGegenKonto)
		{
			IBuchungszeilen recKred = Create_Buchungszeilen();
			recKred.CurrentKey = 0;
			string bsKey = "P" + KeyStr(bsKonto, 8);
			if (CStr(bsKonto).Trim() == "" || !recKred.FindFirst(bsKey, 9))
			{
				return null;
			}
			while (recKred.Recno != 0 && "P" + KeyStr(recKred.m_Konto, 8) == bsKey)
			{
				if (recKred.m_Haben > 0 && (!bNurOffene || recKred.m_Haben - recKred.m_Soll - recKred.m_AusglBtr > 0.005))
				{
					return recKred;
				}
				recKred.GoNext();
			}
			return null;
		}

		/// <summary>
		/// Carries the payments of a document over to its head: the paid total from the payment
		/// tracking (BEZAHLT), the last payment and its date from the payment items
		/// (ZULETZTBEZ, ZAHLDATUM); with bVerbuchtSperren a fully paid document is locked
		/// (phase 1). bsKladdenCode names the journal that booked the payment; the payment items
		/// already carry its date.
		/// </summary>
		public bool BelegFaelligStellen(string bsKladdenCode, IBelege recBel, bool bVerbuchtSperren)
		{
			string bsKey = KeyStr(recBel.m_PRJNR, 8) + KeyStrR(recBel.m_BELEGART, 2) + KeyStrR(recBel.m_BELEGNR, 8);
			IZahlBelege recZahl = Create_ZahlBelege();
			recZahl.CurrentKey = 0;
			if (!recZahl.FindFirst(bsKey, 18))
			{
				return false;
			}
			// The items of a document sort by date under key 3; the last one is the latest payment.
			IZahlOp recOp = Create_ZahlOp();
			recOp.CurrentKey = 3;
			if (recOp.FindLast(bsKey, 18))
			{
				recBel.o_ZULETZTBEZ = recOp.m_Betrag;
				recBel.o_ZAHLDATUM = recOp.m_Datum;
			}
			recBel.o_BEZAHLT = recZahl.m_BezahltSum;
			bool bBezahlt = recZahl.m_Status == "G";
			if (bBezahlt && bVerbuchtSperren && Len(recBel.m_PHASE) <= 2)
			{
				recBel.o_PHASE = "1" + SubStr(recBel.m_PHASE + " ", 2, 1);
			}
			recBel.Update();
			return true;
		}

		/// <summary>
		/// Posts a journal line and the joined lines that follow it into the ledger (Buchungszeilen)
		/// as one transaction with a new number, which the lines then carry (posted lines are
		/// locked). A positive amount is a debit on the account (Kto) and a credit on the
		/// counter-account (GK_Kto); the VAT goes to the VAT account of the side that has the rate.
		/// With bVerdichten, the bookings of one transaction on the same account, cost centre and
		/// cost unit are summed into one line. A settlement (AusglFuer) marks the settled item.
		/// </summary>
		public bool KladdenZeileBuchen(IKladdenZeile recZeile, bool bVerdichten)
		{
			if (recZeile == null || recZeile.Recno == 0 || CStr(recZeile.m_TransNo) != "")
			{
				return false;
			}
			IBuchungszeilen recBuch = Create_Buchungszeilen();
			recBuch.CurrentKey = 1;
			recBuch.GoBottom();
			string bsTransNo = IncString(recBuch.Recno != 0 && recBuch.m_TransNo.Trim() != "" ? recBuch.m_TransNo : "00000000");

			List<object[]> Buchungen = new List<object[]>();
			IKladdenZeile recLine = recZeile.CreateNewInstance();
			recLine.CurrentKey = 0;
			recLine.SeekTo(recZeile.Recno);
			string bsCode = recLine.m_Code;
			do
			{
				bool bUstGegen = recLine.m_UStSatz <= 0 && recLine.m_GK_KtoUSt != "";
				double nMwst = recLine.m_MWSt;
				ZeileVormerken(Buchungen, bVerdichten, recLine, recLine.m_Typ, recLine.m_Kto, bUstGegen ? recLine.m_Betrag : recLine.m_Betrag - nMwst);
				ZeileVormerken(Buchungen, bVerdichten, recLine, "S", bUstGegen ? "" : recLine.m_KtoUSt, nMwst);
				ZeileVormerken(Buchungen, bVerdichten, recLine, recLine.m_GK_Typ, recLine.m_GK_Kto, bUstGegen ? nMwst - recLine.m_Betrag : 0 - recLine.m_Betrag);
				ZeileVormerken(Buchungen, bVerdichten, recLine, "S", bUstGegen ? recLine.m_GK_KtoUSt : "", 0 - nMwst);
				bool bAusgleich = CStr(recLine.m_AusglFuer).Trim() != "";
				if (bAusgleich)
				{
					PostenAusgleichen(recLine.m_AusglFuer, bsTransNo, recLine.m_AusglBetr + recLine.m_AusglSkon);
				}
				// lines of a customer or supplier item settlement (purpose 3, 4) settle too
				BelegTransaktionMerken(recLine, bsTransNo, bAusgleich || recLine.m_Purpose == 3 || recLine.m_Purpose == 4 ? "1" : "0");
				recLine.o_TransNo = bsTransNo;
				recLine.Update();
				recLine.GoNext();
			}
			while (recLine.Recno != 0 && recLine.m_Code == bsCode && recLine.m_Joined);

			foreach (object[] Buchung in Buchungen)
			{
				IKladdenZeile recFrom = (IKladdenZeile)Buchung[0];
				string bsTyp = (string)Buchung[1];
				string bsKonto = (string)Buchung[2];
				double nBetrag = (double)Buchung[3];
				string bsDatum = BSH.DateStr(recFrom.m_BuchDatum);
				recBuch.CurrentKey = 0;
				double nSaldo = recBuch.FindLast(bsTyp + KeyStr(bsKonto, 8), 9) ? recBuch.m_SaldoNeu : 0;
				recBuch.SeekTo(0);
				recBuch.o_Typ = bsTyp;
				recBuch.o_Konto = bsKonto;
				recBuch.o_Tag = Left(bsDatum, 2);
				recBuch.o_Monat = SubStr(bsDatum, 4, 2);
				recBuch.o_Jahr = Right(bsDatum, 4);
				recBuch.o_TransNo = bsTransNo;
				recBuch.o_PrjNr = recFrom.m_PrjNr;
				recBuch.o_BelArt = recFrom.m_BelArt;
				recBuch.o_BelNr = recFrom.m_BelNr;
				recBuch.o_BelNrExt = recFrom.m_ExtBelNr;
				recBuch.o_BelDatum = recFrom.m_BelegDatum;
				recBuch.o_Kst = recFrom.m_Kst;
				recBuch.o_Ktr = recFrom.m_Ktr;
				recBuch.o_SkoFrist = recFrom.m_SkoFrist;
				recBuch.o_SkoSatz = recFrom.m_SkoSatz;
				recBuch.o_Vorgang = recFrom.m_Vorgang != "" ? recFrom.m_Vorgang : recFrom.m_BuText;
				recBuch.o_Soll = nBetrag > 0 ? nBetrag : 0;
				recBuch.o_Haben = nBetrag < 0 ? 0 - nBetrag : 0;
				recBuch.o_SaldoNeu = nSaldo + nBetrag;
				recBuch.Insert();
			}
			return true;
		}

		/// <summary>
		/// Notes one booking (debit positive, credit negative) of a journal line; empty accounts
		/// and zero amounts give none.
		/// </summary>
		private void ZeileVormerken(List<object[]> Buchungen, bool bVerdichten, IKladdenZeile recLine, string bsTyp, string bsKonto, double nBetrag)
		{
			if (CStr(bsKonto).Trim() == "" || System.Math.Round(nBetrag, 2) == 0)
			{
				return;
			}
			if (bVerdichten)
			{
				foreach (object[] Buchung in Buchungen)
				{
					IKladdenZeile recFrom = (IKladdenZeile)Buchung[0];
					if ((string)Buchung[1] == bsTyp && (string)Buchung[2] == bsKonto && recFrom.m_Kst == recLine.m_Kst && recFrom.m_Ktr == recLine.m_Ktr)
					{
						Buchung[3] = (double)Buchung[3] + nBetrag;
						return;
					}
				}
			}
			IKladdenZeile recCopy = recLine.CreateNewInstance();
			recCopy.SeekTo(recLine.Recno);
			Buchungen.Add(new object[] { recCopy, bsTyp, bsKonto, nBetrag });
		}

		/// <summary>
		/// Records the transaction for the document of the journal line (BelTransaction, as the
		/// "Gebucht" page of form 72 lists it): state 0 for a document booking, 1 for a payment
		/// settlement; once per document and transaction, none for a line without a document.
		/// </summary>
		private void BelegTransaktionMerken(IKladdenZeile recLine, string bsTransNo, string bsStatus)
		{
			IBelTransaction recTrn = new CBelTransaction(BSH.CreateRecord("BELTRANSACTION"));
			string bsKey = KeyStr(recLine.m_PrjNr, 8) + KeyStr(recLine.m_BelArt, 2) + KeyStr(recLine.m_BelNr, 8);
			if (CStr(recLine.m_BelNr).Trim() == "" || recTrn.FindFirst(bsKey + KeyStr(bsTransNo, 8), 26))
			{
				return;
			}
			recTrn.SeekTo(0);
			recTrn.o_PrjNr = recLine.m_PrjNr;
			recTrn.o_BelArt = recLine.m_BelArt;
			recTrn.o_BelNr = recLine.m_BelNr;
			recTrn.o_TransNo = bsTransNo;
			recTrn.o_Status = bsStatus;
			recTrn.Insert();
		}

		/// <summary>
		/// Marks the personal-account booking of transaction bsTransNo as settled by bsAusglTRN and
		/// adds the settled amount.
		/// </summary>
		private void PostenAusgleichen(string bsTransNo, string bsAusglTRN, double nBetrag)
		{
			IBuchungszeilen recPosten = Create_Buchungszeilen();
			recPosten.CurrentKey = 1;
			if (!recPosten.FindFirst(KeyStr(bsTransNo, 8), 8))
			{
				return;
			}
			while (recPosten.Recno != 0 && recPosten.m_TransNo == KeyStr(bsTransNo, 8).Trim())
			{
				if (recPosten.m_Typ == "P")
				{
					recPosten.o_AusglTRN = bsAusglTRN;
					recPosten.o_AusglBtr = recPosten.m_AusglBtr + nBetrag;
					recPosten.Update();
					return;
				}
				recPosten.GoNext();
			}
		}

		#endregion
	}
}
