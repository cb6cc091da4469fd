/*
 * Holds the state of one loaded document for a COM-visible class and supplies helpers for number
 * formatting and VAT keys that work on that state. DalriRioMain sets version numbers and creates
 * the cached lookup records. InitMwstSplit then fixes the default booking group in g_DefBuchGrp
 * and creates the record that luBelegMwstKennzeichen reads, so it has to run before that lookup.
 * CalcMaskedOz, CalcPublicOz and CalcPublicPosNr reshape ordinal-number strings by a digit mask or
 * by dots, and share OzNrTrim to drop leading zeros. Each lookup keeps one record and searches
 * storage only when the requested key differs from the one it already holds.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using craftsBase;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;
using dalririo.translated.TmpBelMain_classes;
namespace dalririo.translated
{
    //COMVisible True
    //ClassId 7435426D-10C0-4B3A-9CA3-BF800006D721
    //ClassInterface None
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF800006D721")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        public int nCurrProgVers { get; set; }
        public int nMinProgVersPosition { get; set; }
        public IBelege mVorlauf { get; set; }
        public IBelKopfExt mVorlaufEx { get; set; }
        public IBelFormHeader mVorlaufPrt { get; set; }
        public CBelPosHandler oBPHandler { get; set; }
        public IAufmassInput mMassInput { get; set; }
        private PosTextCache mTextCache { get; set; }
        public IBelPos recTree { get; set; }
        private IBelPos recNextRef { get; set; }
        private ItmpBelDisplay recDisplay { get; set; }
        private IBelSummenSpeicher recSuSp { get; set; }
        private IBelSummenSpeicherRefs recSuSpRef { get; set; }
        private IBelPos recSuSpTree { get; set; }
        private IZusatztexte recZTxt { get; set; }
        public string mBelegKey { get; set; }
        public string mRefKeyRoot { get; set; }
        public INichteisen mFsNe { get; set; }
        public IAnschriften mFsAd { get; set; }
        private int mPosEbene { get; set; }
        public int mCountPos { get; set; }
        private int mPageCount { get; set; }
        private ICraftsForm mFORM { get; set; }
        private IBelPos mRecLookup { get; set; }
        public bool mReadOnly { get; set; }
        public bool modified { get; set; }
        public IBelNe mRecNe { get; set; }
        public IBelAdresse mRecBelAdr { get; set; }
        public IStatusfelder recStatus { get; set; }
        public bool mUniqueRefs { get; set; }
        public bool bPreviewOK { get; set; }
        bool bTrHeader { get; set; }
        int nPrtHeadType { get; set; }
        public bool bDrkNurZusammen { get; set; }
        public bool bKupferSumme { get; set; }
        public bool bPosInitDrkLF { get; set; }
        public bool m_bAltMode33 { get; set; }
        public int nMaxZusEbene { get; set; }
        public object oLocalTransaction { get; set; }
        public bool bRefreshSuSp { get; set; }
        public bool mKGruppenAufschlag { get; set; }
        public bool mSollAufToNepPos { get; set; }
        public bool mInitLohnPerH { get; set; }
        public bool mUseSollEkJe1 { get; set; }
        public bool bUIEnabled { get; set; }
        public bool bAutoXmlSave { get; set; }
        public bool bBelKGruppen { get; set; }
        public bool mbDropSetItems { get; set; }
        public IcraftsMgtOzCalculator oOzCalc { get; set; }
        public IBelPosDimension recPosDim { get; set; }
        public IBelMassPosRef mRecAmPosRef { get; set; }
        public bool bDisableSaveAlways { get; set; }
        public bool bFltMarkierte { get; set; }
        public bool bFltPosEbene { get; set; }
        public bool bFltSatzArten { get; set; }
        public bool bFltSatzArt6 { get; set; }
        public bool bFltSatzArt7 { get; set; }
        public bool bFltSatzArt8 { get; set; }
        public string cFltArtNr { get; set; }
        public string cFltDimCode { get; set; }
        public string cFltDimValue { get; set; }
        public string cFltDimCode2 { get; set; }
        public string cFltDimValue2 { get; set; }
        public string cFltFieldName { get; set; }
        public string cFltFieldValue { get; set; }
        public string cFltFieldName2 { get; set; }
        public string cFltFieldValue2 { get; set; }
        public int mFilterType1 { get; set; }
        public int mFilterType2 { get; set; }
        public int nKGrpFilter { get; set; }
        public bool bDisableFilter { get; set; }
        public bool mIfuerelKtr { get; set; }
        public string mPrtLastRefKey { get; set; }
        public craftsMgtTextML mPrtLastText { get; set; }
        /// <summary>
        /// Cached booking-group record; luBuchGrp moves it only when a different group is asked
        /// for, so repeated lookups of the same group cost no search.
        /// </summary>
        public IBuchungsGruppe recLuBuchGrp { get; set; }
        public string g_DefBuchGrp { get; set; }
        public IBelegMwstKennzeichen recLuBelegMwstKennzeichen { get; set; }
        private bool Sql_TrnActive { get; set; }
        public craftsMgtTextML m_Disclaimer { get; set; }
        public TmpBelMain(CVbsFormModule param_Form)
            : base(param_Form)
        {
        }
        /// <summary>
        /// Runs once to set defaults. recLuBelegMwstKennzeichen stays null here and is only filled
        /// by InitMwstSplit.
        /// </summary>
        public override void DalriRioMain()
        {
            nCurrProgVers = 5230;
            nMinProgVersPosition = 3308;
            mPrtLastRefKey = "";
            mPrtLastText = null;
            recLuBuchGrp = Create_BuchungsGruppe();
            g_DefBuchGrp = "";
            recLuBelegMwstKennzeichen = null;
            Sql_TrnActive = false;
            m_Disclaimer = Create_TextML();
        }

        private TmpBelMain ThisObject() => this;

        /// <summary>
        /// Returns the shared cached record rather than a copy, so a later call with another group
        /// changes what earlier callers hold. The count 10 passed to FindFirst matches the width
        /// Grp is padded to.
        /// </summary>
        public IBuchungsGruppe luBuchGrp(string Grp)
        {
            if (recLuBuchGrp.m_BuchGrp != Grp)
            {
                ((IsaRecord)recLuBuchGrp).CurrentKey = 0;
                ((IsaRecord)recLuBuchGrp).FindFirst(KeyStr(Grp, 10), 10);
            }
            return recLuBuchGrp;
        }
        /// <summary>
        /// Inserts "." group separators into the integer part of a formatted number. Example: for a
        /// 10-character formatted text with nDec 2, nLenp starts at 7. The loop cuts at 4 and then
        /// at 1, giving 1.234.567 followed by the untouched decimal part.
        /// </summary>
        string FormatDoubleEx(object dParam, int nDec)
        {
            string cRet = "";
            double dVal = 0;
            int nFill = 0;
            int nLenp = 0;
            int nMinLen = 0;
            dVal = SYSTEM.CastDouble(dParam);
            cRet = LTrim(SYSTEM.FormatDouble(dVal, 18, nDec));
            nFill = nDec + 1;
            nLenp = LEN(cRet) - (nDec + 1);
            // A negative value carries its minus sign in the integer part, so one more character
            // is allowed before splitting. This keeps "-123" from becoming "-.123".
            nMinLen = IIF(dVal < 0, 4, 3);
            while (nLenp > nMinLen)
            {
                // nFill counts the characters kept to the right of each cut: the fraction and its
                // point, earlier groups, and each separator already inserted (the +1 below).
                nFill = nFill + 3;
                nLenp = nLenp - 3;
                cRet = Left(cRet, nLenp) + "." + Right(cRet, nFill);
                nFill = nFill + 1;
            }
            return cRet;
        }
        /// <summary>
        /// Each digit after "#" in the mask gives the width of one component, taken from the left
        /// of the trimmed cOZ. Every component is left-padded with zeros to that width. Example:
        /// cOZ "1203" with mask "#32" gives "120" and then "3", which is padded to "03", so the
        /// result is "12003".
        /// </summary>
        public string CalcMaskedOz(string cOZ, string cMaske)
        {//* Erzeugt eine Belegfeste Oz aus Einzelkomponenten mit der Maske #32 */
            string cRet = "";
            string cTemp = "";
            int dLnCur = 0;
            int nMaskLen = 0;
            int nMaskType = 0;
            int nTagSize = 0;
            string cCurTag = "";
            nMaskLen = Len(cMaske);
            if (nMaskLen <= 1)
                return cOZ;
            if (Left(cMaske, 1) != "#")
                return cOZ;/* no oz mask */
            cRet = "";
            cTemp = RTrim(cOZ);
            dLnCur = Len(cTemp);
            nTagSize = 2;
            while (dLnCur > 0 && nTagSize <= nMaskLen)
            {
                nMaskType = (int)SYSTEM.CastLong(SubStr(cMaske, nTagSize, 1));
                // A mask digit below 1 cannot size a component, so the input is returned unchanged
                // rather than half converted.
                if (nMaskType < 1)
                    return cOZ;
                // When the remaining text is no longer than the current width, it all becomes the
                // last component and the loop ends on dLnCur 0.
                if (nMaskType < dLnCur)
                {
                    cCurTag = Left(cTemp, nMaskType);
                    dLnCur = dLnCur - nMaskType;
                    cTemp = Right(cTemp, dLnCur);
                }
                else
                {
                    cCurTag = cTemp;
                    cTemp = "";
                    dLnCur = 0;
                }
                // Right of nine spaces plus the tag pads to any single-digit width, and Replace
                // turns both the padding and inner blanks into zeros.
                cRet = cRet + Replace(Right("         " + RTrim(cCurTag), nMaskType), " ", "0");
                nTagSize = nTagSize + 1;
            }
            // Characters left after the mask digits run out are appended as they are, with no
            // padding.
            cRet = cRet + cTemp;
            return cRet;
        }
        /// <summary>
        /// Splits cOZ by the same mask rules as CalcMaskedOz, but joins the components with dots
        /// instead of padding them. Example: "12003" with "#32" gives "120.3" when bLTrim0 is true
        /// and "120.03" when it is false.
        /// </summary>
        public string CalcPublicOz(string cOZ, string cMaske, bool bLTrim0)
        {/* Erzeugt eine öffentliche, durch Punkte getrennte Oz aus Einzelkomponenten mit der Maske #32 */
            string cRet = "";
            string cTemp = "";
            int dLn = 0;
            int nMaskLen = 0;
            int nMaskType = 0;
            int nTagSize = 0;
            string cCurTag = "";
            nMaskLen = Len(cMaske);
            if (nMaskLen <= 1)
                return cOZ;
            if (Left(cMaske, 1) != "#")
                return cOZ;/* no oz mask */
            cRet = "";
            cTemp = RTrim(cOZ);
            dLn = Len(cTemp);
            nTagSize = 2;
            while (dLn > 0 && nTagSize <= nMaskLen)
            {
                nMaskType = (int)SYSTEM.CastLong(SubStr(cMaske, nTagSize, 1));
                if (nMaskType < 1)
                    return cOZ;
                if (nMaskType < dLn)
                {
                    cCurTag = Left(cTemp, nMaskType);
                    dLn = dLn - nMaskType;
                    cTemp = Right(cTemp, dLn);
                }
                else
                {
                    cCurTag = cTemp;
                    cTemp = "";
                    dLn = 0;
                }
                if (cRet != "")
                    cRet = cRet + ".";
                if (bLTrim0)
                    cRet = cRet + OzNrTrim(cCurTag);
                else
                    cRet = cRet + LTrim(RTrim(cCurTag));
                nTagSize = nTagSize + 1;
            }
            // Any rest beyond the mask is appended with no dot in front of it.
            cRet = cRet + cTemp;
            return cRet;
        }
        /// <summary>
        /// Drops leading zeros but keeps at least the last character, and a component that is only
        /// zero becomes empty. Examples: "007" becomes "7", and "000" shrinks to "0" and is then
        /// returned as "". Blank input gives "".
        /// </summary>
        string OzNrTrim(string cInp)
        {
            string RET = "";
            string cTemp = "";
            int dLn = 0;
            cTemp = LTrim(RTrim(cInp));
            dLn = Len(cTemp);
            while (dLn > 1)
            {
                if (Left(cTemp, 1) != "0")
                {
                    RET = cTemp;
                    return RET;
                }
                dLn = dLn - 1;
                cTemp = Right(cTemp, dLn);
            }
            if (cTemp == "0")
                RET = "";
            else
                RET = cTemp;
            return RET;
        }
        /// <summary>
        /// Splits cPosNr at each dot and strips leading zeros from every part through OzNrTrim.
        /// Example: "001.020" becomes "1.20".
        /// </summary>
        public string CalcPublicPosNr(string cPosNr)
        {/* Erzeugt eine Öffentliche Positionsnr. ohne führende 0 */
            string cRet = "";
            int nNr = 0;
            int nLen = 0;
            string cTemp = "";
            cTemp = "";
            cRet = "";
            nNr = 1;
            nLen = Len(cPosNr);
            while (nNr <= nLen)
            {
                // A dot closes the part collected in cRet. A separator is written only once cTemp
                // already holds something, so no dot leads the result.
                if (SubStr(cPosNr, nNr, 1) == ".")
                {
                    if (cTemp != "")
                        cTemp = cTemp + ".";
                    cTemp = cTemp + OzNrTrim(cRet);
                    cRet = "";
                }
                else
                    cRet = cRet + SubStr(cPosNr, nNr, 1);
                nNr = nNr + 1;
            }
            // The text after the last dot has no closing dot, so it is flushed here.
            if (cRet != "")
            {
                if (cTemp != "")
                    cTemp = cTemp + ".";
                cTemp = cTemp + OzNrTrim(cRet);
            }
            return cTemp;
        }

        public string GetDefBuchGrp()
        {
            return g_DefBuchGrp;
        }
        /// <summary>
        /// Fixes the booking group used as the default for this document, in this order: the root
        /// position's own group, then bsDefBuchGrp, then a group chosen by tax case.
        /// </summary>
        public void InitMwstSplit(bool bResetAll, bool bTempTables, string bsDefBuchGrp)
        {/* Setzt den Inhalt von g_DefBuchGrp und löscht ggf. die BelegMwstKz., BelegMwstSum. des Belegs */
            // Creates a fresh lookup record here, because luBelegMwstKennzeichen reads its fields
            // and DalriRioMain leaves it null.
            recLuBelegMwstKennzeichen = Create_BelegMwstKennzeichen(bTempTables);
            IBelPos recMwst;
            IBelPos mRootRecord = GetRootPos();
            if (!SYSTEM.IsEmpty(mRootRecord) && mRootRecord.m_BuchGrp != "")
                g_DefBuchGrp = mRootRecord.m_BuchGrp;
            else
                g_DefBuchGrp = bsDefBuchGrp;
            if (g_DefBuchGrp == "")
            {
                // With no explicit group, the tax case decides: a reverse-charge (13b) net
                // document, then the absence of a VAT position (tax free), then a VAT position
                // whose m_AufMat is 0 (zero rate), and otherwise the standard group.
                if (IsNetto13b())
                {
                    g_DefBuchGrp = this.BSH.Main.FindBuchGrp13b();
                }
                else
                {
                    recMwst = GetMwstPos();
                    if (SYSTEM.IsEmpty(recMwst))
                        g_DefBuchGrp = this.BSH.Main.FindBuchGrpSteuerfrei();
                    else if (recMwst.m_AufMat == 0)
                        g_DefBuchGrp = this.BSH.Main.FindBuchGrpSteuerNull();
                    else
                        g_DefBuchGrp = this.BSH.Main.FindBuchGrpStandard();
                }
            }
            // Removes every VAT-sum and VAT-key row of this document. FindFirst searches again
            // from the start after each Delete, and the loop stops once no row with the
            // 18-character mBelegKey prefix is left.
            if (bResetAll)
            {
                IBelegMwstSummen recSums = Create_BelegMwstSummen(bTempTables);
                ((IsaRecord)recSums).CurrentKey = 0;
                while (((IsaRecord)recSums).FindFirst(mBelegKey, 18))
                    ((IsaRecord)recSums).Delete();
                IBelegMwstKennzeichen recMwSt = Create_BelegMwstKennzeichen(bTempTables);
                ((IsaRecord)recMwSt).CurrentKey = 0;
                while (((IsaRecord)recMwSt).FindFirst(mBelegKey, 18))
                    ((IsaRecord)recMwSt).Delete();
            }
        }

        /// <summary>
        /// Searches only when the tax key or group differs from the one held. The count 31 equals
        /// the 18 used for mBelegKey elsewhere plus the padded widths 3 and 10. If no row is found,
        /// one is copied in from the master table into the same record.
        /// </summary>
        IBelegMwstKennzeichen luBelegMwstKennzeichen(string KzMwst, string BuchGrp)
        {/* Wird verwendet um KzMwst als IMwStKennzeichen Record in recLuBelegMwstKennzeichen zu legen. Wird der MwSt-Schlüssel nicht gefunden, so wird eine Fehlermeldung angezeigt.  */
            if (recLuBelegMwstKennzeichen.m_KzMwst != KzMwst || recLuBelegMwstKennzeichen.m_BuchGrp != BuchGrp)
            {
                ((IsaRecord)recLuBelegMwstKennzeichen).CurrentKey = 0;
                if (!((IsaRecord)recLuBelegMwstKennzeichen).FindFirst(mBelegKey + KeyStr(KzMwst, 3) + KeyStr(BuchGrp, 10), 31))
                    addBelegMwstKennzeichen(recLuBelegMwstKennzeichen, KzMwst, BuchGrp);
            }
            return recLuBelegMwstKennzeichen;
        }
        /// <summary>
        /// Starts at the last master row for the padded tax key and group and walks backward. It
        /// takes the first row whose valid-from value (m_AbYMD) is not after the document's year,
        /// month and day, which is the newest rate in force on the document date.
        /// </summary>
        void addBelegMwstKennzeichen(IBelegMwstKennzeichen rec, string KzMwst, string BuchGrp)
        {/* Versucht die Daten des passenden MwSt-Schlüssel in den Beleg zu übetragen */
            IMwstKennzeichen rcMwst;
            string cMssg = "";
            rcMwst = Create_MwstKennzeichen();
            ((IsaRecord)rcMwst).CurrentKey = 0;
            ((IsaRecord)rcMwst).FindLast(KeyStr(KzMwst, 3) + KeyStr(BuchGrp, 10), 13);
            // Recno 0 stops the walk once GoPrev passes the first row. The key comparison stops it
            // once it leaves the rows for this tax key and group.
            while (((IsaRecord)rcMwst).Recno != 0 && KeyStr(rcMwst.m_KzMwst, 3) + KeyStr(rcMwst.m_BuchGrp, 10) == KeyStr(KzMwst, 3) + KeyStr(BuchGrp, 10))
            {
                // This comparison works on strings, so it orders dates correctly only when both
                // sides use the same fixed-width year-month-day layout.
                if (StringCompare(rcMwst.m_AbYMD, mVorlauf.m_JAHR + mVorlauf.m_MONAT + mVorlauf.m_TAG) <= 0)
                {
                    rec.o_PrjNr = mVorlauf.m_PRJNR;
                    rec.o_BelArt = mVorlauf.m_BELEGART;
                    rec.o_BelNr = mVorlauf.m_BELEGNR;
                    rec.o_BuchGrp = rcMwst.m_BuchGrp;
                    rec.o_KzMwst = rcMwst.m_KzMwst;
                    rec.o_AbYMD = rcMwst.m_AbYMD;
                    rec.o_Satz = rcMwst.m_Satz;
                    rec.o_DrkNull = rcMwst.m_DrkNull;
                    rec.o_MWStKateg = rcMwst.m_MWStKateg;
                    ((IsaRecord)rec).Insert();
                    return;
                }
                ((IsaRecord)rcMwst).GoPrev();
            }//*** Fehlermeldung
            // Reached only when no master row for this key and group is valid on the document
            // date. Nothing is inserted, so the lookup record keeps whatever the failed search
            // left in it.
            cMssg = "Kein Mehrwertsteuerkennzeichen für KzMwst=" + KzMwst + " und BuchGrp=" + BuchGrp + " definiert.";
            Confirm("", cMssg);
        }
        /// <summary>
        /// A null form is passed on as null. Any other object must implement ICraftsForm, or the
        /// cast throws InvalidCastException.
        /// </summary>
        public bool BelegLadenReadOnly(string cKey, object oFORM)
        {
            return private_BelegLadenReadOnly(cKey, oFORM != null ? (ICraftsForm)oFORM : null);
        }
        private bool private_BelegLadenReadOnly(string cKey, ICraftsForm oFORM)
        {
            // Read-only loading: no root reference key, with a transaction, and fRdOnly set.
            return BelegLadenExEx(cKey, oFORM, "", true, true);
        }
        /// <summary>
        /// Converts the loosely typed form argument in the same way as BelegLadenReadOnly and
        /// passes every other argument through unchanged.
        /// </summary>
        public bool BelegLadenExEx(string cKey, object oFORM, string RootRefKey, bool fUseTransaction, bool fRdOnly)
        {
            return private_BelegLadenExEx(cKey, oFORM != null ? (ICraftsForm)oFORM : null, RootRefKey, fUseTransaction, fRdOnly);
        }
    }
}
