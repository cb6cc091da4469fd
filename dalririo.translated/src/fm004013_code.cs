/*
 * Lists temporary stock postings from the table tmpLagerPosten for the document passed in as
 * parameter, lets the user merge, filter and mark them, and on accept books each one into
 * Lagerbewegungen while updating quantities and the average purchase price in the matching
 * Stammpositionen record. DalriRioMain creates the search cursor mRecSearch and the lookup records
 * luTeil and luPos that the grid, menu and toolbar handlers share. Bulk operations run on fresh
 * instances taken from mRecSearch, and the grid's DATA cursor is then moved to bottom and top.
 * Accepting also sets the booked flag on the parameter's mVorlaufEx record.
 */
namespace dalririo.translated
{
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;

    using craftsBase;
    using craftsBase.Interfaces;
    using craftsBase.Modules;

    using craftsReport;

    using craftsMgt;
    using craftsMgt.Database;

    using saRecordLib;
    using saXmlHtmlParser;

    /// <summary>
    /// COM-visible with ClassInterfaceType.None, so COM callers reach the form only through the
    /// interfaces it implements, such as Ifm004013_code.
    /// </summary>
    [ComVisible(true),
     ClassInterface(ClassInterfaceType.None)]
    [GuidAttribute("7435426D-10C0-4B3A-9CA3-BF800004B261")]
    public class fm004013_code : CVbsFormModule , Ifm004013_code
    {
        public fm004013_code(CVbsBsh param_Bsh)
        : base(param_Bsh)
        {

        }

        #region AutoConverted_DataCtl
        /// <summary>
        /// Created on the first read of Data and reused after that, so every later access works on
        /// the same typed wrapper of DATA.
        /// </summary>
        private ILagerbewegungen m_DataProxy = null;
        private ILagerbewegungen Data {
            get {
                if (m_DataProxy == null) {
                    m_DataProxy = new CLagerbewegungen((saRecordLib.IsaRecord)DATA);
                }
                return m_DataProxy;
            }
        }
        #endregion

        #region AutoConverted_Param
        /// <summary>
        /// Casts PARAM to TmpBelMain, or yields null when there is none; OnCmdAccept, SeekLuPos and
        /// Source_Page1001_C2001 dereference it without a null check.
        /// </summary>
        private TmpBelMain Param {
            get {
                if (PARAM == null) {
                    return null;
                }
                return (TmpBelMain) PARAM;
            }
        }
        #endregion

        #region AutoConverted_SubFormMembers
        public ICraftsSubForm @Toolbar { get; set; }
        #endregion

        public override void DalriRioMain()
        {
         @mToSearch = "";
         // A second cursor on the same temporary table, used for searching and as the source of
         // the instances that the bulk loops walk.
         @mRecSearch = Create_Lagerbewegungen("tmpLagerPosten");
         FORM.Messages = true;
         FORM.Profile = "..\\VBS\\FM004013.ini";
         FORM.GridColors = true;
         FORM.ValidateGrid = true;
         FORM.TableName = "tmpLagerPosten";
         FORM.GridName = "tmpLagerPosten";
         // With no record filter and a key filter length of 0, the grid shows every row of
         // tmpLagerPosten.
         FORM.RecordFilter = false;
         FORM.KeyFilterLen = 0;
         FORM.SubFormVisible = true;
         FORM.GridVisible = true;
         FORM.PageTitles = "Page1001=bereits früher bewegt;";
         // luTeil and luPos are lookup records that SeekLuTeil and SeekLuPos keep positioned
         // between grid cell calculations.
         @luTeil = Create_Stammpositionen();
         @luPos = Create_BelPos(true);
        }

        #region Ifm004013_Members
        //OBJECT POINTER FOR CODESENSE
        //you can use this function in the editor to get completions of your own class --> just type the function name
        private fm004013_code ThisObject()
        {
            return this;
        }

        public string mToSearch { get; set; }

        public ILagerbewegungen mRecSearch { get; set; }

        public IStammpositionen luTeil { get; set; }

        public IBelPos luPos { get; set; }

        #endregion

        #region craftsBase Event Methodes

        public override int GetFormNo()
        {
        return 4013;
        }

