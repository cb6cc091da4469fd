/*
 * Backs a document-editing form with GAEB price lookups, bidder-comparison (Bietervergleich)
 * handling, grid user-column callbacks, enable checks and small dialogs. It works on state shared
 * across the partial class: the document tree oBTree, the tender object oTender, the grid record
 * DATA/Data, recCurrPos, the optional GAEB price record rGaebPrice and the lookup record
 * recLookupAufmass. The GAEB paths read rGaebPrice and fall back or give up when it is empty;
 * GaebPreiseAusDatei builds a temporary price table and hands it to SelectGaebPriceTable. The
 * bidder paths expect OeffneBieterVergleich to have opened oTender and end with
 * SchliesseBieterVergleich. Public members that take object unwrap the grid record into a typed
 * wrapper and pass null through unchanged.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saRecordLib;
using saXmlHtmlParser;

using  calriDex.Revised;

namespace dalririo.translated {
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code {

        /// <summary>
        /// Returns one display field of a position. An empty field name gives "". With no GAEB
        /// price table loaded, EP and GP are blank and every other name is computed by
        /// oTender.CalcField. With a table loaded, a name the table knows is read from the matching
        /// price row and formatted by its field type; a name the table does not know falls back to
        /// CalcField.
        /// </summary>
        public string LuGaebField(string cRefKey, string cFieldName) {
            string aValue = "";
            IBelPos recPrPos;
            int nFieldIndex = 0;
            int nType = 0;
            if (cFieldName == "") {
                aValue = "";
                return aValue;
            }
            // The position is resolved before any branch because both the CalcField fallback and
            // the price-row lookup need it.
            recPrPos = LuData(cRefKey);
            // Without a price table, EP and GP have no source at all, so they are blanked rather
            // than computed from the position.
            if (SYSTEM.IsEmpty( rGaebPrice)) {
                if (cFieldName == "EP" || cFieldName == "GP") {
                    aValue = "";
                } else {
                    aValue = oTender.CalcField(recPrPos, cFieldName);
                }
                return aValue;
            }
            // FieldIndex results of 0 or below are treated as "not a price-table field" and go to
            // CalcField.
            nFieldIndex = rGaebPrice.FieldIndex(cFieldName);
            if (nFieldIndex > 0) {
                // FindGaebPrice positions rGaebPrice on the row matching the position; if there is
                // none, the cell stays empty rather than falling back to CalcField.
                if (oBTree.FindGaebPrice(recPrPos, rGaebPrice)) {
                    nType = rGaebPrice.FieldType(nFieldIndex);
                    switch (nType) {
                        // Type 'L' is formatted with FormatLong at width 1.
                        case (int)'L': {
                                aValue = SYSTEM.FormatLong( rGaebPrice.Get(cFieldName), 1);
                                break;
                            }
                        case (int)'C': {
                                aValue = CStr(rGaebPrice.Get(cFieldName));
                                break;
                            }
                        // Numeric fields use FormatDouble at width 12 with the field's own decimal
                        // count, or FormatLong at width 12 when it has none; LTrim strips the
                        // padding, so a value of 5 becomes "5" and not a right-aligned string.
                        case (int)'N': {
                                if (rGaebPrice.FieldDec(nFieldIndex) > 0) {
                                    aValue = (LTrim(SYSTEM.FormatDouble( rGaebPrice.Get(cFieldName), 12, rGaebPrice.FieldDec(nFieldIndex))));
                                } else {
                                    aValue = (LTrim(SYSTEM.FormatLong( rGaebPrice.Get(cFieldName), 12)));
                                }
                                break;
                            }
                        default: {
                                // Any other field type shows its type code in braces, which makes
                                // an unhandled type visible in the grid instead of silently blank.
                                aValue = "{" + CStr(rGaebPrice.FieldType(nFieldIndex)) + "}";
                                break;
                            }
                    }
                } else {
                    aValue = "";
                }
            } else {
                aValue = oTender.CalcField(recPrPos, cFieldName);
            }
            return aValue;
        }

        /// <summary>
        /// Joins m_NAME1 and m_ORT of the header with a space while the document is editable;
        /// otherwise shows the fixed read-only marker text instead.
        /// </summary>
        public string GetKundenShortInfo() {
            string aValue = "";
            if (oBTree.IsEditable()) {
                aValue = oBTree.mVorlauf.m_NAME1 + " " + oBTree.mVorlauf.m_ORT;
            } else {
                aValue = "! schreibgeschützt !";
            }
            return aValue;
        }

        /// <summary>
        /// Reads the column id to select after an insert from the local profile, section "Beleg",
        /// key "DefColumn::" plus the layout name, so each layout keeps its own setting. Any stored
        /// value of 1000 or below, such as 0, is replaced by 2014.
        /// </summary>
        public int CalcColumnAfterInsert() {
            int nValue = 0;
            string cField = "";
            cField = "DefColumn::" + DATA.LayoutName;
            nValue = SYSTEM.GetProfileLong( BSH.Main.GetLocalProfile(), "Beleg", CStr(cField));
            if (nValue <= 1000) {
                nValue = 2014;
            }
            return nValue;
        }

        /// <summary>
        /// Stores the column id and then re-reads it through CalcColumnAfterInsert, so the caller
        /// gets the effective value: writing 500 returns 2014.
        /// </summary>
        public int SetColumnAfterInsert(int nColId) {
            string cField = "";
            cField = "DefColumn::" + DATA.LayoutName;
            SYSTEM.WriteProfile( BSH.Main.GetLocalProfile(), "Beleg", CStr(cField), nColId);
            return CalcColumnAfterInsert();
        }

        /// <summary>
        /// Only when the grid is shown, takes the last clipboard entry and, if it is a real record
        /// (Recno above 0), passes it to Grid_OnDropData with false as the first argument; the
        /// result of that call is returned.
        /// </summary>
        public bool TestClipboardContent() {
            IsaRecord rPos;
            bool aValue = false;
            aValue = false;
            if (FORM.GridVisible) {
                rPos = BSH.Main.FindLastClipboardEntry();
                if (!SYSTEM.IsEmpty( rPos) && rPos.Recno > 0) {
                    aValue = Grid_OnDropData(false, rPos);
                }
            }
            return aValue;
        }

        /// <summary>
        /// Returns the Kostengruppen filter from oBTree. While m_SuSpValid is set, it asks with
        /// false; otherwise it asks with true, then sets the flag, writes DATA and refreshes
        /// recCurrPos, so later calls take the first branch until something clears the flag again.
        /// </summary>
        public string KGrpFilter() {
            string aValue = "";
            if (Data.m_SuSpValid) {
                aValue = oBTree.KGrpFilter(DATA, false);
            } else {
                aValue = oBTree.KGrpFilter(DATA, true);
                Data.m_SuSpValid = true;
                DATA.Update();
                recCurrPos.Refresh();
            }
            return aValue;
        }

        public bool ModalTextEdit(object rPos) => ModalTextEdit((IsaRecord)rPos);

        private bool ModalTextEdit(IsaRecord rPos) {
            bool aValue = false;
            Confirm("", "TODO ModalTextEdit");
            return aValue;
        }
        /// <summary>
        /// Converts the grid object into a CBelPosDisplay over the same inner record; null stays
        /// null.
        /// </summary>
        public string CalcUserCol_UStNachw_C2001(object oCtl, int nColID) => CalcUserCol_UStNachw_C2001(oCtl != null ? new CBelPosDisplay(((IsaRecord)oCtl).innerRecord) : null, nColID);

        /// <summary>
        /// Shares its cell logic with the Gewinn grid through CalcUserCol_DetailGrid.
        /// </summary>
        private string CalcUserCol_UStNachw_C2001(IBelPosDisplay oCtl, int nColID) {
            return CalcUserCol_DetailGrid(oCtl, nColID);
        }
        public string CalcUserCol_Gewinn_C2001(object oCtl, int nColID) => CalcUserCol_Gewinn_C2001(oCtl != null ? new CBelPosDisplay(((IsaRecord)oCtl).innerRecord) : null, nColID);

        private string CalcUserCol_Gewinn_C2001(IBelPosDisplay oCtl, int nColID) {
            return CalcUserCol_DetailGrid(oCtl, nColID);
        }
        public string CalcUserCol_Historie_C2001(object oCtl, int nColID) => CalcUserCol_Historie_C2001(oCtl != null ? new CtmpHist(((IsaRecord)oCtl).innerRecord) : null, nColID);

        /// <summary>
        /// Column 2003 shows x_Tag.x_Monat. followed by the last two characters of x_Jahr; 2004
        /// shows the picture text that BSH.Main.CalcBelArtPicture returns for x_BelArt; any other
        /// column shows "Column " plus the id formatted at width 4.
        /// </summary>
        private string CalcUserCol_Historie_C2001(ItmpHist oCtl, int nColID) {
            string cValue = "";
            switch (nColID) {
                case 2003: {
                        cValue = oCtl.x_Tag + "." + oCtl.x_Monat + "."
                                 + Right(oCtl.x_Jahr, 2);
                        break;
                    }
                case 2004: {
                        cValue = BSH.Main.CalcBelArtPicture(oCtl.x_BelArt);
                        break;
                    }
                default: {
                        cValue = "Column " + SYSTEM.FormatLong( nColID, 4);
                        break;
                    }
            }
            return cValue;
        }

        public bool ModalTextEditEnabled(object rPos) => ModalTextEditEnabled(rPos != null ? new CBelPos(((IsaRecord)rPos).innerRecord) : null);

        /// <summary>
        /// Allows modal text editing only while oBTree is editable and only for record types
        /// (m_SatzArt) 0, 4, 6, 7, 8, 9, 13 and 17; every other type, and every read-only document,
        /// gives false.
        /// </summary>
        private bool ModalTextEditEnabled(IBelPos rPos) {
            bool aValue = false;
            if (oBTree.IsEditable()) {
                switch (rPos.m_SatzArt) {
                    case 0:
                    case 4:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 13:
                    case 17:
                        aValue = true;
                        break;
                    default: {
                            aValue = false;
                            break;
                        }
                }
            } else {
                aValue = false;
            }
            return aValue;
        }

        /// <summary>
        /// Rebuilds the group-sum records of the current document in three passes over the sum
        /// types and returns true. WaitCount is raised on entry and lowered on exit, so the two
        /// changes must stay paired.
        /// </summary>
        public bool OnGruppenSummenSchema() {
            IKGrpSummenWerte rUebnWerte;
            ItmpKGSummen rWork;
            IKGrpSummenTypen rSumTypen;
            IKGrpSummenDetails rSumDetail;
            string cSuSpFilter = "";
            WaitCount = WaitCount + 1;
            rUebnWerte = Create_KGrpSummenWerte();
            rWork = Create_tmpKGSummen();
            rSumTypen = Create_KGrpSummenTypen();
            rSumDetail = Create_KGrpSummenDetails();
            // Clearing m_SuSpValid first and then asking KGrpFilter with true forces a fresh
            // filter; setting the flag, writing DATA and refreshing recCurrPos keeps KGrpFilter's
            // cached path consistent afterwards.
            Data.m_SuSpValid = false;
            cSuSpFilter = oBTree.KGrpFilter(DATA, true);
            Data.m_SuSpValid = true;
            DATA.Update();
            recCurrPos.Refresh();
            rUebnWerte.CurrentKey = 0;
            // First pass: every sum record that oBTree.GehoertZuBeleg accepts is reset to the
            // placeholder date, an empty name and zero amounts and time, so stale totals cannot
            // survive the later passes.
            rUebnWerte.FindFirst( oBTree.mBelegKey, 18);
            while (oBTree.GehoertZuBeleg(rUebnWerte)) {
                rUebnWerte.o_Datum = BSH.DateStr("00.00.0000");
                rUebnWerte.o_Bez1 = "";
                rUebnWerte.o_EkMat = 0;
                rUebnWerte.o_VkMat = 0;
                rUebnWerte.o_EkLohn = 0;
                rUebnWerte.o_VkLohn = 0;
                rUebnWerte.o_EkFremd = 0;
                rUebnWerte.o_VkFremd = 0;
                rUebnWerte.o_Zeit = 0;
                rUebnWerte.Update();
                rUebnWerte.GoNext();
            }
            // Second pass: for each sum type, the record keyed by the document key plus the
            // 4-character sum number is either created with header data from mVorlauf and zero
            // amounts, or has its date and name refreshed from the sum type.
            rUebnWerte.CurrentKey = 0;
            rSumTypen.CurrentKey = 0;
            rSumTypen.GoTop();
            while (rSumTypen.Recno != 0) {
                if (!rUebnWerte.FindFirst(oBTree.mBelegKey + SYSTEM.FormatLong( rSumTypen.m_NrSumme, 4), (int)'\u0016')) {
                    rUebnWerte.o_PrjNr = oBTree.mVorlauf.m_PRJNR;
                    rUebnWerte.o_BelArt = oBTree.mVorlauf.m_BELEGART;
                    rUebnWerte.o_BelNr = oBTree.mVorlauf.m_BELEGNR;
                    rUebnWerte.o_Datum = BSH.DateStr("H");
                    rUebnWerte.o_NrSumme = rSumTypen.m_NrSumme;
                    rUebnWerte.o_Bez1 = rSumTypen.m_Bez1;
                    rUebnWerte.o_EkMat = 0;
                    rUebnWerte.o_VkMat = 0;
                    rUebnWerte.o_EkLohn = 0;
                    rUebnWerte.o_VkLohn = 0;
                    rUebnWerte.o_EkFremd = 0;
                    rUebnWerte.o_VkFremd = 0;
                    rUebnWerte.o_Zeit = 0;
                    rUebnWerte.Insert();
                } else {
                    rUebnWerte.o_Datum = BSH.DateStr("H");
                    rUebnWerte.o_Bez1 = rSumTypen.m_Bez1;
                    rUebnWerte.Update();
                }
                rSumTypen.GoNext();
            }
            // Third pass: for each sum type, its detail rows (those with the same m_NrSumme) name
            // Kostengruppen; each group's work row is looked up by the filter plus the 2-character
            // group number. Every amount whose m_b flag is set on the detail is added to the sum
            // record's current value, and the record is written once per sum type.
            rUebnWerte.CurrentKey = 0;
            rSumTypen.CurrentKey = 0;
            rWork.CurrentKey = 0;
            rSumDetail.CurrentKey = 0;
            rSumTypen.GoTop();
            while (rSumTypen.Recno != 0) {
                if (rUebnWerte.FindFirst(oBTree.mBelegKey
                                          + SYSTEM.FormatLong(rSumTypen.m_NrSumme, 4), (int)'\u0016')) {
                    rSumDetail.FindFirst(SYSTEM.FormatLong(rSumTypen.m_NrSumme, 4), 4);
                    // The detail walk stops at the end of the table or at the first row of a
                    // different sum number, so the detail rows are expected to be ordered by
                    // m_NrSumme.
                    while (rSumDetail.Recno != 0 && rSumDetail.m_NrSumme == rSumTypen.m_NrSumme) {
                        if (rWork.FindFirst(cSuSpFilter + SYSTEM.FormatLong( rSumDetail.m_NrKGrp, 2), (int)'\u001a')) {
                            if (rSumDetail.m_bEkMat) {
                                rUebnWerte.o_EkMat = rUebnWerte.m_EkMat + rWork.m_EkMat;
                            }
                            if (rSumDetail.m_bVkMat) {
                                rUebnWerte.o_VkMat = rUebnWerte.m_VkMat + rWork.m_VkMat;
                            }
                            if (rSumDetail.m_bEkLohn) {
                                rUebnWerte.o_EkLohn = rUebnWerte.m_EkLohn + rWork.m_EkLohn;
                            }
                            if (rSumDetail.m_bVkLohn) {
                                rUebnWerte.o_VkLohn = rUebnWerte.m_VkLohn + rWork.m_VkLohn;
                            }
                            if (rSumDetail.m_bEkFremd) {
                                rUebnWerte.o_EkFremd = rUebnWerte.m_EkFremd + rWork.m_EkFremd;
                            }
                            if (rSumDetail.m_bVkFremd) {
                                rUebnWerte.o_VkFremd = rUebnWerte.m_VkFremd + rWork.m_VkFremd;
                            }
                            if (rSumDetail.m_bZeit) {
                                rUebnWerte.o_Zeit = rUebnWerte.m_Zeit + rWork.m_Zeit;
                            }
                        }
                        rSumDetail.GoNext();
                    }
                    rUebnWerte.Update();
                }
                rSumTypen.GoNext();
            }
            WaitCount = WaitCount - 1;
            return true;
        }

        public string CalcUserCol_SuSpRefs_C2001(object oCtl, int nColID) => CalcUserCol_SuSpRefs_C2001(oCtl != null ? new CBelSummenSpeicher(((IsaRecord)oCtl).innerRecord) : null, nColID);

        /// <summary>
        /// Column 2003 shows "1" when the position identified by Data.m_RefKey has a sum-memory
        /// reference for x_SuSpNr with m_Status below 2; all other cases give an empty cell.
        /// </summary>
        private string CalcUserCol_SuSpRefs_C2001(IBelSummenSpeicher oCtl, int nColID) {
            string cValue = "";
            cValue = "";
            if (nColID == 2003) {
                var rSuSpRef = oBTree.GetSupRefFromPos(Data.m_RefKey, oCtl.x_SuSpNr);
                if (!SYSTEM.IsEmpty( rSuSpRef) && rSuSpRef.m_Status < 2) {
                    cValue = "1";
                }
            }

            return cValue;
        }

        /// <summary>
        /// Reports whether a search may use the named field. Exactly the 14 names listed return
        /// true; matching is case-sensitive, and every other name, including "", returns false.
        /// </summary>
        public bool SearchContentExists(string cFieldName) {
            bool aValue = false;
            aValue = false;
            switch (cFieldName) {
                case "Me":
                    aValue = true;
                    break;
                case "DispEinheit":
                    aValue = true;
                    break;
                case "ArtNr":
                    aValue = true;
                    break;
                case "DispArtnr":
                    aValue = true;
                    break;
                case "TxtNr":
                    aValue = true;
                    break;
                case "Ktxt1":
                    aValue = true;
                    break;
                case "PosNr":
                    aValue = true;
                    break;
                case "Herkunft":
                    aValue = true;
                    break;
                case "DispHerkunft":
                    aValue = true;
                    break;
                case "KGruppe":
                    aValue = true;
                    break;
                case "ToDo":
                    aValue = true;
                    break;
                case "ToDoIcon":
                    aValue = true;
                    break;
                case "Dim:BESCH-KZ::V":
                    aValue = true;
                    break;
                case "Dim:KREDITOR::V":
                    aValue = true;
                    break;
            }
            return aValue;
        }

        public string CalcUserCol_KGruppen_C2001(object oCtl, int nColID) => CalcUserCol_KGruppen_C2001(oCtl != null ? new CtmpKGSummen(((IsaRecord)oCtl).innerRecord) : null, nColID);

        /// <summary>
        /// Columns 2003 and 2004 show x_EkLohn or x_VkLohn divided by x_Zeit / 60. Columns 2005 to
        /// 2010 subtract x_LohnAnt1, x_LohnAnt2 or their sum from that rate, in the order 1, 2,
        /// both for EkLohn, then again for VkLohn. Example: x_EkLohn 1200, x_Zeit 120 and
        /// x_LohnAnt1 50 give 1200 / 2 = 600 in column 2003 and 550.00 in column 2005.
        /// </summary>
        private string CalcUserCol_KGruppen_C2001(ItmpKGSummen oCtl, int nColID) {
            var cValue = "";
            var dValue = 0.0;
            switch (nColID) {
                case 2003: {
                        // Rows with x_Zeit below 1 stay blank, so no rate is computed without
                        // recorded time.
                        if (oCtl.x_Zeit >= 1) {
                            cValue = LTrim(SYSTEM.FormatDouble( oCtl.x_EkLohn / (oCtl.x_Zeit / 60), 10, 2));
                        } else {
                            cValue = "";
                        }
                        break;
                    }
                case 2004: {
                        if (oCtl.x_Zeit >= 1) {
                            cValue = LTrim(SYSTEM.FormatDouble( oCtl.x_VkLohn / (oCtl.x_Zeit / 60), 10, 2));
                        } else {
                            cValue = "";
                        }
                        break;
                    }
                case 2005: {
                        if (oCtl.x_Zeit >= 1) {
                            dValue = oCtl.x_EkLohn / (oCtl.x_Zeit / 60) - oCtl.x_LohnAnt1;
                            cValue = LTrim(SYSTEM.FormatDouble( dValue, 10, 2));
                        } else {
                            cValue = "";
                        }
                        break;
                    }
                case 2006: {
                        if (oCtl.x_Zeit >= 1) {
                            dValue = oCtl.x_EkLohn / (oCtl.x_Zeit / 60) - oCtl.x_LohnAnt2;
                            cValue = LTrim(SYSTEM.FormatDouble( dValue, 10, 2));
                        } else {
                            cValue = "";
                        }
                        break;
                    }
                case 2007: {
                        if (oCtl.x_Zeit >= 1) {
                            dValue = oCtl.x_EkLohn / (oCtl.x_Zeit / 60) - (oCtl.x_LohnAnt1 + oCtl.x_LohnAnt2);
                            cValue = LTrim(SYSTEM.FormatDouble( dValue, 10, 2));
                        } else {
                            cValue = "";
                        }
                        break;
                    }
                case 2008: {
                        if (oCtl.x_Zeit >= 1) {
                            dValue = oCtl.x_VkLohn / (oCtl.x_Zeit / 60) - oCtl.x_LohnAnt1;
                            cValue = LTrim(SYSTEM.FormatDouble( dValue, 10, 2));
                        } else {
                            cValue = "";
                        }
                        break;
                    }
                case 2009: {
                        if (oCtl.x_Zeit >= 1) {
                            dValue = oCtl.x_VkLohn / (oCtl.x_Zeit / 60) - oCtl.x_LohnAnt2;
                            cValue = LTrim(SYSTEM.FormatDouble( dValue, 10, 2));
                        } else {
                            cValue = "";
                        }
                        break;
                    }
                case 2010: {
                        if (oCtl.x_Zeit >= 1) {
                            dValue = oCtl.x_VkLohn / (oCtl.x_Zeit / 60) - (oCtl.x_LohnAnt1 + oCtl.x_LohnAnt2);
                            cValue = LTrim(SYSTEM.FormatDouble( dValue, 10, 2));
                        } else {
                            cValue = "";
                        }
                        break;
                    }
                default: {
                        cValue = "Column " + SYSTEM.FormatLong( nColID, 4);
                        break;
                    }
            }
            return cValue;
        }

        /// <summary>
        /// Copies prices from the loaded GAEB table into the document as EK prices when bAsEk is
        /// true, otherwise as VK prices. Without a price table nothing happens and the result is
        /// false.
        /// </summary>
        public bool OnGaebPreiseUebernehmenEx(bool bAsEk) {
            if (SYSTEM.IsEmpty( rGaebPrice)) {
                return false;
            }
            if (bAsEk) {
                oBTree.ScanGaebEKPreise(rGaebPrice);
            } else {
                oBTree.ScanGaebVKPreise(rGaebPrice);
            }
            // Seeking to the current Recno again re-reads the current record, so the grid shows
            // the prices just written by the scan.
            DATA.SeekTo(DATA.Recno);
            return true;
        }
        public string CalcUserCol_Referenzen_C2001(object oCtl, int nColID) => CalcUserCol_Referenzen_C2001((IsaGridRecord)oCtl, nColID);

        /// <summary>
        /// Hands the grid record to Grid_CalcUserCol2 twice: once as it is and once wrapped as a
        /// CBelPos over the same record.
        /// </summary>
        private string CalcUserCol_Referenzen_C2001(IsaGridRecord oCtl, int nColID) {
            return Grid_CalcUserCol2(oCtl, new CBelPos((IsaRecord)oCtl), nColID);
        }

        /// <summary>
        /// Loads GAEB prices from a file. An empty name opens the file picker; if no file is
        /// chosen, or no temp table comes back, the result is false and the current price table is
        /// left unchanged. On success the new table is selected and the result is true.
        /// </summary>
        public bool GaebPreiseAusDatei(string cFileName) {
            bool aValue = false;
            string cFile = "";
            string cTableName = "";
            var oGaebFileSelect = new GAEBFileSelect(this);
            cTableName = "";
            cFile = cFileName;
            if (cFile == "") {
                cFile = oGaebFileSelect.SelectImportFileName();
            }
            if (cFile != "") {
                cTableName = oGaebFileSelect.CreateTempPreisTable(cFile);
            }
            oGaebFileSelect = null;
            if (cTableName != "") {
                SelectGaebPriceTable(cTableName);
                aValue = true;
            }
            return aValue;
        }

        public bool ReplaceFromGaebEnabled() {
            return oBTree.ReplaceFromGaebEnabled(true);
        }

        /// <summary>
        /// On a successful replacement the grid moves to its first record, since the earlier
        /// position may no longer exist.
        /// </summary>
        public bool ReplaceFromGaebFile(string cName) {
            bool aValue = false;
            if (oBTree.ReplaceFromGaeb(cName)) {
                DATA.GoTop();
                aValue = true;
            } else {
                aValue = false;
            }
            return aValue;
        }

        /// <summary>
        /// Treats Belegart values 70 through 79 inclusive as temporary documents; 69 and 80 are
        /// not.
        /// </summary>
        public bool IsTempBeleg() {
            bool aValue = false;
            int nValue = 0;
            nValue = SYSTEM.CastLong( oBTree.mVorlauf.m_BELEGART);
            if (nValue >= 70 && nValue <= 79) {
                aValue = true;
            } else {
                aValue = false;
            }
            return aValue;
        }

        /// <summary>
        /// Validates a field change on the position named by Data.m_RefKey. Only when oBTree
        /// accepts the value is the grid refreshed, by default downward and not upward, and true
        /// returned.
        /// </summary>
        public bool OnValidateField(string cName, object vValue, bool bRfshUp = false, bool bRfshDown = true) {
            bool aValue = false;
            IBelPos recPos = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(recPos, cName, vValue)) {
                DATA.RefreshEx(bRfshUp, bRfshDown);
                aValue = true;
            }
            return aValue;
        }

        /// <summary>
        /// First tries to open an existing bidder comparison without creating one. Only if that
        /// fails does it ask the user, and only on "Yes" does it open again with creation allowed.
        /// Returns true only when a comparison is actually open.
        /// </summary>
        public bool OeffneBieterVergleich() {
            string cMsg = "";
            string cTitle = "";
            cMsg = "Wollen Sie für diesen Beleg einen Bietervergleich errichten ?";
            cTitle = "Sie sind im Begriff einen Bietervergleich ";
            cTitle += "für diesen Beleg zu errichten. ";
            cTitle += "Danach können Sie Preise je Bieter erfassen ";
            cTitle += "oder aus einer GAEB D84 Datei zuordnen.";
            if (oTender.OpenByBeleg(oBTree, false)) {
                return true;
            } else {
                if (Confirm2("NoYes", cMsg, cTitle) == "Yes") {
                    if (oTender.OpenByBeleg(oBTree, true)) {
                        return true;
                    }
                }
            }
            return false;
        }
        public string CalcUserCol_Bieter_C2001(object oCtl, int nColID) => CalcUserCol_Bieter_C2001(oCtl != null ? new CTenderer(((IsaRecord)oCtl).innerRecord) : null, nColID);

        /// <summary>
        /// Column 2003 shows the bidder's letter: CHR(64 + x_Tenderer), so bidder 1 is "A" and
        /// bidder 3 is "C".
        /// </summary>
        private string CalcUserCol_Bieter_C2001(ITenderer oCtl, int nColID) {
            string cValue = "";
            if (nColID == 2003) {
                cValue = CHR(64 + oCtl.x_Tenderer);
            }
            return cValue;
        }
        public string CalcUserCol_BieterPreise_C2001(object oCtl, int nColID) => CalcUserCol_BieterPreise_C2001(oCtl != null ? new CTenderer(((IsaRecord)oCtl).innerRecord) : null, nColID);

        /// <summary>
        /// Column 2003 shows the bidder letter; columns 2004 to 2009 build a field name from a
        /// prefix and that letter, so bidder 3 in column 2005 gives "BtrEP_C". The field is
        /// computed by oTender.CalcField over the form's current Data record; oCtl supplies only
        /// the letter. Any other column ends with an empty caption and so an empty cell.
        /// </summary>
        private string CalcUserCol_BieterPreise_C2001(ITenderer oCtl, int nColID) {
            string cValue = "";
            string cCaption = "";
            string cField = "";
            string cTdNa = "";
            cTdNa = CHR(64 + oCtl.x_Tenderer);
            switch (nColID) {
                case 2003: {
                        cCaption = cTdNa;
                        break;
                    }
                case 2004: {
                        cField = "BtrMenge_" + cTdNa;
                        break;
                    }
                case 2005: {
                        cField = "BtrEP_" + cTdNa;
                        break;
                    }
                case 2006: {
                        cField = "BtrRab_" + cTdNa;
                        break;
                    }
                case 2007: {
                        cField = "BtrPreis_" + cTdNa;
                        break;
                    }
                case 2008: {
                        cField = "BtrPurch_" + cTdNa;
                        break;
                    }
                case 2009: {
                        cField = "BtrAmou_" + cTdNa;
                        break;
                    }
            }
            if (cField != "") {
                cValue = oTender.CalcField(Data, cField);
            } else {
                cValue = cCaption;
            }
            return cValue;
        }

        public IBelPos LuBezugsPos(string cRefKey) {
            return oBTree.GetBezugsPos(LuData(cRefKey));
        }

        /// <summary>
        /// Builds a menu with one entry per bidder id 1 to 10 that has a record, coded 100 + id,
        /// for example "103 (C) text name", followed by a "-" entry and "100 Abbrechen". A choice
        /// above 100 returns the bidder id (103 gives 3); cancelling or any other choice returns 0.
        /// </summary>
        public int GetTendererChoice(string cText) {
            int aValue = 0;
            string cMenu = "";
            ITenderer recTdNa;
            int tId = 0;
            int nChoice = 0;
            cMenu = "";
            for (tId = 1; tId <= 10; tId++) {
                recTdNa = oTender.GetTendererRec(tId);
                if (!SYSTEM.IsEmpty( recTdNa)) {
                    cMenu = cMenu + SYSTEM.FormatLong( 100 + tId, 3)
                            + " (" + CHR(64 + tId) + ") "
                            + cText + " " + recTdNa.m_TdName + ";";
                }
            }
            cMenu += "-;";
            cMenu += "100 Abbrechen;";
            nChoice = GetMenuChoice(cMenu);
            if (nChoice > 100) {
                aValue = nChoice - 100;
            } else {
                aValue = 0;
            }
            return aValue;
        }

        public IBelPos LuBezugsPos2(string cRefKey) {
            return oBTree.GetBezugsPos2(LuData(cRefKey));
        }

        /// <summary>
        /// With unsaved changes, "Yes" saves first, "Cancel" aborts and returns false without
        /// closing, and "No" closes without saving. The comparison is closed with CloseEx(false) in
        /// every case except cancel.
        /// </summary>
        public bool SchliesseBieterVergleich() {
            if (oTender.NeedToSave()) {
                switch (oTender.AskForSave("YesNoCancel")) {
                    case "Yes": {
                            oTender.Save();
                            break;
                        }
                    case "Cancel": {
                            return false;
                        }
                }
            }
            oTender.CloseEx(false);
            return true;
        }

        /// <summary>
        /// Writes the document out through an onb2063out instance, passing the form, oBTree and
        /// whether prices are included.
        /// </summary>
        public bool OenormAusgeben(bool fPreise) {
            bool aValue = false;
            var oOenormEinsender = new onb2063out(this);
            var onbMod = (Ionb2063out)(oOenormEinsender);
            onbMod.Ausgabe(FORM, oBTree, fPreise);
            return aValue;
        }

        public bool ImportEnabled() => FORM.ImportEnabled;

        public bool IsEditable() {
            return oBTree.IsEditable();
        }

        public bool PricesFromGaebEnabled() {
            return ImportEnabled();
        }

        /// <summary>
        /// Limits the text box to 32000 and to the document's m_CxAufmass before returning the
        /// chain text unchanged.
        /// </summary>
        public string SetupMasskettenControl(int nCtrlID, string cMassKette) {
            FORM.SubForm.GetTextBox(nCtrlID).SetFixedLimits(32000, oBTree.mVorlaufEx.m_CxAufmass);
            return cMassKette;
        }
        public string SetupMassInputControl(int nCtrlID, string cMassKette) {
            return cMassKette;
        }

        public bool FormularIndividuellEnabled() {
            return false;
        }

        /// <summary>
        /// Asks whether to save before an evaluation only if the document is modified and editable.
        /// "Yes" saves and "No" continues, both returning true; any other answer, such as Cancel,
        /// returns false so the caller can stop. The local named Confirm shadows the dialog method,
        /// so the dialog is called through base.
        /// </summary>
        public bool VorDemDruckenSpeichern() {
            bool Confirm = false;
            Confirm = true;
            if (oBTree.TestModify() && oBTree.IsEditable()) {
                switch (base.Confirm("YesNoCancel", "Beleg vor der Auswertung aktuell speichern ?")) {
                    case "No":
                        break;
                    case "Yes":
                        oBTree.BelegSpeichern(FORM);
                        break;
                    default:
                        Confirm = false;
                        break;
                }
            }
            return Confirm;
        }

        public bool MassketteZurPosEditable(object recAM13) => MassketteZurPosEditable(recAM13 != null ? new CBelMassPosRef(((IsaRecord)recAM13).innerRecord) : null);

        /// <summary>
        /// A measurement chain may be edited only for a real record (Recno not 0) in an editable
        /// document, when its Mass record has an empty m_REBSumme and the Aufmass it belongs to is
        /// not marked m_Abgenommen.
        /// </summary>
        private bool MassketteZurPosEditable(IBelMassPosRef recAM13) {
            if (recAM13.Recno != 0 && oBTree.IsEditable()) {
                IBelMassRef recAM= luMass(recAM13.m_AmRefKey);
                if (recAM.m_REBSumme == "" && !luAufmass(recAM.m_AmNr).m_Abgenommen) {
                    return true;
                }
            }
            return false;
        }

        public string CalcUserCol_BelAufmasse_C2001(object oCtl, int nColID) => CalcUserCol_BelAufmasse_C2001(oCtl != null ? new CBelAufmasse(((IsaRecord)oCtl).innerRecord) : null, nColID);

        /// <summary>
        /// Has no column of its own and always shows "Column " plus the id at width 4.
        /// </summary>
        private string CalcUserCol_BelAufmasse_C2001(IBelAufmasse oCtl, int nColID) {
            string cValue = "";
            cValue = "Column " + SYSTEM.FormatLong( nColID, 4);
            return cValue;
        }

        public string CalcUserCol_Dimensionen_C2001(object oCtl, int nColID) => CalcUserCol_Dimensionen_C2001(oCtl != null ? new CBelPosDimension(((IsaRecord)oCtl).innerRecord) : null, nColID);

        /// <summary>
        /// Column 2003 shows "1" when the dimension has a non-empty x_AttmStamp; otherwise the cell
        /// is empty.
        /// </summary>
        private string CalcUserCol_Dimensionen_C2001(IBelPosDimension oCtl, int nColID) {
            string cValue = "";
            cValue = "";
            if (nColID == 2003) {
                if (oCtl.x_AttmStamp != "") {
                    cValue = "1";
                }
            }
            return cValue;
        }

        public string SelectDruckBelegNrCombo(object oCombo) => SelectDruckBelegNrCombo((IVbsCombobox)oCombo);

        /// <summary>
        /// Fills the nine entries only when the combo is empty, so repeated calls do not add
        /// duplicates. It then selects the entry at m_NoSelect and returns that entry's text.
        /// </summary>
        private string SelectDruckBelegNrCombo(IVbsCombobox oCombo) {
            if (oCombo.CbGetCount == 0) {
                oCombo.CbAppendString("Native Belegnummer");
                oCombo.CbAppendString("Dok.Nr.");
                oCombo.CbAppendString("Dok.Nr.2");
                oCombo.CbAppendString("Dok.Nr.3");
                oCombo.CbAppendString("Additional");
                oCombo.CbAppendString("Revision");
                oCombo.CbAppendString("Vorhaben");
                oCombo.CbAppendString("GAEB DV-Nr.");
                oCombo.CbAppendString("Vergabe Nr.");
            }
            oCombo.CbSelectedIndex = oBTree.mVorlaufEx.m_NoSelect;
            return oCombo.CbSelectedText;
        }

        /// <summary>
        /// Blanks the two placeholder date strings; every other string, including "", comes back
        /// unchanged.
        /// </summary>
        public string DisplayDate(string cDate) {
            string aValue = "";
            if (cDate == "00.00.0000" || cDate == "01.01.1900") {
                aValue = "";
            } else {
                aValue = cDate;
            }
            return aValue;
        }

        public bool EditEnable(int nCtrlId, bool bEnable) {
            return bEnable;
        }

        public bool VorlaufEditable() {
            if (!oBTree.IsEditable()) {
                return false;
            }
            return true;
        }

        public bool VorlaufEditable2() {
            var aValue = true;
            if (!oBTree.IsEditable()) {
                return false;
            }
            return aValue;
        }

        /// <summary>
        /// Positions the shared recLookupAufmass on the document key plus the 4-character
        /// measurement number and returns that same record. A later call moves it again, so read
        /// what is needed before calling once more.
        /// </summary>
        public IBelAufmasse luAufmass(int nMass) {
            int nGetMassKey = 0;
            nGetMassKey = SYSTEM.CastLong( nMass);
            recLookupAufmass.CurrentKey = 0;
            recLookupAufmass.FindFirst(oBTree.mBelegKey
                                      + SYSTEM.FormatLong(nGetMassKey, 4), (int)'\u0016');
            return recLookupAufmass;
        }

        /// <summary>
        /// Text editing is off when text is always protected, when the extended position text is
        /// shown, or when the document is read-only. Outside the LV root, GAEB documents with
        /// m_GAEBArtMo set also block it while bSchutzTextFremd is on.
        /// </summary>
        public bool TextBoxEnabled() {
            bool aValue = false;
            if (bSchutzTextImmer || bDispPosTextEx || !oBTree.IsEditable()) {
                aValue = false;
            } else if (recCurrPos.m_SatzArt != BSA_LVROOT && oBTree.mVorlaufEx.m_GAEBArtMo && bSchutzTextFremd) {
                aValue = false;
            } else {
                aValue = true;
            }

            return aValue;
        }

        /// <summary>
        /// Addresses are editable only when the header is editable and the table "Adressstamm"
        /// exists.
        /// </summary>
        public bool AdressenEditable() {
            bool RetVal = false;
            if (VorlaufEditable() && BSH.TestTable("Adressstamm")) {
                RetVal = true;
            } else {
                RetVal = false;
            }
            return RetVal;
        }

        public string GetPublicDocNo() {
            return oBTree.CalcPublicDocNo();
        }

        /// <summary>
        /// Lets the user pick a formula and fills in its parameters. A non-empty result gets "="
        /// and CR LF appended, so "2*3" becomes "2*3=" plus a line break; no choice, or an empty
        /// result, gives "".
        /// </summary>
        public string FormelAusfuellen() {
            IFormeln recFormel;
            string cStr = "";
            CFormelMgt oFoMgt = new CFormelMgt(BSH);
            cStr = "";
            recFormel = oFoMgt.Search_Formel();
            if (!SYSTEM.IsEmpty( recFormel)) {
                cStr = oFoMgt.Replace_Parameter(recFormel);
            }
            if (cStr != "") {
                cStr = cStr + "=" + CHR(13) + CHR(10);
            }
            return cStr;
        }

        /// <summary>
        /// Fills the six text kinds only into an empty combo, then selects the entry at
        /// mDebugTextArt and returns its text.
        /// </summary>
        public string SelectTextDebugCombo(int mCtrlID) {
            var comboBox = GetComboBox(FORM.SubForm, mCtrlID);
            if (comboBox.CbGetCount == 0) {
                comboBox.CbAppendString("Langtext");
                comboBox.CbAppendString("Rechnungstext");
                comboBox.CbAppendString("Dimensionstext");
                comboBox.CbAppendString("nur intern");
                comboBox.CbAppendString("Positionstext");
                comboBox.CbAppendString("Platzhalter aufgelöst");
            }
            comboBox.CbSelectedIndex = mDebugTextArt;
            return comboBox.CbSelectedText;

        }

        /// <summary>
        /// Batch actions on everything are offered under an active record filter, or when the
        /// current record is the LV root or a title.
        /// </summary>
        public bool BatchEnabled_All() {
            if (oBTree.IsRecordFilter()) {
                return true;
            }
            if (Data.m_SatzArt == BSA_LVROOT) {
                return true;
            }
            if (Data.m_SatzArt == BSA_TITEL) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Batch actions on marked records need no active filter and a marked current record that
        /// is the LV root or a title.
        /// </summary>
        public bool BatchEnabled_Marked() {
            if (!oBTree.IsRecordFilter()) {
                if (Data.m_SatzArt == BSA_LVROOT) {
                    if (Data.m_Marked) {
                        return true;
                    }
                }
                if (Data.m_SatzArt == BSA_TITEL) {
                    if (Data.m_Marked) {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool BatchEnabled_Filter() {
            return oBTree.IsRecordFilter();
        }

        public string GetKalkulationText(object recPos) => GetKalkulationText(recPos != null ? new CBelPos(((IsaRecord)recPos).innerRecord) : null);
        /// <summary>
        /// Loads the text with type 8 for the position, keyed by its project, Belegart, Belegnr and
        /// RefKey.
        /// </summary>
        private string GetKalkulationText(IBelPos recPos) {
            return BSH.LoadBelegText(8, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey);
        }

        /// <summary>
        /// Wraps the grid record as a CBelPos over its inner record before passing it on with the
        /// text; null stays null.
        /// </summary>
        public bool SetKalkulationText(object recPos, string cText) => SetKalkulationText(recPos != null ? new CBelPos(((IsaRecord)recPos).innerRecord) : null, cText);
    }
}
