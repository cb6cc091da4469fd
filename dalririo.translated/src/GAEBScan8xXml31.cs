/*
 * Imports a GAEB XML bill of quantities into a TmpBelMain document. ScanLV checks that the Award
 * and BoQ nodes are present, fills the header fields (phase, currency, dates, project names, text
 * widths) and then hands sub-trees to the scan methods in a fixed order. ScanLVInfo defines the
 * ordinal-number levels and nPosEbene first, because ScanBoQ then recursively walks BoQBody,
 * BoQCtgy and Itemlist and creates titles, text rows, items and markup rows through
 * GetPosInsertNode. The Scan_tg* family flattens description markup (paragraphs, spans, lists,
 * tables, images, text complements) into line-based text. Images and tables are written to
 * temporary files and attached to positions as dimensions. mIdents maps GAEB element IDs to
 * created positions so later MarkupSubQty references can be resolved, and mBel is only assigned
 * while ScanLV runs.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saXmlHtmlParser.Xml;
using saRecordLib;

namespace dalririo.translated
{
    /**
     * @brief Scanner-Modul zum Import von GAEB-XML-LVs (Version 3.1).
     *
     * Parst GAEB-XML-Dateien und überträgt Vorlauf-, Positions- und Textdaten in das Beleg-Datenmodell.
     * GUID muss mit der C#-/COM-Interface-Definition übereinstimmen.
     */
    [Guid("7435426D-10C0-4B3A-9CA3-BF80000B7FF1"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public class GAEBScan8xXml31 : CDalriRio, IGAEBScan8xXml31, IGaebLVScanner
    {
        /**
         * @brief Konstruktor mit Formular-Callback.
         */
        public GAEBScan8xXml31(CVbsFormModule param_Form) : base(param_Form) { }

        #region Fields
        /// <summary>
        /// Target document of the running import. ScanLV assigns it at the start and clears it on
        /// both exits, so every helper that dereferences it must only be reached from inside
        /// ScanLV.
        /// </summary>
        private TmpBelMain mBel = null;
        /// <summary>
        /// Holds the BoQInfo OutlCompl value once ScanLVInfo has run. It is reset to "AllTxt" in
        /// DalriRioMain and again at the start of each ScanLV call.
        /// </summary>
        private string mKurzLang;
        private string mCRLF;
        private string mCRCRLF;
        /// <summary>
        /// Ordinal level on which item positions are placed. ScanLVInfo sets it to one more than
        /// the number of lot and title breakdown levels, and GetPosInsertNode creates title levels
        /// down to it.
        /// </summary>
        private int nPosEbene          = 0;
        /// <summary>
        /// Ident cache keyed by GAEB element ID; each entry stores Recno, RefKey and PosNr of the
        /// position created for that element. It is filled by RegisterIdents and read by
        /// FindRefPos.
        /// </summary>
        private IsaXmlItem mIdents     = null;
        /// <summary>
        /// Running counters used in the names of the table and image files. They are reset only in
        /// DalriRioMain and not in ScanLV, so numbering continues across several imports on the
        /// same instance.
        /// </summary>
        private int nTableNo           = 0;
        private int nImageNo           = 0;
        /// <summary>
        /// Progress state. nItemCount is the pre-counted number of Item and MarkupItem nodes,
        /// nItemIndex is how many have been handled, and nPercent is the last percentage pushed to
        /// BSH.BreakPercent.
        /// </summary>
        private int nItemCount         = 0;
        private int nItemIndex         = 0;
        private int nPercent           = 0;
        /// <summary>
        /// Text filters: when a flag is set, Scan_tgDescription leaves out the STLBBau, StLNo or
        /// WICNo block of a description.
        /// </summary>
        private bool bHideSTLBBau      = false;
        private bool bHideStLNo        = false;
        private bool bHideWICNo        = false;
        #endregion

        #region VB-Informations-Entry
        /// <summary>@brief Initialisierung der Modulvariablen.</summary>
        public override void DalriRioMain()
        {
            // CR+LF separator appended after every text line the scanners produce.
            mCRLF       = CHR(13) + CHR(10);
            mCRCRLF     = CHR(13) + mCRLF;
            mKurzLang   = "AllTxt";
            nPosEbene   = 1;
            nTableNo    = 0;
            nImageNo    = 0;
            nItemCount  = 0;
            nItemIndex  = 0;
            nPercent    = 0;
            // The three hide flags are read once here from option values, so a change to those
            // options takes effect the next time DalriRioMain runs.
            bHideSTLBBau = GetFS_Bool(5312);
            bHideStLNo   = GetFS_Bool(5313);
            bHideWICNo   = GetFS_Bool(5416);
        }

        /// <summary>@brief ThisObject.</summary>
        private GAEBScan8xXml31 ThisObject() { return this; }
        /// <summary>@brief OnInit.</summary>
        public override void OnInit() { mBel = null; mIdents = Create_XmlItem(); }
        /// <summary>@brief OnDestroy.</summary>
        public override void OnDestroy() { mIdents.RemoveChilds(); mIdents = null; mBel = null; }
        #endregion

        #region Public Interface
        /// <inheritdoc />
        public bool ScanLV(TmpBelMain oBel, IsaXmlItem oXML)
        {
            IsaXmlItem oGAEBInfo;
            IsaXmlItem oPrjInfo;
            IsaXmlItem oAward;
            IsaXmlItem oBoQ;
            IsaXmlItem oBoQInfo;
            IsaXmlItem oAwardInfo;
            IsaXmlItem oCur;
            string cDatum = "";

            // Status text shown while the header data is read.
            BSH.BreakText = "GAEB XML Vorlaufdaten...";
            // From here on all helpers write into this document through mBel.
            mBel = oBel;
            // Each path is resolved relative to the given root. A missing node comes back as an
            // empty item, and that case is checked below.
            oGAEBInfo = FindStruct(oXML, "GAEBInfo");
            oPrjInfo = FindStruct(oXML, "PrjInfo");
            oAward = FindStruct(oXML, "Award");
            oBoQ = FindStruct(oXML, "Award/BoQ");
            oBoQInfo = FindStruct(oXML, "Award/BoQ/BoQInfo");
            oAwardInfo = FindStruct(oXML, "Award/AwardInfo");
            oCur = FindStruct(oXML, "Award/AwardInfo/Cur");
            // Empties the ident cache so that references from an earlier import cannot resolve to
            // positions of a different document.
            mIdents.RemoveChilds();
            mKurzLang = "AllTxt";
            nPosEbene = 1;
            // GAEBInfo, Award, BoQ and BoQInfo are mandatory; PrjInfo, AwardInfo and Cur are
            // optional and every use of them below is guarded. On failure the user is told, mBel
            // is released and false is returned before the document is touched.
            if (SYSTEM.IsEmpty(oGAEBInfo) || SYSTEM.IsEmpty(oAward) || SYSTEM.IsEmpty(oBoQ) || SYSTEM.IsEmpty(oBoQInfo))
            {
                Confirm("", "Nicht alle erfoderlichen GAEB-Elemente gefunden.");
                mBel = null;
                return false;
            }

            // Marks the document as an external GAEB project and stores the numeric DP attribute
            // of Award as the GAEB phase.
            mBel.mVorlauf.m_FREMDPROJ = true;
            mBel.mVorlauf.m_GAEBJN = true;
            mBel.mVorlauf.m_GAEBPHASE = SYSTEM.CastLong(oAward.GetValueOf("DP"));
            mBel.mVorlauf.m_DRKTEXT = 0;
            mBel.mVorlaufEx.m_GAEBArtMo = true;
            // Drops the cached preview because the header fields change below.
            mBel.InvalidatePreview();

            /* Breite des Positions-Textbereichs */
            if (mBel.mVorlaufEx.m_CxLstgPos < 55)
                mBel.mVorlaufEx.m_CxLstgPos = 55;
            // The stored width is first raised to at least 55; a nonzero option 5266 then replaces
            // it, and the result is floored at 20. Example: stored 40 becomes 55; option value 30
            // gives 30; option value 10 gives 10, which is then raised to 20.
            if (BSH.GetFs99OptLong(5266) != 0)
                mBel.mVorlaufEx.m_CxLstgPos = BSH.GetFs99OptLong(5266);
            if (mBel.mVorlaufEx.m_CxLstgPos < 20)
                mBel.mVorlaufEx.m_CxLstgPos = 20;

            /* Währung — AwardInfo/Cur hat Vorrang gegenüber PrjInfo */
            if (!SYSTEM.IsEmpty(oCur))
                mBel.mVorlauf.m_WAEHRUNG = KeyStr(CStr(oCur.Data), 10);
            else if (!SYSTEM.IsEmpty(oPrjInfo))
                mBel.mVorlauf.m_WAEHRUNG = KeyStr(CStr(oPrjInfo.GetValueOf("Cur")), 10);
            // Normalises free-form currency spellings: empty, "€", "E", "EU" and "EURO" become
            // "EUR"; "D", "M", "DM", "MARK" and "DEM" become "DEM". Any other code is kept as
            // read, truncated by KeyStr to 10 characters. If neither Cur nor PrjInfo exists, the
            // previous value goes through the switch unchanged.
            switch (mBel.mVorlauf.m_WAEHRUNG) {
                case "": mBel.mVorlauf.m_WAEHRUNG = "EUR"; break;
                case "€": mBel.mVorlauf.m_WAEHRUNG = "EUR"; break;
                case "E": mBel.mVorlauf.m_WAEHRUNG = "EUR"; break;
                case "EU": mBel.mVorlauf.m_WAEHRUNG = "EUR"; break;
                case "EURO": mBel.mVorlauf.m_WAEHRUNG = "EUR"; break;
                case "D": mBel.mVorlauf.m_WAEHRUNG = "DEM"; break;
                case "M": mBel.mVorlauf.m_WAEHRUNG = "DEM"; break;
                case "DM": mBel.mVorlauf.m_WAEHRUNG = "DEM"; break;
                case "MARK": mBel.mVorlauf.m_WAEHRUNG = "DEM"; break;
                case "DEM": mBel.mVorlauf.m_WAEHRUNG = "DEM"; break;
                default: break;
            }
            // The conversion rate is looked up with the normalised code, so an empty currency is
            // rated as "EUR".
            mBel.mVorlauf.m_KURSZUEURO = BSH.Eurokurs(mBel.mVorlauf.m_WAEHRUNG);

            /* Datum: BoQInfo/Date → GAEBInfo/Date → heute */
            cDatum = GetDateVal(CStr(oBoQInfo.GetValueOf("Date")));
            // "00.00.0000" is treated as no date. The fallback chain is BoQInfo/Date, then
            // GAEBInfo/Date, then today's date from BSH.DateStr("H").
            if (cDatum == "00.00.0000")
                cDatum = GetDateVal(CStr(oGAEBInfo.GetValueOf("Date")));
            if (cDatum == "00.00.0000")
                cDatum = BSH.DateStr("H");
            // cDatum is in DD.MM.YYYY form, and SubStr is 1-based: characters 1-2 give the day,
            // 4-5 the month and 7-10 the year.
            mBel.mVorlauf.m_TAG = SubStr(cDatum, 1, 2);
            mBel.mVorlauf.m_MONAT = SubStr(cDatum, 4, 2);
            mBel.mVorlauf.m_JAHR = SubStr(cDatum, 7, 4);

            /* PrjInfo: Projektname und Betreff */
            if (!SYSTEM.IsEmpty(oPrjInfo))
            {
                // Project name and project label are copied only when PrjInfo exists; otherwise
                // the previous values stay.
                mBel.mVorlauf.m_GAEBNAME = CStr(oPrjInfo.GetValueOf("NamePrj"));
                mBel.mVorlaufEx.m_GaebLVBez = CStr(oPrjInfo.GetValueOf("LblPrj"));
            }

            /* AwardInfo: Submissionsdatum */
            if (!SYSTEM.IsEmpty(oAwardInfo))
                mBel.mVorlauf.m_SUBMISSION = GetDateVal(CStr(oAwardInfo.Get("OpenDate")));

            /* GAEB-Scan: Feldtypen im Beleg-Datenmodell setzen */
            ScanLVInfo(oBoQInfo, oBoQ);

            /* Vergabe (AN-Daten) */
            ScanVergabe(oAward);

            /* Root-Texte (AddText aus Vergabe-Wurzel) */
            ScanRootTexte(oAward);

            /* Vergabeort */
            ScanVergabeOrt(oAward);

            /* Positions- und Textdaten beim 'User' ablegen */
            BSH.BreakText = "GAEB Zeit schätzen...";
            // Order matters. ScanLVInfo (above) must already have defined the ordinal levels and
            // nPosEbene before ScanBoQ creates positions, and the item count must be known before
            // ScanBoQ so that IncItemProgress has a denominator.
            nItemCount = RekuItemCount(oBoQ);
            BSH.BreakText = "GAEB " + CStr(nItemCount) + " Positionen...";
            // Creates every title, text, item and markup position below the root.
            ScanBoQ(oBoQ);

            /* Abschluss-Positionen */
            BSH.BreakText = "GAEB Abschlußdaten...";
            // Runs after ScanBoQ so the optional closing rows are appended after the last
            // top-level position.
            ScanAbschluss(oAward);

            /* aktualisieren und Ende */
            mBel.UpdateVorlaufEx();
            // Writes the header records back after all scanners have changed the in-memory fields.
            mBel.UpdateVorlauf();
            bool bResult = true;
            // Releases the document so that no helper can write into it after ScanLV returns.
            mBel = null;
            return bResult;
        }
        #endregion

        #region ScanLV Sub-Methoden
        /**
         * @brief Liest BoQInfo (Ebenentypen, OutlCompl, UP-Komponenten, Zeit).
         * @param LVInfo BoQInfo-Knoten des IsaXmlItems.
         * @param LV BoQ-Knoten des IsaXmlItems.
         */
        private void ScanLVInfo(IsaXmlItem LVInfo, IsaXmlItem LV)
        {
            // s only receives single-digit level lengths; nRang counts the lot and title levels
            // found in BoQBkdn.
            string s = "";
            IsaXmlItem Bkdn;
            int nRang = 0;
            int mWTyp = 0;
            bool mNum = false;
            int mLR = 0;

            /* Ebenentypen aus BoQBkdn auswerten */
            Bkdn = LVInfo.FindItemName("BoQBkdn");
            // Resets the level state and the ordinal-number calculator so a previous import's
            // levels are not mixed with this one.
            nRang = 0;
            s = "";
            mBel.oOzCalc.ResetAll();
            // Walks the siblings that follow the first BoQBkdn; siblings with any other name are
            // skipped by the name check.
            while (!SYSTEM.IsEmpty(Bkdn))
            {
                if (UCase(Bkdn.Name) == UCase("BoQBkdn"))
                {
                    // Length becomes the level width, Num "Yes" marks a numeric level, and
                    // Alignment maps to 1 for left, 2 for right and 0 otherwise.
                    mWTyp = SYSTEM.CastLong(Bkdn.GetValueOf("Length"));
                    mNum = CStr(Bkdn.GetValueOf("Num")) == "Yes";
                    switch (CStr(Bkdn.GetValueOf("Alignment"))) {
                        case "left": mLR = 1; break;
                        case "right": mLR = 2; break;
                        default: mLR = 0; break;
                    }
                    // ITEM and INDEX define the item and index parts without raising nRang; LOT
                    // and every other type are added as levels and counted. Example: Lot,
                    // BoQLevel, BoQLevel, Item, Index gives nRang 3, so nPosEbene becomes 4.
                    switch (UCase(CStr(Bkdn.GetValueOf("Type")))) {
                        case "ITEM": mBel.oOzCalc.AddPosition(mWTyp, mNum, mLR); break;
                        case "INDEX": mBel.oOzCalc.AddIndex(mWTyp, mNum, mLR); break;
                        case "LOT": nRang = nRang + 1; mBel.oOzCalc.AddLos(mWTyp, mNum, mLR); break;
                        default: nRang = nRang + 1; mBel.oOzCalc.AddTitel(mWTyp, mNum, mLR); break;
                    }
                    if (mWTyp > 0 && mWTyp < 10)
                        s += SYSTEM.FormatLong(mWTyp, 1);
                }
                // Advances through the sibling chain until it runs out.
                Bkdn = Bkdn.NextSibling;
            }

            /* mKurzLang aus OutlCompl */
            mKurzLang = CStr(LVInfo.GetValueOf("OutlCompl"));
            // Name and LblBoQ of BoQInfo become the two subject lines of the document.
            mBel.mVorlauf.m_BETREFF1 = CStr(LVInfo.GetValueOf("Name"));
            mBel.mVorlauf.m_BETREFF2 = CStr(LVInfo.GetValueOf("LblBoQ"));
            // Number of unit-price components, followed by up to six component labels and the time
            // label.
            mBel.mVorlaufEx.m_AnzEPAnt = SYSTEM.CastLong(LVInfo.GetValueOf("NoUPComps"));
            mBel.mVorlaufEx.m_BezEPAnt1 = CStr(LVInfo.GetValueOf("LblUPComp1"));
            mBel.mVorlaufEx.m_BezEPAnt2 = CStr(LVInfo.GetValueOf("LblUPComp2"));
            mBel.mVorlaufEx.m_BezEPAnt3 = CStr(LVInfo.GetValueOf("LblUPComp3"));
            mBel.mVorlaufEx.m_BezEPAnt4 = CStr(LVInfo.GetValueOf("LblUPComp4"));
            mBel.mVorlaufEx.m_BezEPAnt5 = CStr(LVInfo.GetValueOf("LblUPComp5"));
            mBel.mVorlaufEx.m_BezEPAnt6 = CStr(LVInfo.GetValueOf("LblUPComp6"));
            mBel.mVorlaufEx.m_BezZeit = CStr(LVInfo.GetValueOf("LblTime"));

            /* Optional: EFB-223-Verteilung aktivieren */
            if (BSH.GetFs99OptLong(5323) != 0)
                mBel.SetEpAnteileNachEFB223();

            /* Positionsebene */
            mBel.CalcPosEbene();

            // Items sit one level below the deepest counted lot/title level; with no such levels
            // nPosEbene is 1.
            nPosEbene = nRang + 1;
        }

        /**
         * @brief Liest Vergabe-Informationen (AN-Daten aus OWN/Address).
         * @param Vergabe Vergabe-Wurzelknoten „Award“.
         */
        private void ScanVergabe(IsaXmlItem Vergabe)
        {
            // Reads contractor data. Only the CTR and OWN children of Award are evaluated.
            string sKey = "";
            string cDummy = "";
            // Root position of the document; the creditor text is attached to it.
            IBelPos rRoot = mBel.GetRootPos();
            IsaXmlItem AdrDat;
            IBelAdresse rAn = Create_BelAdresse();

            // A non-empty CTR/KreditorNr is stored as a text of type 2 on the root position.
            IsaXmlItem CTR = FindStruct(Vergabe, "CTR");
            if (!SYSTEM.IsEmpty(CTR))
            {
                sKey = CStr(CTR.GetValueOf("KreditorNr"));
                if (sKey != "")
                {
                    // The text uses the ".G [section]" header / ".G key=value" line format, one
                    // entry per CR+LF line.
                    cDummy = ".G [/Vergabe/AN]" + mCRLF + ".G KREDITORNR=" + sKey + mCRLF;
                    BSH.SaveBelegText(2, rRoot.m_PrjNr, rRoot.m_BelArt, rRoot.m_BelNr, rRoot.m_RefKey, cDummy);
                }
            }

            // OWN supplies DPNo, AwardNo and the address of the counterpart.
            IsaXmlItem OWN = FindStruct(Vergabe, "OWN");
            if (!SYSTEM.IsEmpty(OWN))
            {
                AdrDat = FindStruct(OWN, "Address");
                mBel.mVorlaufEx.m_GaebDvNr = CStr(OWN.GetValueOf("DPNo"));
                mBel.mVorlaufEx.m_GaebVergNr = CStr(OWN.GetValueOf("AwardNo"));

                // Looks up the document's address record whose key ends in "0". An AcctRecNo that
                // converts to 0 leaves the record as found.
                if (rAn.FindFirst(mBel.mBelegKey + "0", 19))
                {
                    sKey = CStr(OWN.GetValueOf("AcctRecNo"));
                    // A nonzero account number fills the address from master data first, so XML
                    // values applied below can override it field by field.
                    if (SYSTEM.CastLong(sKey) != 0)
                        mBel.AdresseAusStammdaten(rAn, sKey);
                }

                // The XML Address overrides only the fields that have a value and is then saved.
                if (!SYSTEM.IsEmpty(AdrDat))
                {
                    GetAdressDaten(rAn, AdrDat);
                    rAn.Update();
                }
                // Copies the resulting address into the document header.
                mBel.TransferKundeToVorlauf(rAn);
            }
        }

        /**
         * @brief Überträgt Adressdaten aus XML-Address-Knoten in einen Adress-Datensatz.
         * @param recAd Adress-Datensatz.
         * @param xAdr Address-Knoten.
         */
        private void GetAdressDaten(IBelAdresse recAd, IsaXmlItem xAdr)
        {
            // Every field is written only when the XML value is non-empty, so values already
            // present in the record (for example from master data) survive missing elements.
            string sVal = "";
            sVal = CStr(xAdr.GetValueOf("Name1"));
            if (sVal != "") recAd.o_Name1 = sVal;
            sVal = CStr(xAdr.GetValueOf("Name2"));
            if (sVal != "") recAd.o_Name2 = sVal;
            // The third name line of the GAEB address is stored in the o_Branche field.
            sVal = CStr(xAdr.GetValueOf("Name3"));
            if (sVal != "") recAd.o_Branche = sVal;
            sVal = CStr(xAdr.GetValueOf("Street"));
            if (sVal != "") recAd.o_Strasse = sVal;
            sVal = CStr(xAdr.GetValueOf("PCode"));
            if (sVal != "") recAd.o_Plz = sVal;
            sVal = CStr(xAdr.GetValueOf("City"));
            if (sVal != "") recAd.o_Ort = sVal;
            sVal = CStr(xAdr.GetValueOf("Contact"));
            if (sVal != "") recAd.o_zuHaenden = sVal;
            sVal = CStr(xAdr.GetValueOf("Phone"));
            if (sVal != "") recAd.o_Telefon1 = sVal;
            sVal = CStr(xAdr.GetValueOf("Fax"));
            if (sVal != "") recAd.o_FaxNummer = sVal;
            sVal = CStr(xAdr.GetValueOf("EMail"));
            if (sVal != "") recAd.o_EMail = sVal;
            sVal = CStr(xAdr.GetValueOf("VATID"));
            if (sVal != "") recAd.o_UstId1 = sVal;
        }

        /**
         * @brief Liest AddText-Elemente der Vergabe-Wurzel (vor und nach dem BoQ).
         * @param Vergabe Vergabe-Wurzelknoten „Award“.
         */
        private void ScanRootTexte(IsaXmlItem Vergabe)
        {
            // Turns the AddText children of Award into text positions at the top level of the
            // document.
            IsaXmlItem tg;
            IBelPos rPos;
            craftsMgtTextML rML;
            bool fImBoq = false;
            // rPos is the anchor after which texts that follow the BoQ element are chained.
            rPos = mBel.GetRootPos();
            rML = Create_TextML();
            fImBoq = false;
            // Children are visited in document order; fImBoq records whether the BoQ element has
            // already been passed.
            for (tg = Vergabe.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling)
            {
                if (tg.Name == "BoQ")
                {
                    fImBoq = true;
                    // On reaching BoQ, the anchor moves to the last top-level position that exists
                    // at this moment. ScanBoQ has not run yet, so later texts chain after the
                    // positions created so far.
                    while (!SYSTEM.IsEmpty(mBel.GetNextSibling(rPos)))
                        rPos = mBel.GetNextSibling(rPos);
                    continue;
                }
                if (tg.Name != "AddText")
                    continue;
                // AddText before BoQ is created with CreatePrevTextPos relative to the root;
                // AddText after BoQ is created after the current anchor, which then moves to the
                // new text.
                if (fImBoq)
                    rPos = mBel.CreateNextTextPos(rPos);
                else
                    rPos = mBel.CreatePrevTextPos(mBel.GetRootPos());
                rML.Text = ScanTexte(tg, rPos);
                // These root texts are wrapped to the m_CxVtNtPos width, not to the item text
                // width.
                rML.FormatLines(mBel.mVorlaufEx.m_CxVtNtPos);
                mBel.SetPosText(rPos, rML.Text);
                // Clears the shared buffer so the next AddText starts empty.
                rML.Text = "";
                // Registers the ID of the AddText element so it can be referenced later.
                RegisterIdents(rPos, tg);
            }
        }

        /**
         * @brief Fügt Abschluss-Positionen nach den LV-Positionen ein (MWST und/oder Zusatzangaben AN).
         * Aktiviert durch Fs99Opt 7053 (MWST) bzw. 7054 (Zusatzangaben AN).
         * @param Vergabe Vergabe-Wurzelknoten „Award“ (wird derzeit nicht direkt ausgewertet).
         */
        private void ScanAbschluss(IsaXmlItem Vergabe)
        {
            // Finds the last top-level position by walking next-sibling links from the root.
            IBelPos mPos = mBel.GetRootPos();
            while (!SYSTEM.IsEmpty(mBel.GetNextSibling(mPos)))
                mPos = mBel.GetNextSibling(mPos);
            // Option 7053 set to exactly 1 appends a VAT row; option 7054 set to exactly 1 appends
            // a closing text row. Each new row becomes the anchor for the next one.
            if (1 == BSH.GetFs99OptLong(7053))
                mPos = mBel.CreateNextMWSt(mPos);
            if (1 == BSH.GetFs99OptLong(7054))
                mPos = mBel.CreateNextFloskel(mPos);
        }

        /**
         * @brief Liest Baustellen- und Auftraggeber-Adresse aus der Vergabe.
         * @param Vergabe Vergabe-Wurzelknoten „Award“.
         */
        private void ScanVergabeOrt(IsaXmlItem Vergabe)
        {
            // Fills two additional address records from the CnstSite and NotifSite children of
            // Award.
            string mVal = "";
            IsaXmlItem NotP;
            IsaXmlItem AdrDat;
            IBelAdresse rTmp = Create_BelAdresse();

            /* Baustelle (CnstSite) */
            NotP = FindStruct(Vergabe, "CnstSite");
            // FindStruct returns null for a null start node, so a missing CnstSite leaves AdrDat
            // empty without an exception.
            AdrDat = FindStruct(NotP, "Address");
            // Writes only when the document's address record with suffix "2" exists and CnstSite
            // is present. A full Address is preferred; otherwise CnstSiteName alone becomes Name1.
            if (rTmp.FindFirst(mBel.mBelegKey + "2", 19) && !SYSTEM.IsEmpty(NotP))
            {
                if (!SYSTEM.IsEmpty(AdrDat))
                {
                    GetAdressDaten(rTmp, AdrDat);
                    rTmp.Update();
                }
                else
                {
                    // Fallback: a bare site name is stored only if it is non-empty, so an empty
                    // element leaves the record unchanged.
                    mVal = CStr(NotP.GetValueOf("CnstSiteName"));
                    if (mVal != "")
                    {
                        rTmp.o_Name1 = mVal;
                        rTmp.Update();
                    }
                }
            }

            /* Meldestelle der Baustelle (NotifSite) */
            NotP = FindStruct(Vergabe, "NotifSite");
            // Same lookup as above for NotifSite, which targets the record with suffix "3".
            AdrDat = FindStruct(NotP, "Address");
            if (rTmp.FindFirst(mBel.mBelegKey + "3", 19) && !SYSTEM.IsEmpty(NotP))
            {
                if (!SYSTEM.IsEmpty(AdrDat))
                {
                    GetAdressDaten(rTmp, AdrDat);
                    rTmp.Update();
                    // The full-address branch ends the method here, which skips the name fallback
                    // below.
                    return;
                }
                mVal = CStr(NotP.GetValueOf("NotifSiteName"));
                if (mVal != "")
                {
                    rTmp.o_Name1 = mVal;
                    rTmp.Update();
                }
            }
        }
        #endregion

        #region Position Scanner
        /**
         * @brief Durchläuft die Kindelemente des BoQ (BoQBody, LotGrp).
         * @param xBoQ BoQ-Wurzelknoten „BoQ“.
         */
        private void ScanBoQ(IsaXmlItem xBoQ)
        {
            // Dispatches the direct children of BoQ; all positions created from BoQBody hang below
            // the document root.
            IsaXmlItem tg;
            IBelPos rpRoot = mBel.GetRootPos();

            tg = xBoQ.FirstChild;
            while (!SYSTEM.IsEmpty(tg))
            {
                switch (tg.Name) {
                    // A BoQBody at BoQ level gets the root as its parent position.
                    case "BoQBody": ScanBoQBody(tg, rpRoot); break;
                    // A LotGrp only produces a warning; its content is not imported.
                    case "LotGrp": Confirm("", "Achtung: Losgruppen werden nicht unterstützt."); break;
                    default: break;
                }
                tg = tg.NextSibling;
            }
        }

        /**
         * @brief Scanner für BoQBody-Elemente.
         * @param xBoQBody BoQBody-Element.
         * @param rParent Übergeordnete Position (Parent).
         */
        private void ScanBoQBody(IsaXmlItem xBoQBody, IBelPos rParent)
        {
            // One text buffer is reused for all children of this body and is cleared after each
            // text row.
            IsaXmlItem tg = xBoQBody.FirstChild;
            var rML = Create_TextML();
            {
                IBelPos rpUse;
                while (!SYSTEM.IsEmpty(tg)) {
                    switch (tg.Name) {
                        case "Remark":
                            // Remark and PerfDescr become text rows: they are appended after the
                            // parent's last existing child, or created as its first child when the
                            // parent has none.
                            rpUse = mBel.GetLastChild(rParent);
                            if (SYSTEM.IsEmpty(rpUse))
                                rpUse = mBel.CreateChildTextPos(rParent);
                            else
                                rpUse = mBel.CreateNextTextPos(rpUse);
                            rML.Text = ScanTexte(tg, rpUse);
                            rML.FormatLines(mBel.mVorlaufEx.m_CxTextPos);
                            // GAEBxTyp 0 marks the row as plain text, as opposed to 1 for titles
                            // and 2 to 5 for the item kinds set elsewhere.
                            rpUse.o_GAEBxTyp = 0;
                            rpUse.Update();
                            mBel.SetPosText(rpUse, rML.Text);
                            rML.Text = "";
                            RegisterIdents(rpUse, tg);
                            // Refresh rereads the parent record after children have been added
                            // under it.
                            rParent.Refresh();
                            break;

                        // Same handling as Remark; ScanTexte chooses the PerfDescr text layout.
                        case "PerfDescr":
                            rpUse = mBel.GetLastChild(rParent);
                            if (SYSTEM.IsEmpty(rpUse))
                                rpUse = mBel.CreateChildTextPos(rParent);
                            else
                                rpUse = mBel.CreateNextTextPos(rpUse);
                            rML.Text = ScanTexte(tg, rpUse);
                            rML.FormatLines(mBel.mVorlaufEx.m_CxTextPos);
                            rpUse.o_GAEBxTyp = 0;
                            rpUse.Update();
                            mBel.SetPosText(rpUse, rML.Text);
                            rML.Text = "";
                            RegisterIdents(rpUse, tg);
                            rParent.Refresh();
                            break;

                        // A BoQCtgy becomes a title row. ScanBoQCtgy fills it and recurses into
                        // its nested BoQBody elements with the title as parent.
                        case "BoQCtgy":
                            rpUse = mBel.GetLastChild(rParent);
                            if (SYSTEM.IsEmpty(rpUse))
                                rpUse = mBel.CreateChildTitel(rParent);
                            else
                                rpUse = mBel.CreateNextTitel(rpUse);
                            ScanBoQCtgy(tg, rpUse, rParent);
                            rParent.Refresh();
                            break;

                        // Itemlist creates and places its own positions, so no row is prepared
                        // here.
                        case "Itemlist":
                            ScanItemlist(tg, rParent);
                            rParent.Refresh();
                            break;

                        default:
                            break;
                    }
                    tg = tg.NextSibling;
                }
            }
        }

        /**
         * @brief Scanner für Itemlist-Struktur.
         * @param xItemlist Itemlist-Element.
         * @param rParent Übergeordnete Position.
         */
        private void ScanItemlist(IsaXmlItem xItemlist, IBelPos rParent)
        {
            // Creates items and markup rows for one Itemlist and groups items into sum memories.
            IsaXmlItem tg;
            IBelPos rpUse;
            craftsMgtTextML rML;
            string cSumSpNr = "";
            bool fNextVR = false;
            // A sum memory record is allocated at the start of every Itemlist, whether or not any
            // item in it uses that record.
            cSumSpNr = NextSummenspeicher(rParent);
            fNextVR = false;

            rML = Create_TextML();
            // rpUse tracks the most recently created row; each new text or position is placed
            // after it.
            rpUse = mBel.GetLastChild(rParent);
            tg = xItemlist.FirstChild;
            while (!SYSTEM.IsEmpty(tg)) {
                switch (tg.Name) {
                    // Text rows inside an item list follow the last row instead of always being
                    // appended after the parent's last child.
                    case "Remark":
                        if (SYSTEM.IsEmpty(rpUse))
                            rpUse = mBel.CreateChildTextPos(rParent);
                        else
                            rpUse = mBel.CreateNextTextPos(rpUse);
                        rML.Text = ScanTexte(tg, rpUse);
                        rML.FormatLines(mBel.mVorlaufEx.m_CxTextPos);
                        rpUse.o_GAEBxTyp = 0;
                        rpUse.Update();
                        mBel.SetPosText(rpUse, rML.Text);
                        rML.Text = "";
                        RegisterIdents(rpUse, tg);
                        rParent.Refresh();
                        break;

                    case "PerfDescr":
                        if (SYSTEM.IsEmpty(rpUse))
                            rpUse = mBel.CreateChildTextPos(rParent);
                        else
                            rpUse = mBel.CreateNextTextPos(rpUse);
                        rML.Text = ScanTexte(tg, rpUse);
                        rML.FormatLines(mBel.mVorlaufEx.m_CxTextPos);
                        rpUse.o_GAEBxTyp = 0;
                        rpUse.Update();
                        mBel.SetPosText(rpUse, rML.Text);
                        rML.Text = "";
                        RegisterIdents(rpUse, tg);
                        rParent.Refresh();
                        break;

                    // Each Item advances the progress bar before its position is created.
                    case "Item":
                        IncItemProgress();
                        // After an IdentAsMark markup row, the next Item starts a fresh sum
                        // memory. Example: Item A, Item B, IdentAsMark, Item C: A and B use the
                        // first number allocated at the start of the list, the markup row takes
                        // that same number, and C triggers a new one.
                        if (fNextVR) {
                            cSumSpNr = NextSummenspeicher(rParent);
                            fNextVR = false;
                        }
                        // CreatePosition places the item on level nPosEbene and may create
                        // intermediate title rows first.
                        rpUse = CreatePosition(rParent, rpUse);
                        // The actual parent of the new row is passed on, because it can differ
                        // from rParent when GetPosInsertNode inserted titles.
                        ScanItem(tg, rpUse, mBel.GetParent(rpUse), cSumSpNr);
                        RegisterIdents(rpUse, tg);
                        rpUse.Refresh();
                        rParent.Refresh();
                        break;

                    // Markup rows also count toward progress, matching what RekuItemCount counted.
                    case "MarkupItem":
                        IncItemProgress();
                        // Dispatches on MarkupType; an unknown type creates no row and leaves
                        // rpUse unchanged.
                        switch (CStr(tg.GetValueOf("MarkupType"))) {
                            case "AllInCat":
                                // AllInCat becomes a subtotal row that applies the surcharge to
                                // everything before it.
                                rpUse = CreateZwisu(rParent, rpUse);
                                ScanMarkupItem_AllInCat(tg, rpUse, mBel.GetParent(rpUse), cSumSpNr);
                                RegisterIdents(rpUse, tg);
                                rpUse.Refresh();
                                rParent.Refresh();
                                break;

                            case "IdentAsMark":
                                // IdentAsMark becomes a sum-memory row bound to the current group
                                // number, and fNextVR closes that group for the following items.
                                rpUse = CreateSuSp(rParent, rpUse);
                                ScanMarkupItem_IdentAsMark(tg, rpUse, mBel.GetParent(rpUse), cSumSpNr);
                                fNextVR = true;
                                RegisterIdents(rpUse, tg);
                                rpUse.Refresh();
                                rParent.Refresh();
                                break;

                            case "ListInSubQty":
                                // ListInSubQty also becomes a sum-memory row, but it allocates its
                                // own number and collects the positions it references explicitly.
                                rpUse = CreateSuSp(rParent, rpUse);
                                ScanMarkupItem_ListInSubQty(tg, rpUse, mBel.GetParent(rpUse), cSumSpNr);
                                RegisterIdents(rpUse, tg);
                                rpUse.Refresh();
                                rParent.Refresh();
                                break;

                            default:
                                break;
                        }
                        // Refreshes the parent once more after any markup kind, including the ones
                        // that created nothing.
                        rParent.Refresh();
                        break;

                    default:
                        break;
                }
                tg = tg.NextSibling;
            }
        }

        /**
         * @brief Liest eine Titel-/Zwischenumme-Position ("BoQCtgy").
         * @param xBoQCtgy BoQCtgy-Element.
         * @param rPos Aktuelle Position.
         * @param rParent Übergeordnete Position.
         */
        private void ScanBoQCtgy(IsaXmlItem xBoQCtgy, IBelPos rPos, IBelPos rParent)
        {
            // Fills a title row from BoQCtgy, then imports its nested bodies with that title as
            // parent.
            IsaXmlItem tg;

            // GAEBxTyp 1 marks the row as a title.
            rPos.o_GAEBxTyp = 1;
            ScanItem_Descriptions(xBoQCtgy, rPos, rParent);
            // A nonzero Totals/TotalLSUM turns the title into a fixed lump-sum amount and skips
            // the discount logic.
            rPos.o_Vk2JN = xBoQCtgy.GetDouble("Totals/TotalLSUM") != 0;
            rPos.o_Vk2Mat = xBoQCtgy.GetDouble("Totals/TotalLSUM");
            // Without a lump sum, the discount percent and amount come from Totals. When
            // TotAfterDisc is nonzero, the amount is recomputed as Total minus TotAfterDisc: Total
            // 1000 and TotAfterDisc 950 give a discount of 50, replacing DiscountAmt.
            if (!rPos.m_Vk2JN) {
                rPos.o_RabattVH = xBoQCtgy.GetDouble("Totals/DiscountPcnt");
                rPos.o_RabattDM = xBoQCtgy.GetDouble("Totals/DiscountAmt");
                rPos.o_Vk2Mat = xBoQCtgy.GetDouble("Totals/Total");
                if (xBoQCtgy.GetDouble("Totals/TotAfterDisc") != 0)
                    rPos.o_RabattDM = rPos.m_Vk2Mat - xBoQCtgy.GetDouble("Totals/TotAfterDisc");
            }
            rPos.Update();
            // The ID is registered before the children are scanned, so references from inside the
            // title already find it.
            RegisterIdents(rPos, xBoQCtgy);

            rParent.Refresh();
            // Starts at the first BoQBody; the loop then walks every later sibling but processes
            // only those named BoQBody.
            tg = FindStruct(xBoQCtgy, "BoQBody");
            while (!SYSTEM.IsEmpty(tg)) {
                if (tg.Name == "BoQBody") {
                    // Recursion: rPos becomes the parent for everything inside this body.
                    ScanBoQBody(tg, rPos);
                    rPos.Refresh();
                }
                tg = tg.NextSibling;
            }
        }

        /**
         * @brief Liest Einheitspreis- (bzw. Bedarfs-)Position "Item".
         * @param xItem Item-Element.
         * @param rPos Aktuelle Position.
         * @param rParent Übergeordnete Position.
         * @param mSuSp Zwischensummen-Artikelnummer.
         */
        private void ScanItem(IsaXmlItem xItem, IBelPos rPos, IBelPos rParent, string mSuSp)
        {
            // Item prices are read up front but applied only after quantity and sub-descriptions
            // are set, because a missing unit price is derived from the quantity.
            double dEP;
            double dIT;
            double dRabPcnt;

            // GAEBxTyp 2 marks a normal item; it is switched to 3 below when the item has
            // sub-descriptions.
            rPos.o_GAEBxTyp = 2;
            ScanItem_Descriptions(xItem, rPos, rParent);

            /* Einheitspreis, Gesamtbetrag und Rabatt aus XML holen */
            dEP = xItem.GetDouble("UP");
            dIT = xItem.GetDouble("IT");
            dRabPcnt = xItem.GetDouble("DiscountPcnt");

            EvalYesNo(xItem, "LumpSumItem", false);
            // The price flag stays false until a unit price is known at the end of the method.
            rPos.o_Vk2JN = false;

            // HourIt "Yes" makes the item labor-only: material is disabled and the price later
            // goes to the labor field.
            rPos.o_LohnJN = true;
            rPos.o_MatJN = !EvalYesNo(xItem, "HourIt", false);
            rPos.o_EPAufgl = EvalYesNo(xItem, "UPBkdn", false);
            rPos.o_GAEBxFrM = EvalYesNo(xItem, "QtyTBD", false);
            // Quantity precedence: Qty, then PredQty, then 1 when neither element exists.
            if (!SYSTEM.IsEmpty(xItem.FindItemName("Qty")))
                rPos.o_Menge = xItem.GetDouble("Qty");
            else if (!SYSTEM.IsEmpty(xItem.FindItemName("PredQty")))
                rPos.o_Menge = xItem.GetDouble("PredQty");
            else
                rPos.o_Menge = 1d;
            // Unit of measure comes from QU; an empty unit stays empty.
            rPos.o_Me = EvalString(xItem, "QU");
            rPos.o_DrkIndi = false;
            rPos.o_DrkUpos = false;
            rPos.o_DrkMenge = true;
            rPos.o_DrkEP = true;
            rPos.o_DrkGP = true;
            rPos.o_Saved = false;
            rPos.o_GAEBxTyp = 2;
            rPos.Update();

            // Items marked MarkupIt "Yes" are added to the sum memory of the current group
            // (mSuSp), which the next IdentAsMark row then uses.
            if (EvalYesNo(xItem, "MarkupIt", false))
                mBel.AddPosToSuSp(rPos, mSuSp);

            rParent.Refresh();
            /* SumDescr als SubPos */
            if (EvalYesNo(xItem, "SumDescr", false))
            {
                // With SumDescr "Yes" the item becomes type 3 and prints its indicators, and every
                // SubDescr child becomes an accessory row below it.
                rPos.o_GAEBxTyp = 3;
                rPos.o_DrkIndi = true;
                rPos.o_DrkUpos = true;
                rPos.o_DrkMenge = true;
                rPos.o_DrkEP = true;
                rPos.o_DrkGP = true;
                rPos.Update();
                // Sub-descriptions are chained after the item's last existing child, or become its
                // first child.
                IBelPos rpUse = mBel.GetLastChild(rPos);
                IsaXmlItem tg = FindStruct(xItem, "SubDescr");
                while (!SYSTEM.IsEmpty(tg))
                {
                    if (tg.Name == "SubDescr")
                    {
                        if (SYSTEM.IsEmpty(rpUse))
                            rpUse = mBel.CreateChildZubehoer(rPos);
                        else
                            rpUse = mBel.CreateNextZubehoer(rpUse);
                        ScanSubDescr(rPos, rpUse, tg);
                        RegisterIdents(rpUse, tg);
                    }
                    tg = tg.NextSibling;
                }
                rParent.Refresh();
            }

            // A missing unit price is derived from the total: IT 250 with quantity 10 gives 25. A
            // zero quantity leaves the price at 0 and skips the pricing block.
            if (dIT != 0 && dEP == 0 && rPos.m_Menge != 0)
                dEP = dIT / rPos.m_Menge;
            if (dEP != 0) {
                // The whole unit price is stored as material when material is enabled, otherwise
                // as labor; the other part is set to 0.
                if (rPos.m_MatJN) {
                    rPos.o_Vk2Mat = dEP;
                    rPos.o_Vk2Lohn = 0d;
                }
                else {
                    rPos.o_Vk2Mat = 0d;
                    rPos.o_Vk2Lohn = dEP;
                }
                rPos.o_Vk2JN = true;
                rPos.o_VkMat = rPos.m_Vk2Mat;
                rPos.o_VkLohn = rPos.m_Vk2Lohn;
                // With a total present, the discount amount is the rounded gross minus the stated
                // total: price 12.50 × quantity 8 = 100.00, IT 95.00, so the discount is 5.00.
                if (dIT != 0) {
                    rPos.o_RabattVH = dRabPcnt;
                    rPos.o_RabattDM = SYSTEM.Round((rPos.m_VkMat + rPos.m_VkLohn) * rPos.m_Menge, 2) - dIT;
                }
                rPos.Update();
            }
        }

        /**
         * @brief Scanner für Sub-Beschreibung ("SubDescr").
         * @param rParent Übergeordnete Position (Item).
         * @param rPos Aktuelle Position.
         * @param xSubDescr SubDescr-Element.
         */
        private void ScanSubDescr(IBelPos rParent, IBelPos rPos, IsaXmlItem xSubDescr)
        {
            // The sub-description number is used as it is, without the parent's position number in
            // front.
            rPos.o_PosNr = EvalString(xSubDescr, "SubDNo");
            rPos.o_GAEBxOZ = EvalString(xSubDescr, "SubDNo");
            // GAEBxTyp 4 marks a sub-description row.
            rPos.o_GAEBxTyp = 4;
            rPos.o_EPAufgl = EvalYesNo(xSubDescr, "UPBkdn", false);
            rPos.o_GAEBxFrM = EvalYesNo(xSubDescr, "QtyTBD", false);
            // Same quantity precedence as items: Qty, then PredQty, then 1.
            if (!SYSTEM.IsEmpty(xSubDescr.FindItemName("Qty")))
                rPos.o_Menge = xSubDescr.GetDouble("Qty");
            else if (!SYSTEM.IsEmpty(xSubDescr.FindItemName("PredQty")))
                rPos.o_Menge = xSubDescr.GetDouble("PredQty");
            else
                rPos.o_Menge = 1d;
            rPos.o_Me = EvalString(xSubDescr, "QU");
            rPos.o_Saved = false;
            rPos.o_KzDrk1 = 1;
            IsaXmlItem mDescr = FindStruct(xSubDescr, "Description");
            var rML = Create_TextML();
            if (!SYSTEM.IsEmpty(mDescr)) {
                // The detail text is stored separately through the dimension-text path, and only
                // the outline text lands in the buffer.
                rML.Text = Scan_tgDescription(mDescr, rPos, true);
                rML.FormatLines(mBel.mVorlaufEx.m_CxLstgPos);
            }
            rPos.o_Ktxt1 = rML.Line(0);
            rPos.o_Saved = false;
            rPos.Update();
            // The full formatted text is saved as text type 0 under the row's RefKey.
            SaveBelText(0, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey, rML);
            rParent.Refresh();
        }

        /**
         * @brief Liest Zwischensumme ("MarkupItem" mit  'MarkupType' := 'AllInCat').
         * @param xItem MarkupItem-Element.
         * @param rPos Aktuelle Position.
         * @param rParent Übergeordnete Position.
         * @param mSuSp Zwischensummen-Artikelnummer.
         */
        private void ScanMarkupItem_AllInCat(IsaXmlItem xItem, IBelPos rPos, IBelPos rParent, string mSuSp)
        {
            // GAEBxTyp 5 is shared by all three markup kinds; what distinguishes them is the
            // created row class and the flags.
            rPos.o_GAEBxTyp = 5;
            ScanItem_Descriptions(xItem, rPos, rParent);
            rPos.o_LohnJN = true;
            rPos.o_MatJN = !EvalYesNo(xItem, "HourIt", false);
            rPos.o_ZSAbStart = true;
            rPos.o_ZSNeutral = true;
            rPos.o_ZSWieVor = false;
            rPos.o_Saved = false;
            // The same Markup percentage is applied as surcharge to both material and labor.
            rPos.o_AufMat = xItem.GetDouble("Markup");
            rPos.o_AufLohn = xItem.GetDouble("Markup");
            rPos.o_RabattVH = xItem.GetDouble("DiscountPcnt");
            rPos.Update();
            rParent.Refresh();
        }

        /**
         * @brief Liest Summenspeicher ("MarkupItem" mit  'MarkupType' := 'IdentAsMark').
         * @param xItem MarkupItem-Element.
         * @param rPos Aktuelle Position.
         * @param rParent Übergeordnete Position.
         * @param mSuSp Zwischensummen-Artikelnummer.
         */
        private void ScanMarkupItem_IdentAsMark(IsaXmlItem xItem, IBelPos rPos, IBelPos rParent, string mSuSp)
        {
            rPos.o_GAEBxTyp = 5;
            ScanItem_Descriptions(xItem, rPos, rParent);
            // Binds the row to the current group's sum memory; the Markup value is stored as the
            // row quantity.
            rPos.o_ArtNr = mSuSp;
            rPos.o_LohnJN = true;
            rPos.o_MatJN = true;
            rPos.o_ZSNeutral = true;
            rPos.o_Saved = false;
            rPos.o_Menge = xItem.GetDouble("Markup");
            rPos.o_RabattVH = xItem.GetDouble("DiscountPcnt");
            // Marks the sum memory total as not yet computed.
            rPos.o_SuSpValid = false;
            rPos.Update();
            rParent.Refresh();
        }

        /**
         * @brief Liest Summenspeicher ("MarkupItem" mit  'MarkupType' := 'ListInSubQty').
         * @param xItem MarkupItem-Element.
         * @param rPos Aktuelle Position.
         * @param rParent Übergeordnete Position.
         * @param mSuSp Zwischensummen-Artikelnummer.
         */
        private void ScanMarkupItem_ListInSubQty(IsaXmlItem xItem, IBelPos rPos, IBelPos rParent, string mSuSp)
        {
            // Creates a sum-memory row that sums explicitly referenced items, each optionally
            // weighted by a sub-quantity.
            IBelPos rRef;
            IsaXmlItem tg;
            double dSubQty = 0;

            rPos.o_GAEBxTyp = 5;
            ScanItem_Descriptions(xItem, rPos, rParent);
            // Allocates a new sum memory for this row instead of using the group number mSuSp.
            rPos.o_ArtNr = NextSummenspeicher(rParent);
            rPos.o_LohnJN = true;
            rPos.o_MatJN = true;
            rPos.o_ZSNeutral = true;
            rPos.o_Saved = false;
            rPos.o_Menge = xItem.GetDouble("Markup");
            rPos.o_RabattVH = xItem.GetDouble("DiscountPcnt");
            rPos.o_SuSpValid = false;
            rPos.Update();

            rParent.Refresh();
            // Starts at the first MarkupSubQty; only siblings with that name are evaluated.
            tg = FindStruct(xItem, "MarkupSubQty");
            while (!SYSTEM.IsEmpty(tg))
            {
                if (tg.Name == "MarkupSubQty")
                {
                    // A reference resolves only if the target's ID was registered earlier in the
                    // import. A target that appears later in the document, or has no ID, returns
                    // null and is skipped.
                    rRef = FindRefPos(CStr(tg.GetValueOf("RefItem/IDRef")));
                    if (!SYSTEM.IsEmpty(rRef))
                    {
                        dSubQty = tg.GetDouble("SubQty");
                        // A nonzero SubQty adds the referenced item with that quantity; zero adds
                        // it plainly.
                        if (dSubQty != 0)
                            mBel.AddPosToSuSpEx(rRef, rPos.m_ArtNr, true, dSubQty);
                        else
                            mBel.AddPosToSuSp(rRef, rPos.m_ArtNr);
                    }
                }
                tg = tg.NextSibling;
            }
        }
        #endregion

        #region Position Ident Methoden
        /**
         * @brief Registriert Position im Ident-Cache (für RefItem-Lookup).
         * @param rPos Beleg-Position.
         * @param xItem Ursprunglicher GAEB-Element mit ID-Attribut.
         */
        private void RegisterIdents(IBelPos rPos, IsaXmlItem xItem)
        {
            // Stores Recno, RefKey and PosNr under the element's GAEB ID in the ident cache.
            // Elements without an ID get no cache entry, but the RefKey attribute is still written
            // back onto the XML element.
            string gaebId = "";
            gaebId = CStr(xItem.GetValueOf("ID"));
            if (gaebId != "") {
                IsaXmlItem mentry = mIdents.AddStructure(gaebId);
                mentry.Set("Recno", rPos.Recno);
                mentry.Set("RefKey", rPos.m_RefKey);
                mentry.Set("PosNr", rPos.m_PosNr);
            }
            /* Speichere RefKey als Attribut im XML-Element */
            xItem.SetAttribute("obdedex:RefKey", rPos.m_RefKey);
        }

        /**
         * @brief Sucht Position anhand GAEB-ID (RefItem-Ziel).
         * @param cIdent GAEB-GUID-Ident.
         * @return BelPos bei Erfolg, sonst null.
         */
        private IBelPos FindRefPos(string cIdent)
        {
            // Resolves a GAEB ID to a position through the cache entry path "<ID>/Recno".
            IBelPos mResult;
            int rPos = 0;
            rPos = mIdents.GetInt(CStr(cIdent + "/Recno"));
            // A Recno of 0 means the ID is unknown, and null is returned.
            if (rPos != 0) {
                // Works on a fresh instance of the position tree rather than moving recTree
                // itself.
                IBelPos rpBelPos = mBel.recTree.CreateNewInstance();
                rpBelPos.SeekTo(rPos);
                mResult = rpBelPos;
            }
            else
                mResult = null;
            return mResult;
        }
        #endregion

        #region Helpers
        /**
         * @brief Legt den nächsten Summenspeicher-Datensatz in BelSumSp an.
         * @param rPos Aktuelle Position.
         * @return Summenspeicher-Schlüssel (z. B. #00001).
         */
        private string NextSummenspeicher(IBelPos rPos)
        {
            // Returns the next sum-memory number for the document and inserts a record for it.
            IBelSummenSpeicher recSumSp = Create_BelSummenSpeicher(true);
            // When the document already has a sum memory, the last one's number is incremented;
            // otherwise numbering starts at "#00001", with the project and document keys taken
            // from rPos.
            if (recSumSp.FindLast(mBel.mBelegKey, 18))
                recSumSp.m_SuSpNr = IncString(recSumSp.m_SuSpNr);
            else {
                recSumSp.o_SuSpNr = "#00001";
                recSumSp.o_PrjNr = rPos.m_PrjNr;
                recSumSp.o_BelArt = rPos.m_BelArt;
                recSumSp.o_BelNr = rPos.m_BelNr;
            }
            // The record is named after the current short text of rPos and has all summation flags
            // enabled.
            recSumSp.o_SuSpName = rPos.m_Ktxt1;
            recSumSp.o_Status = 1;
            recSumSp.o_bEkNetto = true;
            recSumSp.o_bEkNe = true;
            recSumSp.o_bVkMat = true;
            recSumSp.o_bMinuten = true;
            recSumSp.o_bEkLohn = true;
            recSumSp.o_bVkLohn = true;
            recSumSp.o_bBedarf = true;
            recSumSp.o_bCuGewicht = true;
            // The record is inserted before the number is returned, so the next call's FindLast
            // sees it.
            recSumSp.Insert();
            return recSumSp.m_SuSpNr;
        }

        /**
         * @brief Erzeugt Debug-Textausgabe einer XML-Struktur (rekursiv).
         * @param x IsaXmlItem-Struktur.
         * @return Debugtext.
         */
        private string StructureToText(IsaXmlItem x)
        {
            // Produces the same ".G [path]" section format as the creditor text: first the leaf
            // values of this node as name=value lines, then one section per nested record.
            string cResult = "";
            cResult = ".G [" + GetPathFromXml(x) + "]" + mCRLF;
            IsaXmlItem tg = x.FirstChild;
            while (!SYSTEM.IsEmpty(tg)) {
                // Two passes keep all plain values of a section above its subsections.
                if (!tg.IsRecord)
                    cResult = cResult + ".G " + tg.Name + "=" + CStr(tg.Data) + mCRLF;
                tg = tg.NextSibling;
            }
            tg = x.FirstChild;
            while (!SYSTEM.IsEmpty(tg)) {
                if (tg.IsRecord)
                    cResult += StructureToText(tg);
                tg = tg.NextSibling;
            }
            return cResult;
        }

        /**
         * @brief Erzeugt, Text-Position.
         * @param rNodeP Aktueller Knoten.
         * @param rPos Aktuelle Position.
         * @return BelPos der neuen Position.
         */
        private IBelPos CreateTextPos(IBelPos rNodeP, IBelPos rPos)
        {
            // Creation class 0 selects the text-row constructors in CreateNextFrom and
            // CreateChildFrom.
            return GetPosInsertNode(rNodeP, rPos, 0);
        }

        /**
         * @brief Erzeugt, Standardposition.
         * @param rNodeP Aktueller Knoten.
         * @param rPos Aktuelle Position.
         * @return BelPos der neuen Position.
         */
        private IBelPos CreatePosition(IBelPos rNodeP, IBelPos rPos)
        {
            // Class 7 selects the item constructors.
            return GetPosInsertNode(rNodeP, rPos, 7);
        }

        /**
         * @brief Erzeugt, Zwischensumme.
         * @param rNodeP Aktueller Knoten.
         * @param rPos Aktuelle Position.
         * @return BelPos der neuen Position.
         */
        private IBelPos CreateZwisu(IBelPos rNodeP, IBelPos rPos)
        {
            // Class 9 selects the subtotal constructors.
            return GetPosInsertNode(rNodeP, rPos, 9);
        }

        /**
         * @brief Erzeugt, Summenspeicher.
         * @param rNodeP Aktueller Knoten.
         * @param rPos Aktuelle Position.
         * @return BelPos der neuen Position.
         */
        private IBelPos CreateSuSp(IBelPos rNodeP, IBelPos rPos)
        {
            // Class 17 selects the sum-memory constructors.
            return GetPosInsertNode(rNodeP, rPos, 17);
        }

        /**
         * @brief Sucht einen passenden Einfügepunkt für neue Positionsknoten.
         * @param rNodeP Hilfs-Knoten/übergeordneter Knoten.
         * @param rPosP Aktuelle Position.
         * @param nType Ziel-Positionsklasse (0,7,9,17).
         * @return Gefundene oder erzeugte Position.
         */
        private IBelPos GetPosInsertNode(IBelPos rNodeP, IBelPos rPosP, int nType)
        {
            // Places a new row of class nType on level nPosEbene, creating title rows as needed.
            // rNodeP is the container and rPosP the last row created, which may be empty.
            IBelPos resPos;
            IBelPos rSeqP = rNodeP;
            IBelPos rPos = rPosP;
            IBelPos rPosX = null;
            if (!SYSTEM.IsEmpty(rPos)) {
                // Climbs from a deeper row (for example an accessory below an item) to the item
                // level.
                while (rPos.m_Ebene > nPosEbene)
                    rPos = mBel.GetParent(rPos);

                // A predecessor already on the item level gets the new row as its next sibling.
                if (rPos.m_Ebene == nPosEbene) {
                    resPos = CreateNextFrom(rPos, nType);
                    return resPos;

                }
                else if (rPos.m_Ebene < nPosEbene) {
                    // A predecessor above the item level gets a new title after it, numbered with
                    // the parent's number plus ".", and that title is descended from below.
                    rSeqP = mBel.CreateNextTitel(rPos);
                    rPosX = null;
                    rSeqP.o_PosNr = mBel.GetParent(rSeqP).m_PosNr + ".";
                    rSeqP.Update();

                }
            }
            // Adds child titles until the container is one level above the items. Example:
            // nPosEbene 3 and an empty predecessor under the root (level 0 assumed) create titles
            // on levels 1 and 2, then the new row on level 3.
            while (rSeqP.m_Ebene < nPosEbene - 1) {
                rSeqP = mBel.CreateChildTitel(rSeqP);
                rPosX = null;
                rSeqP.o_PosNr = mBel.GetParent(rSeqP).m_PosNr + ".";
                rSeqP.Update();
            }

            // The new row is created as a child of the last container reached.
            if (SYSTEM.IsEmpty(rPosX))
                resPos = CreateChildFrom(rSeqP, nType);
            else
                resPos = CreateNextFrom(rPosX, nType);
            return resPos;
        }

        /**
         * @brief Legt eine neue Position nach der aktuellen an je nach Klasse.
         * @param rPos Aktuelle Position.
         * @param nType Ziel-Positionsklasse (0,7,9,17).
         * @return Erzeugte Position.
         */
        private IBelPos CreateNextFrom(IBelPos rPos, int nType)
        {
            IBelPos resPos;
            // An unsupported class yields null; the callers pass only 0, 7, 9 or 17.
            switch (nType) {
                case 0: resPos = mBel.CreateNextTextPos(rPos); break;
                case 7: resPos = mBel.CreateNextPosition(rPos); break;
                case 9: resPos = mBel.CreateNextZwisu(rPos); break;
                case 17: resPos = mBel.CreateNextSuSp(rPos); break;
                default: resPos = null; break;
            }
            return resPos;
        }

        /**
         * @brief Legt eine neue Kind-Position je Klasse an.
         * @param rPos Übergeordnete Position.
         * @param nType Ziel-Positionsklasse.
         * @return Erzeugte Position.
         */
        private IBelPos CreateChildFrom(IBelPos rPos, int nType)
        {
            IBelPos resPos;
            // Same class mapping as CreateNextFrom, but creates the row as a child.
            switch (nType) {
                case 0: resPos = mBel.CreateChildTextPos(rPos); break;
                case 7: resPos = mBel.CreateChildPosition(rPos); break;
                case 9: resPos = mBel.CreateChildZwisu(rPos); break;
                case 17: resPos = mBel.CreateChildSuSp(rPos); break;
                default: resPos = null; break;
            }
            return resPos;
        }

        /**
         * @brief Formatiert Datum aus XML im LV-Arbeitsformat.
         * @param cDatum Datumsstring (ISO oder alternativ).
         * @return Datumsstring im DD.MM.YYYY-Format.
         */
        private string GetDateVal(string cDatum)
        {
            // An ISO "YYYY-MM-DD" value (dashes at positions 5 and 8) is rearranged to
            // "DD.MM.YYYY" before it is passed to BSH.DateStr; any other string goes to
            // BSH.DateStr unchanged.
            if (Len(cDatum) == 10 && SubStr(cDatum, 5, 1) == "-" && SubStr(cDatum, 8, 1) == "-")
                return BSH.DateStr(SubStr(cDatum, 9, 2) + "." + SubStr(cDatum, 6, 2) + "." + SubStr(cDatum, 1, 4));
            return BSH.DateStr(cDatum);
        }

        /**
         * @brief Gemeinsamer Scan-Helfer für Titel ("BoQCtgy") und Positionen ("Item", "MarkupItem").
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @param rParent Übergeordnete Position.
         */
        private void ScanItem_Descriptions(IsaXmlItem xItem, IBelPos rPos, IBelPos rParent)
        {
            IsaXmlItem tg;
            craftsMgtTextML rML;
            bool fIsTitle = false;
            string s = "";

            // Shared by titles and items: sets the position number, alternative and provisional
            // flags, and the text.
            rML = Create_TextML();
            // Titles are recognised by the element name; the title path uses the ALNB* and
            // NotApplBoQ names and LblTx text.
            fIsTitle = xItem.Name == "BoQCtgy";
            // Position number example: parent "01.02" and RNoPart "0030" give "01.02.0030"; on
            // level 1 RNoPart is used alone.
            rPos.o_PosNr = EvalString(xItem, "RNoPart");
            if (rPos.m_Ebene > 1)
                rPos.o_PosNr = rParent.m_PosNr + "." + rPos.m_PosNr;

            // A non-empty RNoIndex is appended ("01.02.0030.A") and bit 3 of the flags is set;
            // otherwise the bit is cleared.
            s = EvalString(xItem, "RNoIndex");
            if (s != "") {
                rPos.o_Flags = SYSTEM.bSetBit(rPos.m_Flags, 3, true);
                rPos.o_PosNr = rPos.m_PosNr + "." + s;
            } else {
                rPos.o_Flags = SYSTEM.bSetBit(rPos.m_Flags, 3, false);
            }

            // The GAEB ordinal string is computed from the position number that has just been set.
            rPos.o_GAEBxOZ = mBel.CalcGaebOzR(rPos);

            /* Alternativen */
            if (fIsTitle) {
                // Alternative group and serial number, read from the title or item variant of the
                // element names.
                rPos.o_ZZGrpNr = xItem.GetLong("ALNBGroupNo");
                rPos.o_ZZLfdNr = xItem.GetLong("ALNBSerNo");
            } else {
                rPos.o_ZZGrpNr = xItem.GetLong("ALNGroupNo");
                rPos.o_ZZLfdNr = xItem.GetLong("ALNSerNo");
            }
            // A base row (serial 0) is marked alternative when Accepted is "BasReject"; a numbered
            // alternative is marked unless Accepted is "AltAccept".
            s = EvalString(xItem, "Accepted");
            if (rPos.m_ZZLfdNr == 0 && s == "BasReject")
                rPos.o_Alternativ = true;
            if (rPos.m_ZZLfdNr != 0 && s != "AltAccept")
                rPos.o_Alternativ = true;

            if (!fIsTitle) {
                // Items flagged KeyIt get a marker line at the top of their text.
                if (EvalYesNo(xItem, "KeyIt", false))
                    rML.AppendLine("*** Schwerpunktposition ***");
                s = EvalString(xItem, "Provis");
                // Provis "WithoutTotal" marks the item as a provisional item; "WithTotal" and
                // anything else clear the flag. Option 5339 only controls the explanatory line
                // added to the text.
                switch (s) {
                    case "WithoutTotal":
                        if (GetFS_Bool(5339))
                            rML.AppendLine("*** Bedarfsposition ohne Gesamtpreis ***");
                        rPos.o_Bedarf = true;
                        break;

                    case "WithTotal":
                        if (GetFS_Bool(5339))
                            rML.AppendLine("*** Bedarfsposition mit Gesamtpreis ***");
                        rPos.o_Bedarf = false;
                        break;

                    default:
                        rPos.o_Bedarf = false;
                        break;
                }
            }
            // NotAppl / NotApplBoQ "Yes" marks the row as not applicable; a missing element counts
            // as "No".
            rPos.o_Entfaellt = EvalYesNo(xItem, fIsTitle ? "NotApplBoQ" : "NotAppl", false);
            rPos.o_KzDrk1 = 1;

            if (fIsTitle) {
                // Title text comes from LblTx; item text comes from Description, whose detail part
                // is stored separately.
                tg = FindStruct(xItem, "LblTx");
                if (!SYSTEM.IsEmpty(tg)) {
                    rML.Text = rML.Text + Scan_tgMLText(tg, rPos);
                    rML.FormatLines(mBel.mVorlaufEx.m_CxLstgPos);
                }
            }
            else {
                tg = FindStruct(xItem, "Description");
                if (!SYSTEM.IsEmpty(tg)) {
                    rML.Text = rML.Text + Scan_tgDescription(tg, rPos, true);
                    rML.FormatLines(mBel.mVorlaufEx.m_CxLstgPos);
                }
            }

            // The first formatted line becomes the short text; the full text is saved as text type
            // 0 under the row's RefKey.
            rPos.o_Ktxt1 = rML.Line(0);
            rPos.o_Saved = false;
            rPos.Update();
            SaveBelText(0, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey, rML);
        }

        /**
         * @brief Scanner für Texte-> Markdown-Texte für Beleginformationspositionen.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string ScanTexte(IsaXmlItem xItem, IBelPos rPos)
        {
            string cResult = "";
            cResult = "";
            // Picks the layout for text rows by element name; any other name yields an empty text.
            switch (xItem.Name) {
                case "AddText": cResult = Scan_tgAddText(xItem, rPos); break;
                case "Remark": cResult = Scan_tgRemark(xItem, rPos); break;
                case "PerfDescr": cResult = Scan_tgPerfDescr(xItem, rPos); break;
            }
            return cResult;
        }

        /**
         * @brief Scanner für"Remark"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgRemark(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            // Only Description children contribute, and their detail text stays inline.
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling)
            {
                if (tg.Name == "Description")
                    cResult += Scan_tgDescription(tg, rPos, false);
            }
            return cResult;
        }

        /**
         * @brief Scanner für"PerfDescr"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgPerfDescr(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling)
            {
                switch (tg.Name) {
                    // PerfNo and PerfLbl become leading lines ahead of the description text.
                    case "PerfNo": cResult = cResult + "Ausführungbeschreibung Nr. " + CStr(tg.Data) + mCRLF; break;
                    case "PerfLbl": cResult = cResult + CStr(tg.Data) + mCRLF; break;
                    case "Description": cResult += Scan_tgDescription(tg, rPos, false); break;
                    default: break;
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für"Description"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgDescription(IsaXmlItem xItem, IBelPos rPos, bool fUseDimText)
        {
            IsaXmlItem tg;
            string cResult = "";
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling)
            {
                // Each block is appended in document order; the hide flags drop STLBBau, StLNo or
                // WICNo.
                switch (tg.Name) {
                    case "STLBBau":
                        if (!bHideSTLBBau)
                            cResult += Scan_tgSTLBBau(tg, rPos);
                        break;
                    case "StLNo":
                        if (!bHideStLNo)
                            cResult += Scan_tgStLNo(tg, rPos);
                        break;
                    case "WICNo":
                        if (!bHideWICNo)
                            cResult = cResult + CStr(tg.Data) + mCRLF;
                        break;
                    case "CompleteText":
                        // fUseDimText decides whether the detail text stays inline or is stored
                        // separately.
                        cResult += Scan_tgCompleteText(tg, rPos, fUseDimText);
                        break;
                    case "OutlineText":
                        cResult += Scan_tgOutlineText(tg, rPos);
                        break;
                    default: break;
                }
            }
            // Leading blank lines and spaces are removed from the combined text.
            return LTrimExCr(cResult);
        }

        /**
         * @brief Scanner für"STLBBau"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgSTLBBau(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling)
            {
                switch (tg.Name) {
                    // The catalogue line joins five attributes with spaces and ends with CR+LF.
                    case "STLBBauCtlg":
                        cResult = cResult + CStr(tg.Get("CtlgName")) + " ";
                        cResult = cResult + CStr(tg.Get("VersDate")) + " ";
                        cResult = cResult + CStr(tg.Get("WCtg")) + " ";
                        cResult = cResult + CStr(tg.Get("Group")) + " ";
                        cResult = cResult + CStr(tg.Get("CostGrp")) + mCRLF;
                        break;
                    case "STLBBauID":
                        cResult = cResult + "STLB-Bau-Ident ";
                        cResult = cResult + CStr(tg.Get("ArtChrIdent")) + "/";
                        cResult = cResult + CStr(tg.Get("ArtChIdx")) + "/";
                        cResult = cResult + CStr(tg.Get("ChVIdent")) + mCRLF;
                        break;
                    default:
                        // Unrecognised children are rendered as a placeholder line that shows the
                        // element name.
                        cResult = cResult + "[TODO " + tg.Name + "]" + mCRLF;
                        break;
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für"StLNo"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgStLNo(IsaXmlItem xItem, IBelPos rPos)
        {
            string cResult = "";
            // The type and a space are left-trimmed, so an empty Type yields just the number line.
            cResult = LTrim(CStr(xItem.Get("Type")) + " ") + CStr(xItem.Data) + mCRLF;
            return cResult;
        }

        /**
         * @brief Scanner für"CompleteText"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgCompleteText(IsaXmlItem xItem, IBelPos rPos, bool fUseDimText)
        {
            string cResult = "";
            IsaXmlItem tg;
            string cOutlineText = "";
            string cDetailText = "";

            // All outline parts are collected before all detail parts, whatever their order in the
            // document.
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling) {
                if (tg.Name == "OutlineText")
                    cOutlineText += Scan_tgOutlineText(tg, rPos);
            }
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling) {
                if (tg.Name == "DetailTxt")
                    cDetailText += Scan_tgBoQText(tg, rPos);
            }

            // In dimension mode the detail text is saved as text type 2, the print mode is set to
            // 3, and only the outline text is returned. Otherwise outline and detail are returned
            // together.
            if (fUseDimText) {
                var rML = Create_TextML();
                rPos.o_KzDrk1 = 3;
                rML.Text = cDetailText;
                rML.FormatLines(mBel.mVorlaufEx.m_CxLstgPos);
                SaveBelText(2, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey, rML);
                cResult = cOutlineText;
            }
            else
                cResult = cOutlineText + cDetailText;
            return cResult;
        }

        /**
         * @brief Scanner für"OutlineText"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgOutlineText(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling) {
                switch (tg.Name) {
                    // OutlTSA children are ignored.
                    case "OutlTSA": break;
                    case "OutlTxt": cResult += Scan_tgOutlTxt(tg, rPos); break;
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für"OutlTxt"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgOutlTxt(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling) {
                switch (tg.Name) {
                    // Plain outline text and text complements are concatenated in document order.
                    case "TextOutlTxt":
                        cResult += Scan_tgMLText(tg, rPos);
                        break;
                    case "TextComplement":
                        cResult += Scan_tgTextComplement(tg, rPos);
                        break;
                    default: break;
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für"TextComplement"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgTextComplement(IsaXmlItem xItem, IBelPos rPos)
        {
            craftsMgtTextML rCap;
            craftsMgtTextML rBdy;
            craftsMgtTextML rTai;
            IsaXmlItem tg;
            int mLC = 0;
            int i = 0;
            string mResult = "";
            string mDimPre = "";
            string mKind = "";
            string mVal = "";

            rCap = Create_TextML();
            rBdy = Create_TextML();
            rTai = Create_TextML();

            // Complements of kind Bidder get the dimension prefix "TB" and Owner gets "TA",
            // followed by MarkLbl. Any other kind returns an empty string and nothing is stored.
            switch (CStr(xItem.GetValueOf("Kind")))
            {
                case "Bidder": mDimPre = "TB" + CStr(xItem.GetValueOf("MarkLbl")); break;
                case "Owner": mDimPre = "TA" + CStr(xItem.GetValueOf("MarkLbl")); break;
                default: return mResult;
            }
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling)
            {
                switch (tg.Name)
                {
                    case "ComplCaption": rCap.Text = rCap.Text + Scan_tgMLText(tg, rPos); break;
                    case "ComplBody": rBdy.Text = rBdy.Text + Scan_tgMLText(tg, rPos); break;
                    case "ComplTail": rTai.Text = rTai.Text + Scan_tgMLText(tg, rPos); break;
                    default: break;
                }
            }
            // Caption, body and tail are wrapped to the item text width, capped at 50 columns.
            mLC = mBel.mVorlaufEx.m_CxLstgPos;
            if (mLC > 50) /* Spaltenbreite auf 50 begrenzen */
                mLC = 50;
            rCap.FormatLines(mLC);
            rBdy.FormatLines(mLC);
            rTai.FormatLines(mLC);
            // An empty body gets a "..." line so there is always at least one body line to store.
            if (rBdy.LineCount == 0)
                rBdy.AppendLine("...");
            // Single-line case: the text is stored as three dimensions C000, B000 and T000. If any
            // of the three calls fails, the later ones are skipped by && and the text is inlined
            // instead.
            if (rCap.LineCount <= 1 && rBdy.LineCount == 1 && rTai.LineCount <= 1) {
                if (mBel.SetPosDimension(rPos, mDimPre, "C000", 0, rCap.Line(0))
                    && mBel.SetPosDimension(rPos, mDimPre, "B000", 0, rBdy.Line(0))
                    && mBel.SetPosDimension(rPos, mDimPre, "T000", 0, rTai.Line(0))) {
                    mResult = mResult + "[Dim:" + mDimPre + ":C000] [Dim:" + mDimPre + ":B000] [Dim:" + mDimPre + ":T000]" + mCRLF;
                    rPos.o_FloskelJN = true;
                } else {
                    mResult = mResult + rCap.Line(0) + " " + rBdy.Line(0) + " " + rTai.Line(0) + mCRLF;
                }
                return mResult;
            }
            for (i = 1; i <= rCap.LineCount; i++) {
                // One dimension per wrapped line, keyed by part letter and zero-based index: the
                // second body line is "B001". A line whose dimension cannot be set is written
                // inline.
                mKind = "C" + Right("000" + CStr(i - 1), 3);
                mVal = rCap.Line(i - 1);
                if (mBel.SetPosDimension(rPos, mDimPre, mKind, 0, mVal)) {
                    mResult = mResult + "[Dim:" + mDimPre + ":" + mKind + "]" + mCRLF;
                    rPos.o_FloskelJN = true;
                }
                else
                    mResult = mResult + mVal + mCRLF;
            }
            for (i = 1; i <= rBdy.LineCount; i++) {
                mKind = "B" + Right("000" + CStr(i - 1), 3);
                mVal = rBdy.Line(i - 1);
                if (mBel.SetPosDimension(rPos, mDimPre, mKind, 0, mVal)) {
                    mResult = mResult + "[Dim:" + mDimPre + ":" + mKind + "]" + mCRLF;
                    rPos.o_FloskelJN = true;
                }
                else
                    mResult = mResult + mVal + mCRLF;
            }
            for (i = 1; i <= rTai.LineCount; i++) {
                mKind = "T" + Right("000" + CStr(i - 1), 3);
                mVal = rTai.Line(i - 1);
                if (mBel.SetPosDimension(rPos, mDimPre, mKind, 0, mVal)) {
                    mResult = mResult + "[Dim:" + mDimPre + ":" + mKind + "]" + mCRLF;
                    rPos.o_FloskelJN = true;
                }
                else
                    mResult = mResult + mVal + mCRLF;
            }
            return mResult;
        }

        /**
         * @brief Scanner für"BoQText"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgBoQText(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling) {
                switch (tg.Name) {
                    // Detail text, its complements and attachment names are joined in document
                    // order.
                    case "Text": cResult += Scan_tgFText(tg, rPos); break;
                    case "TextComplement": cResult += Scan_tgTextComplement(tg, rPos); break;
                    // Attachments are rendered as a "-Anlage:" line with the element's data.
                    case "Attachment": cResult = cResult + "-Anlage: " + CStr(tg.Data) + mCRLF; break;
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für"AddText"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgAddText(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling) {
                switch (tg.Name) {
                    // The short AddText part uses the plain markup reader; the detail part uses
                    // the richer one with lists, tables and images.
                    case "OutlineAddText":
                        cResult += Scan_tgMLText(tg, rPos);
                        break;
                    case "DetailAddText":
                        cResult += Scan_tgFText(tg, rPos);
                        break;
                    default: break;
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für ML-Texte → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgMLText(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling) {
                switch (tg.Name) {
                    // Each paragraph ends with CR+LF and each br adds one; div and span add no
                    // line end of their own.
                    case "p": cResult = cResult + Scan_tgp(tg, rPos) + mCRLF; break;
                    case "div": cResult += Scan_tgdiv(tg, rPos); break;
                    case "span": cResult += Scan_tgspan(tg, rPos); break;
                    case "br": cResult += mCRLF; break;
                    default: break;
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für F-Texte → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgFText(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling) {
                switch (tg.Name) {
                    case "p": cResult = cResult + Scan_tgp(tg, rPos) + mCRLF; break;
                    case "div": cResult += Scan_tgdiv(tg, rPos); break;
                    case "span": cResult += Scan_tgspan(tg, rPos); break;
                    case "br": cResult += mCRLF; break;
                    // Besides paragraphs, this reader handles page breaks (as a marker line),
                    // lists, tables, images in either spelling, and text complements.
                    case "page": cResult = cResult + "[Seitenumbruch]" + mCRLF; break;
                    case "ul": cResult = cResult + Scan_tgul(tg, rPos) + mCRLF; break;
                    case "ol": cResult = cResult + Scan_tgol(tg, rPos) + mCRLF; break;
                    case "table": cResult = cResult + Scan_tgtable(tg, rPos) + mCRLF; break;
                    case "Image": cResult = cResult + Scan_tgImage(tg, rPos) + mCRLF; break;
                    case "image": cResult = cResult + Scan_tgImage(tg, rPos) + mCRLF; break;
                    case "TextComplement": cResult += Scan_tgTextComplement(tg, rPos); break;
                    default: break;
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für"p"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgp(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling)
            {
                // Inside a paragraph only spans, line breaks and images contribute; other children
                // are dropped.
                switch (tg.Name) {
                    case "span": cResult += Scan_tgspan(tg, rPos); break;
                    case "br": cResult += mCRLF; break;
                    case "Image": cResult += Scan_tgImage(tg, rPos); break;
                    case "image": cResult += Scan_tgImage(tg, rPos); break;
                    default: break;
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für"div"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgdiv(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling)
            {
                // A div contributes only span text and line breaks.
                switch (tg.Name) {
                    case "span": cResult += Scan_tgspan(tg, rPos); break;
                    case "br": cResult += mCRLF; break;
                    default: break;
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für"span"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgspan(IsaXmlItem xItem, IBelPos rPos)
        {
            string cResult;
            // Returns the raw element data without any formatting.
            cResult = CStr(xItem.Data);
            return cResult;
        }

        /**
         * @brief Scanner für"Image"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgImage(IsaXmlItem xItem, IBelPos rPos)
        {
            string cResult = "";
            string cLblImage = "";
            string cExt = "";
            string cDspFileName = "";
            string cFileName = "";
            string cReference = "";

            // Images are numbered even when their type is not supported, so the numbers match the
            // image order in the document.
            nImageNo += 1;
            // Option 5335 adds a visible caption line; otherwise the image leaves no text behind.
            cResult = IIF(GetFS_Bool(5335), "*) Abbildung Nr. " + CStr(nImageNo) + mCRLF, "");
            cLblImage = "Abbildung-" + CStr(nImageNo);
            // Only JPEG, GIF and PNG are written out; other types get no file and no dimension.
            switch (CStr(xItem.Get("Type")))
            {
                case "image/jpeg": cExt = "jpg"; break;
                case "image/gif": cExt = "gif"; break;
                case "image/png": cExt = "png"; break;
            }
            if (cExt != "")
            {
                cDspFileName = cLblImage + "." + cExt;
                // The decoded file is registered, and its reference is attached as an "IMAGE"
                // dimension under the image number.
                cFileName = CreateImageFile(cDspFileName, cExt, xItem);
                cReference = BSH.Main.GetFileRefStamp(cFileName, true, true);
                if (cReference != "")
                    mBel.SetPosDimensionEx(rPos, "IMAGE", CStr(nImageNo), 1, cDspFileName, false, cReference);
            }
            return cResult;
        }

        /**
         * @brief Scanner für"table"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgtable(IsaXmlItem xItem, IBelPos rPos)
        {
            string cResult = "";
            string cRow = "";
            IsaXmlItem tg;
            string cRefName = "";
            string cReference = "";
            string cFileName = "";

            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling) {
                // Each non-empty row becomes one line of text.
                if (tg.Name == "tr") {
                    cRow = Scan_tgtr(tg, rPos);
                    if (cRow != "")
                        cResult = cResult + cRow + mCRLF;
                }
            }
            // A table number and an HTML file are produced only when the table has text. Option
            // 5336 adds a caption line once a file reference exists.
            if (cResult != "") {
                nTableNo += 1;
                cFileName = "Tabelle-" + CStr(nTableNo) + ".htm";
                cRefName = CreateHtmlFile(cFileName, xItem);
                cReference = BSH.Main.GetFileRefStamp(cRefName, true, true);
                if (cReference != "") {
                    if (GetFS_Bool(5336))
                        cResult = cResult + "*) Tabelle Nr. " + CStr(nTableNo) + mCRLF;
                    mBel.SetPosDimensionEx(rPos, "HTMLTABLE", CStr(nTableNo), 1, cFileName, false, cReference);
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für"tr"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgtr(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            string cLine = "";

            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling) {
                switch (tg.Name) {
                    case "th":
                        cLine = Scan_tg_tdth(tg, rPos);
                        // Header and data cells are joined with single spaces, and empty cells are
                        // skipped.
                        if (cLine != "")
                            if (cResult != "")
                                cResult = cResult + " " + cLine;
                            else
                                cResult = cLine;
                        break;
                    case "td":
                        cLine = Scan_tg_tdth(tg, rPos);
                        if (cLine != "")
                            if (cResult != "")
                                cResult = cResult + " " + cLine;
                            else
                                cResult = cLine;
                        break;
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für"td"/"th"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tg_tdth(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling)
            {
                switch (tg.Name)
                {
                    case "p": cResult += Scan_tgp(tg, rPos); break;
                    case "div": cResult += Scan_tgdiv(tg, rPos); break;
                    case "span": cResult += Scan_tgspan(tg, rPos); break;
                    // A nested table is flattened into the cell text and also gets its own number
                    // and file.
                    case "table": cResult += Scan_tgtable(tg, rPos); break;
                    case "br": cResult += mCRLF; break;
                    default: break;
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für"ol"-Listen → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgol(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            int mIndex = 0;
            string cResult = "";

            // Numbering restarts at 1 for each list; nested lists take a number of their own.
            mIndex = 1;
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling)
            {
                switch (tg.Name) {
                    case "ol":
                        cResult = cResult + CStr(mIndex) + ". " + Scan_tgol(tg, rPos) + mCRLF;
                        mIndex += 1;
                        break;
                    case "ul":
                        cResult = cResult + CStr(mIndex) + ". " + Scan_tgul(tg, rPos) + mCRLF;
                        mIndex += 1;
                        break;
                    case "li":
                        cResult = cResult + CStr(mIndex) + ". " + Scan_tgli(tg, rPos) + mCRLF;
                        mIndex += 1;
                        break;
                    default: break;
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für"ul"-Listen → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgul(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling)
            {
                switch (tg.Name) {
                    // Every entry, including a nested list, gets a "* " bullet.
                    case "ol": cResult = cResult + "* " + Scan_tgol(tg, rPos) + mCRLF; break;
                    case "ul": cResult = cResult + "* " + Scan_tgul(tg, rPos) + mCRLF; break;
                    case "li": cResult = cResult + "* " + Scan_tgli(tg, rPos) + mCRLF; break;
                    default: break;
                }
            }
            return cResult;
        }

        /**
         * @brief Scanner für"li"-Elemente → Markdown-Text.
         * @param xItem XML-Knoten.
         * @param rPos Beleg-Position.
         * @return Markdown-Text.
         */
        private string Scan_tgli(IsaXmlItem xItem, IBelPos rPos)
        {
            IsaXmlItem tg;
            string cResult = "";
            for (tg = xItem.FirstChild; !SYSTEM.IsEmpty(tg); tg = tg.NextSibling)
            {
                switch (tg.Name) {
                    // A paragraph inside a list entry ends with its own CR+LF.
                    case "p": cResult += Scan_tgp(tg, rPos) + mCRLF; break;
                    case "div": cResult += Scan_tgdiv(tg, rPos); break;
                    case "span": cResult += Scan_tgspan(tg, rPos); break;
                    case "br": cResult += mCRLF; break;
                    default: break;
                }
            }
            return cResult;
        }

        /**
         * @brief Entfernt führende Leer- und Steuerzeichen (ASC <= 32).
         * @param cSrc Quelltext.
         * @return Text ab dem ersten sichtbaren Zeichen.
         */
        private string LTrimExCr(string cSrc)
        {
            int nLen = 0;
            int i = 0;
            nLen = Len(cSrc);
            // Returns the rest from the first character above code 32: CR+LF plus two spaces
            // before "Text" gives "Text", and an all-blank string gives "".
            for (i = 1; i <= nLen; i++)
                if (ASC(SubStr(cSrc, i, 1)) > 32)
                    return SubStr(cSrc, i, nLen - i + 1);
            return "";
        }

        /**
         * @brief Speichert einen Belegtext ohne Steuerzeichen (Tabulator wird zu Leerzeichen).
         * @param nArt Textart.
         * @param cPrjNr Projektnummer.
         * @param cBelArt Belegart.
         * @param cBelNr Belegnummer.
         * @param cRefKey Referenzschlüssel der Position.
         * @param oText Text.
         */
        private void SaveBelText(int nArt, string cPrjNr, string cBelArt, string cBelNr, string cRefKey, craftsMgtTextML oText)
        {
            string cAll = "";
            string cRes = "";
            string cChar = "";
            int cAsc = 0;
            int nLen = 0;
            int i = 0;
            cAll = oText.Text;
            nLen = Len(cAll);
            cRes = "";
            for (i = 1; i <= nLen; i++)
            {
                cChar = SubStr(cAll, i, 1);
                cAsc = ASC(cChar);
                // Printable characters, CR and LF are kept, tab becomes a space, and any other
                // control character is dropped.
                if (cAsc >= 32)
                    cRes = cRes + cChar;
                else if (cAsc == 13 || cAsc == 10)
                    cRes = cRes + cChar;
                else if (cAsc == 9)
                    cRes = cRes + " ";
            }
            BSH.SaveBelegText(nArt, cPrjNr, cBelArt, cBelNr, cRefKey, cRes);
        }

        /**
         * @brief Zählt rekursiv Item- und MarkupItem-Elemente.
         * @param xParent Startknoten.
         * @return Anzahl der Positionen.
         */
        private int RekuItemCount(IsaXmlItem xParent)
        {
            IsaXmlItem xItem;
            int nResult = 0;
            xItem = xParent.FirstChild;
            nResult = 0;
            while (!SYSTEM.IsEmpty(xItem))
            {
                // Counts Item and MarkupItem nodes inside BoQBody, BoQCtgy and Itemlist. It does
                // not descend into items, so sub-descriptions are not counted.
                if (xItem.Name == "Item" || xItem.Name == "MarkupItem")
                    nResult += 1;
                else if (xItem.Name == "BoQBody" || xItem.Name == "BoQCtgy" || xItem.Name == "Itemlist")
                    nResult += RekuItemCount(xItem);
                xItem = xItem.NextSibling;
            }
            return nResult;
        }

        /**
         * @brief Erhöht den Positionszähler und aktualisiert die Fortschrittsanzeige.
         */
        private void IncItemProgress()
        {
            int i = 0;
            nItemIndex += 1;
            if (nItemCount > 0) {
                // Percentage of handled items: with 4 items, the first call yields 25.
                // BreakPercent is only written when the value changes, and a zero count never
                // updates it.
                i = SYSTEM.CastLong(100d * nItemIndex / nItemCount);
                if (nPercent != i) {
                    nPercent = i;
                    BSH.BreakPercent = nPercent;
                }
            }
        }

        /**
         * @brief Sucht ein Element über seinen Pfad.
         * @param oXML Startknoten.
         * @param cName Elementname bzw. Pfad.
         * @return Gefundenes Element oder null.
         */
        private IsaXmlItem FindStruct(IsaXmlItem oXML, string cName)
        {
            // Returns null for a null start node, so lookups can be chained on optional parents.
            if (oXML == null)
                return null;
            return oXML.FindItemName(cName);
        }
        
        /**
         * @brief Liefert den Textwert eines Elements.
         * @param oXML Startknoten.
         * @param cName Elementname bzw. Pfad.
         * @return Wert oder Leerstring.
         */
        private string EvalString(IsaXmlItem oXML, string cName)
        {
            // A null start node yields an empty string.
            if (oXML == null)
                return "";
            return oXML.Get(cName);
        }
        
        /**
         * @brief Wertet ein Yes/No-Element aus.
         * @param oXML Startknoten.
         * @param cName Elementname bzw. Pfad.
         * @param fDefault Vorgabewert.
         * @return Ausgewerteter Wert.
         */
        private bool EvalYesNo(IsaXmlItem oXML, string cName, bool fDefault)
        {
            // Only the exact strings "Yes" and "No" count; anything else, including a missing
            // element, returns the default.
            switch (EvalString(oXML, cName)) {
                case "Yes": return true;
                case "No": return false;
                default: return fDefault;
            }
        }
        
        /**
         * @brief Ermittelt den Pfad eines Elements.
         * @param x Element.
         * @return Pfad.
         */
        private string GetPathFromXml(IsaXmlItem x)
        {
            string cResult = "";
            // The root contributes an empty string, so paths start with "/" followed by the
            // element names below the root.
            if (x.Parent != null)
                cResult = GetPathFromXml(x.Parent) + "/" + x.Name;
            return cResult;
        }
        
        /**
         * @brief Schreibt Base64-Bilddaten in eine temporäre Datei.
         * @param cDspFileName Anzeigename.
         * @param cExt Dateierweiterung.
         * @param xItem Bild-Element.
         * @return Dateiname oder Leerstring bei Fehler.
         */
        private string CreateImageFile(string cDspFileName, string cExt, IsaXmlItem xItem)
        {
            string temp;
            try {
                temp = BSH.Main.GetLocalTempName(cExt);
                // The element data is Base64-decoded and written as-is to a temporary file with
                // the given extension.
                byte[] imageBytes = Convert.FromBase64String(xItem.DataAsString);
                File.WriteAllBytes(temp, imageBytes);
                return temp;
            }
            catch (Exception) {
                // Any decoding or write error returns an empty file name instead of throwing.
                return "";
            }
        }
        
        /**
         * @brief Schreibt eine Tabelle als HTML-Datei in eine temporäre Datei.
         * @param cDspFileName Anzeigename.
         * @param xItem table-Element.
         * @return Dateiname.
         */
        private string CreateHtmlFile(string cDspFileName, IsaXmlItem xItem)
        {
            IsaXmlItem xDoc, xNode;
            string temp;

            // Builds an html document with head and body, and places a node named like the table
            // into the body.
            xDoc = Create_XmlItem();
            xDoc.AddStructure("head");
            xNode = xDoc.AddStructure("body").AddStructure(xItem.Name);
            temp = BSH.Main.GetLocalTempName("htm");
            // The table is copied by saving it to the temporary file and loading it into the body
            // node; the whole document is then saved over the same file, whose path is returned.
            xItem.Save(temp, XmlStorageType.XMLSTandard);
            xNode.Load(temp, XmlStorageType.XMLSTandard);
            xNode.Name = xItem.Name;
            xDoc.Name = "html";
            xDoc.Save(temp, XmlStorageType.XMLSTandard);
            return temp;
        }
        #endregion
    }
}