        /// <summary>
        /// Without a parameter the form cannot name its document, so it reports this and closes
        /// before any toolbar or grid is built.
        /// </summary>
        public override void OnInit()
        {
            if (!FORM.ParamExists) {
                MsgBox("Für dieses Formular sind Parameter erforderlich.");
                FORM.Close();
                return;

            }
            FORM.CreateToolbar();
            @Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();
            // The early return above guarantees a parameter exists here, so accepting is always
            // enabled once this line is reached.
            FORM.AcceptEnabled = FORM.ParamExists;
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = true;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            // Only when the grid is set up is DATA put on key 0 and its first record and the
            // after-init event posted; otherwise the form stays without a positioned cursor.
            if (FORM.SetupGrid()) {
                DATA.CurrentKey = 0;
                DATA.GoTop();
                FORM.DlgPages = "(auto)";
                FORM.PostEvent("OnAfterInit");
            }
         }

        public void OnAfterInit()
        {
        }

        public override void OnExit()
        {
            // Clears the active subform before the form goes away.
            FORM.SetSubForm("", 0, 0);
        }
        #endregion

        #region Header   // hand-coding of your own methods


        public void UpdateSubform()
        {
            // Does nothing when no subform is shown; called after record changes, deletes,
            // validation and page selection.
            if( FORM.SubFormPresent) {
                FORM.SubForm.UpdateControls();
         }
        }

        #endregion

        #region GridControl
        //called by the generated grid control
        public override void Grid_OnRecordChange() {
            UpdateSubform();
        }
        public override void Grid_OnAfterDelete() {
            Grid_OnRecordChange();
        }
        /// <summary>
        /// Each menu entry is an ID and a caption separated by a space, and "-" is a separator.
        /// After every action the grid cursor goes to bottom and then top, so it lands on the first
        /// record after rows were changed or deleted through other cursors.
        /// </summary>
        public override void Grid_OnProperties() {
            string cChoice = "";
            cChoice = "101 nach Art.Nr. verdichten;102 nur Stammpositionen;103 nur Lagerpositionen;-;104 als Zugänge markieren;105 als Abgänge markieren;";
            switch (GetMenuChoice(cChoice)) {
            case 101:
                VerdichteNachNr();
                DATA.GoBottom();
                DATA.GoTop();
            break;
            case 102:
                VerdichteStammpositionen(false);
                DATA.GoBottom();
                DATA.GoTop();
            break;
            case 103:
                VerdichteStammpositionen(true);
                DATA.GoBottom();
                DATA.GoTop();
            break;
            case 104:
                SetAllKzZa("1");
                DATA.GoBottom();
                DATA.GoTop();
            break;
            case 105:
                SetAllKzZa("2");
                DATA.GoBottom();
                DATA.GoTop();
            break;
            }
        }

        /// <summary>
        /// Books the clicked row right away: a fresh instance is positioned on DATA's record number
        /// and passed to LagerBewegen, which writes the movement and updates the stock master.
        /// </summary>
        public override void Grid_OnDblClk()
        {
            saRecordLib.IsaRecord obj_recLabe;



            obj_recLabe = this.mRecSearch.CreateNewInstance();
            obj_recLabe.SeekTo(this.DATA.Recno);
            this.LagerBewegen(obj_recLabe);
        }

        public override void OnCmdAccept()
        {
            string cYesNo;

            if (FORM.AcceptEnabled) {
                // Yes books all rows, saves the flag on mVorlaufEx and closes; No closes without
                // booking; any other answer leaves the form open.
                cYesNo = Confirm("YesNoCancel", "Wollen Sie die Lagerposten übernehmen ?");
                if ("Yes" == cYesNo) {
                    LagerVerbuchen();
                    // The flag is written only after LagerVerbuchen has returned, and even if some
                    // rows were skipped there.
                    Param.mVorlaufEx.m_LagerVerbu = true;
                    Param.mVorlaufEx.Update();
                    FORM.EndModal();
                } else if ("No" == cYesNo) {
                    FORM.EndModal();
                } else {
                    return;
                }
            }
        }

        //applies standard delete to the form:
        public override bool Grid_OnDeleteRecord()
        {
            // Deletion is refused when the form has delete disabled; otherwise the standard
            // confirmation decides.
            if (!FORM.DeleteEnabled)
                return false;
            return AskDelete("");
        }

