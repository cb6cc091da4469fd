/*
 * Declares a dual COM interface of account and journal helpers: lookups that return IKontenplan
 * records, validators that return a bool for records and a field or account, and operations that
 * create or fetch IKladdenZeile and IKladdenKopf records. Dates are passed as strings throughout,
 * so the implementation settles their format.
 */
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace dalririo.translated
{
    #region Interfaces

    [ComVisible(true),
     Guid("7435426D-10C0-4B3A-9CA3-BF80000A6390"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ikladdenhelper
    {
        #region Properties
        /// <summary>
        /// recLuKonto and LastSelectedKredAusglKonto are read-write state that a caller can set or
        /// read between calls.
        /// </summary>
        IKontenplan recLuKonto { get; set; }
        string LastSelectedKredAusglKonto { get; set; }
        #endregion

        #region Functions
        IKontenplan luKonto(string Art, string Kto);
        IKontenplan luKonto2(string Art, string Kto);
        IKontenplan luUstSchl(string bsSchl);
        /// <summary>
        /// Takes three amounts as doubles and three dates as strings, and returns the concrete
        /// FM002140 class from kladdenhelper_classes rather than an interface.
        /// </summary>
        kladdenhelper_classes.FM002140 PostenAusgleichBestaetigen(double nUrsprung, double nBezahlt, double nSkontoSatz, string bsBelegDatum, string bsSkontoDatum, string bsDatum);
        IKladdenZeile InsertKladdenZeile(object recKopf, object recFrom, bool bJoined);
        bool ValidateField(object recKopf, object recData, string bsFieldName, object newValue);
        bool ValidateKonto(object recData, string Konto);
        /// <summary>
        /// The ...2 validators take a record object where their counterparts take an account
        /// string.
        /// </summary>
        bool ValidateKonto2(object recData, object recKonto);
        bool ValidateSchlDatev(object recData, string newValue);
        bool ValidateGegenKonto(object recData, string Konto);
        bool ValidateGegenKonto2(object recData, object recKonto);
        IKontenplan SearchKonto(string bstyp);
        void SearchGegenKonto(object recKopf, object recData);
        void DebitorenAusgleich(object recKopf, object recData);
        /// <summary>
        /// The three KreditorenAusgleich variants differ in input: the first takes head and data
        /// records, the second a head record, a data record and a date string, and the third a code
        /// string in place of the head record plus a bAutoPost flag.
        /// </summary>
        IKladdenZeile KreditorenAusgleich(object recKopf, object recData);
        IKladdenZeile KreditorenAusgleich2(object recKopf, object recKaza, string bsDatum);
        IKladdenZeile KreditorenAusgleich3(string bsKladdenCode, object recKaza, string bsDatum, bool bAutoPost);
        IKladdenKopf GetKladdenKopf(String bsCode, bool bAutoCreate);
        bool TestBuchPeriode(string bsDatum);
        #endregion
    }

    #endregion
}
