using System;
using System.Collections.Generic;

using craftsBase.Client;
using craftsMgt.Database;
using saRecordLib;

namespace craftsBase.Modules
{
	/// <summary>
	/// Services of the maintenance module (WartStamm, contracts, forms 27xx): the appointments
	/// of the program's own calendar (ResPlandaten) with their texts, the link of a maintenance
	/// report to its appointment (WartungsTermine), durations, texts and dates.
	/// </summary>
	public abstract partial class CVbsMain
	{
		/// <summary>
		/// Maintenance types (list form, also the picker).
		/// </summary>
		private const int FormWartungsTypen = 2701;

		#region Auswahl

		/// <summary>
		/// Maintenance type, the list standing on the type nTyp (ident) when given.
		/// </summary>
		public IWartungsTypen Search_AnlagenTyp(CVbsFormModule ParentForm, int nTyp)
		{
			IsaRecord rec = RunSearch(ParentForm, FormWartungsTypen, new CVbsDialogParameters(this, "WartungsTypen"), 0,
				nTyp > 0 ? SYSTEM.FormatLong(nTyp, 8) : "");
			return rec != null ? new CWartungsTypen(rec) : null;
		}

		/// <summary>
		/// Address for a maintenance object, picked in the address list of the kind chosen first
		/// among the ones allowed (customer, site, tenant, caretaker; one allowed kind is taken at
		/// once); a new address of that kind can be made in the list. The list stands on bsNr.
		/// </summary>
		public IAdressen NeueWAdrSuche(CVbsFormModule ParentForm, string bsNr, bool bKunde, bool bStandort, bool bMieter, bool bHausmeister)
		{
			string[] arTyp = { " 0", "22", "24", "23" };
			string[] arName = { "Kunde", "Standort", "Mieter", "Hausmeister" };
			bool[] arErlaubt = { bKunde, bStandort, bMieter, bHausmeister };
			List<int> arAuswahl = new List<int>();
			string bsMenu = "";
			for (int i = 0; i < arTyp.Length; i++)
			{
				if (arErlaubt[i])
				{
					arAuswahl.Add(i);
					bsMenu += CStr(100 + arAuswahl.Count) + " " + arName[i] + ";";
				}
			}
			int nWahl = arAuswahl.Count == 1 ? 101 : BSH.GetMenuChoice(ParentForm, bsMenu + "-;100 Abbrechen");
			if (nWahl <= 100 || nWahl > 100 + arAuswahl.Count)
			{
				return null;
			}
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Adressstamm");
			Params.m_Type = arTyp[arAuswahl[nWahl - 101]];
			Params.m_TypeToInsert = Params.m_Type;
			IsaRecord rec = RunSearch(ParentForm, FormAdressen, Params, 0, RTrim(bsNr) != "" ? KeyStr(bsNr, 15) : "");
			return rec != null ? new CAdressen(rec) : null;
		}

		/// <summary>
		/// Maintenance contract of the customer, chosen from a menu of its contracts (there is no
		/// contract list); the menu marks the contract nIdent.
		/// </summary>
		public IWartungsVertraege Search_WartungsVertrag(CVbsFormModule ParentForm, string bsKdNr, int nIdent)
		{
			IWartungsVertraege recVertrag = Create_WartungsVertraege();
			recVertrag.CurrentKey = 3;
			recVertrag.FindFirst(KeyStr(bsKdNr, 15), 15);
			return SearchPerMenu(ParentForm, recVertrag, () => recVertrag.m_KdNr == bsKdNr,
				() => (recVertrag.m_Ident == nIdent ? "* " : "") + RTrim(recVertrag.m_Nr) + " " + RTrim(recVertrag.m_Ktxt.Split('\r', '\n')[0]))
				? recVertrag : null;
		}

		/// <summary>
		/// Wage type, chosen from a menu of all wage types.
		/// </summary>
		public ILohnarten Search_Lohnart(CVbsFormModule ParentForm)
		{
			ILohnarten recLohnart = Create_Lohnarten();
			recLohnart.CurrentKey = 0;
			recLohnart.GoTop();
			return SearchPerMenu(ParentForm, recLohnart, () => true, () => RTrim(recLohnart.m_lohnart) + " " + RTrim(recLohnart.m_lohnarttxt)) ? recLohnart : null;
		}

