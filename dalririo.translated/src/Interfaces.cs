/*
 * Declares the COM-visible dual interfaces that outside COM and script callers use for document
 * export, VAT totals, archive history, XML import and export, document creation, print previews,
 * bookkeeping transfer and scripted document editing. Every interface has ComVisible(true), a
 * fixed Guid and InterfaceIsDual. A caller can therefore bind early through the vtable or late
 * through IDispatch by member name. Parameters typed object travel as VARIANTs, so a caller can
 * pass any record or tree object, and the implementing class has to cast it. No member has a body
 * here; the behaviour lives in the implementing classes.
 */
using System;
using System.Runtime.InteropServices;

using saXmlHtmlParser.Xml;
using craftsMgt;
using craftsMgt.Database;

namespace dalririo.translated
{
    /// <summary>
    /// The Guid is the interface identifier that compiled COM clients bind to, and the same holds
    /// for every interface below. Changing it breaks those clients. Adding, removing or reordering
    /// members also breaks them, because it shifts the vtable slots they expect. Renaming a member
    /// breaks late-bound callers, which look members up by name.
    /// </summary>
    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF80000C1180"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDatanormExport
    {
        /// <summary>
        /// recDestParam is an object, so any COM value can be passed and the implementation decides
        /// how to read it; the bool result reaches COM clients as a VARIANT_BOOL.
        /// </summary>
        bool RunExport(string bsFileName, object recDestParam);
    }

    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF800012FB00"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBelegMwstSummenCalc
    {
        /// <summary>
        /// The working state is exposed as read-write properties next to the methods: a document
        /// key, the current record objects and the error text. A COM caller can therefore read or
        /// replace the records used between method calls.
        /// </summary>
        string mBelegKey { get; set; }
        IBelege mVorlauf { get; set; }
        IBelKopfExt mVorlaufEx { get; set; }
        IBelPos recBelPos { get; set; }
        IBelPosMwstSplit recBelPosMwstSplit { get; set; }
        IBelegMwstSummen recBelegMwstSummen { get; set; }
        string mErrorMsg { get; set; }

        IBuchungsGruppe recLuBuchGrp { get; set; }
        string g_DefBuchGrp { get; set; }

        IBelegMwstKennzeichen recLuBelegMwstKennzeichen { get; set; }

        IBuchungsGruppe luBuchGrp(string Grp);

        /// <summary>
        /// Amounts are plain doubles passed by value, so this method cannot hand changed amounts
        /// back to the caller through these parameters.
        /// </summary>
        void PosMwstSummieren(object recData, object recData2, object recMwst, object recMwst2, double tmpMat, double tmpLohn, double tmpFremd);
        void PosMwstSummieren_SetAnteil(object recData, object recMwst, string bsBereich, string bsKzMwst, string bsBuchGrp, double dLohn, double dMat, double dFremd, double dRabatt, double dSonst);
        void TRMwstSummieren_SetAnteil(object recData, object recMwst, string bsBereich, string bsKzMwst, string bsBuchGrp, double dSonst, double dBrutto);
        double ErmittleNettoAusBrutto(double dBrutto, double dSatz);
        double CalcUstKfm(double dBasis, double dSatz);
        bool IsNetto13b();

        // MwstCalcBackend
        IBelPos GetMwstPos();
        string GetDefBuchGrp();
        void InitMwstSplit(bool bResetAll, bool bTempTables, string bsDefBuchGrp);
        bool CalculateMwst(object recAmvz);
        string GetErrorMessage();
        IBelPos GetNextSibling(object oRec);
        IBelPos GetRootPos();
    }

    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF8000129CA0"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBelegArchiv37Writer
    {
        int m_MaxLfdNr { get; set; }
        int m_MaxAutoSave { get; set; }
        bool m_bCheckStamp { get; set; }

        void OnBelegSaved(object oBeleg, string cXmlName);

        void BelegInHistorySpeichern(object oVorlauf, String bsReason);
        void BelegHistoryBereinigen(object oVorlauf, bool bAllTypes);
        void DruckInHistorySpeichern(object oVorlauf, String cReason, string cFileName, bool fManuell);
    }

    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF800006DAA0"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBelegImpEx
    {
        /// <summary>
        /// The int mTxtBase64 and the string cLfdNr are ordinary read-write properties, so a COM
        /// caller can set either before calling the export or import members.
        /// </summary>
        string cLfdNr { get; set; }
        int mTxtBase64 { set; get; }

        /// <summary>
        /// There are sixteen read-write TableName string properties, so a COM caller can set each
        /// table name on its own, separately from the two Set…TableNames methods.
        /// </summary>
        string TableNameBelPos { get; set; }
        string TableNameBelKopfExt { get; set; }
        string TableNameBelKopf { get; set; }
        string TableNameBelAddr { get; set; }
        string TableNameBelTexte { get; set; }
        string TableNameBelNe { get; set; }
        string TableNameBelMassKett { get; set; }
        string TableNameBelMassRef { get; set; }
        string TableNameBelAufmass { get; set; }
        string TableNameBelBauAb { get; set; }
        string TableNameBelRaum { get; set; }
        string TableNameBelSuSp { get; set; }
        string TableNameBelSuSpRef { get; set; }
        string TableNameBelKalkGrp { get; set; }
        string TableNameBelStatus { get; set; }
        string TableNameBelDim { get; set; }

        craftsMgtTextML globText { get; set; }

        void SetDefaultTableNames();

        void SetBelegTableNames();

        /// <summary>
        /// Export members come in pairs that differ only in return type, bool or string, with
        /// matching parameters. Export_XML3 takes a file name in place of fAsk. The Create_XML_Tree
        /// methods return an IsaXmlItem tree item.
        /// </summary>
        bool Export_XML_Beleg(object oBTree, bool fAsk, bool fFullText);
        string Export_XML_Beleg2(object oBTree, bool fAsk, bool fFullText);


        bool gb_FullText { get; set; }
        ITmpBelMain gb_Beleg { get; set; }

        bool Export_XML(object mVorlauf, bool fAsk);
        string Export_XML2(object mVorlauf, bool fAsk);
        string Export_XML3(object mVorlauf, string cXmlFileName);
        IsaXmlItem Create_XML_Tree(object mVorlauf);
        IsaXmlItem Create_XML_TreeEx(object mVorlauf, bool fAsk);

        bool Import_XML_WithDialog(object rParam);
        bool Import_XML(string pPrjNr, string pBelArt, string pBelNr, string cXmlFileName);

        /// <summary>
        /// Unlike the bool-returning Import_XML, the direct imports return an int. The Ex variant
        /// adds the read-only and numbering flags to the same three leading parameters.
        /// </summary>
        int Import_XML_Direct(string cXmlFileName, bool fOpenIt, bool fAskOverwrite);
        int Import_XML_DirectEx(string cXmlFileName, bool fOpenIt, bool fAskOverwrite, bool fReadOnly, bool fNav60NewNumber);

        IBelege VorlaufFromXml(object xRoot, bool fAskOverwrite, bool fNav60NewNumber);
        bool Scan_XML_Tree(string pPrjNr, string pBelArt, string pBelNr, object xRoot);

        string m_bsLastPrjNr { get; set; }
        string m_bsLastBelArt { get; set; }
        string m_bsLastBelNr { get; set; }
    }

    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF80000602F0"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBelegInit
    {
        /// <summary>
        /// Each typed Create method takes a number, a project and a customer. CreateBelegX takes
        /// the document kind as the int nArt, and CreateProjekt has no number parameter.
        /// </summary>
        IBelege CreateAngebot(int mNummer, string PrjNr, string KdNr);
        IBelege CreateAuftrag(int mNummer, string PrjNr, string KdNr);
        IBelege CreateMaterialschein(int mNummer, string PrjNr, string KdNr);
        IBelege CreateLieferschein(int mNummer, string PrjNr, string KdNr);
        IBelege CreateReservebeleg(int mNummer, string PrjNr, string KdNr);
        IBelege CreateMahnung(int mNummer, string PrjNr, string KdNr);
        IBelege CreateRechnung(int mNummer, string PrjNr, string KdNr);
        IBelege CreateGutschrift(int mNummer, string PrjNr, string KdNr);
        IBelege CreateTeilrechnung(int mNummer, string PrjNr, string KdNr);
        IBelege CreateSchlussrechnung(int mNummer, string PrjNr, string KdNr);

        IBelege CreateBelegX(int mNummer, string PrjNr, string KdNr, int nArt);
        IBelege CreateProjekt(string PrjNr, string KdNr);

        // Helper Methoden
        bool TestBelegNummer(string pPRJNR, string pBELEGART, string pBELEGNR);
    }

    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF80000928E0"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBelKalkListe
    {
        bool fDesignMode { get; set; }

        void PreviewExEx(object oBTree, int nReport, string cParams, bool bMassText);
        void PreviewEp(object oBTree, int nReport, string cParams);
    }

    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF80000950F0"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBelMassPrint
    {
        void Raumaufmass(object oBTree, int nVonAufmass, int nBisAufmass, string cRaumFilter);
    }

    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF8000043850"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBelBuch
    {
        /// <summary>
        /// The m_Is… flag properties and the parameterless Is… methods below are separate members
        /// of the contract, so COM callers may use either form.
        /// </summary>
        int m_FibuType { get; set; }
        bool m_IsDatevFibu { get; set; }
        bool m_IsBedavFibu { get; set; }
        bool m_IsIstVersteuerer { get; set; }
        bool m_IsImmerDirect { get; set; }
        bool m_IsMitVerdichtung { get; set; }
        bool m_IsVerbExtern { get; set; }

        IBelegMwstSummen recMwstSummen { get; set; }
        IMwstKennzeichen recMwstKennzeichen { get; set; }
        IBelegMwstKennzeichen recBelegMwstKennzeichen { get; set; }

        BelegMwstSummenCalc oMwstCalc { get; set; }

        bool MahnwesenAktualisieren(object Bel, bool bUpdateClosed, bool bInteractive);

        IBelPos GetMwstPos(object recAmvz, object recRoot);
        IBelPos GetNextSibling(object recAmvz, object oRec);
        IFileRef GetAttachmentFileRef(object recAmvz);

        bool T3FibuExport(string bsKladdenCode);

        void AdressenAnDatev();
        string GetExternalFibuName();
        bool IsDatevFibu();
        bool IsBedavFibu();
        bool IsIstVersteuerer();
        bool IsImmerDirect();
        bool IsMitVerdichtung();
        bool InKladdeVerbuchen(int Recno, bool bDirektHW, bool bSperren);
        bool InKladdeVerbuchenEx(int Recno, bool bDirektHW, bool bSperren, bool bZwachOnly);
    }

    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF800002D6F0"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBeleg_vbs
    {
        /// <summary>
        /// The opened document objects, the current position record and bIsOpened are settable
        /// properties, so a script can read or swap them between Open and Close.
        /// </summary>
        ITmpBelMain B { get; set; }
        IBelege Vorlauf { get; set; }
        IBelKopfExt VorlaufEx { get; set; }
        IBelPos CurrPosRec { get; set; }
        bool bIsOpened { get; set; }

        bool Open(string PrjNr, string BelArt, string BelNr);
        void Close();
        void Save();
        void Drucken();
        void Numerieren();
        void Spoolen();
        void Preview();

        void SetDatum(string bsDate);
        string GetDatum();

        void GotoPos(object pPos);
        void GotoRoot();
        void GotoVortext();
        void GotoNachtext();
        void GotoNachtextEx();
        void SummenAktuell();

        /// <summary>
        /// Creation methods come in _Next and _Child pairs that insert relative to the current
        /// position, and each returns a bool to the script.
        /// </summary>
        bool CreateText_Next();
        bool CreateText_Prev();
        bool CreateText_Child();

        bool CreateSuSp_Next();
        bool CreateSuSp_Child();

        bool CreateZwisu_Next();
        bool CreateZwisu_Child();

        bool CreateZubehoer_Next();
        bool CreateZubehoer_Child();

        bool CreatePosition_Next();
        bool CreatePosition_Child();

        bool CreateTitel_Next();
        bool CreateTitel_Child();

        bool CreateTitel();
        bool CreatePosition();
        bool CreatePaket();
        bool CreateZwisuPosition();
        bool CreateBetrag();
        bool CreateText();
        bool CreatePaketPosition();
        bool CreateGewerk();
        bool CreateLose(int pGewerk);

        void DeleteMwst();
        void DeleteText();
        Beleg_vbs_CurrPos CurrPos();

        /// <summary>
        /// Each text kind (A, R, D) has a setter returning bool and a getter returning string. Both
        /// take the Beleg_vbs_CurrPos value that CurrPos() returns.
        /// </summary>
        bool SetPosTextA(Beleg_vbs_CurrPos Pos, string bsText);
        string GetPosTextA(Beleg_vbs_CurrPos Pos);

        bool SetPosTextR(Beleg_vbs_CurrPos Pos, string bsText);
        string GetPosTextR(Beleg_vbs_CurrPos Pos);

        bool SetPosTextD(Beleg_vbs_CurrPos Pos, string bsText);
        string GetPosTextD(Beleg_vbs_CurrPos Pos);
    }
}
