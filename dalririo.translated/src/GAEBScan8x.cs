/*
 * Imports a GAEB bill of quantities, already parsed into an IsaXmlItem tree, into the document
 * held in mBel. Header data comes first, then addresses and root texts, then the LV tree of
 * groups, positions, texts and surcharge lines, then trailing extension data. ScanLV is the entry
 * point: it stores the document in mBel, every other scan method reads and writes through that
 * field, and ScanLV clears it again before returning. ScanLVInfo must run before the LV tree is
 * walked, because it computes nLenPosOZ and nPosEbene, which ScanPosNr and GetPosInsertNode use to
 * build numbers and fill in missing title levels. Each scanned XML element gets a _RefKey
 * attribute naming its record, so later surcharge lines can find earlier positions by OZ.
 */
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using craftsReport;
using saRecordLib;
using saXmlHtmlParser.Xml;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    /// <summary>
    /// COM-exposed scanner under a fixed GUID; with ClassInterfaceType.None, COM clients reach it
    /// only through the interfaces it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF8000068F71")]
    [ComVisible(true)]
    public class GAEBScan8x : CDalriRio, IGAEBScan8x, IGaebLVScanner
    {
        /// <summary>
        /// Sets the shared scan state to starting values: CR+LF as the line break for all built
        /// texts, mKurzLang 1 so both Kurztext and Langtext are kept, no bracket decoding, one
        /// position level, and zeroed progress counters and OZ length.
        /// </summary>
        public override void DalriRioMain()
        {
            mCRLF = CVbsBase.CHR(13) + CVbsBase.CHR(10);
            mKurzLang = 1;
            mGAEB90 = false;
            mGAEBxml = false;
            nPosEbene = 1;
            nItemCount = 0;
            nItemIndex = 0;
            nPercent = 0;
            nLenPosOZ = 0;
        }

        /// <summary>
        /// Passes the hosting form module on to the CDalriRio base.
        /// </summary>
        public GAEBScan8x(CVbsFormModule param_Form) 
            : base(param_Form) { }

        GAEBScan8x ThisObject() { return this; }

        /// <summary>
        /// Document being filled. ScanLV sets it on entry and clears it on both return paths, so
        /// every helper that dereferences it works only while ScanLV runs.
        /// </summary>
        TmpBelMain mBel { get; set; }
        /// <summary>
        /// Text selection read from LVInfo/KurzLang: GetBeschreibung leaves out Langtext when it is
        /// 2 and Kurztext when it is 3; any other value keeps both.
        /// </summary>
        int mKurzLang { get; set; }
        string mCRLF { get; set; }
        /// <summary>
        /// When this or mGAEBxml is set, DropDuplicatedFirstLine turns &amp;#91; and &amp;#93; back
        /// into square brackets. Both are set from flags in GAEBInfo.
        /// </summary>
        bool mGAEB90 { get; set; }
        bool mGAEBxml { get; set; }
        /// <summary>
        /// Tree level at which positions are placed: the number of Titel and Los levels from
        /// LVGlied plus one, computed in ScanLVInfo.
        /// </summary>
        int nPosEbene { get; set; }
        /// <summary>
        /// Total OZ characters for all levels up to and including the position. ScanPosNr splits
        /// any extra trailing characters of an OZ off as a suffix.
        /// </summary>
        int nLenPosOZ { get; set; }
        /// <summary>
        /// Progress counters: the total comes from RekuItemCount, the index is raised per item, and
        /// the percent holds the last value sent to BSH.BreakPercent.
        /// </summary>
        int nItemCount { get; set; }
        int nItemIndex { get; set; }
        int nPercent { get; set; }

        /// <summary>
        /// Drops the document reference, so no record from an earlier scan is held.
        /// </summary>
        public override void OnInit()
        {
            mBel = null;
        }

        public override void OnDestroy()
        {
            mBel = null;
        }

        /// <summary>
        /// Shows a message and returns false if GAEBInfo, Vergabe, Vergabe/LV or Vergabe/LV/LVInfo
        /// is missing; otherwise it fills the document and returns true. PrjInfo, VergabeInfo, its
        /// Wae element and _DepfaInfo are optional and are skipped when absent.
        /// </summary>
        public bool ScanLV(TmpBelMain oBel, IsaXmlItem oXML)
        {
            string cFullDate = "";

            BSH.BreakText = "GAEB 2000 Vorlaufdaten...";
            mBel = oBel;

            // Paths are resolved by FindItemName relative to the given root. FindStruct gives null
            // for a null root, so later lookups on a missing parent also yield null.
            var GAEBInfo = FindStruct(oXML, "GAEBInfo");
            var PrjInfo = FindStruct(oXML, "PrjInfo");
            var Vergabe = FindStruct(oXML, "Vergabe");
            var xDepfa = FindStruct(oXML, "_DepfaInfo");   // Nonstandard struct
            var LV = FindStruct(oXML, "Vergabe/LV");
            var LVInfo = FindStruct(oXML, "Vergabe/LV/LVInfo");
            var VerInfo = FindStruct(oXML, "Vergabe/VergabeInfo");
            var VerTxtPrWae = FindStruct(oXML, "Vergabe/VergabeInfo/Wae");

            // Reset on every call, so text flags from an earlier file do not carry over into this
            // one.
            mKurzLang = 1;
            mGAEB90 = false;                      // GAEB90-TEXTE als Nonstandard-kodiert
            mGAEBxml = false;

            if (SYSTEM.IsEmpty(GAEBInfo) || SYSTEM.IsEmpty(Vergabe) || SYSTEM.IsEmpty(LV) || SYSTEM.IsEmpty(LVInfo))
            {
                bool returningScanLV = false;
                Confirm("", "Nicht alle erfoderlichen GAEB-Elemente gefunden.");
                mBel = null;
                return returningScanLV;
            }

            // Marks the document as a foreign-project GAEB import and stores the DP value of
            // Vergabe as the GAEB phase.
            mBel.mVorlauf.m_FREMDPROJ = true;
            mBel.mVorlauf.m_GAEBJN = true;
            mBel.mVorlauf.m_GAEBPHASE = SYSTEM.CastLong(Vergabe.GetValueOf("DP"));
            mBel.mVorlauf.m_DRKTEXT = 0;                      // Kein Rahmentyp protokollieren
            mBel.mVorlaufEx.m_GAEBArtMo = true;
            mBel.InvalidatePreview();

            // Width for listing positions. It is first raised to at least 55, then replaced by the
            // CX_GAEB_BZTEXT option when that is nonzero, then raised to at least 20. Example: a
            // stored 40 with option 0 gives 55; option 30 gives 30; option 10 ends at 20.
            if (mBel.mVorlaufEx.m_CxLstgPos < 55) mBel.mVorlaufEx.m_CxLstgPos = 55;
            if (BSH.GetFs99OptLong((int)enFs99_Opts.CX_GAEB_BZTEXT) != 0)     // Breite Bezeichnungstext
            {
                mBel.mVorlaufEx.m_CxLstgPos = BSH.GetFs99OptLong((int)enFs99_Opts.CX_GAEB_BZTEXT);
            }
            if (mBel.mVorlaufEx.m_CxLstgPos < 20) mBel.mVorlaufEx.m_CxLstgPos = 20;

            // The currency comes from VergabeInfo/Wae if present, else from PrjInfo/Wae. With
            // neither, the previously stored value stays and still goes through the mapping below.
            if (!SYSTEM.IsEmpty(VerTxtPrWae))
            {
                mBel.mVorlauf.m_WAEHRUNG = KeyStr(CStr(VerTxtPrWae.Data), 10);
            }
            else if (!SYSTEM.IsEmpty(PrjInfo))
            {
                mBel.mVorlauf.m_WAEHRUNG = KeyStr(CStr(PrjInfo.GetValueOf("Wae")), 10);
            }
            // Normalises common spellings to EUR or DEM, with empty becoming EUR; any other code
            // is kept as read. The exchange rate is then fetched for the final code.
            switch (mBel.mVorlauf.m_WAEHRUNG)
            {
                case "":     mBel.mVorlauf.m_WAEHRUNG = "EUR"; break;
                case "€":   mBel.mVorlauf.m_WAEHRUNG = "EUR"; break;
                case "E":    mBel.mVorlauf.m_WAEHRUNG = "EUR"; break;
                case "EU":   mBel.mVorlauf.m_WAEHRUNG = "EUR"; break;
                case "EURO": mBel.mVorlauf.m_WAEHRUNG = "EUR"; break;
                case "D":    mBel.mVorlauf.m_WAEHRUNG = "DEM"; break;
                case "M":    mBel.mVorlauf.m_WAEHRUNG = "DEM"; break;
                case "DM":   mBel.mVorlauf.m_WAEHRUNG = "DEM"; break;
                case "MARK": mBel.mVorlauf.m_WAEHRUNG = "DEM"; break;
                case "DEM":  mBel.mVorlauf.m_WAEHRUNG = "DEM"; break;
            }
            mBel.mVorlauf.m_KURSZUEURO = BSH.Eurokurs(mBel.mVorlauf.m_WAEHRUNG);

            // Only the value 1 sets a flag; either spelling of the XML flag sets mGAEBxml.
            if (1 == EvalLong(GAEBInfo, "_Gaeb90")) mGAEB90 = true;
            if (1 == EvalLong(GAEBInfo, "_GAEBXML") || 1 == EvalLong(GAEBInfo, "_GaebXml")) mGAEBxml = true;

            // The date falls back from LVInfo to GAEBInfo to BSH.DateStr("H") whenever the
            // formatted result is 00.00.0000. The slices below assume DD.MM.YYYY and take
            // characters 1-2, 4-5 and 7-10.
            cFullDate = BSH.DateStr(CStr(LVInfo.GetValueOf("Datum")));
            if (cFullDate == "00.00.0000") cFullDate = BSH.DateStr(CStr(GAEBInfo.GetValueOf("Datum")));
            if (cFullDate == "00.00.0000") cFullDate = BSH.DateStr("H");
            mBel.mVorlauf.m_TAG = SubStr(cFullDate, 1, 2);
            mBel.mVorlauf.m_MONAT = SubStr(cFullDate, 4, 2);
            mBel.mVorlauf.m_JAHR = SubStr(cFullDate, 7, 4);
            // Bez is preferred as the LV title; Name is used only when Bez is empty.
            if (!SYSTEM.IsEmpty(PrjInfo))
            {
                mBel.mVorlaufEx.m_GaebLVBez = CStr(PrjInfo.GetValueOf("Bez"));
                if (mBel.mVorlaufEx.m_GaebLVBez == "") mBel.mVorlaufEx.m_GaebLVBez = CStr(PrjInfo.GetValueOf("Name"));
            }
            if (!SYSTEM.IsEmpty(VerInfo))
            {
                mBel.mVorlauf.m_SUBMISSION = BSH.DateStr(CStr(VerInfo.Get("ErDatum")));
            }

            // Must run before ScanVergabeLV, because it fills nLenPosOZ, nPosEbene and the OZ
            // calculator used when numbering and placing positions.
            ScanLVInfo(LVInfo, LV);                            // für Symetrische Stufenzahl in Ordnungszahl

            ScanVergabe(Vergabe);                              // AG, AN, Bauleiter

            // Runs before ScanInstHalt, so the text added there is appended to the first preamble
            // text created here, if there is one.
            ScanRootTexte(Vergabe);                            // Texte auf Wurzelniveau

            ScanVergabeOrt(Vergabe);

            ScanInstHalt(Vergabe);

            BSH.BreakText = "GAEB Zeit schätzen...";
            // Counted before the walk, so IncItemProgress can turn each processed item into a
            // percentage.
            nItemCount = RekuItemCount(LV);
            BSH.BreakText = "GAEB " + CStr(nItemCount) + " Positionen...";

            ScanVergabeLV(LV);

            BSH.BreakText = "GAEB Abschlußdaten...";

            // Runs after the LV scan. Like ScanInstHalt, it appends its text to the earliest
            // top-level record before the root.
            ScanDepfaInfo(xDepfa);                             // Nonstandard-Erweiterung

            // Writes the header fields changed during the scan. mBel is then cleared before true
            // is returned.
            mBel.UpdateVorlaufEx();
            mBel.UpdateVorlauf();
            bool returningScanLVFinal = true;
            mBel = null;
            return returningScanLVFinal;
        }

        /// <summary>
        /// Walks the direct children of the LV element under the root record. oPos tracks the last
        /// created sibling, so each new node is inserted after it. Only HINWEIS, LVBEREICH and
        /// POSITION children are handled; any other element is skipped.
        /// </summary>
        void ScanVergabeLV(IsaXmlItem LV)
        {
            craftsMgtTextML oText;
            craftsMgt.Database.IBelPos oPos = null;
            craftsMgt.Database.IBelPos oRoot;
            IsaXmlItem x;
            string cSuSpKey = "";

            oText = Create_TextML();

            oRoot = mBel.GetRootPos();
            x = LV.FirstChild;
            // A Summenspeicher key is opened before the first child is read. Positions at this
            // level with Bezuschl=J are added to it in ScanPosition.
            cSuSpKey = NextSummenspeicher(oRoot);

            while (!SYSTEM.IsEmpty(x))
            {
                switch (UCase(x.Name))
                {
                    // Root-level notes become plain text records. The text is built by
                    // GetBeschreibung and wrapped to the text width, with no OZ numbering and no
                    // first-line de-duplication.
                    case "HINWEIS":
                        if (SYSTEM.IsEmpty(oPos))
                        {
                            oPos = mBel.CreateChildTextPos(oRoot);
                        }
                        else
                        {
                            oPos = mBel.CreateNextTextPos(oPos);
                        }
                        // _RefKey lets FindPosRefKey later map this element back to its record.
                        x.SetAttribute("_RefKey", oPos.m_RefKey);

                        oText.Text = GetBeschreibung(x);
                        oText.FormatLines(mBel.mVorlaufEx.m_CxTextPos);
                        oPos.o_GAEBxTyp = 0;
                        oPos.Update();
                        mBel.SetPosText(oPos, oText.Text);

                        oRoot.Refresh();
                        break;

                    case "LVBEREICH":
                        if (SYSTEM.IsEmpty(oPos))
                        {
                            oPos = mBel.CreateChildTitel(oRoot);
                        }
                        else
                        {
                            oPos = mBel.CreateNextTitel(oPos);
                        }

                        // Both branches end in ScanLVGruppe with a parent OZ length of 0, so a
                        // top-level group's number uses its full OZ.
                        if (mBel.mVorlaufEx.m_Lose)
                            ScanLos(oRoot, oPos, x);
                        else
                            ScanTitel(oRoot, oPos, x, 0);

                        oPos.Refresh();
                        oRoot.Refresh();
                        break;

                    // CreatePosition goes through GetPosInsertNode, which creates intermediate
                    // titles when a position sits above the position level.
                    case "POSITION":
                        IncItemProgress();

                        oPos = CreatePosition(oRoot, oPos);
                        if (ScanPosition(oRoot, oPos, x, 0, cSuSpKey))
                        {
                            cSuSpKey = NextSummenspeicher(oRoot);
                        }

                        oPos.Refresh();
                        oRoot.Refresh();
                        break;
                }

                x = x.NextSibling;
            }
        }

        /// <summary>
        /// Fills a group record from an LVBereich element, then processes its children in document
        /// order, recursing through ScanTitel for nested groups. rNode is the group record already
        /// created; oPos is the last record created below it. Texts and subgroups use CreateChild*
        /// for the first child and CreateNext* afterwards, while positions and surcharge lines go
        /// through GetPosInsertNode.
        /// </summary>
        void ScanLVGruppe(craftsMgt.Database.IBelPos rParent, craftsMgt.Database.IBelPos rNode, IsaXmlItem x, int nOZParent, bool bIsLos)
        {
            craftsMgt.Database.IBelPos oPos = null;
            IsaXmlItem c = x.FirstChild;
            int nOZ = 0;
            string cSuSpKey = "";
            bool bJumper = false;

            oPos = null;
            x.SetAttribute("_RefKey", rNode.m_RefKey);

            // With bIsLos the raw OZ becomes the number; otherwise ScanPosNr builds a dotted
            // number from the parent number and the group's own OZ segment.
            if (bIsLos)
            {
                rNode.o_PosNr = EvalString(x, "OZ");
            }
            else
            {
                ScanPosNr(rParent, rNode, x, nOZParent);
            }
            rNode.o_KzDrk1 = 0;
            // The short title comes from Bez, or from BezTx when Bez gives an empty value.
            rNode.o_Ktxt1 = EvalString(x, "Bez");
            if (rNode.m_Ktxt1 == "") rNode.o_Ktxt1 = EvalString(x, "BezTx");

            // A nonzero SummePsch sets the flag and stores that amount; 0 or a missing value
            // clears the flag.
            rNode.o_Vk2JN = EvalDouble(x, "SummePsch") != 0;
            rNode.o_Vk2Mat = EvalDouble(x, "SummePsch");
            rNode.o_RabattVH = EvalDouble(x, "NachlassProz");
            rNode.o_RabattDM = EvalDouble(x, "NachlassAbs");
            rNode.o_Alternativ = EvalLong(x, "ZZVLfdNr");
            rNode.o_ZZGrpNr = EvalLong(x, "ZZVGruppeNr");
            rNode.o_ZZLfdNr = EvalLong(x, "ZZVLfdNr");
            rNode.o_Entfaellt = EvalString(x, "Entf") == "J";
            rNode.o_Saved = false;
            // GAEBxTyp 1 marks group records. Elsewhere this code uses 0 for texts, 2 and 3 for
            // positions, 4 for sub-descriptions and 5 for surcharge lines.
            rNode.o_GAEBxTyp = 1;
            rNode.o_GAEBxOZ = EvalString(x, "OZ");
            rNode.Update();

            // nOZ is this group's OZ length. Children pass it to ScanPosNr, so their numbers carry
            // only the OZ part that follows it.
            nOZ = CVbsBase.Len(EvalString(x, "OZ"));   // eigentlich sollte das für alle Zeilen dieselbe Länge sein
            // Each group opens its own Summenspeicher key. bJumper records that a type Z surcharge
            // line has taken over the current key.
            cSuSpKey = NextSummenspeicher(rNode);
            bJumper = false;

            while (!SYSTEM.IsEmpty(c))
            {
                string _switchVar = UCase(c.Name);
                switch (_switchVar)
                {
                    // An execution description can create several text records. ScanAusfBeschr
                    // moves oPos to the last of them, so later siblings follow all of them.
                    case "AUSFBESCHR":
                        if (SYSTEM.IsEmpty(oPos))
                        {
                            oPos = mBel.CreateChildTextPos(rNode);
                        }
                        else
                        {
                            oPos = mBel.CreateNextTextPos(oPos);
                        }
                        ScanAusfBeschr(rNode, oPos, c);
                        oPos.Refresh();
                        rNode.Refresh();
                        break;

                    case "HINWEIS":
                        if (SYSTEM.IsEmpty(oPos))
                        {
                            oPos = mBel.CreateChildTextPos(rNode);
                        }
                        else
                        {
                            oPos = mBel.CreateNextTextPos(oPos);
                        }
                        ScanHinweis(rNode, oPos, c, nOZ);
                        oPos.Refresh();
                        rNode.Refresh();
                        break;

                    case "LVBEREICH":
                        // After a type Z line, the next group opens a new key first, so nothing
                        // after that line is added to the memory it already carries.
                        if (bJumper)
                        {
                            cSuSpKey = NextSummenspeicher(rNode);
                            bJumper = false;
                        }
                        if (SYSTEM.IsEmpty(oPos))
                        {
                            oPos = mBel.CreateChildTitel(rNode);
                        }
                        else
                        {
                            oPos = mBel.CreateNextTitel(oPos);
                        }
                        ScanTitel(rNode, oPos, c, nOZ);
                        oPos.Refresh();
                        rNode.Refresh();
                        break;

                    case "POSITION":
                        IncItemProgress();

                        // Example: P1 and P2 with Bezuschl=J, then a Z line, then P3. P1 and P2
                        // share the key stored on the Z line, and P3 is added to a new one.
                        if (bJumper)
                        {
                            cSuSpKey = NextSummenspeicher(rNode);
                            bJumper = false;
                        }
                        // Positions flagged _NurText become text records, numbered and filled like
                        // notes, with no quantity or price.
                        if (EvalLong(c, "_NurText") != 0)
                        { 
                            oPos = CreateTextPos(rNode, oPos); 
                            ScanHinweis(rNode, oPos, c, nOZ); 
                        }
                        else
                        {
                            oPos = CreatePosition(rNode, oPos);
                            if (ScanPosition(rNode, oPos, c, nOZ, cSuSpKey))
                                cSuSpKey = NextSummenspeicher(rNode);
                        }
                        oPos.Refresh();
                        rNode.Refresh();
                        break;

                    // Surcharge lines are dispatched on ZuschlArt: A becomes a subtotal carrying a
                    // percentage, Z a Summenspeicher carrying the current key, and P a
                    // Summenspeicher with its own key and explicit targets. Other ZuschlArt values
                    // create no record but are still counted for progress.
                    case "ZUSCHLPOSITION":
                        IncItemProgress();

                        switch (EvalString(c, "ZuschlArt"))
                        {
                            case "A":
                                oPos = CreateZwisu(rNode, oPos);
                                ScanZwischensumme(rNode, oPos, c, nOZ, cSuSpKey);
                                oPos.Refresh();
                                rNode.Refresh();
                                break;

                            case "Z":   // Alt: Preisermittlungsgrundlage --> Summenbildung
                                oPos = CreateSuSp(rNode, oPos);
                                ScanSummenspeicherA(rNode, oPos, c, nOZ, cSuSpKey);
                                bJumper = true;
                                oPos.Refresh();
                                rNode.Refresh();
                                break;

                            case "P":
                                oPos = CreateSuSp(rNode, oPos);
                                ScanSummenspeicherB(rNode, oPos, c, nOZ);
                                oPos.Refresh();
                                rNode.Refresh();
                                break;
                        }
                        break;
                }
                c = c.NextSibling;
            }
        }

        void ScanLos(craftsMgt.Database.IBelPos rParent, craftsMgt.Database.IBelPos rPos, IsaXmlItem x)
        {
            ScanLVGruppe(rParent, rPos, x, 0, false);
        }

        void ScanTitel(craftsMgt.Database.IBelPos rParent, craftsMgt.Database.IBelPos rPos, IsaXmlItem x, int nOZ)
        {
            ScanLVGruppe(rParent, rPos, x, nOZ, false);
        }

        /// <summary>
        /// Fills a priced position from a Position element: text and number through ScanHinweis,
        /// then flags, unit and quantity, then prices. ME defaults to Stck when empty, and Menge
        /// defaults to 1 when missing or 0.
        /// </summary>
        bool ScanPosition(craftsMgt.Database.IBelPos rParent, craftsMgt.Database.IBelPos rPos, IsaXmlItem x, int nOZ, string cSuSpKey)
        {
            double nEP = 0, nGB = 0, nRabatt = 0;
            IsaXmlItem s;
            craftsMgt.Database.IBelPos oSpare = null;

            nEP = EvalDouble(x, "EP");
            nGB = EvalDouble(x, "GB");
            nRabatt = EvalDouble(x, "NachlassProz");

            // ScanHinweis also writes _RefKey, so FindPosRefKey can reach this position by OZ.
            ScanHinweis(rParent, rPos, x, nOZ);
            rPos.o_Vk2JN = false;
            rPos.o_LohnJN = true;
            // StPos=J clears the material flag, so the unit price further down goes to the labour
            // price instead of material.
            rPos.o_MatJN = EvalString(x, "StPos") != "J";
            rPos.o_Nachtrag = EvalLong(x, "NachtrNr");
            rPos.o_Alternativ = EvalLong(x, "ZZLfdNr");
            rPos.o_ZZGrpNr = EvalLong(x, "ZZGruppeNr");
            rPos.o_ZZLfdNr = EvalLong(x, "ZZLfdNr");
            rPos.o_Entfaellt = EvalString(x, "Entf") == "J";
            // Only Bedarf=E sets the flag here; subtotal and Summenspeicher lines also accept M.
            rPos.o_Bedarf = EvalString(x, "Bedarf") == "E";
            rPos.o_Me = EvalStringEx(x, "ME", "Stck");
            rPos.o_Menge = EvalDoubleEx(x, "Menge", 1);
            rPos.o_EPAufgl = EvalString(x, "EPAufgl") == "J";
       
            rPos.o_DrkIndi = false;
            rPos.o_DrkUpos = false;
            rPos.o_DrkMenge = true;
            rPos.o_DrkEP = true;
            rPos.o_DrkGP = true;
            rPos.o_Saved = false;
            rPos.o_GAEBxTyp = 2;
            rPos.o_GAEBxOZ = EvalString(x, "OZ");
            rPos.o_GAEBxFrM = EvalString(x, "FrMenge") == "J";
            rPos.Update();

            // With Bezuschl=J the position joins the Summenspeicher key that is current in the
            // calling group.
            if (EvalString(x, "Bezuschl") == "J")
            {
                mBel.AddPosToSuSp(rPos, cSuSpKey);
            }
            // A LeitBeschr position becomes type 3 with all print flags on. Its HINWEIS children
            // become text records below it, and its UNTERBESCHR children become Zubehoer records
            // below it.
            if (EvalString(x, "LeitBeschr") == "J")
            {
                s = x.FirstChild;

                rPos.o_GAEBxTyp = 3;
                rPos.o_DrkIndi = true;
                rPos.o_DrkUpos = true;
                rPos.o_DrkMenge = true;
                rPos.o_DrkEP = true;
                rPos.o_DrkGP = true;
                rPos.Update();

                while (!SYSTEM.IsEmpty(s))
                {
                    switch (UCase(s.Name))
                    {
                        case "HINWEIS":
                            if (SYSTEM.IsEmpty(oSpare)) 
                                oSpare = mBel.CreateChildTextPos(rPos);
                            else 
                                oSpare = mBel.CreateNextTextPos(oSpare);
                            ScanHinweis(rPos, oSpare, s, nOZ);
                            rPos.Refresh();
                            oSpare.Refresh();
                            break;
                        case "UNTERBESCHR":
                            if (SYSTEM.IsEmpty(oSpare)) 
                                oSpare = mBel.CreateChildZubehoer(rPos);
                            else 
                                oSpare = mBel.CreateNextZubehoer(oSpare);
                            ScanZubehoer(rPos, oSpare, s);
                            rPos.Refresh();
                            oSpare.Refresh();
                            break;
                    }
                    s = s.NextSibling;
                }
            }
            // Without EP but with GB, the unit price is derived from the total and the quantity.
            // Example: GB 250 and Menge 10 give EP 25.
            if ((nGB != 0) && (nEP == 0))
            {
                nEP = nGB / rPos.m_Menge;
            }
            if (nEP != 0)
            {
                if (rPos.m_MatJN)
                {
                    rPos.o_Vk2Mat = nEP;
                    rPos.o_Vk2Lohn = 0;
                }
                else
                {
                    rPos.o_Vk2Mat = 0;
                    rPos.o_Vk2Lohn = nEP;
                }
                rPos.o_Vk2JN = true;
                rPos.o_VkMat = rPos.m_Vk2Mat;
                rPos.o_VkLohn = rPos.m_Vk2Lohn;
                // When a total is given, the gap between the rounded computed total and GB is
                // stored as the absolute discount. Example: EP 26, Menge 10 and GB 250 give
                // round(260, 2) - 250 = 10. A price derived from GB gives 0.
                if (nGB != 0)
                {
                    rPos.o_RabattVH = nRabatt;
                    rPos.o_RabattDM = SYSTEM.Round((rPos.m_VkMat + rPos.m_VkLohn) * rPos.m_Menge, 2) - nGB;
                }
                rPos.Update();
            }
            return false;
        }

        /// <summary>
        /// Fills an accessory record from an UNTERBESCHR element. Number and OZ come from UbNr,
        /// unit and quantity use the same defaults as positions, and the text is wrapped to the
        /// listing width without first-line de-duplication.
        /// </summary>
        void ScanZubehoer(craftsMgt.Database.IBelPos rParent, craftsMgt.Database.IBelPos rPos, IsaXmlItem x)
        {
            craftsMgt.craftsMgtTextML oText = Create_TextML();

            x.SetAttribute("_RefKey", rPos.m_RefKey);

            rPos.o_PosNr = EvalString(x, "UbNr");
            rPos.o_Me = EvalStringEx(x, "ME", "Stck");
            rPos.o_Menge = EvalDoubleEx(x, "Menge", 1);
            rPos.o_GAEBxTyp = 4;
            rPos.o_GAEBxOZ = EvalString(x, "UbNr");
            rPos.o_GAEBxFrM = EvalString(x, "FrMenge") == "J";
            rPos.o_Saved = false;
            rPos.Update();
            oText.Text = GetBeschreibung(x);
            oText.FormatLines(mBel.mVorlaufEx.m_CxLstgPos);
            mBel.SetPosText(rPos, oText.Text);
        }

        /// <summary>
        /// Type A surcharge: a subtotal whose Zuschlag value is stored for both material and
        /// labour. Bedarf E or M sets the Bedarf flag.
        /// </summary>
        void ScanZwischensumme(craftsMgt.Database.IBelPos rParent, craftsMgt.Database.IBelPos rPos, IsaXmlItem x, int nOZ, string cSuSpKey)
        {
            ScanHinweis(rParent, rPos, x, nOZ);
            rPos.o_LohnJN = true;
            rPos.o_MatJN = EvalString(x, "StPos") != "J";

            rPos.o_Alternativ = EvalLong(x, "ZZLfdNr");
            rPos.o_ZZGrpNr = EvalLong(x, "ZZGruppeNr");
            rPos.o_ZZLfdNr = EvalLong(x, "ZZLfdNr");
            rPos.o_Entfaellt = EvalString(x, "Entf") == "J";
            rPos.o_Bedarf = (EvalString(x, "Bedarf") == "E") || (EvalString(x, "Bedarf") == "M");

            rPos.o_ZSAbStart = true;
            rPos.o_ZSNeutral = true;
            rPos.o_ZSWieVor = false;
            rPos.o_Saved = false;
            rPos.o_AufMat = EvalDouble(x, "Zuschlag");
            rPos.o_AufLohn = EvalDouble(x, "Zuschlag");
            rPos.o_GAEBxTyp = 5;
            rPos.o_GAEBxOZ = EvalString(x, "OZ");
            rPos.Update();
        }

        /// <summary>
        /// Type Z surcharge: tagged with the key that the preceding Bezuschl=J positions were added
        /// to, with the Zuschlag value stored as its quantity. The caller then sets bJumper, so the
        /// key is not used again.
        /// </summary>
        void ScanSummenspeicherA(craftsMgt.Database.IBelPos rParent, craftsMgt.Database.IBelPos rPos, IsaXmlItem x, int nOZ, string cSuSpKey)
        {
            ScanHinweis(rParent, rPos, x, nOZ);
            rPos.o_ArtNr = cSuSpKey;

            rPos.o_LohnJN = true;
            rPos.o_MatJN = true;
            rPos.o_Alternativ = EvalLong(x, "ZZLfdNr");
            rPos.o_ZZGrpNr = EvalLong(x, "ZZGruppeNr");
            rPos.o_ZZLfdNr = EvalLong(x, "ZZLfdNr");
            rPos.o_Entfaellt = EvalString(x, "Entf") == "J";
            rPos.o_Bedarf = (EvalString(x, "Bedarf") == "E") || (EvalString(x, "Bedarf") == "M");

            rPos.o_ZSNeutral = true;
            rPos.o_Saved = false;
            rPos.o_Menge = EvalDouble(x, "Zuschlag");

            rPos.o_SuSpValid = false;
            rPos.o_GAEBxTyp = 5;
            rPos.o_GAEBxOZ = EvalString(x, "OZ");
            rPos.Update();
        }

        /// <summary>
        /// Type P surcharge: it opens its own key through NextSummenspeicher and adds each target
        /// named in its ZuschlTMenge children to that key.
        /// </summary>
        void ScanSummenspeicherB(craftsMgt.Database.IBelPos rParent, craftsMgt.Database.IBelPos rPos, IsaXmlItem x, int nOZ)
        {
            craftsMgt.Database.IBelPos oRef;
            string cOZZiel = "";
            double nTMenge = 0;
            IsaXmlItem b = x.FirstChild;

            ScanHinweis(rParent, rPos, x, nOZ);
            rPos.o_ArtNr = NextSummenspeicher(rParent);

            rPos.o_LohnJN = true;
            rPos.o_MatJN = true;
            rPos.o_Alternativ = EvalLong(x, "ZZLfdNr");
            rPos.o_ZZGrpNr = EvalLong(x, "ZZGruppeNr");
            rPos.o_ZZLfdNr = EvalLong(x, "ZZLfdNr");
            rPos.o_Entfaellt = EvalString(x, "Entf") == "J";
            rPos.o_Bedarf = (EvalString(x, "Bedarf") == "E") || (EvalString(x, "Bedarf") == "M");

            rPos.o_ZSNeutral = true;
            rPos.o_Saved = false;
            rPos.o_Menge = EvalDouble(x, "Zuschlag");

            rPos.o_SuSpValid = false;
            rPos.o_GAEBxTyp = 5;
            rPos.o_GAEBxOZ = EvalString(x, "OZ");
            rPos.Update();

            while (!SYSTEM.IsEmpty(b))
            {
                if (UCase(b.Name) == UCase("ZuschlTMenge"))
                {
                    // A target is read first from the data text as OZ|amount. If the OZ token is
                    // empty, the OZ and TMenge child elements are used instead. A nonzero amount
                    // adds the target with that partial quantity, zero adds it whole, and targets
                    // that are not found are skipped.
                    cOZZiel = SYSTEM.Token(CStr(b.Data), 0, ASC("|"));
                    nTMenge = SYSTEM.CastDouble(SYSTEM.Token(CStr(b.Data), 1, ASC("|")));
                    if (cOZZiel == "")
                    {
                        cOZZiel = EvalString(b, "OZ");
                        nTMenge = EvalDouble(b, "TMenge");
                    }
                    oRef = FindPosRefKey(x, cOZZiel);
                    if (!SYSTEM.IsEmpty(oRef))
                    {
                        if (nTMenge != 0)
                        {
                            mBel.AddPosToSuSpEx(oRef, rPos.m_ArtNr, true, nTMenge);
                        }
                        else
                        {
                            mBel.AddPosToSuSp(oRef, rPos.m_ArtNr);
                        }
                    }
                }

                b = b.NextSibling;
            }
        }

        /// <summary>
        /// Searches only earlier siblings of the surcharge element, nearest first, for a matching
        /// OZ. That element must already carry the _RefKey written when it was scanned. The first
        /// match with a nonempty _RefKey ends the search: its record is looked up on index 3 by the
        /// document key plus KeyStr(ref key, 6), and null is returned when that lookup fails or
        /// when nothing matches.
        /// </summary>
        craftsMgt.Database.IBelPos FindPosRefKey(IsaXmlItem xSuSp, string cOZ)
        {
            string cRefKey = "";
            craftsMgt.Database.IBelPos rPos;
            IsaXmlItem x = xSuSp.PrevSibling;

            rPos = null;
            while (!SYSTEM.IsEmpty(x))
            {
                if ((EvalString(x, "OZ")) == cOZ)
                {
                    cRefKey = EvalString(x, "_RefKey");
                    if (cRefKey != "")
                    {
                        rPos = mBel.recTree.CreateNewInstance();
                        rPos.CurrentKey = 3;
                        if (!rPos.FindFirst(mBel.mBelegKey + KeyStr(cRefKey, 6), (int)saRecordLib.enumFindModes.FindFirstGe))
                        {
                            rPos = null;
                        }
                        return rPos;
                    }
                }

                x = x.PrevSibling;
            }
            return rPos;
        }

        /// <summary>
        /// Turns an AUSFBESCHR element into a heading text record, titled from AusfBez, followed by
        /// one text record per Beschreibung child. Each block uses Langtext, or Kurztext when there
        /// is no Langtext, plus an StLNr line when present. Duplicated first lines are dropped and
        /// lines are wrapped to the text width.
        /// </summary>
        void ScanAusfBeschr(craftsMgt.Database.IBelPos rParent, craftsMgt.Database.IBelPos rPos, IsaXmlItem x)
        {
            craftsMgt.Database.IBelPos oSpare;
            IsaXmlItem y, b;
            string cPat = "";
            oSpare = rPos;

            y = x.FirstChild;
            craftsMgt.craftsMgtTextML oText = Create_TextML();

            x.SetAttribute("_RefKey", rPos.m_RefKey);
            rPos.o_KzDrk1 = 0;
            rPos.o_Ktxt1 = EvalString(x, "AusfBez");
            rPos.o_Saved = false;
            rPos.o_GAEBxTyp = 0;
            rPos.Update();
            while (!SYSTEM.IsEmpty(y))
            {
                if (UCase(y.Name) == UCase("Beschreibung"))
                {
                    oSpare = mBel.CreateNextTextPos(oSpare);
                    cPat = "";
                    b = y.FindItemName("Langtext");
                    if (SYSTEM.IsEmpty(b))
                    {
                        b = y.FindItemName("Kurztext");
                    }
                    if (!SYSTEM.IsEmpty(b))
                    {
                        cPat = cPat + CStr(b.Data) + mCRLF;
                    }
                    b = y.FindItemName("StLNr");
                    if (!SYSTEM.IsEmpty(b))
                    {
                        cPat = cPat + "StLNr.: " + CStr(b.Data) + mCRLF;
                    }
                    oText.Text = cPat;
                    DropDuplicatedFirstLine(oText);
                    oText.FormatLines(mBel.mVorlaufEx.m_CxTextPos);
                    mBel.SetPosText(oSpare, oText.Text);
                    oSpare.Refresh();
                }
                y = y.NextSibling;
            }
            // Moves the caller's record to the last block created, so the next sibling is inserted
            // after all of them rather than after the heading.
            rPos.SeekTo(oSpare.Recno);
        }

        /// <summary>
        /// Writes _RefKey, the number and the text of a note, text position or position. Text
        /// records are wrapped to the text width, and all other record kinds to the listing width.
        /// </summary>
        void ScanHinweis(craftsMgt.Database.IBelPos rParent, craftsMgt.Database.IBelPos rPos, IsaXmlItem x, int nOZ)
        {
            craftsMgt.craftsMgtTextML oText = Create_TextML();

            x.SetAttribute("_RefKey", rPos.m_RefKey);

            ScanPosNr(rParent, rPos, x, nOZ);

            oText.Text = GetBeschreibung(x);
            DropDuplicatedFirstLine(oText);

            if (rPos.m_SatzArt == BSA_TEXT)
            {
                oText.FormatLines(mBel.mVorlaufEx.m_CxTextPos);
            }
            else
            {
                oText.FormatLines(mBel.mVorlaufEx.m_CxLstgPos);
            }
            // Reference prefixes are added after wrapping, so they form their own unwrapped first
            // line. They show BezugOZ exactly as given.
            switch (EvalString(x, "BezugBeschr"))
            {
                case "W":
                    oText.Text = "wie Position " + ScanBezugPosNr(x) + mCRLF + oText.Text;
                    break;
                case "B":
                    oText.Text = "zu Position " + ScanBezugPosNr(x) + mCRLF + oText.Text;
                    break;
            }
            // The Bedarf prefix is added last, so it ends up above any reference line.
            if ((EvalString(x, "Bedarf") == "M") && GetFS_Bool(5339))
            {
                oText.Text = "enthaltende Bedarfsposition:" + mCRLF + oText.Text;
            }
            mBel.SetPosText(rPos, oText.Text);
        }

        /// <summary>
        /// Builds the shown number from OZ, or from _OenormB2063_OZ when OZ is empty; an element
        /// with neither keeps its number. Characters beyond nLenPosOZ are split off as a
        /// dot-separated suffix, and below level 1 the parent number and a dot come first. The part
        /// after the first nOZ characters is then appended. Example: nLenPosOZ 8, nOZ 4, parent
        /// number 01.02 and OZ 010200109 give 01.02.0010.9.
        /// </summary>
        void ScanPosNr(craftsMgt.Database.IBelPos rParent, craftsMgt.Database.IBelPos rPos, IsaXmlItem x, int nOZ)
        {
            string cPat = "";
            string cOZ = "";
            string cAnhang = "";
            bool bDot = false;
            int nLen = 0;

            cPat = "";

            cOZ = EvalString(x, "OZ");
            nLen = CVbsBase.Len(cOZ);
            if (nLen == 0)
            {
                cOZ = EvalString(x, "_OenormB2063_OZ");
                nLen = CVbsBase.Len(cOZ);
            }

            if (nLen > 0)
            {
                cAnhang = "";
                bDot = false;
                if (nLen > nLenPosOZ)
                {   // Haupt-OZ Länge, dann Segment trennender Punkt hinzugefügt,
                    cAnhang = "." + CVbsBase.Right(cOZ, nLen - nLenPosOZ);     // dann nur noch Ursprungs-OZ ergänzt
                    bDot = true;
                    cOZ = CVbsBase.Left(cOZ, nLenPosOZ);
                    nLen = nLenPosOZ;
                }

                if (rPos.m_Ebene > 1)
                {
                    cPat = mBel.GetParent(rPos).m_PosNr + ".";
                }

                if (nLen > nOZ)
                {
                    cPat = cPat + CVbsBase.Right(cOZ, nLen - nOZ);
                }

                // Blanks are removed from the built part but not from the suffix. Bit 3 of the
                // flags records whether a suffix was split off.
                rPos.o_PosNr = CVbsBase.Replace(cPat, " ", "") + cAnhang;
                rPos.o_Flags = SYSTEM.bSetBit(rPos.m_Flags, 3, bDot);    // LSTG-Bit3 Parse-Flag: Kompatibilität

                rPos.Update();
            }
        }

        /// <summary>
        /// Returns BezugOZ unchanged, without the dotted formatting of ScanPosNr.
        /// </summary>
        string ScanBezugPosNr(IsaXmlItem x)
        {
            string cBezugOZ = EvalString(x, "BezugOZ");
            return cBezugOZ;
        }

        //******************** Impliziter Summenspeicher *******************
        string NextSummenspeicher(craftsMgt.Database.IBelPos rPos)
        {
            // Inserts a new Summenspeicher record and returns its number. If the document already
            // has one, the last one is loaded, its number goes through IncString, and it is
            // inserted again as a new record keeping the project and document fields. Otherwise
            // numbering starts at #00001 with those fields taken from rPos. The name comes from
            // the given record's short text, and every sum flag is switched on.
            craftsMgt.Database.IBelSummenSpeicher oSuSp = Create_BelSummenSpeicher(true);
            if (oSuSp.FindLast(mBel.mBelegKey, (int)enBelSpIndex.BelArt_BelNr_SpNr))
            {
                oSuSp.m_SuSpNr = CVbsBase.IncString(oSuSp.m_SuSpNr);
            }
            else
            {
                oSuSp.o_SuSpNr = "#00001";
                oSuSp.o_PrjNr = rPos.m_PrjNr;
                oSuSp.o_BelArt = rPos.m_BelArt;
                oSuSp.o_BelNr = rPos.m_BelNr;
            }
            oSuSp.o_SuSpName = rPos.m_Ktxt1;
            oSuSp.o_Status = 1;
            oSuSp.o_bEkNetto = true;
            oSuSp.o_bEkNe = true;
            oSuSp.o_bVkMat = true;
            oSuSp.o_bMinuten = true;
            oSuSp.o_bEkLohn = true;
            oSuSp.o_bVkLohn = true;
            oSuSp.o_bBedarf = true;
            oSuSp.o_bCuGewicht = true;

            oSuSp.Insert();

            return oSuSp.m_SuSpNr;
        }

        //******************************************** Grundsätzliche Statistikdaten:

        void ScanLVInfo(IsaXmlItem LVInfo, IsaXmlItem LV)
        {
            // Reads the LVGlied hierarchy and the LV header data. Los, and any Typ other than
            // Position and Index, counts as a level and adds its Laenge to nLenPosOZ. Position
            // adds its Laenge only, and Index is registered with the OZ calculator alone. Example:
            // Titel 2, Titel 2, Position 4 give nLevels 2, nLenPosOZ 8 and nPosEbene 3.
            IsaXmlItem x;
            int nLevels = 0;
            int nLen;

            // The loop starts at the first LVGlied and then visits every following sibling,
            // skipping those with another name.
            x = LVInfo.FindItemName("LVGlied");   // Ordnungs-Hierarchie-Glied analysieren

            nLenPosOZ = 0;
            // Resetting the OZ calculator before adding levels keeps the definitions of an earlier
            // LV out of this one.
            mBel.oOzCalc.ResetAll();

            while (!SYSTEM.IsEmpty(x))
            {
                if (UCase(x.Name) == UCase("LVGlied"))      // eine Ebene (letzmals leztere)
                {
                    switch (UCase(CStr(x.GetValueOf("Typ"))))    // <Typ>Titel</Typ>
                    {
                        case "LOS":
                            nLen = SYSTEM.CastLong(x.GetValueOf("Laenge"));
                            nLevels++;
                            nLenPosOZ += nLen;
                            mBel.oOzCalc.AddLos(nLen, true, 0);
                            break;

                        case "POSITION":
                            nLen = SYSTEM.CastLong(x.GetValueOf("Laenge"));
                            nLenPosOZ += nLen;
                            mBel.oOzCalc.AddPosition(nLen, true, 0);
                            break;

                        case "INDEX":       // Aufbereiteter Stamm mit indizierten Positionen
                            nLen = SYSTEM.CastLong(x.GetValueOf("Laenge"));
                            mBel.oOzCalc.AddIndex(nLen, false, 0);
                            break;

                        default:        // "Titel"
                            nLen = SYSTEM.CastLong(x.GetValueOf("Laenge"));
                            nLevels++;
                            nLenPosOZ += nLen;
                            mBel.oOzCalc.AddTitel(nLen, true, 0);
                            break;
                    }
                }

                x = x.NextSibling;
            }

            // Read here for later use by GetBeschreibung, which decides with it which text parts
            // to keep.
            mKurzLang = SYSTEM.CastLong(LVInfo.GetValueOf("KurzLang"));

            mBel.mVorlauf.m_BETREFF1 = CStr(LVInfo.GetValueOf("Name"));
            mBel.mVorlauf.m_BETREFF2 = CStr(LVInfo.GetValueOf("Bez"));

            mBel.mVorlaufEx.m_AnzEPAnt = SYSTEM.CastLong(LVInfo.GetValueOf("AnzEPAnteile"));
            mBel.mVorlaufEx.m_BezEPAnt1 = CStr(LVInfo.GetValueOf("BezEPAnteil1"));
            mBel.mVorlaufEx.m_BezEPAnt2 = CStr(LVInfo.GetValueOf("BezEPAnteil2"));
            mBel.mVorlaufEx.m_BezEPAnt3 = CStr(LVInfo.GetValueOf("BezEPAnteil3"));
            mBel.mVorlaufEx.m_BezEPAnt4 = CStr(LVInfo.GetValueOf("BezEPAnteil4"));
            mBel.mVorlaufEx.m_BezEPAnt5 = CStr(LVInfo.GetValueOf("BezEPAnteil5"));
            mBel.mVorlaufEx.m_BezEPAnt6 = CStr(LVInfo.GetValueOf("BezEPAnteil6"));
            mBel.mVorlaufEx.m_BezZeit = CStr(LVInfo.GetValueOf("BezZeit"));

            if (BSH.GetFs99OptLong((int)enFs99_Opts.GAEB_EFB223) != 0)   // Konversion GAEB-EP-Anteile in EFB-Preis223
            {
                mBel.SetEpAnteileNachEFB223();
            }

            mBel.CalcPosEbene();

            // nPosEbene is computed from the level count, independently of CalcPosEbene.
            nPosEbene = nLevels + 1;

            // When the _OenormB2063_lb block is present it fills the ONLB fields. Its status
            // counts as freigegeben only for that exact text.
            IsaXmlItem oONB = LVInfo.FindItemName("_OenormB2063_lb");      // _OenormB2063_lb
            if (!SYSTEM.IsEmpty(oONB))
            {
                mBel.mVorlaufEx.m_ONLB_Bez = CStr(oONB.GetValueOf("_OenormB2063_bezeichnung"));
                mBel.mVorlaufEx.m_ONLB_Name = CStr(oONB.GetValueOf("_OenormB2063_herausgeber_name"));
                mBel.mVorlaufEx.m_ONLB_Kenn = CStr(oONB.GetValueOf("_OenormB2063_lbkennung"));
                mBel.mVorlaufEx.m_ONLB_Vers = SYSTEM.CastLong(oONB.GetValueOf("_OenormB2063_versionsnummer"));
                mBel.mVorlaufEx.m_ONLB_Date = FromOnDate(CStr(oONB.GetValueOf("_OenormB2063_versionsdatum")));
                mBel.mVorlaufEx.m_ONLB_Frei = CStr(oONB.GetValueOf("_OenormB2063_status")) == "freigegeben";
            }
        }

        /// <summary>
        /// Converts a string with dashes at positions 5 and 8 and at least 10 characters from
        /// YYYY-MM-DD to DD.MM.YYYY and passes it through BSH.DateStr. Characters after the tenth
        /// are ignored, and any other input gives an empty string.
        /// </summary>
        string FromOnDate(string s)
        {
            string c = "";

            if (CVbsBase.Len(s) >= 10 && CVbsBase.SubStr(s, 5, 1) == "-" && CVbsBase.SubStr(s, 8, 1) == "-")   // '2014-04-01'
            {
                c = CVbsBase.SubStr(s, 9, 2) + "." + CVbsBase.SubStr(s, 6, 2) + "." + CVbsBase.SubStr(s, 1, 4);
                return BSH.DateStr(c);
            }

            return "";
        }

        //******************** Auftraggeber, Auftragnehmer, Leistungsort, Abschnittsjahr, Bauleiter

        void ScanVergabe(IsaXmlItem Vergabe)
        {
            // Fills the AG reference numbers, the AN KreditorNr, the Kunde address and the
            // _Bauleiter address. Both addresses are records found by the document key plus a
            // one-character suffix, 0 and 1; when a record is missing, that part is skipped.
            IsaXmlItem oAG, oAN, xBauleiter, xAdr;
            craftsMgt.Database.IBelPos oRoot;
            craftsMgt.Database.IBelAdresse oKunde;
            string cVal = "";
            string cText = "";

            oAG = FindStruct(Vergabe, "AG");                            // Auftraggeber
            oAN = FindStruct(Vergabe, "AN");                            // Auftragnehmer
            xBauleiter = FindStruct(Vergabe, "_Bauleiter");             // Projektleiter
            // FindStruct returns null for a null parent, so xAdr is null when AG is absent.
            xAdr = FindStruct(oAG, "Adresse");                          // Adresse Auftraggeber

            oRoot = mBel.GetRootPos();

            oKunde = Create_BelAdresse();

            if (!SYSTEM.IsEmpty(oAG))
            {
                mBel.mVorlaufEx.m_GaebDvNr = CStr(oAG.GetValueOf("DVNr"));
                mBel.mVorlaufEx.m_GaebVergNr = CStr(oAG.GetValueOf("VergNr"));
            }
            if (!SYSTEM.IsEmpty(oAN))
            {
                // KreditorNr is not kept in a field. It is saved as .G lines in the PrjInfo text
                // area of the root record.
                cVal = CStr(oAN.GetValueOf("KreditorNr"));
                if (cVal != "")
                {
                    cText = ".G [/Vergabe/AN]" + mCRLF + ".G KREDITORNR=" + cVal + mCRLF;
                    BSH.SaveBelegText((int)enTextAreas.PrjInfo, oRoot.m_PrjNr, oRoot.m_BelArt, oRoot.m_BelNr, oRoot.m_RefKey, cText);
                }
            }
            // For the Kunde record, a nonzero numeric DebitorNr first loads master data. Each
            // nonempty field of the AG address then overwrites it, and the result is copied into
            // the header.
            if (oKunde.FindFirst(mBel.mBelegKey + "0", (int)enBelAdrIndex.BelArt_BelNr_Supino))  // Idx: AufAuf, Kunde
            {
                if (!SYSTEM.IsEmpty(oAG))
                {
                    cVal = CStr(oAG.GetValueOf("DebitorNr"));
                    if (SYSTEM.CastLong(cVal) != 0)
                    {
                        mBel.AdresseAusStammdaten(oKunde, cVal);
                    }
                }

                if (!SYSTEM.IsEmpty(xAdr))
                {
                    GetAdressDaten(oKunde, xAdr);
                    oKunde.Update();
                }
                mBel.TransferKundeToVorlauf(oKunde);
            }

            // This record is touched only if _Bauleiter exists. Any nonempty _DebitorNr, numeric
            // or not, loads master data first, then each nonempty field overwrites it; _Name3 goes
            // into Branche, as in GetAdressDaten.
            if (oKunde.FindFirst(mBel.mBelegKey + "1", (int)enBelAdrIndex.BelArt_BelNr_Supino) && !SYSTEM.IsEmpty(xBauleiter))  // Idx: Bauleiter
            {
                cVal = CStr(xBauleiter.GetValueOf("_DebitorNr"));
                if (cVal != "")
                {
                    mBel.AdresseAusStammdaten(oKunde, cVal);
                }
                cVal = CStr(xBauleiter.GetValueOf("_Name1"));
                if (cVal != "")
                {
                    oKunde.o_Name1 = cVal;
                }
                cVal = CStr(xBauleiter.GetValueOf("_Name2"));
                if (cVal != "")
                {
                    oKunde.o_Name2 = cVal;
                }
                cVal = CStr(xBauleiter.GetValueOf("_Name3"));
                if (cVal != "")
                {
                    oKunde.o_Branche = cVal;
                }
                cVal = CStr(xBauleiter.GetValueOf("_Strasse"));
                if (cVal != "")
                {
                    oKunde.o_Strasse = cVal;
                }
                cVal = CStr(xBauleiter.GetValueOf("_PLZ"));
                if (cVal != "")
                {
                    oKunde.o_Plz = cVal;
                }
                cVal = CStr(xBauleiter.GetValueOf("_Ort"));
                if (cVal != "")
                {
                    oKunde.o_Ort = cVal;
                }
                cVal = CStr(xBauleiter.GetValueOf("_AnsprPartner"));
                if (cVal != "")
                {
                    oKunde.o_zuHaenden = cVal;
                }
                cVal = CStr(xBauleiter.GetValueOf("_Telefon"));
                if (cVal != "")
                {
                    oKunde.o_Telefon1 = cVal;
                }
                cVal = CStr(xBauleiter.GetValueOf("_Fax"));
                if (cVal != "")
                {
                    oKunde.o_FaxNummer = cVal;
                }
                cVal = CStr(xBauleiter.GetValueOf("_UStIdent"));
                if (cVal != "")
                {
                    oKunde.o_UstId1 = cVal;
                }
                cVal = CStr(xBauleiter.GetValueOf("_EMail"));
                if (cVal != "")
                {
                    oKunde.o_EMail = cVal;
                }
                oKunde.Update();
                mBel.TransferKundeToVorlauf(oKunde);
            }
        }

//******************** Leistungsort:

        void ScanVergabeOrt(IsaXmlItem Vergabe)
        {
            // Fills the address records with suffix 2 from AusfOrt and suffix 3 from BenachOrt. A
            // full Adresse child is copied field by field. Without one, only the place name is
            // stored in Name1, and nothing is written when that is empty too.
            craftsMgt.Database.IBelAdresse oLosOrt;
            string cText = "";
            IsaXmlItem oLO, xAdr;

            oLosOrt = Create_BelAdresse();

            oLO = FindStruct(Vergabe, "AusfOrt");                    // Leistungsort
            xAdr = FindStruct(oLO, "Adresse");

            if (oLosOrt.FindFirst(mBel.mBelegKey + "2", (int)enBelAdrIndex.BelArt_BelNr_Supino) && !SYSTEM.IsEmpty(oLO))
            {
                if (!SYSTEM.IsEmpty(xAdr))      // Adresse mit Namen, Strasse, Plz, Ort
                {
                    GetAdressDaten(oLosOrt, xAdr);
                    oLosOrt.Update();
                }
                else
                {
                    cText = CStr(oLO.GetValueOf("AufOrtName"));                  // Standard 5.0 Ausführungsort - Name
                    if (cText != "")
                    {
                        oLosOrt.o_Name1 = cText;
                        oLosOrt.Update();
                    }
                }
            }

            oLO = FindStruct(Vergabe, "BenachOrt");                   // Leistungsort
            xAdr = FindStruct(oLO, "Adresse");

            if (oLosOrt.FindFirst(mBel.mBelegKey + "3", (int)enBelAdrIndex.BelArt_BelNr_Supino) && !SYSTEM.IsEmpty(oLO))
            {
                if (!SYSTEM.IsEmpty(xAdr))       // Adresse mit Namen, Strasse, Plz, Ort
                {
                    GetAdressDaten(oLosOrt, xAdr);
                    oLosOrt.Update();
                }
                else
                {
                    cText = CStr(oLO.GetValueOf("BenachOrtNam"));                 // Standard 5.0: Benachbarter Ort - Name
                    if (cText != "")
                    {
                        oLosOrt.o_Name1 = cText;
                        oLosOrt.Update();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the fields of an XML Adresse into the record and leaves a field unchanged when
        /// the XML value is empty, so master data loaded earlier is kept. Name3 is stored in
        /// Branche, and the caller saves with Update.
        /// </summary>
        void GetAdressDaten(craftsMgt.Database.IBelAdresse recAd, IsaXmlItem xAdr)
        {
            string cVal;

            cVal = CStr(xAdr.GetValueOf("Name1"));
            if (cVal != "")
            {
                recAd.o_Name1 = cVal;
            }
            cVal = CStr(xAdr.GetValueOf("Name2"));
            if (cVal != "")
            {
                recAd.o_Name2 = cVal;
            }
            cVal = CStr(xAdr.GetValueOf("Name3"));
            if (cVal != "")
            {
                recAd.o_Branche = cVal;
            }
            cVal = CStr(xAdr.GetValueOf("Strasse"));
            if (cVal != "")
            {
                recAd.o_Strasse = cVal;
            }
            cVal = CStr(xAdr.GetValueOf("PLZ"));
            if (cVal != "")
            {
                recAd.o_Plz = cVal;
            }
            cVal = CStr(xAdr.GetValueOf("Ort"));
            if (cVal != "")
            {
                recAd.o_Ort = cVal;
            }
            cVal = CStr(xAdr.GetValueOf("AnsprPartner"));
            if (cVal != "")
            {
                recAd.o_zuHaenden = cVal;
            }
            cVal = CStr(xAdr.GetValueOf("Telefon"));
            if (cVal != "")
            {
                recAd.o_Telefon1 = cVal;
            }
            cVal = CStr(xAdr.GetValueOf("Fax"));
            if (cVal != "")
            {
                recAd.o_FaxNummer = cVal;
            }
            cVal = CStr(xAdr.GetValueOf("UStIdent"));
            if (cVal != "")
            {
                recAd.o_UstId1 = cVal;
            }
            cVal = CStr(xAdr.GetValueOf("EMail"));
            if (cVal != "")
            {
                recAd.o_EMail = cVal;
            }
        }

        //******************** Instandhaltungsobjekt - Zeile im Vorspann

        void ScanInstHalt(IsaXmlItem Vergabe)
        {
            // VergabeInfo/AuftrNr becomes the GAEB name when nonempty. InstHaltInfo, if present,
            // is written out as .G lines and appended to the earliest top-level record before the
            // root; a text record is created there first when the root has no predecessor.
            IsaXmlItem xInstHalt;
            string cVal = "";

            xInstHalt = FindStruct(Vergabe, "VergabeInfo/InstHaltInfo");
            cVal = CStr(Vergabe.GetValueOf("VergabeInfo/AuftrNr"));
            if (cVal != "") mBel.mVorlauf.m_GAEBNAME = cVal;

            if (!SYSTEM.IsEmpty(xInstHalt))
            {
                craftsMgt.Database.IBelPos oPos = mBel.GetRootPos();
                craftsMgt.craftsMgtTextML oText = Create_TextML();
                // Walks back to the earliest sibling of the root, so the block joins the first
                // preamble text.
                if (!SYSTEM.IsEmpty(mBel.GetPrevSibling(oPos)))
                {
                    while (!SYSTEM.IsEmpty(mBel.GetPrevSibling(oPos)))
                    {
                        oPos = mBel.GetPrevSibling(oPos);
                    }
                }
                else
                {
                    oPos = mBel.CreatePrevTextPos(oPos);
                }
                oText.Text = mBel.GetPosText(oPos);
                oText.Text = oText.Text + StructureToText(xInstHalt);
                mBel.SetPosText(oPos, oText.Text);
            }
        }

        //******************** Spezialfall Nonstandard-Info


        void ScanDepfaInfo(IsaXmlItem x)
        {
            // Same placement as ScanInstHalt: the whole _DepfaInfo structure is appended as .G
            // lines to the earliest record before the root, and a text record is created when
            // there is none.
            if (!SYSTEM.IsEmpty(x))
            {
                craftsMgt.Database.IBelPos oPos = mBel.GetRootPos();
                craftsMgt.craftsMgtTextML oText = Create_TextML();
                if (!SYSTEM.IsEmpty(mBel.GetPrevSibling(oPos)))
                {
                    while (!SYSTEM.IsEmpty(mBel.GetPrevSibling(oPos)))
                    {
                        oPos = mBel.GetPrevSibling(oPos);
                    }
                }
                else
                {
                    oPos = mBel.CreatePrevTextPos(oPos);
                }
                oText.Text = mBel.GetPosText(oPos);
                oText.Text = oText.Text + StructureToText(x);
                mBel.SetPosText(oPos, oText.Text);
            }
        }

        //******************** Ergänzungstexte auf Wurzelniveau
        void ScanRootTexte(IsaXmlItem Vergabe)
        {
            // Places HINWEIS and ZUSTEXT children of Vergabe around the LV. Before the LV element
            // they are inserted before the root; after it they follow the last top-level record.
            // Texts are wrapped to the preamble width, and other elements only advance the loop.
            craftsMgt.Database.IBelPos oPos;
            IsaXmlItem x;
            craftsMgt.craftsMgtTextML oText;

            bool bAfterLV = false;
            oPos = mBel.GetRootPos();
            x = Vergabe.FirstChild;

            oText = Create_TextML();

            bAfterLV = false;
            while (!SYSTEM.IsEmpty(x))
            {
                switch (UCase(x.Name))
                {
                    // The LV itself is not read here. Reaching it only switches to appending and
                    // moves oPos to the last top-level record.
                    case "LV":
                        bAfterLV = true;
                        while (!SYSTEM.IsEmpty(mBel.GetNextSibling(oPos)))
                        {
                            oPos = mBel.GetNextSibling(oPos);
                        }
                        break;

                    case "HINWEIS":
                        if (bAfterLV)
                            oPos = mBel.CreateNextTextPos(oPos);
                        else
                            oPos = mBel.CreatePrevTextPos(mBel.GetRootPos());
                        x.SetAttribute("_RefKey", oPos.m_RefKey);
                        oText.Text = GetBeschreibung(x);
                        oText.FormatLines(mBel.mVorlaufEx.m_CxVtNtPos);
                        mBel.SetPosText(oPos, oText.Text);
                        break;

                    case "ZUSTEXT":
                        // A ZUSTEXT that TestGaeb90ZusTest marks as Anfang goes before the root
                        // even when it comes after the LV.
                        if (bAfterLV && (!TestGaeb90ZusTest(x)))
                            oPos = mBel.CreateNextTextPos(oPos);
                        else
                            oPos = mBel.CreatePrevTextPos(mBel.GetRootPos());
                        x.SetAttribute("_RefKey", oPos.m_RefKey);
                        oText.Text = GetBeschreibung(x);
                        oText.FormatLines(mBel.mVorlaufEx.m_CxVtNtPos);
                        mBel.SetPosText(oPos, oText.Text);
                        break;
                }
                x = x.NextSibling;
            }

            // After all texts, MWSt and Floskel records are appended at the very end when their
            // FS99 options equal 1. The Floskel follows the MWSt record when both are on.
            oPos = mBel.GetRootPos();                                      // Abschlussarbeiten
            while (!SYSTEM.IsEmpty(mBel.GetNextSibling(oPos)))
            {
                oPos = mBel.GetNextSibling(oPos);
            }

            if (1 == BSH.GetFs99OptLong((int)enFs99_Opts.GAEB_ADD_MWST))
            {
                oPos = mBel.CreateNextMWSt(oPos);
            }
            if (1 == BSH.GetFs99OptLong((int)enFs99_Opts.GAEB_ADD_FLOSKEL))
            {
                oPos = mBel.CreateNextFloskel(oPos);
            }
        }

        //******************** Textgestaltung bis GAEB-1990-TK21 und GAEB-2000-2.0

        bool TestGaeb90ZusTest(IsaXmlItem xItem)
        {
            // True only when the _GAEB90_Vertragliche_Regelungen child holds exactly Anfang.
            IsaXmlItem x = xItem.FindItemName("_GAEB90_Vertragliche_Regelungen");
            if (!SYSTEM.IsEmpty(x))
            {
                if (CStr(x.Data) == "Anfang")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Joins the text parts in a fixed order: Bez, BezTx, Kurztext and Langtext as filtered by
        /// mKurzLang, ArtKurztext, ArtLangtext, TextRTF or else Text, then an StLNr line. Each part
        /// ends with CR+LF, and missing parts are skipped.
        /// </summary>
        string GetBeschreibung(IsaXmlItem xItem)          // Text aus der XML-Position zusammenführen
        {
            IsaXmlItem x;
            string cText = "";
            string cOut = "";
            string cKar = "";
            int nKar = 0;
            int nAsc = 0;
            int nLn = 0;
            int i = 0;

            x = xItem.FindItemName("Bez");
            if (!SYSTEM.IsEmpty(x))
            {
                cText = cText + CStr(x.Data) + mCRLF;
            }
            x = xItem.FindItemName("BezTx");
            if (!SYSTEM.IsEmpty(x))
            {
                cText = cText + CStr(x.Data) + mCRLF;
            }

            x = xItem.FindItemName("Beschreibung/Kurztext");
            if (!SYSTEM.IsEmpty(x))
            {
                if (mKurzLang != 3) cText = cText + CStr(x.Data) + mCRLF;
            }

            x = xItem.FindItemName("Beschreibung/Langtext");
            if (!SYSTEM.IsEmpty(x))
            {
                if (mKurzLang != 2) cText = cText + CStr(x.Data) + mCRLF;
            }

            x = xItem.FindItemName("ArtKurztext");
            if (!SYSTEM.IsEmpty(x))
            {
                cText = cText + CStr(x.Data) + mCRLF;
            }

            x = xItem.FindItemName("ArtLangtext");
            if (!SYSTEM.IsEmpty(x))
            {
                cText = cText + CStr(x.Data) + mCRLF;
            }

            x = xItem.FindItemName("TextRTF");      // z.B. [ZUSTEXT], nur in neueren GAEB-Dateien
            if (!SYSTEM.IsEmpty(x))
            {
                cText = cText + CStr(x.Data) + mCRLF;
            }
            else
            {
                x = xItem.FindItemName("Text");
                if (!SYSTEM.IsEmpty(x))
                {
                    cText = cText + CStr(x.Data) + mCRLF;
                }
            }

            x = xItem.FindItemName("Beschreibung/StLNr");
            if (!SYSTEM.IsEmpty(x))
            {
                cText = cText + "StLNr.: " + CStr(x.Data) + mCRLF;
            }

            // Character filter: codes from 32 up and CR and LF are kept, a tab becomes a space,
            // and every other control character is dropped. Example: a tab followed by a form feed
            // leaves a single space.
            nLn = CVbsBase.Len(cText);
            for (i = 1; i <= nLn; i++)
            {
                cKar = CVbsBase.SubStr(cText, i, 1);
                nKar = CVbsBase.ASC(cKar);
                if (nKar >= 32)
                    cOut += cKar;
                else if (nKar == 13 || nKar == 10)
                    cOut += cKar;
                else if (nKar == 9)
                    cOut += " ";
            }

            return cOut;
        }


        /// <summary>
        /// Writes an XML subtree as .G lines: a header with the item's path, one name=value line
        /// per leaf child, then each record child recursively. The scalar values of a level
        /// therefore come before its nested blocks.
        /// </summary>
        string StructureToText(IsaXmlItem x)
        {
            string cOut = "";
            cOut = ".G [" + GetPathFromXml(x) + "]" + mCRLF;

            IsaXmlItem c = x.FirstChild;
            while (!SYSTEM.IsEmpty(c))
            {
                if (!c.IsRecord) cOut += ".G " + c.Name + "=" + CStr(c.Data) + mCRLF;
                c = c.NextSibling;
            }
            c = x.FirstChild;
            while (!SYSTEM.IsEmpty(c))
            {
                if (c.IsRecord) cOut += StructureToText(c);
                c = c.NextSibling;
            }
            return cOut;
        }

        //******************** Bei den älteren GAEB90-Erzeugern kommt es vor, dass die erste Zeile doppelt vorkommt

        void DropDuplicatedFirstLine(craftsMgtTextML oText)
        {
            // If the first line is a prefix of a nonempty second line, the first line is dropped;
            // for example, Mauerwerk followed by Mauerwerk aus Ziegel keeps only the second. The
            // text is then rebuilt with CR+LF after every line, decoding bracket references when a
            // GAEB90 or GAEB XML flag is set.
            craftsMgtTextML oAct;
            string cBuff1, cBuff2;
            int nLen1, nLen2, i, nLines;
            int n = 0;

            oAct = Create_TextML();

            cBuff1 = oText.Line(0);
            cBuff2 = oText.Line(1);
            nLen1 = CVbsBase.Len(cBuff1);
            nLen2 = CVbsBase.Len(cBuff2);
            n = 0;
            if (nLen2 > 0 && nLen1 <= nLen2 && cBuff1 == CVbsBase.SubStr(cBuff2, 1, nLen1))
                n = 1;

            oAct.Text = oText.Text;
            oText.Text = "";
            nLines = oAct.LineCount;
            for (i = n; i < nLines; i++)
            {
                if (mGAEB90 || mGAEBxml)
                {
                    oText.Text = oText.Text + Entferne9193(oAct.Line(i)) + mCRLF;
                }
                else
                {
                    oText.Text = oText.Text + oAct.Line(i) + mCRLF;
                }
            }
        }

        /// <summary>
        /// Replaces the numeric references &amp;#91; and &amp;#93; with [ and ].
        /// </summary>
        string Entferne9193(string cLine)
        {
            return CVbsBase.Replace(CVbsBase.Replace(cLine, "&#91;", "["), "&#93;", "]");
        }


        //******************** Positionen im Baum einhängen

        craftsMgt.Database.IBelPos CreateTextPos(craftsMgt.Database.IBelPos rNodeP, craftsMgt.Database.IBelPos rPos)
        {
            // The type codes 0, 7, 9 and 17 select text, position, subtotal and Summenspeicher
            // creation in CreateNextFrom and CreateChildFrom.
            return GetPosInsertNode(rNodeP, rPos, 0);
        }

        craftsMgt.Database.IBelPos CreatePosition(craftsMgt.Database.IBelPos rNodeP, craftsMgt.Database.IBelPos rPos)
        {
            return GetPosInsertNode(rNodeP, rPos, 7);
        }

        craftsMgt.Database.IBelPos CreateZwisu(craftsMgt.Database.IBelPos rNodeP, craftsMgt.Database.IBelPos rPos)
        {
            return GetPosInsertNode(rNodeP, rPos, 9);
        }

        craftsMgt.Database.IBelPos CreateSuSp(craftsMgt.Database.IBelPos rNodeP, craftsMgt.Database.IBelPos rPos)
        {
            return GetPosInsertNode(rNodeP, rPos, 17);
        }

        /// <summary>
        /// Creates a record of the given type at level nPosEbene. The previous record is raised
        /// through its parents to that level, and at that level the new record follows it. A
        /// previous record above that level gets a next title after it, and titles are then nested
        /// down to the level just above nPosEbene, each numbered as parent number plus a dot.
        /// Example: with nPosEbene 3 and no earlier record under a level 1 group, a level 2 title
        /// is created and the position becomes its first child.
        /// </summary>
        craftsMgt.Database.IBelPos GetPosInsertNode(craftsMgt.Database.IBelPos rNodeP, craftsMgt.Database.IBelPos rPosP, int nType)
        {
            craftsMgt.Database.IBelPos rPos, rInsert;
            craftsMgt.Database.IBelPos rNode = rNodeP;
            craftsMgt.Database.IBelPos rPrev = rPosP;

            if (!SYSTEM.IsEmpty(rPrev))
            {
                while (rPrev.m_Ebene > nPosEbene)
                {
                    rPrev = mBel.GetParent(rPrev);
                }
                if (rPrev.m_Ebene == nPosEbene)
                {
                    rInsert = CreateNextFrom(rPrev, nType);
                    return rInsert;
                }
                if (rPrev.m_Ebene < nPosEbene)
                {
                    // The new title is a sibling of the shallow record and becomes the parent from
                    // here on. rPrev is cleared, so the record is created as its first child.
                    rNode = mBel.CreateNextTitel(rPrev);
                    rPrev = null;
                    rNode.o_PosNr = mBel.GetParent(rNode).m_PosNr + ".";
                    rNode.Update();
                }
            }
            while (rNode.m_Ebene < (nPosEbene - 1))
            {
                rNode = mBel.CreateChildTitel(rNode);
                rPrev = null;
                rNode.o_PosNr = mBel.GetParent(rNode).m_PosNr + ".";
                rNode.Update();
            }
            if (SYSTEM.IsEmpty(rPrev))
            {
                rInsert = CreateChildFrom(rNode, nType);
            }
            else
            {
                rInsert = CreateNextFrom(rPrev, nType);
            }
            return rInsert;
        }

        craftsMgt.Database.IBelPos CreateNextFrom(craftsMgt.Database.IBelPos rPos, int nType)
        {
            craftsMgt.Database.IBelPos rRet;
            switch (nType)
            {
                case 0:
                    rRet = mBel.CreateNextTextPos(rPos);
                    break;
                 
                case 7:
                    rRet = mBel.CreateNextPosition(rPos);
                    break;
         
                case 9:
                    rRet = mBel.CreateNextZwisu(rPos);
                    break;
          
                case 17:
                    rRet = mBel.CreateNextSuSp(rPos);
                    break;
                default:
                    // An unknown type code gives null.
                    rRet = null;
                    break;
            }
            return rRet;
        }

        craftsMgt.Database.IBelPos CreateChildFrom(craftsMgt.Database.IBelPos rPos, int nType)
        {
            craftsMgt.Database.IBelPos rRet;
            switch (nType)
            {
                case 0:
                    rRet = mBel.CreateChildTextPos(rPos);
                    break;
                case 7:
                    rRet = mBel.CreateChildPosition(rPos);
                    break;
                case 9:
                    rRet = mBel.CreateChildZwisu(rPos);
                    break;
                case 17:
                    rRet = mBel.CreateChildSuSp(rPos);
                    break;
                default:
                    // An unknown type code gives null.
                    rRet = null;
                    break;
            }
            return rRet;
        }


        //******************** wieviel Position sind entahlten:

        int RekuItemCount(IsaXmlItem xParent)
        {
            // Counts Position and ZuschlPosition elements and recurses into LVBereich, matching
            // names exactly, case included. Example: a root with one position and a group holding
            // two positions and a surcharge gives 4.
            IsaXmlItem x;
            int nRet = 0;
            x = xParent.FirstChild;
            nRet = 0;
            while (!SYSTEM.IsEmpty(x))
            {
                if (x.Name == "Position" || x.Name == "ZuschlPosition")
                {
                    nRet++;
                }
                else if (x.Name == "LVBereich")
                {
                    nRet += RekuItemCount(x);
                }
                x = x.NextSibling;
            }
            return nRet;
        }

        void IncItemProgress()
        {
            // Raises the item index and reports the percentage only when it changes. With a count
            // of 0 nothing is reported. Example: item 3 of 4 reports 75.
            int p = 0;
            nItemIndex += 1;
            if (nItemCount > 0)
            {
                p = SYSTEM.CastLong(100d * nItemIndex / nItemCount);
                if (nPercent != p)
                {
                    nPercent = p;
                    BSH.BreakPercent = nPercent;
                }
            }
        }

        /// <summary>
        /// Lookups that accept a null item: FindStruct returns null for it, and the Eval helpers
        /// return an empty string or 0.
        /// </summary>
        IsaXmlItem FindStruct(IsaXmlItem oXML, string cName)
        {
            if (oXML == null) return null;

            return oXML.FindItemName(cName);
        }

        string EvalString(IsaXmlItem oXML, string cName)
        {
            if (oXML == null) return "";

            return oXML.Get(cName);
        }

        string EvalStringEx(IsaXmlItem oXML, string cName, string cDefault)
        {
            // Falls back to the default for both null and empty values.
            string cRet = EvalString(oXML, cName);
            if (!string.IsNullOrEmpty(cRet)) return cRet;

            return cDefault;
        }

        int EvalLong(IsaXmlItem oXML, string cName)
        {
            if (oXML == null) return 0;

            return oXML.GetInt(cName);
        }

        double EvalDouble(IsaXmlItem oXML, string cName)
        {
            if (oXML == null) return 0;

            return oXML.GetDouble(cName);
        }

        double EvalDoubleEx(IsaXmlItem oXML, string cName, double nDefault)
        {
            // A stored 0 counts as missing and is replaced by the default.
            double nRet = EvalDouble(oXML, cName);
            if (nRet != 0) return nRet;
            return nDefault;
        }

        /// <summary>
        /// Builds a slash path from the top down. The topmost item has no parent and adds nothing.
        /// Example: an item c under b under a parentless a gives /b/c.
        /// </summary>
        string GetPathFromXml(IsaXmlItem x)
        {
            string cPat = "";
            if (x.Parent != null)
            {
                cPat = GetPathFromXml(x.Parent) + "/" + x.Name;
            }
            return cPat;
        }
    }
}