        //called from the generated grid control
        public override bool Grid_OnInsertRecord() {
            return false;
        }

        //called from the generated grid control
        public override string Grid_GenKeyPrefix() {
            return "";
        }

        //called from the generated grid control
        public override bool Grid_RecordFilter() {
            return false;
        }

        public override bool Grid_OnValidate()
        {
            var result = true;
            // Column 1009 holds the quantity. Its text is parsed as a long and the value is
            // recomputed as quantity times purchase price divided by packaging unit, for example 5
            // * 12 / 100 = 0.6.
            if (DATA.InputCol == 1009) {
                Data.m_MENGE = SYSTEM.CastLong(DATA.InputText);
                Data.m_Wert = Data.m_MENGE * Data.m_EKPREIS / Data.m_GEBINDE;
                DATA.Update();
            }
            UpdateSubform();
            return result;
        }

        #endregion



        /// <summary>
        /// Wraps the grid's record object as ILagerbewegungen, passing null through, and hands it
        /// to the typed implementation below.
        /// </summary>
        public string CalcUserCol_Page1001_C2001(System.Object oCtl, int nColID)
        {
            return private_CalcUserCol_Page1001_C2001(oCtl != null ? new craftsMgt.Database.CLagerbewegungen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }

        private string private_CalcUserCol_Page1001_C2001(craftsMgt.Database.ILagerbewegungen oCtl, int nColID)
        {
            string cOut = "";
            // Column 2003 joins x_TAG, x_MONAT and x_JAHR with dots as day.month.year; any other
            // column gets a placeholder text with its ID formatted to width 4.
            if (nColID == 2003)  {
                cOut = oCtl.x_TAG + "." + oCtl.x_MONAT + "." + oCtl.x_JAHR;
            } else {
                cOut = "Column " + SYSTEM.FormatLong(nColID, 4);
            }
            return cOut;
        }

        /// <summary>
        /// oCtl is not used; every value is read from the form's current record through Data.
        /// Columns not listed, and lookups that find nothing, return an empty string.
        /// </summary>
        public override string Grid_CalcUserCol(saRecordLib.IsaGridRecord oCtl, int nColId)
        {
            String cOut="";
            switch (nColId) {
            case 2003:
                // Code "1" shows as Zugang and "2" as Abgang; any other code leaves the cell
                // empty.
                switch (Data.x_KZ_ZA) {
                case "1":
                    cOut = "Zugang";
                    break;
                case "2":
                    cOut = "Abgang";
                    break;
                }
                break;
            case 2004:
                // Columns 2004 to 2006 show the three short texts of the document position
                // referenced by x_PosRefKey.
                SeekLuPos(Data.x_PosRefKey);
                if (luPos.Recno != 0) {
                    cOut = luPos.m_Ktxt1;
                }
                break;
            case 2005:
                SeekLuPos(Data.x_PosRefKey);
                if (luPos.Recno != 0) {
                    cOut = luPos.m_Ktxt2;
                }
                break;
            case 2006:
                SeekLuPos(Data.x_PosRefKey);
                if (luPos.Recno != 0) {
                    cOut = luPos.m_Ktxt3;
                }
                break;
            case 2007:
                // Columns 2007, 2008 and 2010 show data only when the article exists and is
                // stock-kept ("J"): the average purchase price with 2 decimals, a "1" marker and
                // the stock quantity with 3 decimals. Column 2009 marks only that the article
                // exists.
                SeekLuTeil(Data.x_ARTNR);
                if (luTeil.Recno != 0 && luTeil.m_Kzlager == "J") {
                    cOut = LTrim(SYSTEM.FormatDouble(luTeil.m_Durchek, 12, 2));
                }
                break;
            case 2008:
                SeekLuTeil(Data.x_ARTNR);
                if (luTeil.Recno != 0 && luTeil.m_Kzlager == "J") {
                    cOut = "1";
                }
                break;
            case 2009:
                SeekLuTeil(Data.x_ARTNR);
                if (luTeil.Recno != 0) {
                    cOut = "1";
                }
                break;
            case 2010:
                SeekLuTeil(Data.x_ARTNR);
                if (luTeil.Recno != 0 && luTeil.m_Kzlager == "J") {
                    cOut = LTrim(SYSTEM.FormatDouble(luTeil.m_Lagbest, 12, 3));
                }
                break;
            }
            return cOut;
        }

        public bool SeekLuTeil(string cArtNr)
        {
            bool result = false;
            // The article key is the 2-character Lkz and the 18-character Artnr, 20 in all. If
            // luTeil already sits on that key, no search is made, which saves repeated lookups
            // when several columns of one row ask for the same article. The return value stays
            // false; callers check luTeil.Recno instead.
            if (KeyStr(luTeil.m_Lkz, 2) + KeyStr(luTeil.m_Artnr, 18) != KeyStr(cArtNr, 20)) {
                luTeil.CurrentKey = 0;
                luTeil.FindFirst(KeyStr(cArtNr, 20), 20);
            }
            return result;
        }

        public bool SeekLuPos(string cPosRef)
        {
            bool result = false;
            // The cache test compares only the 6-character reference, since the document key is
            // the same for the whole form. Key 3 is searched with the document key plus that
            // reference over 24 characters, so the match assumes mBelegKey supplies the first 18.
            if (KeyStr(luPos.m_RefKey, 6) != KeyStr(cPosRef, 6)) {
                luPos.CurrentKey = 3;
                luPos.FindFirst(Param.mBelegKey + KeyStr(cPosRef, 6), 24);
            }
            return result;
        }

        public bool LagerBewegen(System.Object recLabe)
        {
            return private_LagerBewegen(recLabe != null ? new craftsMgt.Database.CLagerbewegungen(((saRecordLib.IsaRecord)recLabe).innerRecord) : null);
        }

        /// <summary>
        /// Returns false and writes nothing when the quantity is 0, when no stock master exists for
        /// the 20-character article key, or when the receipt/issue code is neither "1" nor "2".
        /// Otherwise the master is updated first and then the copied movement is inserted.
        /// </summary>
        private bool private_LagerBewegen(craftsMgt.Database.ILagerbewegungen recLabe)
        {
            craftsMgt.Database.ILagerbewegungen ioLageBewInsert;
            craftsMgt.Database.IStammpositionen ioLagerBestUpdate;

            double dDurchEK = 0;
            double dDetailEk = 0;

            ioLageBewInsert = Create_Lagerbewegungen("Lagerbewegungen");
            ioLagerBestUpdate = Create_Stammpositionen();
            if (recLabe.m_MENGE == 0) {
                return false;
            }
            ioLageBewInsert.CopyBufferFrom(recLabe);
            // The movement value uses the same formula as grid validation: quantity times purchase
            // price divided by packaging unit.
            ioLageBewInsert.o_Wert = ioLageBewInsert.m_MENGE * ioLageBewInsert.m_EKPREIS / ioLageBewInsert.m_GEBINDE;
            if (!(ioLagerBestUpdate.FindFirst(KeyStr(ioLageBewInsert.m_ARTNR, 20), 20))) {
                return false;
            }
            // If the master has no average price yet, one is derived from the material price plus
            // the metal surcharge. For example, with Ekmat 50, price unit 10 and NE100 20, the
            // result is 50 + 10 * 20 / 100 = 52, so the average is 52 / 10 = 5.2.
            if (ioLagerBestUpdate.m_Durchek <= 0) {
                dDetailEk = CalcPE(ioLagerBestUpdate);
                dDurchEK = ioLagerBestUpdate.m_Ekmat + dDetailEk * CalcNe100(ioLagerBestUpdate) / 100;
                ioLagerBestUpdate.o_Durchek = (dDetailEk > 0) ? dDurchEK / dDetailEk : dDurchEK ;
            }
            ioLagerBestUpdate.o_Lagerwert = ioLagerBestUpdate.m_Lagbest * ioLagerBestUpdate.m_Durchek;
            switch (recLabe.m_KZ_ZA) {
            case "1":
                //Zugang
                ioLagerBestUpdate.o_Wekum = ioLagerBestUpdate.m_Wekum + ioLageBewInsert.m_MENGE;
                if (ioLagerBestUpdate.m_Lagbest > 0) {
                    ioLagerBestUpdate.o_Lagbest = ioLagerBestUpdate.m_Lagbest + ioLageBewInsert.m_MENGE;
                    if (ioLagerBestUpdate.m_Lagbest > 0) {
                        ioLagerBestUpdate.o_Durchek = (ioLagerBestUpdate.m_Lagerwert + ioLageBewInsert.m_Wert) / ioLagerBestUpdate.m_Lagbest;
                    }
                } else {
                    // With zero or negative stock the old value is dropped and the average becomes
                    // the incoming price per unit, EKPREIS / GEBINDE.
                    ioLagerBestUpdate.o_Lagbest = ioLagerBestUpdate.m_Lagbest + ioLageBewInsert.m_MENGE;
                    //MENGE ist auch im 0 bestand eingebucht worden. (das ist seltsam)
                    ioLagerBestUpdate.o_Durchek = ioLageBewInsert.m_EKPREIS / ioLageBewInsert.m_GEBINDE;
                }
                break;
            case "2":
                //Abgang
                ioLagerBestUpdate.o_Wakum = ioLagerBestUpdate.m_Wakum + ioLageBewInsert.m_MENGE;
                ioLagerBestUpdate.o_Lagbest = ioLagerBestUpdate.m_Lagbest - ioLageBewInsert.m_MENGE;
                break;
            default:
                return false;
            }
            // The stock value is recomputed after the quantity change; the record is marked
            // stock-kept and stamped with the current date string.
            ioLagerBestUpdate.o_Lagerwert = ioLagerBestUpdate.m_Lagbest * ioLagerBestUpdate.m_Durchek;
            ioLagerBestUpdate.o_Kzlager = "J";
            ioLagerBestUpdate.o_Datumlager = BSH.DateStr("H");
            ioLagerBestUpdate.Update();
            ioLageBewInsert.Insert();
            return true;
        }

        public double CalcPE(System.Object rTeil)
        {
            return private_CalcPE(rTeil != null ? new craftsMgt.Database.CStammpositionen(((saRecordLib.IsaRecord)rTeil).innerRecord) : null);
        }

        /// <summary>
        /// Builds the divisor for a price unit, starting from the packaging unit or from 1 if that
        /// is not positive. Codes 2 to 5 multiply by 10, 100, 1000 and 10000, codes 0 and 1 leave
        /// it unchanged, and other codes use the factor from Preiseinheiten if a record is found
        /// under the two-character code. For example, Gebinde 0 with Pe 3 gives 1 * 100 = 100. The
        /// final check keeps the result at 1 or more, so it can serve as a divisor.
        /// </summary>
        private double private_CalcPE(craftsMgt.Database.IStammpositionen rTeil)
        {
            double result = 0;
            result = rTeil.m_Gebinde;
            if (result <= 0) {
                result = 1;
            }
            switch (rTeil.m_Pe) {
                case 2:
                    result = result * 10;
                    break;
                case 3:
                    result = result * 100;
                    break;
                case 4:
                    result = result * 1000;
                    break;
                case 5:
                    result = result * 10000;
                    break;
                case 0:
                    break;
                case 1:
                    break;
                default:
                    craftsMgt.Database.IPreiseinheiten recPe;
                    recPe = Create_Preiseinheiten();
                    recPe.CurrentKey = 0;
                    if (recPe.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(rTeil.m_Pe), 2), 2)) {
                        result = result * recPe.m_Faktor;
                    }
                    break;
            }
            if (result <= 0) {
                result = 1;
            }
            return result;
        }

