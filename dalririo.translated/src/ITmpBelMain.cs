/*
 * Declares a single COM-visible dual interface that exposes one object's state and operations to
 * COM and .NET callers, and holds no code of its own. The state appears as read/write properties
 * of flags, counters, strings and references to types brought in by the using directives, plus two
 * get-only IsaRecord properties at the end. The operations mostly take record references as
 * object, which COM marshals as VARIANT, together with strings, ints, doubles and bools passed by
 * value. Results can therefore come back only through return values or through changes made to
 * objects that are passed in. The interface fixes no call order and no shared state beyond what
 * its properties expose.
 */
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;
using System;
using System.Runtime.InteropServices;
using dalririo.translated.TmpBelMain_classes;

namespace dalririo.translated
{
    /// <summary>
    /// The GUID is the interface's identity to COM. If it changes, clients and type libraries
    /// registered against the old value can no longer find the interface, so it must stay fixed as
    /// long as the member list stays compatible.
    /// </summary>
    [Guid("7435426D-10C0-4B3A-9CA3-BF800006D720")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITmpBelMain
    {
        /// <summary>
        /// Plain 32-bit integers; the type sets no range on them, so zero and negative values are
        /// accepted at the interface boundary.
        /// </summary>
        int nCurrProgVers { get; set; }
        int nMinProgVersPosition { get; set; }
        /// <summary>
        /// Properties typed by interfaces from the imported namespaces marshal to COM as interface
        /// pointers. This differs from the object-typed method parameters further down, which
        /// travel as VARIANT.
        /// </summary>
        IBelege mVorlauf { get; set; }
        IBelKopfExt mVorlaufEx { get; set; }
        IBelFormHeader mVorlaufPrt { get; set; }
        /// <summary>
        /// Unlike its neighbours, this property is typed by a class rather than an I-prefixed
        /// interface. Anything assigned through the setter must therefore be that class or derive
        /// from it.
        /// </summary>
        CBelPosHandler oBPHandler { get; set; }
        IAufmassInput mMassInput { get; set; }
        IBelPos recTree { get; set; }
        /// <summary>
        /// SetBelegKey further down takes a string under the same name root. Nothing in the
        /// interface ties the two together, so they need not behave alike when one is used in place
        /// of the other.
        /// </summary>
        string mBelegKey { get; set; }
        string mRefKeyRoot { get; set; }
        INichteisen mFsNe { get; set; }
        IAnschriften mFsAd { get; set; }
        int mCountPos { get; set; }
        bool mReadOnly { get; set; }
        bool modified { get; set; }
        IBelNe mRecNe { get; set; }
        IBelAdresse mRecBelAdr { get; set; }
        IStatusfelder recStatus { get; set; }
        bool mUniqueRefs { get; set; }
        bool bPreviewOK { get; set; }
        bool bDrkNurZusammen { get; set; }
        bool bKupferSumme { get; set; }
        bool bPosInitDrkLF { get; set; }
        bool m_bAltMode33 { get; set; }
        int nMaxZusEbene { get; set; }
        /// <summary>
        /// Typed as object, so it travels as a VARIANT and can hold any value, including a COM
        /// object or nothing at all. Callers get no compile-time check on what they store here.
        /// </summary>
        object oLocalTransaction { get; set; }
        bool bRefreshSuSp { get; set; }
        bool mKGruppenAufschlag { get; set; }
        bool mSollAufToNepPos { get; set; }
        bool mInitLohnPerH { get; set; }
        bool mUseSollEkJe1 { get; set; }
        /// <summary>
        /// SetUIEnabled near the end takes the same kind of bool. Both are part of the contract,
        /// and nothing here requires the property setter and the method to agree.
        /// </summary>
        bool bUIEnabled { get; set; }
        /// <summary>
        /// SetAutoXmlSave and InitAutoXmlSave near the end share this name root. The interface does
        /// not state whether they act on this value.
        /// </summary>
        bool bAutoXmlSave { get; set; }
        bool bBelKGruppen { get; set; }
        bool mbDropSetItems { get; set; }
        IcraftsMgtOzCalculator oOzCalc { get; set; }
        IBelPosDimension recPosDim { get; set; }
        IBelMassPosRef mRecAmPosRef { get; set; }
        /// <summary>
        /// DisableSaveAlways near the end takes a bool under the same name root. As with the other
        /// property/method pairs, the interface itself does not link them.
        /// </summary>
        bool bDisableSaveAlways { get; set; }
        /// <summary>
        /// The members from here to bDisableFilter are plain settable values: bools, BSTR strings
        /// and ints. The methods GetFilterType1, SetFilterType1, ResetFilter and the combo methods
        /// near the end work under related names. The interface enforces no consistency between
        /// these fields and those calls.
        /// </summary>
        bool bFltMarkierte { get; set; }
        bool bFltPosEbene { get; set; }
        bool bFltSatzArten { get; set; }
        bool bFltSatzArt6 { get; set; }
        bool bFltSatzArt7 { get; set; }
        bool bFltSatzArt8 { get; set; }
        /// <summary>
        /// String properties marshal to COM as BSTR; a COM client may pass a null BSTR, which
        /// arrives in .NET as null rather than as an empty string.
        /// </summary>
        string cFltArtNr { get; set; }
        string cFltDimCode { get; set; }
        string cFltDimValue { get; set; }
        string cFltDimCode2 { get; set; }
        string cFltDimValue2 { get; set; }
        string cFltFieldName { get; set; }
        string cFltFieldValue { get; set; }
        string cFltFieldName2 { get; set; }
        string cFltFieldValue2 { get; set; }
        /// <summary>
        /// These share their names with the GetFilterType1/SetFilterType1 and
        /// GetFilterType2/SetFilterType2 method pairs. They are plain ints whose type fixes no
        /// valid range.
        /// </summary>
        int mFilterType1 { get; set; }
        int mFilterType2 { get; set; }
        int nKGrpFilter { get; set; }
        bool bDisableFilter { get; set; }
        bool mIfuerelKtr { get; set; }
        string mPrtLastRefKey { get; set; }
        craftsMgtTextML mPrtLastText { get; set; }
        IBuchungsGruppe recLuBuchGrp { get; set; }
        /// <summary>
        /// GetDefBuchGrp also returns a string under this name root. One is settable state and the
        /// other a call, and the interface does not promise that they match.
        /// </summary>
        string g_DefBuchGrp { get; set; }
        IBelegMwstKennzeichen recLuBelegMwstKennzeichen { get; set; }
        craftsMgtTextML m_Disclaimer { get; set; }

        /// <summary>
        /// Takes the group as a string and returns the typed IBuchungsGruppe, the same type that
        /// the recLuBuchGrp property holds.
        /// </summary>
        IBuchungsGruppe luBuchGrp(string Grp);
        string CalcMaskedOz(string cOZ, string cMaske);
        string CalcPublicOz(string cOZ, string cMaske, bool bLTrim0);
        string CalcPublicPosNr(string cPosNr);
        string GetDefBuchGrp();
        void InitMwstSplit(bool bResetAll, bool bTempTables, string bsDefBuchGrp);
        /// <summary>
        /// The form argument here and in the following methods is object, so any form reference a
        /// COM client holds can be passed without a type check at the boundary. The read-only
        /// variant takes two of the five arguments that BelegLadenExEx takes.
        /// </summary>
        bool BelegLadenReadOnly(string cKey, object oFORM);
        /// <summary>
        /// Three trailing bools and a string follow positionally. Because two of the bools share
        /// one type, swapping them still compiles and runs.
        /// </summary>
        bool BelegLadenExEx(string cKey, object oFORM, string RootRefKey, bool fUseTransaction, bool fRdOnly);
        void TestHasBelKalkGruppen();
        bool NeedToSave(object oFORM, bool fAskVerbucht);
        string AskForSave(string cYesNo);
        void BelegSchliessen(object oFORM);
        void BelegSchliessenEx(object oFORM, bool fAskVerbucht);
        void BelegSpeichern(object oFORM);
        void BelegSpeichernAutoXml(object oFORM);
        void BelegSpeichernEx(object oFORM, bool fXML, bool fXMLAsk);
        bool AdresseAusStammdaten(object rec, string cDestDebNr);
        void TransferKundeToVorlauf(object rec);
        void CalcPosEbene();

        /// <summary>
        /// Returns nothing, so any record it creates can only be reached afterwards through
        /// properties or lookup methods, not through the call itself.
        /// </summary>
        void CreateEmptyBeleg(object recPos, string RootRefKey);
        void TestAufmasse();
        void TestAufmasse2(bool bAufmass, bool bTeile, bool bAbschnitte);
        void FormularLaden();
        void FormularLadenByFormNo(int nFormNo);
        bool IndFormularVorhanden();
        bool FormularAbleiten();
        void FormularStandard();
        bool TestModify();
        void TestProgVers();
        void SetAbwVK2Lohn(double nValue);
        void SetInitFaktor1(double nValue);
        void TestAbwVk2Lohn();
        void TestDruckFlags();
        ItmpOZmap CreateTempOZMap();
        string GetShortPosNr(string cPosNr, bool bReplaceDotDot);
        /// <summary>
        /// The ten InitSatzArt methods differ only by the number in their name and by whether the
        /// parameter is called rData or xRec. Each takes one object and returns void, so a failure
        /// can surface only as an exception, which a COM caller receives as a failing HRESULT.
        /// </summary>
        void InitSatzArt12(object rData);
        void InitSatzArt13(object rData);
        void InitSatzArt15(object rData);
        void InitSatzArt4(object xRec);
        void InitSatzArt6(object xRec);
        void InitSatzArt7(object xRec);
        void InitSatzArt8(object xRec);
        void InitSatzArt17(object xRec);
        void InitSatzArt50(object xRec);
        void InitSatzArt51(object xRec);
        string IncRefKey(string cKey);
        string GetPosText(object rPos);
        craftsMgtTextML GetPosTextO(object rPos);
        bool SetPosText(object rPos, string cText);
        void ClearPosTextCache();
        void ClearPosMassCache();
        bool SetPosTextFromStamm(object rPos, object recStamm);
        bool SetLangTextFromStamm(object rPos, object recStamm);
        bool SetLangTextFromTextNr(object rPos);
        string GetBildName(object rPos);
        void ChangeKtxt1(object rData, string mNewText);
        /// <summary>
        /// bCache is a plain flag. The text, the line count and the line and token accessors below
        /// are separate calls, so a caller that combines them makes several round trips.
        /// </summary>
        string GetAufmassText(object rPos, bool bCache);
        int GetAufmassZeilenZahl(object rPos, bool bCache);
        /// <summary>
        /// Line and token positions are plain ints. The signatures fix neither whether counting
        /// starts at 0 or 1 nor what happens past the end.
        /// </summary>
        string GetAufmassZeile(object rPos, int nZeile);
        string GetAufmassLineToken(object rPos, int nZeile, int nToken);
        string CalcExtraField(string cFieldName, object rData);
        /// <summary>
        /// Amounts throughout the interface are double, not decimal, so they carry binary
        /// floating-point rounding. Comparing computed sums for exact equality needs a tolerance.
        /// </summary>
        double Stamm2BelWae(double dPreis);
        string GetUZProperty(string cPropName);
        string LastSchriftFeld(string cFieldName);
        double NeZeilenPreis(object recNe);
        double NePositionsEk(object rPos);
        double KupferGewicht(object rPos);
        double AluminiumGewicht(object rPos);
        double NichteisenGewicht(object rPos, string cArt);
        /// <summary>
        /// Returns object, so a COM caller receives a VARIANT whose subtype may vary with the field
        /// and bFormat. CalcFieldD takes the same position and field name but is declared to return
        /// a double.
        /// </summary>
        object CalcFieldX(object rPos, string cFieldName, bool bFormat);
        double CalcFieldD(object rPos, string cFieldName);
        /// <summary>
        /// Four bools follow rData positionally. Because they all share one type, a caller can swap
        /// two of them without any compile-time or COM-side error.
        /// </summary>
        bool CalcPosition(object rData, bool bCalcIt, bool bSummChilds, bool bSummReku, bool bSummParents);
        bool CalcPositionWithParentsEx(object rData, bool bParents);
        bool CalcPositionWithParents(object rData);
        bool CalcZwisummParents(object rData);
        bool CalcSuSpParents(object rData);
        void CalcPosLeistung(object rData);
        void CalcPosZubehoer(object rData);
        void CalcPosZwisumme(object rData);
        void CalcPosSummNode(object rData);
        void CalcPosRabatt(object rData);
        /// <summary>
        /// Takes two records, both as object, followed by two bools. The order of rData and rData2
        /// is the only thing distinguishing them at the call site.
        /// </summary>
        void SummChildsPosition(object rData, object rData2, bool bCalcIt, bool bSummReku);
        void SummChildsSummNode(object rData, object rData2, bool bCalcIt, bool bSummReku);
        bool NEP(object rData);
        /// <summary>
        /// OnFieldValidate and the ten OnFieldValidate methods after it share one signature: a
        /// record, the field name as a string, and the new value as object. Because the value
        /// arrives as a VARIANT, it may be a string, a number or empty depending on the caller.
        /// </summary>
        bool OnFieldValidate(object rData, string mFieldName, object mNewText);
        bool OnFieldValidateZwisumm(object rData, string mFieldName, object mNewText);
        bool OnFieldValidateSuSp(object rData, string mFieldName, object mNewText);
        bool OnFieldValidateZubehoer(object rData, string mFieldName, object mNewText);
        bool OnFieldValidatePosition(object rData, string mFieldName, object mNewText);
        bool OnFieldValidatePaket(object rData, string mFieldName, object mNewText);
        bool OnFieldValidateSummNode(object rData, string mFieldName, object mNewText);
        bool OnFieldValidateVerteilung(object rData, string mFieldName, object mNewText);
        bool OnFieldValidateMWSt(object rData, string mFieldName, object mNewText);
        bool OnFieldValidateBetrag(object rData, string mFieldName, object mNewText);
        bool OnFieldValidateTeilRech(object rData, string mFieldName, object mNewText);
        void TeilrechnungZuordnen(object rData, object rTeilRech);

        void AllesNeuSummieren();
        double CalcAbsolutMenge(object rData);
        bool CalcAbsolutNEP(object rData);
        /// <summary>
        /// The Valid and Validate methods in this group return void, so any rejection of mNewText
        /// can only appear as an exception or as a change to rData.
        /// </summary>
        void CalcBruttoFromNetto(object rData, object mNewText);
        void ValidPosPreis(object rData, object mNewText);
        void ValidatePreisJe(object rData, object mNewText);
        void ValidVkMatLeistung(object rData, object mNewText);
        void ValidVkMatLeistungEx(object rData, object mNewText, bool bNotNegativ);
        void ValidVkLohnLeistung(object rData, object mNewText);
        void ValidPosEPLeistung(object rData, object mNewText);
        bool OnValidateEinheit(object rData, object mNewText);
        string FormatPosNr(string cText);
        void RenumberChilds(object oRec);
        void GenAutoPosNr(object oRec);
        double CalcPercent(double dValue, double dBasis);
        bool ValidateMarked(object rData, object mNewText);
        void ValidPosFremd(object rData, object mNewText);
        /// <summary>
        /// Unlike the neighbouring validators, the new value here is typed int rather than object.
        /// Callers must supply a 32-bit integer, not an arbitrary VARIANT.
        /// </summary>
        bool ValidPosKGruppe(object rData, int mNewText);
        /// <summary>
        /// Adds two bools after the int; as with the plain form, the int parameter keeps the name
        /// mNewText even though it is numeric.
        /// </summary>
        bool ValidPosKGruppeEx(object rData, int mNewText, bool fSetAufschlag, bool fCalcIt);
        void NachtragMarkieren(object oRec, int nNT);

        void KalkGruppeMarkieren(object oRec, int nKG);
        void MarkiereVonBis(object rVon, object rBis);
        void MarkiereGefilterte();
        bool TestZZInfo(object oRec);
        void OnValidateZZGrpNr(object rData, object mNewText);
        void OnValidateZZLfdNr(object rData, object mNewText);
        bool GetEk2JN(object rData);
        void SetEk2JN(object rData, bool bSet);
        bool GetCalcDimSum(object rData);
        void SetCalcDimSum(object rData, bool bSet);
        string CalcPublicDocNo();
        void ValidateAufwand(object rData, object mNewText);
        void ValidateProdFaktor(object rData, object mNewText);
        void CalcPosNewSummensp(object rData);
        bool CalcSuSpNEP(object rData);
        IBelSummenSpeicherRefs GetSupRefFromPos(string cRefKey, string cSuSpNr);
        int AddPosToSuSp(object rData, string cSuSpNr);
        /// <summary>
        /// Adds a bool and a double to AddPosToSuSp's arguments. Both forms return an int, whose
        /// meaning the signature does not fix.
        /// </summary>
        int AddPosToSuSpEx(object rData, string cSuSpNr, bool bTeilMenge, double nTeilMenge);
        void InvalidateSuSpRefs(string cSuSpNr);
        void CalcPosOldSummensp(object rData);
        void AddVonBisToSusp(string mSuSpNr, object rVon, object rBis);
        bool RootSummieren();
        /// <summary>
        /// tmpMat, tmpLohn and tmpFremd are doubles passed by value. Whatever the method does with
        /// them cannot change the caller's variables, so any accumulated result must land in the
        /// objects passed in.
        /// </summary>
        void PosMwstSummieren(object recData, object recData2, object recMwst, object recMwst2, double tmpMat, double tmpLohn, double tmpFremd);
        /// <summary>
        /// Ten arguments, all by value apart from the two object records. The three strings and
        /// five doubles are positional, so a swapped pair of doubles, for example dLohn and dMat,
        /// still compiles.
        /// </summary>
        void PosMwstSummieren_SetAnteil(object recData, object recMwst, string bsBereich, string bsKzMwst, string bsBuchGrp, double dLohn, double dMat, double dFremd, double dRabatt, double dSonst);

        /// <summary>
        /// Shares the leading object, object, string, string, string order of
        /// PosMwstSummieren_SetAnteil but ends with dSonst and dBrutto instead of five amounts.
        /// </summary>
        void TRMwstSummieren_SetAnteil(object recData, object recMwst, string bsBereich, string bsKzMwst, string bsBuchGrp, double dSonst, double dBrutto);
        /// <summary>
        /// Both arguments and the result are doubles. The signature itself neither guards against a
        /// zero or negative rate nor fixes whether the rate is a fraction or a percentage.
        /// </summary>
        double ErmittleNettoAusBrutto(double dBrutto, double dSatz);
        double CalcUstKfm(double dBasis, double dSatz);
        bool IsNetto13b();
        IBelPos GetMwstPos();
        /// <summary>
        /// mSatzArt is an int, not an enum, so the type does not constrain which values are valid.
        /// </summary>
        bool Insert_BlankEx(object xRec, int mSatzArt);
        bool Insert_Blank(object xRec);
        bool Insert_BlankPosition(object xRec);
        bool Insert_BlankPaket(object xRec);
        bool InsertNext(object xRec, object xRecFrom, int nSatzArt);
        bool InsertPrev(object xRec, object xRecFrom, int nSatzArt);
        bool InsertChild(object xRec, object xRecFrom, int nSatzArt);
        /// <summary>
        /// Each Create method takes its anchor as object but returns the typed IBelPos. Because any
        /// IBelPos is also an object, a result can be passed straight back in as the next anchor.
        /// </summary>
        IBelPos CreatePrevTextPos(object rFrom);
        IBelPos CreateNextTextPos(object rFrom);
        IBelPos CreateChildTextPos(object rFrom);
        IBelPos CreatePrevTitel(object rFrom);
        IBelPos CreateNextTitel(object rFrom);
        IBelPos CreateChildTitel(object rFrom);
        IBelPos CreateNextPosition(object rFrom);
        IBelPos CreateChildPosition(object rFrom);
        IBelPos CreatePrevPaket(object rFrom);
        IBelPos CreateNextPaket(object rFrom);
        IBelPos CreateChildPaket(object rFrom);
        IBelPos CreateNextZubehoer(object rFrom);
        IBelPos CreateChildZubehoer(object rFrom);
        IBelPos CreateNextZwisu(object rFrom);
        IBelPos CreateChildZwisu(object rFrom);
        IBelPos CreateNextSuSp(object rFrom);
        IBelPos CreateChildSuSp(object rFrom);
        IBelPos CreateNextBetrag(object rFrom);
        IBelPos CreateNextMWSt(object rFrom);
        IBelPos CreateNextFloskel(object rFrom);
        IBelPos CreateNextMWStSplit(object rFrom);
        IBelPos CreateChildMWStSplit(object rFrom);
        bool TitelInUntertitelWandeln(object recPos);
        bool PositionInPaketWandeln(object recPos);
        bool PaketAufloesen(object recPkt);
        bool TitelAufteilen(object recFrom);
        string AskPictureFileName(string cDefName, string cDefExt);
        bool Insert_Position_Enabled(object xRec);
        /// <summary>
        /// The Ex variant adds a double quantity; the plain form has no quantity argument at all.
        /// </summary>
        IBelPos Insert_Position_OnDefault(object xRec, object recTeil);
        IBelPos Insert_Position_OnDefaultEx(object xRec, object recTeil, double dMenge);
        bool Insert_UPos_Enabled(object xRec);
        IBelPos Insert_UPos_OnDefault(object xRec, object recTeil);
        IBelPos Insert_UPos_OnDefaultEx(object xRec, object recTeil, double dMenge);
        bool Insert_Paket_Enabled(object xRec);
        bool Insert_Paket_EnabledEx(object xRec, bool bUPosAllowed);
        IBelPos Insert_Paket_OnDefault(object xRec, object recKoan);
        IBelPos Insert_UPaket_OnDefault(object xRec, object recKoan);
        bool Insert_Zubehoer_Enabled(object xRec);
        IBelPos Insert_Zubehoer_OnDefault(object xRec, object recTeil);
        bool Insert_NextTitel_Enabled(object xRec);
        bool Insert_ChildTitel_Enabled(object xRec);
        bool Insert_ParentTitel_Enabled(object xRec);
        bool Insert_Titel_Enabled(object xRec);
        IBelPos Insert_Titel_OnNext(object xRec);
        IBelPos Insert_Titel_OnChild(object xRec);
        IBelPos Insert_Titel_OnParent(object xRec);
        IBelPos Insert_Zubehoer_FromBelpos(object xRec, object recBP);
        IBelPos Insert_UPos_FromBelPos(object xRec, object recBP);
        IBelPos Insert_UPaket_FromBelPos(object xRec, object recBP);
        IBelPos Insert_Position_FromBelPos(object xRec, object recBP);
        IBelPos Insert_Paket_FromBelPos(object xRec, object recBP);
        IBelPos Insert_Paket_FromBelPosEx(object xRec, object recBP, bool bSubEnabled);
        IBelPos Insert_NextTitel_FromBelPos(object xRec, object recBP);
        IBelPos Insert_ChildTitel_FromBelPos(object xRec, object recBP);
        IBelPos Insert_ParentTitel_FromBelPos(object xRec, object recBP);
        bool Insert_Text_Enabled(object xRec);
        /// <summary>
        /// nType is an int with no enum, so its valid values are not fixed by the type.
        /// </summary>
        IBelPos Insert_Text_FromBelPos(object xRec, object recBP, int nType);
        IBelPos InsertService(object xRec);
        /// <summary>
        /// oItemNode is passed as object, so any node object a caller holds is accepted at the
        /// boundary.
        /// </summary>
        IBelPos Insert_Position_From_DBD_GAEB(object xRec, object oItemNode);
        IBelPos Insert_TextPos_From_DBD_GAEB(object xRec, object oItemNode);
        IBelPos Insert_Zwisu_From_DBD_GAEB(object xRec, object oItemNode);
        IBelPos InsPosFromSearchHlp(object rPos, object rDATA);
        IBelPos InsPosFromIDS(object rPos, object WkRet, object rDATA);

        void Spoolen();
        void InsArchivDrucken();
        void AlsPdfDrucken(bool bOpenDirect);
        /// <summary>
        /// Returns a string, whereas AlsPdfDrucken returns nothing. The bool parameter is the only
        /// input.
        /// </summary>
        string AlsPdfSpoolen(bool bAsk4FileNameParam);
        void RechnungsAnhangRegistrieren(string bsPdfName);
        string GetDefaultTargetName();
        void Drucken();
        void DruckenAuf(string cDeviceName);
        void DruckenEx(bool paramNurZusammen);
        /// <summary>
        /// Unlike DruckenEx, which takes one of these bools and returns void, this variant takes
        /// two bools and returns a string.
        /// </summary>
        string SpoolenEx(bool paramNurZusammen, bool bSummieren);
        void DruckenAnBauleiter();
        void Preview();
        void Zusammenstellung();
        void Titelzusammenstellung();
        void KalkulationsListe();
        void KalkulationsListeNeu();
        void KalkulationsListeAlt();
        void ZeitvorgabeListe();
        void Kurzfassung();
        void AufmassListe();
        void Materialauszug();
        void Raumaufmass(int nVonAufmass, int nBisAufmass, string cRaumFilter);
        void PreisspiegelDrucken();
        string MakePrtFile();
        string MakePrtFileEx(string cFileName);
        void InvalidatePreview();
        void SetPreviewValid();
        void InvalidatePreviewRefs(object rData);
        void DropPreviewRefs(object rData);
        void PreviewArrange(object rData, bool bSetOK);
        /// <summary>
        /// Both take and return plain ints, with no range stated. Callers have to keep the argument
        /// within whatever the preview holds.
        /// </summary>
        int PageNoFromLine(int nZeile);
        int LineNoFromLine(int nZeile);
        int GetPreviewRecno(string cPosRefKey);
        bool FillPreviewTable();
        void ClearPreviewTable();
        bool FillPreviewRekursiv(object rTree);
        bool FillPreviewChilds(object rTree);
        void OnFillZwisumm(object rTree);
        /// <summary>
        /// FixText, FixText2 and FixTextR share the signature (string, int nLen) and return a
        /// string. The int allows zero and negative lengths at the boundary.
        /// </summary>
        string FixText(string cText, int nLen);
        string FixText2(string cText, int nLen);
        string FixTextR(string cText, int nLen);
        bool TestAddPage(int nZeile);
        bool TestClosePage(int nZeile);
        bool ClosePageEx(int nZeile, bool fUebertrag);
        bool ClosePage(int nZeile);

        /// <summary>
        /// The row type is a free string and the subtype an int, so neither is checked against a
        /// fixed set by the signature.
        /// </summary>
        void AddDispLine(string cRefKey, string cZeilenTyp, int nSubTyp);
        void AddDispLineWithTest(string cRefKey, string cZeilenTyp, int nSubTyp);
        void ArrangeLinesFromBottom(int nCount);
        void ChangeDispLineTyp(string cZeilenTyp);
        void AddLineFeedOrFormFeed(object rTree);
        string CalcPrintHeaderLine(object rData, string cZeilenTyp, int nSubTyp, int nSeite);
        int PrtLineCount(int nLines);
        void PreviewClearDropped(object recFrom, bool bValidateAfter);
        void MoveDisplayData(object recTo, object recFrom);
        bool FindDroppedLine(object recDisp);
        bool FindNextContentLine(object recDisp);
        bool GetDrkUPos(object rTree);
        bool GetDrkZube(object rTree);
        bool GetDrkUPosPr(object rTree);
        IBelFormLineTypes FindFormDetailGroup(object recDisplay, object recPos, bool fNotBkGnd);
        IBelFormLineData FindFormTextDetail(object recDisplay, object recPos);
        IBelFormLineData FindFormTextDetailInd(object recDisplay, object recPos);
        IBelFormLineTypes FindFormDetailsInd(object recDisplay, object recPos);
        string GetAttachmentName(object recAttm);
        string GetDisclaimerText(bool bWithPdfDisclaimer, string bsAttachmentList);
        void SetDisclaimer(string bsDisclaimer);
        void OnFillFloskel(object rTree);
        bool GetDrkFaelligkeit();
        bool GetDrkSkonto();
        craftsMgtTextML GetPosTextEx(object rPos);
        string FormatFloskelField(object rPos, string paramFieldName);
        string GetFloskelField(object rPos, string paramFieldName);

        bool SetPaketStammdaten(object rTree, object rKoan, bool bCalcIt);
        bool SetPaketStammdaten2(object rTree, object rKoan, bool bCalcIt);
        bool SetPositionStammdaten(object rTree, object rTeil, bool bCalcIt);
        void DropBisherigesZubehoer(object rPos);
        bool SetZubehoerStammdaten(object rTree, object rTeil, bool bCalcIt);
        void StammTeileTexteUebernehmen(object rTree, object rTeil);
        void StammPaketTexteUebernehmen(object rTree, object rKoan);
        void StammTeileNeUebernehmen(object rTree, object rTeil);
        void StammTeileDimUebernehmen(object rTree, object rTeil);
        double NeTagesPreisFromBasisGewicht(double dKgJeBasis, string cNeKz);
        bool ValidPosArtNr(object rPos, string cArtNr);
        bool ValidZbArtNr(object rPos, string cArtNr);
        bool ValidPktArtNr(object rPos, string cArtNr);
        void BelPosDatenFromBelPosDaten(object rTree, object rFrom);
        void BelPosDatenFromClipboardDaten(object rTree, object rFrom);
        void RekuBelPosDatenFromBelPosDaten(object rTree, object rFrom);
        bool TestSollEkJe1(object rTree, object rTeil);
        bool TestProjektpreise(object rTree, object rTeil);

        void InitMassInput();
        string LuAufmassFieldEx(object oCtl, string cFieldName);
        string LuAufmassField(string cPosRef, string paramFieldName);
        /// <summary>
        /// Unlike OnFieldValidate, the new value here is typed string, so a COM caller's numeric
        /// VARIANT must be converted before the call.
        /// </summary>
        bool OnAufmassValidate(object rData, string mFieldName, string mNewText);
        void NEP_Aufmasswarnung(object rec);
        void REBStatusReset(object recAM10);
        bool MengeInAufmassSpeichern(object recPos, double dMenge);
        void RestAufmessen(object recPos, bool bBauabschnitt);

        bool VerarbeitenZuAuswahl(object oFORM);
        bool VerarbeitenWithForm(object oFORM);
        bool ExportGaeb(object oFORM, int nDP);
        bool ExportGaebEx(object oFORM, int nDP, bool bAll);
        bool ExportXRechnung(object oFORM);
        void ShowXRechnung();
        void CalcGaebOZs();
        void VA2Bestellung_Verdichten(object Kopf, object VAStruct);
        /// <summary>
        /// Seven positional arguments, the last three all ints, so nPosNr, nLfdNrFirst and
        /// nLfdNrLast can be mixed up without any error.
        /// </summary>
        void TreeVerdichten_Best(object Kopf, object VAStruct, object pDst, object pParent, int nPosNr, int nLfdNrFirst, int nLfdNrLast);
        void NullMengeUnterdruecken_Best(object Kopf, object VAStruct, object pDst);
        void UglCalcPos(object Pos);
        void UglCalcPosNe(object Pos, object Src);
        double NePreis(object recNe);
        bool SaveBestPosText(object recPos, string cText);
        void VA2Beleg_Vorlauf(object DST, object VAStruct, bool fIsTmp);
        void DoVorlaufTransfer(object DST);
        void DoVorlaufExTransfer(object DST);
        void VA2Beleg_Summmenspeicher(object DST, object VAStruct);
        void VA2Beleg_Aufmass(object DST, object VAStruct);
        /// <summary>
        /// nVerdichtung is an int with no enum; the signature does not limit its values.
        /// </summary>
        void VA2Beleg_PosData(object DST, object VAStruct, object pDst, object pSrc, int nVerdichtung);
        void PosTexteKopieren(object dstPos, object srcPos);
        bool IsEmptyOrFloskel(object pSrc);
        bool DoRecordTransfer(object DST, object dstRec, object srcRec, bool bUpdate);
        void VA2Beleg_CalcRestMengen(object dstBeleg, object dstRoot, object srcRoot);
        bool StapelAufmass(object oAList, object oBList);
        double CalcAufmassMenge(object oPos, object oAList, object oBList);
        bool VorlaufdatenUebernehmen(object oStruct, object recFrom);
        void TestBuildArtNrFromPosNr(object oStruct, object recPos);

        bool FillOzTmpTable(object oKopf);
        bool UGLPreiseUebernehmen(object oKopf);
        bool UGLPreiseUebernehmen2017(object oKopf);
        bool UGLPreiseUebernehmenEx(object oKopf, bool bPakete);
        double BetragUmrechnen(string cAltW, string cNeuW, double dBetrag);
        void ScanGaebVKPreise(object rGaebPrice);
        void ScanGaebEKPreise(object rGaebPrice);
        void StoreGaebPreiseToTender(object rGaebSource, object oTender, int nTenderer);
        bool StoreUglPricesToTender(object oKopf, object oTender, int nTenderer);
        void BezuschlageTender(object oTender, int nTenderer);
        void TenderPreiseAlsEk(object oTender);
        void ErstelleBietervergleichsDaten(object oFORM, object oTender);

        double CalcGesamtMenge(object rData);
        bool LagerpositionenErrichten(string bsTableName);
        void TreeVerdichtenLager(object pDst, object pParent, int nLfdNrFirst, int nLfdNrLast);
        bool LagerscheinErrichten(string bsTable);
        bool LagerscheinErrichtenEx(string bsTable, int pTyp);
        string GetLiefWaKonto(string bsArtnr);
        bool CreateTempLagerPosten();
        void CopyPositionenInAblage(object rFrom, bool bMarkedOnly);
        /// <summary>
        /// Eleven positional arguments: two objects, two strings, three ints and four bools,
        /// interleaved. Every one must be supplied in this order, and the int result's meaning is
        /// not fixed by the signature.
        /// </summary>
        int ArtikelTausch(object rPos, string bsLkzAlt, int opLkzAlt, string bsLkzNeu, int opLkzNeu, int opZubehoer, bool opMarked, bool opMitText, bool opMitZeit, bool opPosPreis, object oProtokoll);
        void SortByPosNr(object recParent);
        bool ChildsRabattieren(object rFromP, double dValue);
        void ServiceErrichten(bool bAlle);
        string KGrpFilter(object rPos, bool bCalcAllways);
        bool KGrpValidate(object rData, object mRec, string cFieldName, object dValue);
        void SetAufMatToKGruppe(object rData, int nKGruppe, double dAufMat);
        void SetAufLohnToKGruppe(object rData, int nKGruppe, double dAufLohn);
        void SetOldMLohnToKGruppe(object rData, int nKGruppe, double dMLohn);
        void SetFaktor1ToKGruppe(object rData, int nKGruppe, double dFaktor);
        bool CreateBelKGruppen();
        bool DropBelKGruppen();
        bool CopyBelKGruppenFrom(object srcBeleg);

        bool SearchKGruppe(object rData);
        /// <summary>
        /// The Search and Read methods below return typed Stamm interfaces and take an int
        /// nLocation with no enum. Some take a separate code and number; others take one combined
        /// article string.
        /// </summary>
        IStammPakete SearchStammPaket(string cOldNr, int nLocation);
        IStammPakete ReadStammPaket(string cArtNr, int nLocation);
        IStammpositionen SearchStammPosition(string cLkz, string cNr, int nLocation);
        IStammpositionen ReadStammPosition(string cArtNr, int nLocation);
        IStammpositionen SearchStammZubehoer(string cLkz, string cNr, int nLocation);
        IStammpositionen ReadStammZubehoer(string cArtNr, int nLocation);
        ILangtexte SearchStammLangtext75(string cLkz, string cNr);
        ILangtexte SearchStammLangtext42(string cLkz, string cNr);
        ILangtexte ReadStammLangText(string cArtLkzNr);
        int GetDefPaketSource();
        int GetDefZubehoerSource();
        int GetDefPositionenSource();
        bool ReplaceFromGaeb(string cName);
        bool ReplaceFromGaebEnabled(bool bMessage);

        double CalcEFBAnteil(object rData, int nAnteil);
        double CalcEPAnteil(object rData, int nAnteil);
        int CalcEPAntVH(object rData, int nAnteil);
        void OnValidateEPAntVH(object rData, int nAnteil, object mNewText);
        double CalcEFBZeitGaeb(object rData);
        double CalcEFBZeit(object rData);
        double CalcEFBZeitE(object rData);
        void SetEpAnteileNachEFB223();
        void EinzelpreiseAufgliedern(object rData);
        bool OnHerkunftChoice(object rData);
        void AddKostenDBDKA(object rTree, object xExtKA, string cNameFilter);
        bool SetPosDimension(object rPos, string cDimName, string cDimValue, double nQuantity, string cDimText);
        bool SetPosDimensionEx(object rPos, string cDimName, string cDimValue, double nQuantity, string cDimText, bool fSumm, string cAttmStamp);
        IBelPosDimension GetPosDimension(object rPos, string cDim);
        /// <summary>
        /// Adds fCreate to GetPosDimension's arguments; both return the IBelPosDimension type that
        /// the recPosDim property holds.
        /// </summary>
        IBelPosDimension GetPosDimensionEx(object rPos, string cDim, bool fCreate);
        string GetPosDimensionField(object rPos, string cField);
        bool ValidPosDimField(object rPos, string cDim, object mNewText);
        bool OnDimFieldValidate(object rPos, object rDim, string mFieldName, object mNewText);
        void DimSummenBilden(object rPos, bool bChilds, bool bParents);
        IBelPosDimension FindImportedGaebDim(bool bUrsprung);
        string GetDimAttachmentAsFile(object oDim);
        string SearchDimValue(object rData, string cDimCode);
        void VerteileDimension(object rData, object rDim);

        int CalculateToDo(object rPos);
        string CalculateToDoIcon(object rPos);
        bool SelectToDoChoice(object rPos);

        IBelAdresse BelegDruckAdresse();
        IBelAdresse BelegKundenAdresse();
        IBelAdresse BelegBauleiterAdresse();
        IBelAdresse BelegObjektAdresse();
        IBelAdresse BelegMieterAdresse();
        string Adresszeile(object oAdr, int nZeile);
        /// <summary>
        /// These pairs share names with the mFilterType1 and mFilterType2 properties. Both routes
        /// are callable, and the interface itself does not tie them together.
        /// </summary>
        int GetFilterType1();
        void SetFilterType1(int n);
        int GetFilterType2();
        void SetFilterType2(int n);
        bool IsRecordFilter();
        bool IsRecordFilterSet();
        bool CalcRecordFilter(object oRec);
        /// <summary>
        /// The combo argument is object, so any control reference a caller holds is accepted.
        /// nFilter is a plain int selecting which filter the call concerns.
        /// </summary>
        string SelectFltrCombo(object oCombo, int nFilter);
        string FillFltrCombo(object oCombo, int nFilter);
        void OnChangeFltrCombo(object oCombo, int nFilter, object oCombo2);
        string SelectFltrValCombo(object oCombo, int nFilter);
        string FillFltrValCombo(object oCombo, int nFilter);
        void OnChangeFltrValueCombo(object oCombo, int nFilter);
        string SelectFltrTypeCombo(object oCombo, int nFilter);
        void ResetFilter(int nFilter);

        string FillKGrpFltrCombo(object oCombo, int nToSelect);
        string SelectKGrpFltrCombo(object oCombo, int nToSelect);
        /// <summary>
        /// Shares a name root with the mBelegKey property; as a method it offers no getter, so
        /// reading back the key goes through the property.
        /// </summary>
        void SetBelegKey(string cKey);
        void SetRootKey(string cKey);
        bool GehoertZuBeleg(object oRec);
        /// <summary>
        /// The navigation methods take their start record as object and return IBelPos. Chaining
        /// calls therefore needs no cast on the caller's side.
        /// </summary>
        IBelPos GetNextSibling(object oRec);
        IBelPos GetPrevSibling(object oRec);
        IBelPos GetFirstChild(object oRec);
        IBelPos GetLastChild(object oRec);
        IBelPos GetLastChildEx(object oRec);
        IBelPos GetParent(object oRec);
        IBelPos Get_XRec_Parent(object oRec);
        IBelPos GetRootPos();
        IBelPos LVRoot();
        IBelPos LVStart();
        IBelPos GetBezugsPos(object rPos);
        IBelPos GetBezugsPos2(object rPos);
        bool AufKlappen(object oRec);
        bool AllesAufKlappen(object oRec);
        bool AufKlappenEx(object oRec, bool bRekursiv);
        bool ZuKlappen(object oRec);
        bool DropPosChilds(object recParent);
        bool DropPos(object recPos);
        bool AllePositionenLoeschen();
        bool DropMarked(object rFromP);
        bool IsUnterPos(object xRec);
        bool IsZubehoer(object xRec);
        /// <summary>
        /// Takes the key as a string and returns IBelPos, the same type as the recTree property.
        /// </summary>
        IBelPos LookupTree(string mRefKey);

        string GetBetreff();
        void SetBetreff(string cText);
        bool IsEditable();
        /// <summary>
        /// These three return string rather than DateTime. The text format is not fixed by the
        /// signature, so callers that need a date must parse it themselves.
        /// </summary>
        string BelegDatum();
        string FaelligAm();
        string SkontoBis();
        void SetStatusText(string cText);
        /// <summary>
        /// The currency is passed as a string and the rate as a double, by value; the signature
        /// sets no range on the rate.
        /// </summary>
        void ChangeWaehrungAndKurs(string cKuerzel, double nEurokurs);
        bool PositionSichtbarMachen(object oRec);
        IBelPos PositionsNummerSuchen(string cPosNrToSearch);
        /// <summary>
        /// SetUIEnabled, SetAutoXmlSave, SetDropSetItems and DisableSaveAlways each take a single
        /// bool. Each sits beside a property of a similar name that callers could set directly.
        /// </summary>
        void SetUIEnabled(bool bEnable);
        void SetAutoXmlSave(bool bEnable);
        void InitAutoXmlSave();
        int GetNachkomma();
        void SetDropSetItems(bool bDrop);
        void RegisterSourceGaebFile(string cName, string cGaebType, object xmlScanned);
        string AskOnlyMarked(object recPos, string cInfo);
        string AskOnlyMarkedOrFilter(object recPos);
        void DisableSaveAlways(bool bDisable);
        bool FindGaebPrice(object rPos, object rGaebPrice);
        string GetDocumentFileName();
        string GetInvoiceMailAddress();
        void UpdateVorlauf();
        void UpdateVorlaufEx();

        /// <summary>
        /// These two are the only get-only properties, so COM sees them as read-only. Their
        /// IsaRecord type from saRecordLib differs from the IBelege and IBelKopfExt types used by
        /// the mVorlauf and mVorlaufEx properties.
        /// </summary>
        IsaRecord IVorlauf { get; }
        IsaRecord IVorlaufEx { get; }
    }
}
