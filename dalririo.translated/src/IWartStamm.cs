using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    /// <summary>
    /// Dual COM interface with a fixed Guid. Member order is the vtable layout, so append new
    /// members only at the end.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF8000061520")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IWartStamm
    {
        /// <summary>
        /// A property, so through IDispatch it appears as a get/put pair under one name.
        /// </summary>
        string bsMfrCommentStart { get; set; }
        /// <summary>
        /// mMeldungsListe is untyped, so batch callers can pass any list object their script holds.
        /// </summary>
        int BelegErrichtenStapel(int nBelegArt, object mMeldungsListe);
        int EinzelbelegErrichten(int nBelegArt, int mAuftragId);
        int AskAbschlussBelegArt();
        string GetAbschlussBelegArten();
        void SetAbschlussBelegArten(string bsArten);
        /// <summary>
        /// n is a double; discount values cross COM as VT_R8.
        /// </summary>
        void PostenValidate_RabattVH(object recPos, double n);
        void PostenCalculate_Lohn(object recPos);
        void PostenCalculate_Mat(object recPos);
        void PostenCalculate_Rabatt(object recPos);
        /// <summary>
        /// bNurPreise is the last argument; positional callers depend on this order.
        /// </summary>
        bool UpdatePostenRec(object recPos, string pArtnr, bool bNurPreise);
        /// <summary>
        /// Zugriff auf die lokale Tabell BuyParts2
        /// </summary>
        double GetNichteisenPreis(string pArtnr);
        /// <summary>
        /// Dates are passed and returned as strings, so their format is a contract between caller
        /// and implementation.
        /// </summary>
        string GetNaechsteWartung(int mAnlagenId, string mHeute, bool bAktuell);
        string GetNaechsteAbrechnung(int mAnlagenId, string mHeute, bool bAktuell);
        string GetMfrStatusText(object recAuftrag);
        string GetMfrStatusText2(int nStatus);
        int GetMfrStatus(string bsState);
        ///<summary>
        ///MFR-Kommunikationsobjekt erzeugen und initialisieren.
        ///</summary>
        ///<param name="bShowErrorMessages">Meldungen ausgeben</param>
        ///<returns>MFR-Kommunikationsobjekt</returns>
        object CreateMfr(bool bShowErrorMessages);
        void MfrInfoMessageBox();
        bool MfrUpload(object recAuftrag, bool bInteractiv);
        bool MfrDownload(object recAuftrag, bool bInteractiv);
        string GetMfrConfigFileName();

        ///<summary>
        ///Listener starten
        ///</summary>
        ///<param name="bShowErrorMessages">
        ///Fehlermeldungen anzeigen
        ///</param>
        ///<returns>
        ///Zeiger auf das MFR-Listener-Objekt
        ///</returns>
        object MfrListenStart(bool bShowErrorMessages);

        ///<summary>
        ///Nachrichten empfangen
        ///</summary>
        ///<param name="oMfrLs">
        ///Zeiger auf das MFR-Listener-Objekt
        ///</param>
        ///<returns>
        ///neu empfangene Nachrichten
        ///</returns>
        int MfrListenReceive(object oMfrLs);

        ///<summary>
        ///Listener stoppen
        ///</summary>
        ///<param name="oMfrLs">
        ///Zeiger auf das MFR-Listener-Objekt
        ///</param>
        ///<returns>
        ///Rückgabe
        ///</returns>
        int MfrListenStop(object oMfrLs);
        /// <summary>
        /// The argument is a customer number string, not a numeric id.
        /// </summary>
        int ServiceErrichten(string cDESTDEBNR);
        bool UpdateMeldungen(int mObjektId, string mNewKunde, string mNewStandort);
        bool VorgemerktObjekt(int mObjektId);
        bool SetAuftragBetreff(int mAuftragId, string mBetreff);
        /// <summary>
        /// Dates are passed as strings here as well; the same format applies as for
        /// GetNaechsteWartung.
        /// </summary>
        bool MeldungenEntfernen(int mAnlagenIdent, string mHeute, int mLfdNr);
        int MeldungenErrichten(int mAnlageIdent, string mHeute, string mText);
        int InitNewObjektRec(string mKdNr, bool mAskNr);
        bool DeleteAnlagenRec(int mAnlagenIdent);
        bool DeleteObjektRec(int mObjektId);
        bool DeleteAnlagenTypRec(int mTypId);
        bool DeleteAuftragRec(int mAuftragId);
        int InitNewAnlagenRec(int mObjektId, object recTyp);
        bool UpdateAnlagenTyp(int mAnlagenId, int mAnlagenTypId, bool mTeile, bool mLeistungen);
        bool UpdateLeistungen(int mAnlagenId, string mPaketWartung);
        /// <summary>
        /// Five positional arguments of mixed int and double; COM positional callers must keep this
        /// order.
        /// </summary>
        bool UpdatePauschale(int mAnlagenId, int mArt, double mPauschale, double mProzent, int mTurnus);
        int InitNewTypenRec(bool mAskNr);
        int InitNewDimTypenRec(bool mAskNr);
        int InitNewWartungsTodoRec(int mAnlIdent, string mLkz, string mArtNr);
        int InitNewWartungsPosition(int mAnlIdent, string mLkz, string mArtNr);
        int InitNewWartungsDimension(int mAnlIdent, int mPosNr);
        double GetWartungsDauer(int mAnlagenId, int mWartungsArt);
        /// <summary>
        /// Two bool flags follow the date; swapping them would silently change meaning for
        /// positional callers.
        /// </summary>
        int MessdatenErrichten(int mAnlIdent, int mAnlTyp, string mHeute, bool mInbetrieb, bool mLeer);
        double GetAuftragSumme(int mAuftragId);
        int AuftragErrichtenEinzel(int mAnlagenId, int mMeldungsArt);
        /// <summary>
        /// Argument order is the reverse of BelegErrichtenStapel: list first, kind second.
        /// </summary>
        int AuftragErrichtenStapel(object mMeldungsListe, int mMeldungsArt);
        bool AuftragErledigtStapel(object mMeldungsListe);
        bool AuftragErledigt(int mAuftragId);
        bool AuftragAbschlissen(int mAuftragId);
        bool AuftragAbschlissenStapel(object mMeldungsListe);
        /// <summary>
        /// mPauschale is a double, carried as VT_R8.
        /// </summary>
        int PostenErrichten(int mAuftragId, int mGrund, double mPauschale);
        ///<summary>
        ///Pakete an ein Todo anfügen
        ///</summary>
        ///<param name="nAuftragId">
        ///ID des Auftrags
        ///</param>
        ///<param name="nGrund">
        ///Grund, falls 0, wird der Text nicht gesetzt
        ///</param>
        ///<param name="bsPaketNrParam">
        ///PaketNr, falls die leer ist, alle ausführen
        ///</param>
        ///<returns>
        ///Rückgabe
        ///</returns>
        bool PaketAnfuegen(int nAuftragId, int nGrund, string bsPaketNrParam);
        /// <summary>
        /// The Get/Set text pairs share the id parameter type; the Set side reports success as
        /// bool.
        /// </summary>
        string GetMonteurText(int mAnlIdent);
        bool SetMonteurText(int mAnlIdent, string mText);
        string GetAnlagenText(int mAnlIdent);
        bool SetAnlagenText(int mAnlIdent, string mText);
        string GetObjektText(int mObjektIdent);
        bool SetObjektText(int mObjektIdent, string mText);
        string GetVertragsText(int mVertragIdent);
        bool SetVertragsText(int mVertragIdent, string mText);
        string GetAuftragsText(int mAuftragId);
        bool SetAuftragsText(int mAuftragId, string mText);
        /// <summary>
        /// Die Validation Routine für das Feld Monteur in der Meldungsmaske
        /// </summary>
        /// <param name="recWMeld">Der WartungsLaufDatensatz für den Eintrag</param>
        /// <param name="cValue">Der Wert für diese Dimension</param>
        bool WMeldung_ValidateMonteur(object recWMeld, string cValue);
        /// <summary>
        /// Die Validation-Routine für das Feld Uhrzeit in der Meldungsmaske
        /// </summary>
        /// <param name="recWMeld">Der bearbeitete Datensatz</param>
        /// <param name="cValue">Der Terminzeit</param>
        bool WMeldung_ValidateUhrzeit(object recWMeld, string cValue);
        /// <summary>
        /// Same shape as the other WMeldung validators: the record, then the entered text.
        /// </summary>
        bool WMeldung_ValidateDauer(object recWMeld, string cValue);
        /// <summary>
        /// Validation-Routine für TerminZeit
        /// </summary>
        /// <param name="recWMeld">Der Wartungslaufdatensatz</param>
        /// <param name="cValue">der alte Wert</param>
        bool WMeldung_ValidateTermin(object recWMeld, string cValue);
        bool WMeldung_TerminInteraktiv(object recWMeld);
        string WMeldung_CalcTerminText(object recWMeld);
        string GetMeldungsZeilen(object recMeld);
        /// <summary>
        /// The WAuftrag validators mirror the WMeldung ones, but for order records.
        /// </summary>
        bool WAuftrag_ValidateMonteur(object recAuftr, string cValue);
        bool WAuftrag_ValidateUhrzeit(object recAuftr, string cValue);
        bool WAuftrag_ValidateTermin(object recAuftr, string cValue);
        bool WAuftrag_TerminInteraktiv(object recAuftr);
    }
}
