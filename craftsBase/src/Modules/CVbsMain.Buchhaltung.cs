using System;

using craftsBase.Client;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;

namespace craftsBase.Modules
{
	/// <summary>
	/// Services of the accounting forms (payment tracking 890, chart of accounts 2114) through
	/// Main: date and booking-date input, the key of the booking period, the bank picker.
	/// </summary>
	public abstract partial class CVbsMain
	{
		/// <summary>
		/// Bank codes (Bankleitzahlen).
		/// </summary>
		private const int FormBankleitzahlen = 54;

		/// <summary>
		/// The date the forms take for "no date" (an input cancelled or not a date).
		/// </summary>
		private const string LeerDatum = "00.00.0000";

		#region Datumseingabe

		/// <summary>
		/// Asks for a date (DD.MM.YYYY) on the text input page with the question bsPrompt,
		/// proposing bsDefault; "00.00.0000" when the input is cancelled or is no date.
		/// </summary>
		public string DateInput(CVbsFormModule ParentForm, string bsPrompt, string bsDefault)
		{
			CVbsTextInputParameters Params = new CVbsTextInputParameters(bsPrompt, bsDefault, 10);
			BSH.RunModalPage(ParentForm, (int)DialogCodes.dlgTextInput, Params);
			string bsDatum = Params.m_Success ? CStr(BSH.DateStr(Params.m_Text)) : "";
			return bsDatum != "" ? bsDatum : LeerDatum;
		}

		/// <summary>
		/// Asks for the booking date, proposing bsDatum (today when it is no date). A date outside
		/// the booking period (TestBuchPeriode) is refused and asked again; "00.00.0000" when the
		/// input is cancelled. blModal tells whether the calling page is shown already or still
		/// starting; both hosts show every input page modal, so it changes nothing here.
		/// </summary>
		public string BuchDateInput(CVbsFormModule ParentForm, string bsDatum, bool blModal)
		{
			string bsVorschlag = CStr(BSH.DateStr(bsDatum));
			if (bsVorschlag == "")
			{
				bsVorschlag = CStr(BSH.DateStr("H"));
			}
			while (true)
			{
				string bsEingabe = DateInput(ParentForm, "Buchungsdatum", bsVorschlag);
				if (bsEingabe == LeerDatum || TestBuchPeriode(bsEingabe))
				{
					return bsEingabe;
				}
				ErrorDisplay.ShowInfo("Das Datum " + bsEingabe + " liegt nicht im Buchungszeitraum.");
				bsVorschlag = bsEingabe;
			}
		}

		#endregion

		#region Buchungszeitraum

		/// <summary>
		/// First day of the booking period: the date of option 6113 (begin of the financial
		/// year), else 1 January of the current year.
		/// </summary>
		private DateTime GetBuchPeriodeBeginn()
		{
			DateTime dtBeginn = craftsMgtTools.DateFromString(BSH.GetFs99OptString(6113));
			return dtBeginn != craftsMgtTools.DateFromString("") ? dtBeginn : new DateTime(DateTime.Today.Year, 1, 1);
		}

		/// <summary>
		/// Key of the booking period as the account reports filter it: year and month of its
		/// first day (YYYYMM).
		/// </summary>
		public string GetBuchPeriodeKey()
		{
			return GetBuchPeriodeBeginn().ToString("yyyyMM", System.Globalization.CultureInfo.InvariantCulture);
		}

		#endregion

		#region Banken

		/// <summary>
		/// Bank (Bankleitzahlen, key 0 BLZ), the list standing on the bank code bsBlz.
		/// </summary>
		public IBankleitzahlen Search_BLZ(CVbsFormModule ParentForm, string bsBlz)
		{
			string bsKey = RTrim(bsBlz) != "" ? KeyStr(bsBlz, 8) : "";
			IsaRecord rec = RunSearch(ParentForm, FormBankleitzahlen, new CVbsDialogParameters(this, "Bankleitzahlen"), 0, bsKey);
			return rec != null ? new CBankleitzahlen(rec) : null;
		}

		#endregion
	}
}