        public double CalcNe100(System.Object rTeil)
        {
            return private_CalcNe100(rTeil != null ? new craftsMgt.Database.CStammpositionen(((saRecordLib.IsaRecord)rTeil).innerRecord) : null);
        }

        /// <summary>
        /// Sums the non-ferrous metal surcharge over all surcharge rows of the article and returns
        /// it times 100, rounded to 2 decimals; it returns 0 when the article has no metal share.
        /// For example, daily price 800 per 100 kg gives 8 and base price 500 per 100 kg gives 5, a
        /// difference of 3; weight 10 per 100 units gives 0.3, so the result is 30.00.
        /// </summary>
        private double private_CalcNe100(craftsMgt.Database.IStammpositionen rTeil)
        {
            double dNE100 = 0;
            double dTpkg = 0;
            double dTemp = 0;
            INichteisen recNichteisen;
            INeZuschlaege recZuschlag;
            if (rTeil.m_NeAnteil) {
                recNichteisen = Create_Nichteisen();
                recZuschlag = Create_NeZuschlaege();
                recZuschlag.CurrentKey = 0;
                recZuschlag.FindFirst(KeyStr(rTeil.m_Lkz, 2) + KeyStr(rTeil.m_Artnr, 18), 20);
                // Walks forward from the first match while Lkz and Artnr stay the same; a row
                // whose metal code has no Nichteisen record adds nothing but the walk continues.
                while (recZuschlag.Recno > 0 && recZuschlag.m_Lkz == rTeil.m_Lkz && recZuschlag.m_Artnr == rTeil.m_Artnr)
                {
                    recNichteisen.CurrentKey = 0;
                    if (recNichteisen.FindFirst(KeyStr(recZuschlag.m_NeKz, 2), 2)) {
                        dTemp = recNichteisen.m_KgJePreis;
                        // Each divisor that is not positive is replaced by 100, so no step divides
                        // by zero.
                        if (dTemp <= 0) {
                            dTemp = 100;
                        }
                        dTpkg = recNichteisen.m_Tagespreis / dTemp;
                        dTemp = recZuschlag.m_KgJeBasis;
                        if (dTemp <= 0) {
                            dTemp = 100;
                        }
                        dTpkg = dTpkg - recZuschlag.m_BasisPreis / dTemp;
                        dTemp = recZuschlag.m_Gebinde;
                        if (dTemp <= 0) {
                            dTemp = 100;
                        }
                        dNE100 = dNE100 + dTpkg * recZuschlag.m_Gewicht / dTemp;
                    }
                    recZuschlag.GoNext();
                }
            }
            return SYSTEM.Round(100 * dNE100 , 2);
        }