		/// <summary>
		/// Menu of the records from the current one on while bWeiter holds, each shown by its
		/// text; true with the record positioned on the chosen one.
		/// </summary>
		private bool SearchPerMenu(CVbsFormModule ParentForm, IsaRecord rec, Func<bool> bWeiter, Func<string> GetText)
		{
			List<int> arRecno = new List<int>();
			string bsMenu = "";
			while (rec.Recno > 0 && bWeiter())
			{
				arRecno.Add(rec.Recno);
				bsMenu += CStr(100 + arRecno.Count) + " " + GetText().Replace(";", ",") + ";";
				rec.GoNext();
			}
			int nChoice = BSH.GetMenuChoice(ParentForm, bsMenu + "-;100 Abbrechen");
			if (nChoice <= 100 || nChoice > 100 + arRecno.Count)
			{
				return false;
			}
			rec.SeekTo(arRecno[nChoice - 101]);
			return true;
		}

		/// <summary>
		/// Shows the stored file of an attachment (stamp of the file store) under its own name.
		/// </summary>
		public void OpenAttachmentWindow(CVbsFormModule ParentForm, string bsStamp)
		{
			if (GetFileRefExportName(ParentForm, bsStamp, true, true, true) == "")
			{
				Client.ErrorDisplay.ShowInfo("Die Datei zum Anhang wurde nicht gefunden.");
			}
		}

		#endregion

		#region Termine

		/// <summary>
		/// Appointment link of a maintenance report (type 1: installation, date, running number of
		/// the report record rec); null when it has none.
		/// </summary>
		public IsaRecord FindWartungsTermin(IsaRecord recWMeld)
		{
			IWartungsTermine recWTermin = Create_WartungsTermine();
			recWTermin.CurrentKey = 1;
			string bsDatum = craftsMgt.craftsMgtTools.DateToString(craftsMgt.craftsMgtTools.DateFromString(CStr(recWMeld.Get("Datum"))), true);
			string bsKey = SYSTEM.FormatLong(1, 8) + SYSTEM.FormatLong(recWMeld.Get("AnlagenId"), 8) + KeyStr(bsDatum, 10) + SYSTEM.FormatLong(recWMeld.Get("LfdNr"), 8);
			if (!recWTermin.FindFirst(bsKey, 34))
			{
				return null;
			}
			return recWTermin;
		}

		private string GetTerminTextNr(IResPlandaten recTermin)
		{
			return "TRM" + KeyStrR(recTermin.m_LfdNr, 15);
		}

		public string LoadTerminText(IResPlandaten recTermin)
		{
			return BSH.LoadTextBlob(25, "TT", GetTerminTextNr(recTermin));
		}

		public void SaveTerminText(IResPlandaten recTermin, string bsText)
		{
			BSH.SaveTextBlob(25, "TT", GetTerminTextNr(recTermin), bsText, false);
		}

		/// <summary>
		/// Removes the appointment and its text from the calendar.
		/// </summary>
		public void Kalendereintrag__Loeschen(CVbsFormModule ParentForm, IResPlandaten recTermin)
		{
			if (recTermin.Recno == 0)
			{
				return;
			}
			BSH.DeleteTextBlob(25, "TT", GetTerminTextNr(recTermin));
			recTermin.Delete();
		}

