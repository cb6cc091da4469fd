/*
 * Declares the COM dual interface for dunning and payment handling. Set/Get method pairs hold the
 * fields of one posting next to the oFibu, oForm and oClass properties. Status, recalculation and
 * payment operations address a document by project number, document type and document number
 * strings.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Interfaces;
using craftsMgt.Database;

namespace dalririo.translated
{
    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF8000062690")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IMahnwesen
    {
        CFibu oFibu { get; set; }
        ICraftsForm oForm { get; set; }
        /// <summary>
        /// The type is nested inside Mahnwesen_classes, not declared at namespace level.
        /// </summary>
        Mahnwesen_classes.clMahnwesen oClass { get; set; }

        /// <summary>
        /// Each pair takes and returns one type. Dates travel as strings, so their format is fixed
        /// only by the implementation.
        /// </summary>
        void SetForm(object pForm);
        ICraftsForm GetForm();

        void SetAmount(double pAmount);
        double GetAmount();

        void SetSourceKto(string pKto);
        string GetSourceKto();

        void SetDestKto(string pKto);
        string GetDestKto();

        void SetBuchDatum(string pDatum);
        string GetBuchDatum();

        void SetBelDatum(string pDatum);
        string GetBelDatum();

        void SetBelNr(string pBelNr);
        string GetBelNr();

        void SetExtBelNr(string pExtBelNr);
        string GetExtBelNr();

        void SetVorgang(string pVorgang);
        string GetVorgang();

        void SetKst(string pKst);
        string GetKst();

        bool Bereinigen(string pBisDatum);

        /// <summary>
        /// pList and pEingabe are untyped objects, and the result is a journal line interface.
        /// </summary>
        IKladdenZeile BuchKladdeSchreiben(object pList, object pEingabe, string pBuchDatum);

        bool MahnstufeNeuBerechnen(string pPrjNr, string pBelArt, string pBelNr);
        /// <summary>
        /// The list operations take a table name string rather than a record.
        /// </summary>
        bool MahnlisteBearbeiten(string pTableName);
        bool MahnlisteSortieren(string pTableName);

        bool MahnlisteSortierenEx(string pTableName, bool bShowDest);
        bool MahnlisteMahnen(string pTableName);

        string CalcMahnBelStatusPicture(int nFaelligkeit);

        /// <summary>
        /// Both methods have Einzahlung's signature minus the bSkonto flag.
        /// </summary>
        int BetragEinzahlen(string cPrjNr, string cBelArt, string cBelNr, object oEingabe, double nBetrag);
        int SkontoEinzahlen(string cPrjNr, string cBelArt, string cBelNr, object oEingabe, double nBetrag);
        int Einzahlung(string cPrjNr, string cBelArt, string cBelNr, object oEingabe, double nBetrag, bool bSkonto);
        bool BezahlteSummeBerechnen(string cPrjNr, string cBelArt, string cBelNr);
        bool StatusAendern(string cPrjNr, string cBelArt, string cBelNr, bool bOffen);
    }
}