        /// <summary>
        /// Writes the given receipt/issue code into every row of the temporary table through a
        /// separate instance. WaitCount is raised before the loop and lowered after it, so the two
        /// must stay paired. The return value is always false.
        /// </summary>
        public bool SetAllKzZa(string cKz)
        {
            bool result = false;
            ILagerbewegungen recLabe;
            recLabe = mRecSearch.CreateNewInstance();
            WaitCount = WaitCount + 1;
            recLabe.GoTop();
            while (recLabe.Recno != 0)
            {
                recLabe.o_KZ_ZA = cKz;
                recLabe.Update();
                recLabe.GoNext();
            }
            WaitCount = WaitCount - 1;
            return result;
        }

        /// <summary>
        /// Merges runs of rows with equal ARTNR that are adjacent in the cursor's key order, adding
        /// quantity and original quantity into the first row and deleting the second. Because
        /// recThis does not advance after a merge, a third equal row merges too: A(2), A(3), A(1)
        /// becomes A(6). Equal article numbers that are not adjacent stay separate.
        /// </summary>
        public bool VerdichteNachNr()
        {
            bool result = false;
            ILagerbewegungen recThis;
            ILagerbewegungen recNext;

            recThis = mRecSearch.CreateNewInstance();
            recNext = mRecSearch.CreateNewInstance();
            WaitCount = WaitCount + 1;
            recThis.GoTop();
            while (recThis.Recno != 0) {
                // recNext is re-seeked from recThis on every pass, so deleting recNext never
                // leaves the loop on a removed record.
                recNext.SeekTo(recThis.Recno);
                recNext.GoNext();
                if (recNext.Recno != 0 && recNext.m_ARTNR == recThis.m_ARTNR) {
                    recThis.o_MENGE = recThis.m_MENGE + recNext.m_MENGE;
                    recThis.o_UrsprMenge = recThis.m_UrsprMenge + recNext.m_UrsprMenge;
                    recThis.o_Wert = recThis.m_MENGE * recThis.m_EKPREIS / recThis.m_GEBINDE;
                    recThis.Update();
                    recNext.Delete();
                } else {
                    recThis.GoNext();
                }
            }
            WaitCount = WaitCount - 1;
            return result;
        }

