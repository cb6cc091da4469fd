using System.Collections.Generic;

using craftsMgt.Database;
using saRecordLib;

namespace craftsBase.Modules
{
	/// <summary>
	/// Services only the document form (4000) calls through Main: print forms, own addresses,
	/// booking groups, partial invoices, the records put aside for pasting and the use
	/// statistics.
	/// </summary>
	public abstract partial class CVbsMain
	{
		#region Formularnummern

		/// <summary>
		/// Print forms of the documents (BelFormHeader): list, choice and properties.
		/// </summary>
		private const int FormBelegFormulare = 24;
		/// <summary>
		/// Own addresses (EIGENE_ANSCHRIFTEN), the sender of a document.
		/// </summary>
		private const int FormEigeneAnschriften = 103;

		#endregion

		#region Formulare und Anschriften

		/// <summary>
		/// Print form choice, the list standing on the form nFormNr (0: none). Returns the number
		/// of the chosen form, 0 on cancel.
		/// </summary>
		public int SelectBelForm(CVbsFormModule ParentForm, int nFormNr)
		{
			IsaRecord rec = RunSearch(ParentForm, FormBelegFormulare, new CVbsDialogParameters(this, "BelFormHeader"), 0,
				nFormNr > 0 ? SYSTEM.FormatLong(nFormNr, 8) : "");
			return rec != null ? new CBelFormHeader(rec).m_FormNr : 0;
		}

		/// <summary>
		/// Shows the properties of the print form nFormNr in the print form dialog; the caller
		/// loads the form again afterwards.
		/// </summary>
		public void BelegFormularBearbeiten(int nFormNr)
		{
			RunSearch(null, FormBelegFormulare, new CVbsDialogParameters(this, "BelFormHeader"), 0, SYSTEM.FormatLong(nFormNr, 8));
		}

		/// <summary>
		/// Own address (key Nr), the list standing on bsNr.
		/// </summary>
		public IAnschriften Search_Anschrift(CVbsFormModule ParentForm, string bsNr)
		{
			IsaRecord rec = RunSearch(ParentForm, FormEigeneAnschriften, new CVbsDialogParameters(this, "EIGENE_ANSCHRIFTEN"), 0,
				RTrim(KeyStr(bsNr, 2)));
			return rec != null ? new CAnschriften(rec) : null;
		}

		#endregion

		#region Buchung und Teilrechnungen

		/// <summary>
		/// Booking group (BuchungsGruppe, no list form of its own): chosen from a menu of all
		/// groups, so the current one (bsBuchGrp) is not preselected.
		/// </summary>
		public IBuchungsGruppe Search_BuchGrp(CVbsFormModule ParentForm, string bsBuchGrp)
		{
			IsaRecord rec = BSH.CreateRecord("BuchungsGruppe");
			if (rec == null)
			{
				return null;
			}
			IBuchungsGruppe recGrp = new CBuchungsGruppe(rec);
			List<int> arRecno = new List<int>();
			string bsMenu = "";
			recGrp.CurrentKey = 0;
			recGrp.GoTop();
			while (recGrp.Recno > 0)
			{
				arRecno.Add(recGrp.Recno);
				bsMenu += CStr(100 + arRecno.Count) + " " + RTrim(recGrp.m_BuchGrp) + " " + RTrim(recGrp.m_Bez1) + ";";
				recGrp.GoNext();
			}
			int nChoice = BSH.GetMenuChoice(ParentForm, bsMenu + "-;100 Abbrechen");
			if (nChoice <= 100 || nChoice > 100 + arRecno.Count)
			{
				return null;
			}
			recGrp.SeekTo(arRecno[nChoice - 101]);
			return recGrp;
		}

		/// <summary>
		/// Partial invoice (document type 3) of the project, to be deducted in the partial or final
		/// invoice of the type bsBelArt.
		/// </summary>
		public IBelege Search_TeilRechnungen(CVbsFormModule ParentForm, string bsPrjNr, string bsBelArt)
		{
			return Search_BelegeEx(ParentForm, 3, bsPrjNr);
		}

		#endregion

		#region Ablage

		/// <summary>
		/// The record put aside last (DropDataToAblage), null when none is.
		/// </summary>
		public IsaRecord FindLastClipboardEntry()
		{
			return m_Ablage.Count > 0 ? m_Ablage[m_Ablage.Count - 1] : null;
		}

		/// <summary>
		/// Forgets every record put aside.
		/// </summary>
		public void ClearClipboardTableData()
		{
			m_Ablage.Clear();
		}

		#endregion

		#region Statistik

		/// <summary>
		/// Counts a use (e.g. of a form: "Form", "4000") in the section [Statistik@Benutzer] of the
		/// user options: key kind and name, e.g. Form4000=12.
		/// </summary>
		public void UpdateStatistics(CVbsFormModule ParentForm, string bsKind, string bsName)
		{
			string bsFile = GetOptionFileName();
			string bsSection = GetUserSection("Statistik");
			SYSTEM.WriteProfile(bsFile, bsSection, bsKind + bsName, SYSTEM.GetProfileLong(bsFile, bsSection, bsKind + bsName) + 1);
		}

		#endregion
	}
}
