using System;

using craftsBase.Client;
using craftsMgt;
using craftsMgt.Database;

namespace craftsBase.Modules
{
	/// <summary>
	/// Values of the master data the scripts read through Main: units (Mengeneinheiten), values
	/// kept per article (Statusfelder), the booking period, and the notices about missing rights
	/// and disclaimers.
	/// </summary>
	public abstract partial class CVbsMain
	{
		/// <summary>
		/// Disclaimers (Optionen rows 3xxxx) to read and accept.
		/// </summary>
		private const int FormHinweise = 123;

		#region Mengeneinheiten

		/// <summary>
		/// Name of the unit (number as number or text); empty for an unknown unit.
		/// </summary>
		public string GetMeText(object oMe)
		{
			IMengeneinheiten rec = Create_Mengeneinheiten();
			rec.CurrentKey = 0;
			if (rec.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(oMe), 4), 4))
			{
				return RTrim(rec.m_Name);
			}
			return "";
		}

		/// <summary>
		/// Number of the unit written as bsText: a spelling (number 100 and up) gives its base
		/// unit. 0 for an empty text, -1 for a text that is no unit.
		/// </summary>
		public int ValidateMeText(string bsText)
		{
			string bsName = LTrim(RTrim(CStr(bsText)));
			if (bsName == "")
			{
				return 0;
			}
			IMengeneinheiten rec = Create_Mengeneinheiten();
			rec.CurrentKey = 1;
			if (!rec.FindFirst(KeyStr(bsName, 6), 6))
			{
				return -1;
			}
			int nBasis = SYSTEM.CastLong(rec.m_PrtNr);
			return nBasis > 0 ? nBasis : SYSTEM.CastLong(rec.m_Nr);
		}

		/// <summary>
		/// Lets the user choose a base unit from a menu; -1 on cancel.
		/// </summary>
		public int GetMeChoice(CVbsFormModule ParentForm)
		{
			IMengeneinheiten rec = Create_Mengeneinheiten();
			string bsMenu = "";
			rec.CurrentKey = 0;
			rec.GoTop();
			while (rec.Recno > 0 && SYSTEM.CastLong(rec.m_Nr) < 100)
			{
				bsMenu += CStr(100 + SYSTEM.CastLong(rec.m_Nr)) + " " + RTrim(rec.m_Name) + ";";
				rec.GoNext();
			}
			int nChoice = BSH.GetMenuChoice(ParentForm, bsMenu + "-;100 Abbrechen");
			return nChoice > 100 ? nChoice - 100 : -1;
		}

		#endregion

		#region Artikelwerte

		/// <summary>
		/// Number bsName kept for the article in Statusfelder (a row with the article's Lkz and
		/// Artnr and no customer or document); 0 when there is none.
		/// </summary>
		public double GetArtikelStatusD(IStammpositionen recArtikel, string bsName)
		{
			IStatusfelder rec = Create_Statusfelder();
			rec.CurrentKey = 2;
			if (rec.FindFirst(KeyStr(recArtikel.m_Lkz, 2) + KeyStr(recArtikel.m_Artnr, 20) + KeyStr(bsName, 10), 32))
			{
				return rec.m_StWertD;
			}
			return 0;
		}

		#endregion

		#region Buchungszeitraum

		/// <summary>
		/// The date lies in the booking period: the financial year that begins on the date of
		/// option 6113 (the current calendar year while it is not set).
		/// </summary>
		public bool TestBuchPeriode(string bsDatum)
		{
			DateTime dtLeer = craftsMgtTools.DateFromString("");
			DateTime dtDatum = craftsMgtTools.DateFromString(bsDatum);
			if (dtDatum == dtLeer)
			{
				return false;
			}
			DateTime dtBeginn = GetBuchPeriodeBeginn();
			return dtDatum >= dtBeginn && dtDatum < dtBeginn.AddYears(1);
		}

		#endregion

		#region Hinweise

		/// <summary>
		/// Tells the user that the right bsRight (or the licensed module of that name) is missing
		/// for the function bsFunction.
		/// </summary>
		public void RightMsg(string bsRight, string bsFunction)
		{
			foreach (string bsModul in m_LizenzModule)
			{
				if (string.Equals(bsModul, bsRight, StringComparison.OrdinalIgnoreCase))
				{
					ErrorDisplay.ShowInfo("Diese Funktion ist durch Ihre Lizenz nicht freigeschaltet.\r\n" + bsFunction + " (" + bsRight + ")");
					return;
				}
			}
			ErrorDisplay.ShowInfo("Ihre Benutzerrechte erlauben diese Funktion nicht.\r\n" + bsFunction + " (" + bsRight + ")");
		}

		/// <summary>
		/// The disclaimer nOption (an Optionen row 3xxxx, accepted when OptDataI is set) is
		/// accepted; if not yet, the disclaimer dialog shows it for the user to accept.
		/// </summary>
		public bool CheckDisclaimer(CVbsFormModule ParentForm, int nOption)
		{
			if (BSH.GetFs99OptLong(nOption) != 0)
			{
				return true;
			}
			CVbsDialogParameters Params = new CVbsDialogParameters(this, "Optionen");
			if (Params.m_Data == null)
			{
				return false;
			}
			IOptionen rec = new COptionen(Params.m_Data);
			rec.CurrentKey = 0;
			if (!rec.FindFirst(SYSTEM.FormatLong(nOption, 5), 5))
			{
				BSH.SetFs99OptLong(nOption, 0);
				rec.FindFirst(SYSTEM.FormatLong(nOption, 5), 5);
			}
			int nRecno = rec.Recno;
			Params.m_bModal = true;
			BSH.RunModalPage(ParentForm, FormHinweise, Params);
			rec.SeekTo(nRecno);
			return rec.m_OptDataI != 0;
		}

		#endregion
	}
}