		/// <summary>
		/// Date and times of an appointment asked one after the other; a new appointment gets the
		/// next entry number, the text is stored when it has none yet. Returns the saved
		/// appointment, null when the date input is cancelled.
		/// </summary>
		public IResPlandaten TermineBearbeiten(CVbsFormModule ParentForm, IResPlandaten recTermin, string bsText)
		{
			string bsDatum = BSH.DateStr(ParentForm.TextInput("Termin am (TT.MM.JJJJ)", recTermin.m_Tag == "" ? BSH.DateStr("H") : recTermin.m_Tag + "." + recTermin.m_Monat + "." + recTermin.m_Jahr, 10));
			if (bsDatum == "00.00.0000")
			{
				return null;
			}
			string bsVon = ParentForm.TextInput("Beginn (SS:MM)", recTermin.m_SS == "" ? "08:00" : recTermin.m_SS + ":" + recTermin.m_SM, 5);
			string bsBis = ParentForm.TextInput("Ende (SS:MM)", recTermin.m_ES == "" ? "" : recTermin.m_ES + ":" + recTermin.m_EM, 5);
			recTermin.o_Tag = Left(bsDatum, 2);
			recTermin.o_Monat = SubStr(bsDatum, 4, 2);
			recTermin.o_Jahr = Right(bsDatum, 4);
			if (Len(bsVon) == 5 && SubStr(bsVon, 3, 1) == ":")
			{
				recTermin.o_SS = Left(bsVon, 2);
				recTermin.o_SM = Right(bsVon, 2);
			}
			if (Len(bsBis) == 5 && SubStr(bsBis, 3, 1) == ":")
			{
				recTermin.o_ES = Left(bsBis, 2);
				recTermin.o_EM = Right(bsBis, 2);
			}
			if (recTermin.Recno == 0)
			{
				IResPlandaten recLetzter = recTermin.CreateNewInstance();
				recLetzter.CurrentKey = 0;
				recLetzter.GoBottom();
				recTermin.o_LfdNr = Right("0000000" + CStr(SYSTEM.CastLong(recLetzter.m_LfdNr) + 1), 8);
				recTermin.Insert();
			}
			else
			{
				recTermin.Update();
			}
			if (bsText != "" && LoadTerminText(recTermin) == "")
			{
				SaveTerminText(recTermin, bsText);
			}
			return recTermin;
		}

		public bool Kalendereintrag__Bearbeiten(CVbsFormModule ParentForm, IResPlandaten recTermin)
		{
			return TermineBearbeiten(ParentForm, recTermin, LoadTerminText(recTermin)) != null;
		}

		/// <summary>
		/// Hours from start to end of the appointment, 0 when the end is not after the start.
		/// </summary>
		public double CalcDuration(IResPlandaten recTermin)
		{
			return CalcDuration2(recTermin.m_SS, recTermin.m_SM, recTermin.m_ES, recTermin.m_EM);
		}

		public double CalcDuration2(string bsVonStunde, string bsVonMinute, string bsBisStunde, string bsBisMinute)
		{
			int nMinuten = SYSTEM.CastLong(bsBisStunde) * 60 + SYSTEM.CastLong(bsBisMinute) - SYSTEM.CastLong(bsVonStunde) * 60 - SYSTEM.CastLong(bsVonMinute);
			return nMinuten > 0 ? SYSTEM.Round(nMinuten / 60.0, 2) : 0;
		}

		#endregion

		#region Texte und Daten

		/// <summary>
		/// Edits a text in the text input; cancelling keeps the text as it was.
		/// </summary>
		public string EditText(CVbsFormModule ParentForm, string bsText, int nMaxLen, int nWidth)
		{
			CVbsTextInputParameters Params = new CVbsTextInputParameters("Text", bsText, nMaxLen);
			ParentForm.RunModalPage((int)DialogCodes.dlgTextInput, Params);
			return Params.m_Success ? Params.m_Text : bsText;
		}

		/// <summary>
		/// Last day of the month of the date (dd.mm.yyyy), "" for an empty date.
		/// </summary>
		public string LetzterDesMonats(string bsDate)
		{
			DateTime dtDatum = craftsMgt.craftsMgtTools.DateFromString(bsDate);
			if (BSH.DateStr(bsDate) == "00.00.0000")
			{
				return "";
			}
			return craftsMgt.craftsMgtTools.DateToString(new DateTime(dtDatum.Year, dtDatum.Month, DateTime.DaysInMonth(dtDatum.Year, dtDatum.Month)));
		}

		#endregion
	}
}