        /// <summary>
        /// Removes rows whose article has no master record. With bTestLager set, it also removes
        /// rows whose master is not stock-kept; menu entry 102 passes false and 103 passes true.
        /// </summary>
        public bool VerdichteStammpositionen(bool bTestLager)
        {
            bool result = false;
            ILagerbewegungen recThis;
            bool bDelete = false;

            recThis = mRecSearch.CreateNewInstance();
            WaitCount = WaitCount + 1;
            recThis.GoTop();
            while (recThis.Recno != 0)
            {
                bDelete = true;
                SeekLuTeil(recThis.m_ARTNR);
                if (luTeil.Recno != 0) {
                    bDelete = false;
                    if (bTestLager && luTeil.m_Kzlager != "J") {
                        bDelete = true;
                    }
                }
                // After a delete the loop does not call GoNext; it reads Recno again on the same
                // cursor.
                if (bDelete) {
                    recThis.Delete();
                } else {
                    recThis.GoNext();
                }
            }
            WaitCount = WaitCount - 1;
            return result;
        }

        /// <summary>
        /// Calls LagerBewegen for every row in table order and ignores its result, so rows with
        /// zero quantity, no master or an unknown code are skipped silently. The temporary rows are
        /// not removed.
        /// </summary>
        public bool LagerVerbuchen()
        {
            bool result = false;
            ILagerbewegungen recThis;

            recThis = mRecSearch.CreateNewInstance();
            WaitCount = WaitCount + 1;
            recThis.GoTop();
            while (recThis.Recno != 0) {
                LagerBewegen(recThis);
                recThis.GoNext();
            }
            WaitCount = WaitCount - 1;
            return result;
        }

