using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    /// <summary>
    /// Dual COM interface with a fixed Guid; keep the member order stable.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF80000BB4C0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IWartVertragMgt
    {
        void InitVertragsRecord(object recWV, string KdNr);
        /// <summary>
        /// bInteractiv lets batch callers validate without dialogs; it is the last argument.
        /// </summary>
        bool ValidateVertragsRecord(object recWV, string FieldName, string NewValue, bool bInteractiv);
        string GetOutLineFromText(string bsText);
        string GetVertragsRecordOutline(object recWV);
        /// <summary>
        /// Counterpart to GetVertragsRecordOutline; both work on the same record object.
        /// </summary>
        void SetVertragsRecordOutline(object recWV, string bsNewOutLine);
        bool EditVertragsRecordKtxt(object recWV);
        bool EditVertragsText(object recWV);
        void CalculateVertragsRecordTeil(object recWV);
        bool ValidateVertragsRecordTeil(object recWV, object recTeil);
        bool HandleSearchArtnr(object recWV);
        bool HandleSearchRechnAn(object recWV);

        ///<summary>
        ///Abrechnung für den Wartungsvertrag von Vertragsbeginn (Termin) bis zum Tage der Abrechnung
        ///</summary>
        ///<param name="recWV">Zeiger auf den WartungsVertrags-Datensatz</param>
        ///<param name="bsAbrechnungAm">Datum des letzen Abrechnungstermins</param>
        ///<returns>
        ///Die nächste Abrechnung/Perioden 2002-02-20:Problem, wenn z.B. pro Quartal abgerechnet wurde und der Stichtag auf einen Zeitpunkt kurz für Ende des Quartals fällt.
        ///</returns>
        string Calc_AbzurAb(object recWV, string bsAbrechnungAm);

        ///<summary>
        ///Abrechnung für den Wartungsvertrag von Vertragsbeginn (Termin) bis zum Tage der Abrechnung
        ///</summary>
        ///<param name="recWV">Zeiger auf den WartungsVertrags-Datensatz</param>
        ///<param name="bsAbrechnungAm">Datum des letzen Abrechnungstermins</param>
        ///<returns>
        ///Die nächste Abrechnung/Perioden 2002-02-20:Problem, wenn z.B. pro Quartal abgerechnet wurde und der Stichtag auf einen Zeitpunkt kurz für Ende des Quartals fällt.
        ///</returns>
        string Calc_AbzurBis(object recWV, string bsAbrechnungAm);

        ///<summary>
        ///Anzahl der nächsten Perioden
        ///</summary>
        ///<param name="recWV">Zeiger auf den WartungsVertrags-Datensatz</param>
        ///<param name="bsAbrechnungAm">Datum des letzen Abrechnungstermins</param>
        ///<returns>
        ///Die nächste Abrechnung/Perioden 2002-02-20:Problem, wenn z.B. pro Quartal abgerechnet wurde und der Stichtag auf einen Zeitpunkt kurz für Ende des Quartals fällt.
        ///</returns>
        int Calc_AbzurPerioden(object recWV, string bsAbrechnungAm);
        /// <summary>
        /// The bs prefix marks a string; the cut-off date is passed as text, like the other date
        /// parameters.
        /// </summary>
        int Calc_ZuVerlPerioden(object recWV, string bsStichtag);

        ///<summary>
        ///Anzahl der nächsten Perioden
        ///</summary>
        ///<returns>2002-02-22: Rückgabe entspricht NICHT dem Datum Docbase.AddPerioden(bsDateFrom, nPerioden, bsUnit)!</returns>
        string AddPerioden(string bsDateFrom, int nPerioden, string bsUnit);
        string LetzterDesMonats(string bsDate);
        void Clear_tempWartungsAbrechnung();
        /// <summary>
        /// Returns a count, so a zero result can mean nothing matched, not a failure.
        /// </summary>
        int Calc_tempWartungsAbrechnung(string bsAbrechnungAm, string bsKundenNr);
        void Run_tempWartungsAbrechnung(string bsDatum);
        int Calc_tempWartungsVerlaeng(string bsStichtag, string bsKundenNr);
        /// <summary>
        /// Has no parameters, so it works on the state left by Calc_tempWartungsVerlaeng.
        /// </summary>
        void Run_tempWartungsVerlaeng();
    }
}
