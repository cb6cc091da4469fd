/*
 * Declares the COM dual interface for the counterpart stock document. It covers account lookups,
 * supplier and item validation, position insertion and calculation, posting, and importing
 * invoices from attachments, files or folders as UBL-based InvoiceDocument objects. Documents are
 * mostly addressed by an int document number, though some members take the header record as
 * object.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saXmlHtmlParser.Ubl;

namespace dalririo.translated
{
    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF8000050A50")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface ILagerEin
    {
        SqlHelper oSqlHelper { get; set; }
        string mEinkaufsKonto { get; set; }

        IKontenplan recLuKonto { get; set; }

        /// <summary>
        /// luKonto and luKonto2 share a signature and return type, and recLuKonto is a settable
        /// slot of the same IKontenplan type.
        /// </summary>
        IKontenplan luKonto(string Art, string Kto);
        IKontenplan luKonto2(string Art, string Kto);
        IKontenplan luUstSchl(string bsSchl);
        string GetEinkaufsKonto();
        double Ne_Artikel(string Lkz, string Artnr);
        int Validate_Lieferant(int Belnr, string Adrnr);
        int Validate_SachkontoLieferant(int Belnr, object recKonto);

        double GetLagerBest(string Lkz, string Artnr);
        void OnValidate(object recPos, string cBez, string cWert);
        void Validate_Artikel(object recPos, string Lkz, string Artnr);
        string GetUstFromKonto(string Konto);
        /// <summary>
        /// The first insert takes a document number and returns an int. The second takes the header
        /// record and returns the position interface. Both take bAbgang.
        /// </summary>
        int Insert_Position(int Belnr, bool bAbgang);
        ILagerEinPos Insert_Position2(object recKopf, bool bAbgang);
        void Calc_Netto(object recPos);
        void Calculation(int Belnr);
        bool Beleg_IsLeer(int Belnr);
        bool Beleg_IsVerbucht(int Belnr);
        string FindFibuTransAction(int Belnr);
        string FindFibuTransAction2(object Kopf);
        bool Beleg_IsAusgleich(int Belnr);
        /// <summary>
        /// Unlike ILagerAb's version, this one takes bMitLager plus a posting date string.
        /// </summary>
        bool BelegVerbuchen(int mBelegNr, bool bMitLager, string cBuchDatum);

        bool TestBuchPeriode(string bsDatum);
        void Insert_Bestellung(object mList, int mBelnr, bool pAutomatisch);
        /// <summary>
        /// The three examine methods share parameters and the InvoiceDocument return type. Only the
        /// suffix separates the _pdf and _xml variants from the base method.
        /// </summary>
        InvoiceDocument AnhangUntersuchen(object recAnhang, bool fEnableProcess, bool bEnableMessages);
        InvoiceDocument AnhangUntersuchen_pdf(object recAnhang, bool fEnableProcess, bool bEnableMessages);
        InvoiceDocument AnhangUntersuchen_xml(object recAnhang, bool fEnableProcess, bool bEnableMessages);
        bool ImportUblDocument(object recKopf, string bsSchemaCodeParam, object oUbl, bool bInteractive);
        /// <summary>
        /// Both create methods return an int. CreateUnassignedAttachment returns an attachment
        /// record instead.
        /// </summary>
        int CreateBelegFromFile(string bsFileName, bool bEnableMessages);
        int CreateBelegFromAttachment(object recAnhang, bool bEnableMessages);
        IBelegAnhang CreateUnassignedAttachment(string bsFileName, bool bEnableMessages);
        bool OrdnerDurchsuchen(string bsPathName, bool bEnableMessages);
        bool SaveToAbgangsschein(object recSrcKopf, bool bOpen);
    }
}