        #region SubForm_Init
        /// <summary>
        /// Control numbers of the toolbar (the grid of Page1001 has the number of the search field).
        /// </summary>
        private static class FLD_Toolbar
        {
            public const int C1001 = 1001;
            public const int C2001 = 2001;
            public const int C2002 = 2002;
        }

        /// <summary>
        /// Maps a page name to its builder; unknown names yield null.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            switch (bsName)
            {
            case "Page1001":
                return CreateSubForm_Page1001();
            case "Toolbar":
                return CreateSubForm_Toolbar();
            default:
                return null;
            }
        }

        public override string GetAutoDlgPages()
        {
            return "Page1001;";
        }

        /// <summary>
        /// The grid is added only when OnBeforeCreateSubFormControl allows control 2001, and each
        /// added control is reported back through OnAfterCreateSubFormControl.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm subForm;
            IVbsSubFormGrid gridCtl;
            subForm = FORM.Create_SubForm("Page1001");
            if (OnBeforeCreateSubFormControl(subForm, FLD_Toolbar.C2001))
            {
                gridCtl = Create_Page1001_IVbsSubFormGrid_2001();
                subForm.AddControl(gridCtl);
                OnAfterCreateSubFormControl(subForm, FLD_Toolbar.C2001, gridCtl);
            }
            return subForm;
        }

        private IVbsSubFormGrid Create_Page1001_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid obj;
            obj = FORM.Create_IVbsSubFormGrid("C2001");
            obj.Text = "..\\VBS\\FM004013.ini;Page1001;C2001;";
            obj.x = 2;
            obj.y = 2;
            obj.cx = -2;
            obj.cy = -2;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TableName = "LAGERBEWEGUNGEN";
            // Key 4 filtered on 38 characters matches the value from Source_Page1001_C2001: the
            // document key plus the 20-character article number, giving the earlier movements of
            // the current article in this document.
            obj.CurrentKey = 4;
            obj.KeyFilterLen = 38;
            obj.InvertOrder = false;
            obj.OnDesign += OnDesignGridLayout;
            obj.OnCalcUserColumn += CalcUserCol_Page1001_C2001;
            obj.OnInsert += OnInsert_Page1001_C2001;
            obj.OnDelete += OnDelete_Page1001_C2001;
            obj.OnGetSource += Source_Page1001_C2001;
            obj.OnValidate2 += OnValidate_Page1001_C2001;
            obj.OnAfterInit();
            return obj;
        }

        /// <summary>
        /// Builds the label, the search field and the accept button, each only when
        /// OnBeforeCreateSubFormControl allows it.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm subForm;
            IVbsStatic staticCtl;
            IVbsEdit editCtl;
            IVbsPushButton buttonCtl;
            subForm = FORM.Create_SubForm("Toolbar");
            if (OnBeforeCreateSubFormControl(subForm, FLD_Toolbar.C1001))
            {
                staticCtl = Create_Toolbar_IVbsStatic_1001();
                subForm.AddControl(staticCtl);
                OnAfterCreateSubFormControl(subForm, FLD_Toolbar.C1001, staticCtl);
            }
            if (OnBeforeCreateSubFormControl(subForm, FLD_Toolbar.C2001))
            {
                editCtl = Create_Toolbar_IVbsEdit_2001();
                subForm.AddControl(editCtl);
                OnAfterCreateSubFormControl(subForm, FLD_Toolbar.C2001, editCtl);
            }
            if (OnBeforeCreateSubFormControl(subForm, FLD_Toolbar.C2002))
            {
                buttonCtl = Create_Toolbar_IVbsPushButton_2002();
                subForm.AddControl(buttonCtl);
                OnAfterCreateSubFormControl(subForm, FLD_Toolbar.C2002, buttonCtl);
            }
            return subForm;
        }

        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            IVbsStatic obj;
            obj = FORM.Create_IVbsStatic("C1001");
            obj.Text = "Suchen nach";
            obj.x = 4;
            obj.y = 5;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            IVbsEdit obj;
            obj = FORM.Create_IVbsEdit("C2001");
            // The edit control shows mToSearch through Source_Toolbar_C2001, and changes go to
            // OnChange_Toolbar_C2001.
            obj.Text = "mToSearch";
            obj.x = 50;
            obj.y = 3;
            obj.cx = -50;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.OnGetSource += Source_Toolbar_C2001;
            obj.OnChange += OnChange_Toolbar_C2001;
            return obj;
        }

        private IVbsPushButton Create_Toolbar_IVbsPushButton_2002()
        {
            IVbsPushButton obj;
            obj = FORM.Create_IVbsPushButton("C2002");
            obj.Text = "Übernehmen";
            obj.x = -48;
            obj.y = 2;
            obj.cx = 46;
            obj.cy = 14;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;

            // Clicking runs the same accept path as the form command, including the Yes/No/Cancel
            // question.
            obj.OnClick += OnClick_Toolbar_C2002;
            return obj;
        }
        #endregion
        #region SubForm_OnSelect
        public void OnSelect_Page1001()
        {
            FORM.SetSubForm("Page1001", 0, 0);
            UpdateSubform();
        }

        public System.Object Source_Page1001_C2001()
        {
            // Depends on Param being set and on the form's current record, so the page's rows
            // follow the selected grid row.
            return Param.mBelegKey + KeyStr(Data.m_ARTNR, 20);
        }

        #region Page1001_OnValidate

        public void OnValidate_Page1001_C2001()
        {
        }
        #endregion

        public bool OnInsert_Page1001_C2001()
        {
            return false;
        }

        public bool OnDelete_Page1001_C2001()
        {
            return false;
        }
        #endregion

        #region Toolbar_OnSelect
        public void OnSelect_Toolbar()
        {
            FORM.SetSubForm("Toolbar", 0, 0);
            UpdateSubform();
        }
        public System.Object Source_Toolbar_C2001()
        {
            return mToSearch;
        }

        #region Toolbar_OnChange

        public void OnChange_Toolbar_C2001()
        {
            int nI = 0;
            int nlen = 0;
            // Uses up to 50 characters of the field, right-trimmed and upper-cased; an empty
            // search leaves the grid where it is.
            mToSearch = UCase(RTrim(Toolbar.GetControlText(FLD_Toolbar.C2001, 50)));
            nlen = LEN(mToSearch);
            if (nlen == 0) {
                return;
            }
            // Tries each key of mRecSearch in order and stops at the first whose prefix matches,
            // then puts the grid on that key and record. If no key matches, the grid does not
            // move.
            for (nI = 0; nI < mRecSearch.KeyCount; nI++) {
                mRecSearch.CurrentKey = nI;
                if (mRecSearch.FindFirst(mToSearch, nlen)) {
                    DATA.CurrentKey = nI;
                    DATA.SeekTo(mRecSearch.Recno);
                    break;
                }
            }
        }
        #endregion

        public System.Object Source_Toolbar_C2002()
        {
            return "";
        }

        public void OnClick_Toolbar_C2002()
        {
            OnCmdAccept();
        }
        #endregion
    }

}
