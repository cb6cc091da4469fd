/*
 * Keeps an editable bidder comparison for one document. Tender and bidder rows are read through
 * shared record cursors. Price and price-detail rows are edited in the temp tables TempTenderPrice
 * and TempTenderPriceDetail, and are written back to TenderPrice and TenderPriceDetail only on
 * save. OnInit opens the temp tables and creates the cursors; OpenByBeleg then finds or creates
 * the tender and copies its stored rows into the temp tables. The field, detail and award methods
 * change those temp rows, mark each with a Vkz state and set bModified; SaveDetails turns the Vkz
 * states into updates, inserts and deletes.
 */
using System;

using System.Runtime.InteropServices;

using craftsBase.Modules;
using saRecordLib;
using craftsMgt.Database;

namespace dalririo.translated
{
    /// <summary>
    /// Klasse für Tender_vbs
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF8000038F61")] // GUID der ProgId
    [ComVisible(true)]
    public class Tender_vbs : CDalriRio, ITender_vbs
    {
        #region CTor

        public Tender_vbs(CVbsFormModule param_Form)
            : base(param_Form)
        {
        }
        #endregion CTor

        #region Properties

        /// <summary>
        /// get Tender Stammrecord of the Import
        /// </summary>
        private ITender recTender { get; set; }

        /// <summary>
        /// get current Tenderer Stammrecord
        /// </summary>
        private ITenderer recTenderer { get; set; }

        /// <summary>
        /// get current Tender PriceData
        /// </summary>
        private ITenderPrice recTenderPrice { get; set; }

        /// <summary>
        /// get current Tender PriceDetail
        /// </summary>
        private ITenderPriceDetail recTenderPriceDetail { get; set; }

        /// <summary>
        /// Set by the editing methods below, including GetPosPriceRec when it inserts a row.
        /// Cleared by DalriRioMain, OnInit, Save and CloseEx. NeedToSave reports it only while
        /// SYSTEM.IsEmpty does not report recTender empty.
        /// </summary>
        private bool bModified { get; set; }
        #endregion Properties

        #region VBS-Module
        //------------------------------------------------------------------
        public override void DalriRioMain()
        //------------------------------------------------------------------
        {
            // Leaves the object without cursors. Most methods below dereference them without a
            // check, so OnInit has to run before they are used.
            recTender = null;
            recTenderer = null;
            recTenderPrice = null;
            recTenderPriceDetail = null;

            bModified = false;
        }
        //------------------------------------------------------------------
        private Tender_vbs ThisObject()
        //------------------------------------------------------------------
        {
            return this;
        }
        //------------------------------------------------------------------
        public override void OnInit()
        //------------------------------------------------------------------
        {
            bModified = false;

            // A buffer table is opened only when no table with this alias exists yet. In that case
            // the structure file from the Fox path is opened as a temp table and renamed, so the
            // CreateRecord calls below can resolve the alias.
            if (!BSH.TestTable("TempTenderPrice"))
            {
                // ErfassungsBuffer ausprägen
                BSH.ChangeTableAlias(
                    BSH.OpenTempTable(BSH.Main.GetFoxPath() + @"xTenderPrice.str"),
                    "TempTenderPrice");
            } // of if

            if (!BSH.TestTable("TempTenderPriceDetail"))
            {
                // ErfassungsBuffer ausprägen
                BSH.ChangeTableAlias(
                    BSH.OpenTempTable(BSH.Main.GetFoxPath() + @"xTenderPriceDetail.str"),
                    "TempTenderPriceDetail");
            } // of if

            // Tender and bidder cursors point at the stored tables, but the price and detail
            // cursors point at the temp aliases. Edits therefore go to the temp copies; only
            // LoadDetails and SaveDetails open TenderPrice and TenderPriceDetail themselves.
            recTender = new CTender(BSH.CreateRecord("Tender"));
            recTenderer = new CTenderer(BSH.CreateRecord("Tenderer"));

            recTenderPrice = new CTenderPrice(BSH.CreateRecord("TempTenderPrice"));
            recTenderPriceDetail = new CTenderPriceDetail(BSH.CreateRecord("TempTenderPriceDetail"));
        }
        //------------------------------------------------------------------
        public override void OnDestroy()
        //------------------------------------------------------------------
        {
            // Close can show the save prompt and write through the cursors, so it has to run
            // before they are released below.
            Close();

            recTender = null;
            recTenderer = null;
            recTenderPrice = null;
            recTenderPriceDetail = null;
        }

        #endregion VBS-Module

        #region Public Methods

        /// <summary>
        /// Anzahl der Bieter
        /// </summary>
        /// <returns></returns>
        //------------------------------------------------------------------
        public int GetCountTenderer()
        //------------------------------------------------------------------
        {
            // Fixed at four, the number of default bidders OpenByAM91 creates for a new tender.
            // The field names and loops below still address bidder numbers 1 to 10.
            return 4;
        }

        /// <summary>
        /// Bietervergleich abschliessen
        /// </summary>
        //------------------------------------------------------------------
        public void Close()
        //------------------------------------------------------------------
        {
            CloseEx(true);
        }

        /// <summary>
        /// Bietervergleich abschliessen Erweitert
        /// </summary>
        /// <param name="fEnableSave"></param>
        //------------------------------------------------------------------
        public void CloseEx(bool fEnableSave)
        //------------------------------------------------------------------
        {
            // The short-circuit order matters. With fEnableSave false or nothing changed, no
            // prompt appears. Save runs only when the answer from Confirm2 is exactly "Yes".
            if (fEnableSave && NeedToSave() && "Yes" == AskForSave("YesNo"))
            {
                Save();
            } // of if

            // Cleared whatever the answer. Declined changes then stay only in the temp rows until
            // the next LoadDetails deletes them, and NeedToSave reports false from here on.
            bModified = false;
        }

        /// <summary>
        /// Bietervergleich speichern
        /// </summary>
        //------------------------------------------------------------------
        public void Save()
        //------------------------------------------------------------------
        {
            // Without a loaded tender there is no tender number to match temp rows against, so
            // nothing is written.
            if (SYSTEM.IsEmpty(recTender))
            {
                return;
            }

            // WaitCount is raised before the write and lowered after it. SaveDetails raises and
            // lowers it again inside, so the nesting stays balanced.
            WaitCount = WaitCount + 1;

            SaveDetails();

            bModified = false;

            WaitCount = WaitCount - 1;
        }
        /// <summary>
        /// Fragt auf Änderungen speichern
        /// </summary>
        /// <returns></returns>
        //------------------------------------------------------------------
        public string AskForSave(string cYesNo)
        //------------------------------------------------------------------
        {
            string cText = "";
            string cInfotext = "";

            // cYesNo is passed through unchanged as the button set for Confirm2, and its answer is
            // returned as is. CloseEx passes "YesNo" and compares the answer with "Yes".
            cText = "Geänderte Bietervergleichsdaten speichern ?";
            cInfotext = "Die Bietervergleichsdaten wurden geändert. Um die Änderungen dauerhaft abzulegen bestätigen Sie jetzt bitte mit dem Schalter 'Ja'.";

            return Confirm2(cYesNo, cText, cInfotext);
        }
        /// <summary>
        /// Prüft auf neue Änderungen
        /// </summary>
        /// <returns></returns>
        //------------------------------------------------------------------
        public bool NeedToSave()
        //------------------------------------------------------------------
        {
            bool fNeedSave = false;

            if (SYSTEM.IsEmpty(recTender))
            {
                fNeedSave = false;
            }
            else
            {
                fNeedSave = bModified;
            }

            return fNeedSave;
        }

        /// <summary>
        /// Bietervergleich
        /// </summary>
        /// <param name="oBeleg"></param>
        /// <param name="fAllowCreation"></param>
        /// <returns></returns>
        //------------------------------------------------------------------
        public bool OpenByBeleg(object oBeleg, bool fAllowCreation)
        //------------------------------------------------------------------
        {
            // oBeleg must be a TmpBelMain, or the cast throws InvalidCastException. The lookup
            // works on its mVorlaufEx header record.
            return private_OpenByBeleg((TmpBelMain)oBeleg,
                fAllowCreation);
        }

        /// <summary>
        /// Bietervergleich
        /// </summary>
        /// <param name="oBeleg"></param>
        /// <param name="fAllowCreation"></param>
        /// <returns></returns>
        //------------------------------------------------------------------
        private bool private_OpenByBeleg(TmpBelMain oBeleg, bool fAllowCreation)
        //------------------------------------------------------------------
        {
            return OpenByAM91(oBeleg.mVorlaufEx,
                fAllowCreation);
        }

        /// <summary>
        /// Bietervergleich
        /// </summary>
        /// <param name="recAM91"></param>
        /// <param name="fAllowCreation"></param>
        /// <returns></returns>
        //------------------------------------------------------------------
        private bool OpenByAM91(IBelKopfExt recAM91, bool fAllowCreation)
        //------------------------------------------------------------------
        {
            string cTenderNo = "";
            string cText = "";
            string cInfotext = "";

            // Close runs first so that pending edits of a previously opened tender can be saved
            // before the cursors move to another tender.
            Close();

            // Index 1 is searched with project number (8), document type (2) and document number
            // (8), 18 characters in all. An existing tender is therefore found through the
            // document it belongs to.
            recTender.CurrentKey = 1;
            cTenderNo = KeyStr(recAM91.m_PrjNr, 8) +
                        KeyStr(recAM91.m_BelArt, 2) +
                        KeyStr(recAM91.m_BelNr, 8);
            // On a hit, the stored prices and details are copied into the temp tables and true is
            // returned without touching option 5070.
            if (recTender.FindFirst(cTenderNo, 18))
            {
                LoadDetails();

                return true;
            } // of if

            if (fAllowCreation)
            {
                // New tender numbers come from option 5070, with IncString deriving the next value
                // from the stored one. An empty result skips creation and falls through to the
                // error message.
                cTenderNo = IncString(BSH.GetFs99OptString(5070));

                if (cTenderNo != "")
                {
                    recTender.CurrentKey = 0;

                    // Index 0 holds the 20-character tender number. The new number is used only if
                    // no tender has it yet; otherwise the message below is shown and false is
                    // returned.
                    if (!recTender.FindFirst(KeyStr(cTenderNo, 20), 20))
                    {
                        WaitCount = WaitCount + 1;

                        // The option is written back before the insert, so the next creation
                        // continues from this number.
                        BSH.SetFs99OptString(5070, CStr(cTenderNo));
                        recTender.o_No = KeyStr(cTenderNo, 20);
                        recTender.o_BshPrjNr = recAM91.m_PrjNr;
                        recTender.o_BshBelArt = recAM91.m_BelArt;
                        recTender.o_BshBelNr = recAM91.m_BelNr;

                        recTender.Insert();

                        // A new tender has no stored rows, but LoadDetails still removes temp rows
                        // left under the same number.
                        LoadDetails();

                        recTenderer.CurrentKey = 0;

                        // The four default bidders are created only when no bidder exists for the
                        // number yet. Each Insert reuses the same buffer with only the bidder
                        // number and name changed.
                        if (!recTenderer.FindFirst(KeyStr(recTender.m_No, 20), 20))
                        {
                            recTenderer.o_TenderNo = recTender.m_No;
                            recTenderer.o_Tenderer = 1;
                            recTenderer.o_TdName = "Bieter 1";
                            recTenderer.Insert();

                            recTenderer.o_Tenderer = 2;
                            recTenderer.o_TdName = "Bieter 2";
                            recTenderer.Insert();

                            recTenderer.o_Tenderer = 3;
                            recTenderer.o_TdName = "Bieter 3";
                            recTenderer.Insert();

                            recTenderer.o_Tenderer = 4;
                            recTenderer.o_TdName = "Bieter 4";
                            recTenderer.Insert();
                        } // of if

                        bool fResult = true;

                        WaitCount = WaitCount - 1;

                        return fResult;
                    } // of if
                } // of if

                // Reached when creation is allowed but IncString gave an empty number, or the
                // number is already taken.
                cText = "Es konnte keine neue Ausschreibung angelegt werden.";
                cInfotext = "Überprüfen Sie die Option 5070 in den Bereichsdaten des Firmenstammes.";

                Confirm2("", cText, cInfotext);
            } // of if

            return false;
        }

        /// <summary>
        /// Details für die Bearbeitung laden
        /// </summary>
        //------------------------------------------------------------------
        private void LoadDetails()
        //------------------------------------------------------------------
        {
            // This local cursor on the stored TenderPrice table hides the field of the same name;
            // this.recTenderPrice is the temp copy.
            ITenderPrice recTenderPrice = new CTenderPrice(BSH.CreateRecord("TenderPrice"));

            this.recTenderPrice.CurrentKey = 0;

            // FindFirst is repeated after each Delete until no temp row with this tender number
            // remains, which removes edits left from an earlier open.
            while (this.recTenderPrice.FindFirst(KeyStr(recTender.m_No, 20), 20))
            {
                this.recTenderPrice.Delete();
            } // of while

            recTenderPrice.CurrentKey = 0;
            recTenderPrice.FindFirst(KeyStr(recTender.m_No, 20), 20);

            // GoNext walks the stored rows from the first match until Recno is 0 or the tender
            // number changes. Each copy gets Vkz 0, meaning unchanged since loading.
            while ((recTenderPrice.Recno != 0) && (recTenderPrice.m_TenderNo == recTender.m_No))
            {
                this.recTenderPrice.CopyBufferFrom(recTenderPrice);
                this.recTenderPrice.o_Vkz = 0;
                this.recTenderPrice.Insert();

                recTenderPrice.GoNext();
            } // of while

            // The same delete-then-copy pass is done for the detail rows.
            ITenderPriceDetail recTenderPriceDetail = new CTenderPriceDetail(BSH.CreateRecord("TenderPriceDetail"));

            this.recTenderPriceDetail.CurrentKey = 0;

            while (this.recTenderPriceDetail.FindFirst(KeyStr(recTender.m_No, 20), 20))
            {
                this.recTenderPriceDetail.Delete();
            } // of while

            recTenderPriceDetail.CurrentKey = 0;
            recTenderPriceDetail.FindFirst(KeyStr(recTender.m_No, 20), 20);

            while ((recTenderPriceDetail.Recno != 0) &&
                (recTenderPriceDetail.m_TenderNo == recTender.m_No))
            {
                this.recTenderPriceDetail.CopyBufferFrom(recTenderPriceDetail);
                this.recTenderPriceDetail.o_Vkz = 0;
                this.recTenderPriceDetail.Insert();

                recTenderPriceDetail.GoNext();
            } // of while
        }

        /// <summary>
        /// Details für die Bearbeitung speichern
        /// </summary>
        //------------------------------------------------------------------
        private void SaveDetails()
        //------------------------------------------------------------------
        {
            string cKey = "";

            WaitCount = WaitCount + 1;

            // A local cursor on the stored TenderPrice table. The temp rows of this tender are
            // walked in index 0 order, and each row's Vkz decides what is written.
            ITenderPrice recTenderPrice = new CTenderPrice(BSH.CreateRecord("TenderPrice"));

            this.recTenderPrice.CurrentKey = 0;
            this.recTenderPrice.FindFirst(KeyStr(recTender.m_No, 20), 20);

            while ((this.recTenderPrice.Recno != 0) &&
                    (this.recTenderPrice.m_TenderNo == recTender.m_No))
            {
                // This 28-character key matches the stored row: tender number (20), bidder (2),
                // position key (6).
                cKey = KeyStr(this.recTenderPrice.m_TenderNo, 20) +
                        SYSTEM.FormatLong(this.recTenderPrice.m_Tenderer, 2) +
                        KeyStr(this.recTenderPrice.m_PosRefKey, 6);

                // Vkz 1 copies the temp row over an existing stored row; if that row is gone,
                // nothing is written. Vkz 2 inserts the row and resets the temp copy to 0, so a
                // second save does not insert it again. Vkz 3 deletes the stored row. Any other
                // value writes nothing.
                switch (this.recTenderPrice.m_Vkz)
                {
                    case 1:
                        if (recTenderPrice.FindFirst(cKey, 28))
                        {
                            recTenderPrice.CopyBufferFrom(this.recTenderPrice);
                            recTenderPrice.o_Vkz = 0;
                            recTenderPrice.Update();
                        } // of if

                        break;

                    case 2:
                        recTenderPrice.CopyBufferFrom(this.recTenderPrice);
                        recTenderPrice.o_Vkz = 0;
                        recTenderPrice.Insert();
                        this.recTenderPrice.o_Vkz = 0;
                        this.recTenderPrice.Update();
                        break;

                    case 3:
                        if (recTenderPrice.FindFirst(cKey, 28))
                        {
                            recTenderPrice.Delete();
                        } // of if
                        break;
                } // of switch

                this.recTenderPrice.GoNext();
            } // of while

            ITenderPriceDetail recTenderPriceDetail = new CTenderPriceDetail(BSH.CreateRecord("TenderPriceDetail"));

            this.recTenderPriceDetail.CurrentKey = 0;
            this.recTenderPriceDetail.FindFirst(KeyStr(recTender.m_No, 20), 20);

            while ((this.recTenderPriceDetail.Recno != 0) &&
                    (this.recTenderPriceDetail.m_TenderNo == recTender.m_No))
            {
                // The detail key puts position before bidder: tender number (20), position key
                // (6), bidder (2), running number (4), 32 characters in all.
                cKey = KeyStr(this.recTenderPriceDetail.m_TenderNo, 20) +
                        KeyStr(this.recTenderPriceDetail.m_PosRefKey, 6) +
                        SYSTEM.FormatLong(this.recTenderPriceDetail.m_Tenderer, 2) +
                        SYSTEM.FormatLong(this.recTenderPriceDetail.m_LfdNr, 4);

                // Same Vkz handling as for prices. A detail with Vkz 4, added and dropped before
                // any save, is never written to the stored table.
                switch (this.recTenderPriceDetail.m_Vkz)
                {
                    case 1:
                        if (recTenderPriceDetail.FindFirst(cKey, 32))
                        {
                            recTenderPriceDetail.CopyBufferFrom(this.recTenderPriceDetail);
                            recTenderPriceDetail.o_Vkz = 0;
                            recTenderPriceDetail.Update();
                        } // of if

                        break;

                    case 2:
                        recTenderPriceDetail.CopyBufferFrom(this.recTenderPriceDetail);
                        recTenderPriceDetail.o_Vkz = 0;
                        recTenderPriceDetail.Insert();
                        this.recTenderPriceDetail.o_Vkz = 0;
                        this.recTenderPriceDetail.Update();
                        break;

                    case 3:
                        if (recTenderPriceDetail.FindFirst(cKey, 32))
                        {
                            recTenderPriceDetail.Delete();
                        } // of if
                        break;
                } // of switch

                this.recTenderPriceDetail.GoNext();
            } // of while

            WaitCount = WaitCount - 1;
        }
        /// <summary>
        /// Liefert den aktuellen Schlüssel
        /// </summary>
        /// <returns></returns>
        //------------------------------------------------------------------
        public string GetTenderNo()
        //------------------------------------------------------------------
        {
            string cTenderNo = "";

            // An empty string stands for no loaded tender.
            if (SYSTEM.IsEmpty(recTender))
            {
                cTenderNo = "";
            }
            else
            {
                cTenderNo = recTender.m_No;
            }

            return cTenderNo;
        }

        /// <summary>
        /// Liefert den aktuellen Bietername
        /// </summary>
        /// <param name="nTdRelation"></param>
        /// <returns></returns>
        //------------------------------------------------------------------
        public string GetTendererName(int nTdRelation)
        //------------------------------------------------------------------
        {
            // GetTendererRec moves the shared recTenderer cursor onto the bidder, so the name is
            // read from that cursor.
            if (!SYSTEM.IsEmpty(recTender) && !SYSTEM.IsEmpty(GetTendererRec(nTdRelation)))
            {
                return recTenderer.m_TdName;
            }

            return "";
        }

        /// <summary>
        /// Spezielle Aufmaßfelder berechnen
        /// </summary>
        /// <param name="recAM00"></param>
        /// <param name="cFieldName"></param>
        /// <returns></returns>
        //------------------------------------------------------------------
        public string CalcField(object recAM00, string cFieldName)
        //------------------------------------------------------------------
        {
            // Each public entry point wraps the innerRecord of a passed IsaRecord in a typed
            // record class and forwards it to a private counterpart; null is passed on as null.
            return private_CalcField(recAM00 != null ? new CBelPos(((IsaRecord)recAM00).innerRecord) : null,
                cFieldName);
        }

        private string private_CalcField(IBelPos recAM00, string cFieldName)
        {
            string cFieldValue = "";

            // Unknown names, and any name while no tender is loaded, return this placeholder built
            // from the field name itself.
            cFieldValue = "{[" + cFieldName + "]}";

            if (!SYSTEM.IsEmpty(recTender))
            {
                // The suffix letters A to J select bidder numbers 1 to 10; for example, "BtrEP_C"
                // returns bidder 3's unit price.
                switch (cFieldName)
                {
                    #region Einheitspreise
                    case "BtrEP_A":
                        cFieldValue = GetPosFieldD(recAM00, 1, "UP");
                        break;

                    case "BtrEP_B":
                        cFieldValue = GetPosFieldD(recAM00, 2, "UP");
                        break;

                    case "BtrEP_C":
                        cFieldValue = GetPosFieldD(recAM00, 3, "UP");
                        break;

                    case "BtrEP_D":
                        cFieldValue = GetPosFieldD(recAM00, 4, "UP");
                        break;

                    case "BtrEP_E":
                        cFieldValue = GetPosFieldD(recAM00, 5, "UP");
                        break;

                    case "BtrEP_F":
                        cFieldValue = GetPosFieldD(recAM00, 6, "UP");
                        break;

                    case "BtrEP_G":
                        cFieldValue = GetPosFieldD(recAM00, 7, "UP");
                        break;

                    case "BtrEP_H":
                        cFieldValue = GetPosFieldD(recAM00, 8, "UP");
                        break;

                    case "BtrEP_I":
                        cFieldValue = GetPosFieldD(recAM00, 9, "UP");
                        break;

                    case "BtrEP_J":
                        cFieldValue = GetPosFieldD(recAM00, 10, "UP");
                        break;
                    #endregion Einheitspreise

                    #region Einheitspreisabschläge
                    case "BtrRab_A":
                        cFieldValue = GetPosFieldD(recAM00, 1, "DscntPcnt");
                        break;

                    case "BtrRab_B":
                        cFieldValue = GetPosFieldD(recAM00, 2, "DscntPcnt");
                        break;

                    case "BtrRab_C":
                        cFieldValue = GetPosFieldD(recAM00, 3, "DscntPcnt");
                        break;

                    case "BtrRab_D":
                        cFieldValue = GetPosFieldD(recAM00, 4, "DscntPcnt");
                        break;

                    case "BtrRab_E":
                        cFieldValue = GetPosFieldD(recAM00, 5, "DscntPcnt");
                        break;

                    case "BtrRab_F":
                        cFieldValue = GetPosFieldD(recAM00, 6, "DscntPcnt");
                        break;

                    case "BtrRab_G":
                        cFieldValue = GetPosFieldD(recAM00, 7, "DscntPcnt");
                        break;

                    case "BtrRab_H":
                        cFieldValue = GetPosFieldD(recAM00, 8, "DscntPcnt");
                        break;

                    case "BtrRab_I":
                        cFieldValue = GetPosFieldD(recAM00, 9, "DscntPcnt");
                        break;

                    case "BtrRab_J":
                        cFieldValue = GetPosFieldD(recAM00, 10, "DscntPcnt");
                        break;
                    #endregion Einheitspreisabschläge

                    #region Mengenfelder
                    case "BtrMenge_A":
                        cFieldValue = GetPosFieldM(recAM00, 1);
                        break;

                    case "BtrMenge_B":
                        cFieldValue = GetPosFieldM(recAM00, 2);
                        break;

                    case "BtrMenge_C":
                        cFieldValue = GetPosFieldM(recAM00, 3);
                        break;

                    case "BtrMenge_D":
                        cFieldValue = GetPosFieldM(recAM00, 4);
                        break;

                    case "BtrMenge_E":
                        cFieldValue = GetPosFieldM(recAM00, 5);
                        break;

                    case "BtrMenge_F":
                        cFieldValue = GetPosFieldM(recAM00, 6);
                        break;

                    case "BtrMenge_G":
                        cFieldValue = GetPosFieldM(recAM00, 7);
                        break;

                    case "BtrMenge_H":
                        cFieldValue = GetPosFieldM(recAM00, 8);
                        break;

                    case "BtrMenge_I":
                        cFieldValue = GetPosFieldM(recAM00, 9);
                        break;

                    case "BtrMenge_J":
                        cFieldValue = GetPosFieldM(recAM00, 10);
                        break;

                    case "BtrPurch_A":
                        cFieldValue = GetPosFieldPurch(recAM00, 1);
                        break;

                    case "BtrPurch_B":
                        cFieldValue = GetPosFieldPurch(recAM00, 2);
                        break;

                    case "BtrPurch_C":
                        cFieldValue = GetPosFieldPurch(recAM00, 3);
                        break;

                    case "BtrPurch_D":
                        cFieldValue = GetPosFieldPurch(recAM00, 4);
                        break;

                    case "BtrPurch_E":
                        cFieldValue = GetPosFieldPurch(recAM00, 5);
                        break;

                    case "BtrPurch_F":
                        cFieldValue = GetPosFieldPurch(recAM00, 6);
                        break;

                    case "BtrPurch_G":
                        cFieldValue = GetPosFieldPurch(recAM00, 7);
                        break;

                    case "BtrPurch_H":
                        cFieldValue = GetPosFieldPurch(recAM00, 8);
                        break;

                    case "BtrPurch_I":
                        cFieldValue = GetPosFieldPurch(recAM00, 9);
                        break;

                    case "BtrPurch_J":
                        cFieldValue = GetPosFieldPurch(recAM00, 10);
                        break;
                    #endregion Mengenfelder

                    #region Preisfelder
                    case "BtrPreis_A":
                        cFieldValue = GetPosFieldP(recAM00, 1);
                        break;

                    case "BtrPreis_B":
                        cFieldValue = GetPosFieldP(recAM00, 2);
                        break;

                    case "BtrPreis_C":
                        cFieldValue = GetPosFieldP(recAM00, 3);
                        break;

                    case "BtrPreis_D":
                        cFieldValue = GetPosFieldP(recAM00, 4);
                        break;

                    case "BtrPreis_E":
                        cFieldValue = GetPosFieldP(recAM00, 5);
                        break;

                    case "BtrPreis_F":
                        cFieldValue = GetPosFieldP(recAM00, 6);
                        break;

                    case "BtrPreis_G":
                        cFieldValue = GetPosFieldP(recAM00, 7);
                        break;

                    case "BtrPreis_H":
                        cFieldValue = GetPosFieldP(recAM00, 8);
                        break;

                    case "BtrPreis_I":
                        cFieldValue = GetPosFieldP(recAM00, 9);
                        break;

                    case "BtrPreis_J":
                        cFieldValue = GetPosFieldP(recAM00, 10);
                        break;

                    case "BtrAmou_A":
                        cFieldValue = GetPosFieldAmount(recAM00, 1);
                        break;

                    case "BtrAmou_B":
                        cFieldValue = GetPosFieldAmount(recAM00, 2);
                        break;

                    case "BtrAmou_C":
                        cFieldValue = GetPosFieldAmount(recAM00, 3);
                        break;

                    case "BtrAmou_D":
                        cFieldValue = GetPosFieldAmount(recAM00, 4);
                        break;

                    case "BtrAmou_E":
                        cFieldValue = GetPosFieldAmount(recAM00, 5);
                        break;

                    case "BtrAmou_F":
                        cFieldValue = GetPosFieldAmount(recAM00, 6);
                        break;

                    case "BtrAmou_G":
                        cFieldValue = GetPosFieldAmount(recAM00, 7);
                        break;

                    case "BtrAmou_H":
                        cFieldValue = GetPosFieldAmount(recAM00, 8);
                        break;

                    case "BtrAmou_I":
                        cFieldValue = GetPosFieldAmount(recAM00, 9);
                        break;

                    case "BtrAmou_J":
                        cFieldValue = GetPosFieldAmount(recAM00, 10);
                        break;
                    #endregion Preisfelder

                    #region Bieternamen
                    // "EP" is recognised, but always yields an empty string.
                    case "EP":
                        cFieldValue = "";
                        break;

                    case "BtrName_A":
                        cFieldValue = GetTendererField(1, "TdName");
                        break;

                    case "BtrName_B":
                        cFieldValue = GetTendererField(2, "TdName");
                        break;

                    case "BtrName_C":
                        cFieldValue = GetTendererField(3, "TdName");
                        break;

                    case "BtrName_D":
                        cFieldValue = GetTendererField(4, "TdName");
                        break;

                    case "BtrName_E":
                        cFieldValue = GetTendererField(5, "TdName");
                        break;

                    case "BtrName_F":
                        cFieldValue = GetTendererField(6, "TdName");
                        break;

                    case "BtrName_G":
                        cFieldValue = GetTendererField(7, "TdName");
                        break;

                    case "BtrName_H":
                        cFieldValue = GetTendererField(8, "TdName");
                        break;

                    case "BtrName_I":
                        cFieldValue = GetTendererField(9, "TdName");
                        break;

                    case "BtrName_J":
                        cFieldValue = GetTendererField(10, "TdName");
                        break;
                        #endregion Bieternamen
                }   // of switch
            }   // of if

            return cFieldValue;
        }

        private string GetPosFieldD(IBelPos recAM00, int nTdRelation, string cFieldName)
        {
            string cFieldValue = "";

            // Creation is off, so reading a field never inserts a price row; a missing bidder or
            // price row yields "". On a hit, the shared temp cursor sits on the row, which is why
            // recTenderPrice is read. Numbers are formatted 14 wide with 2 decimals and
            // left-trimmed.
            ITenderPrice recPosPrice = GetPosPriceRec(recAM00, nTdRelation, false);
            if (SYSTEM.IsEmpty(recPosPrice))
            {
                cFieldValue = "";
            }
            else
            {
                cFieldValue = LTrim(SYSTEM.FormatDouble(recTenderPrice.Get(cFieldName), 14, 2));
            }

            return cFieldValue;
        }
        private string GetPosFieldM(IBelPos recAM00, int nTdRelation)
        {
            ITenderPrice recPosPrice;
            double dblQty = 0;

            recPosPrice = GetPosPriceRec(recAM00, nTdRelation, false);
            if (SYSTEM.IsEmpty(recPosPrice))
            {
                return "";
            }

            // A stored quantity of 0 falls back to a default. Record types 6 to 8 use the
            // position's own quantity, all others use 1. Example: Qty 0, SatzArt 7, Menge 12.5
            // gives "12.500"; Qty 0 with SatzArt 2 gives "1.000".
            dblQty = recTenderPrice.m_Qty;
            if (dblQty == 0)
            {
                if ((recAM00.m_SatzArt >= 6) && (recAM00.m_SatzArt <= 8))
                {
                    dblQty = recAM00.m_Menge;
                }
                else
                {
                    dblQty = 1;
                }
            }

            return LTrim(SYSTEM.FormatDouble(dblQty, 12, 3));
        }

        private string GetPosFieldPurch(IBelPos recAM00, int nTdRelation)
        {
            ITenderPrice recPosPrice;
            double dblQty = 0;

            recPosPrice = GetPosPriceRec(recAM00, nTdRelation, false);

            // Returns text only when a price row exists and its purchase quantity is nonzero, so
            // bidders without an award show nothing.
            if (!SYSTEM.IsEmpty(recPosPrice))
            {
                dblQty = recTenderPrice.m_QtyPurch;
                if (dblQty != 0)
                {
                    return LTrim(SYSTEM.FormatDouble(dblQty, 12, 3));
                }
            } // of if

            return "";
        }
        private string GetPosFieldP(IBelPos recAM00, int nTdRelation)
        {
            ITenderPrice recPosPrice;
            double dblQty = 0;
            double dblAmount = 0;

            recPosPrice = GetPosPriceRec(recAM00, nTdRelation, false);
            if (SYSTEM.IsEmpty(recPosPrice))
            {
                return "";
            }

            // The quantity falls back to the position quantity, with no record-type check here.
            // The amount is quantity × unit price less the percentage discount. Example: 10 ×
            // 20.00 with 5 % gives 10 × 20 × 0.95 = 190.00. If the product is 0, the stored m_IT
            // value is shown instead.
            dblQty = recTenderPrice.m_Qty;
            if (dblQty == 0)
            {
                dblQty = recAM00.m_Menge;
            }

            dblAmount = dblQty * recTenderPrice.m_UP * (1 - (recTenderPrice.m_DscntPcnt / 100));
            if (dblAmount == 0)
            {
                dblAmount = recTenderPrice.m_IT;
            }

            return LTrim(SYSTEM.FormatDouble(dblAmount, 14, 2));
        }
        private string GetPosFieldAmount(IBelPos recAM00, int nTdRelation)
        {
            ITenderPrice recPosPrice;
            double dblQty = 0;
            double dblAmount = 0;

            recPosPrice = GetPosPriceRec(recAM00, nTdRelation, false);

            if (!SYSTEM.IsEmpty(recPosPrice))
            {
                // Uses the awarded quantity instead of the offered one, with no fallback. Example:
                // QtyPurch 4, UP 50 and discount 10 give 4 × 50 × 0.9 = 180.00; QtyPurch 0 gives
                // "".
                dblQty = recTenderPrice.m_QtyPurch;
                if (dblQty != 0)
                {
                    dblAmount = dblQty * recTenderPrice.m_UP * (1 - (recTenderPrice.m_DscntPcnt / 100));
                    return LTrim(SYSTEM.FormatDouble(dblAmount, 14, 2));
                } // of if
            } // of if

            return "";
        }

        private string GetTendererField(int nTdRelation, string cFieldName)
        {
            string cFieldValue = "";

            // This local variable hides the field, but refers to the same shared cursor that
            // GetTendererRec returns. The value is read by field name and converted with CStr.
            ITenderer recTenderer = GetTendererRec(nTdRelation);
            if (SYSTEM.IsEmpty(recTenderer))
            {
                cFieldValue = "";
            }
            else
            {
                cFieldValue = CStr(recTenderer.Get(cFieldName));
            }

            return cFieldValue;
        }
        /// <summary>
        /// Ermittelt den Zuschlagspreis
        /// </summary>
        /// <param name="recAM00"></param>
        /// <returns></returns>
        //------------------------------------------------------------------
        public double GetZuschlagsPreis(object recAM00)
        //------------------------------------------------------------------
        {
            return private_GetZuschlagsPreis(recAM00 != null ? new CBelPos(((IsaRecord)recAM00).innerRecord) : null);
        }

        private double private_GetZuschlagsPreis(IBelPos recAM00)
        {
            int nTdRelation = 0;
            double dblAmount = 0;

            dblAmount = 0;

            // Adds the awarded amounts of bidders 1 to 10 as parsed by CastDouble and rounds to 2
            // decimals. ZuschlagErteilen zeroes QtyPurch on the other bidders' rows it updates, so
            // after an award the sum reflects the chosen bidder.
            for (nTdRelation = 1; nTdRelation <= 10; nTdRelation++)
            {
                dblAmount = dblAmount + SYSTEM.CastDouble(GetPosFieldAmount(recAM00, nTdRelation));
            } // of for

            return SYSTEM.Round(dblAmount, 2);
        }

        /// <summary>
        /// Ermittelt die Zuschlagsmenge
        /// </summary>
        /// <param name="recAM00"></param>
        /// <returns></returns>
        //------------------------------------------------------------------
        public double GetZuschlagsMenge(object recAM00)
        //------------------------------------------------------------------
        {
           return private_GetZuschlagsMenge(recAM00 != null ? new CBelPos(((IsaRecord)recAM00).innerRecord) : null);
        }

        private double private_GetZuschlagsMenge(IBelPos recAM00)
        {
            int nTdRelation = 0;
            double dblAmount = 0;

            dblAmount = 0;

            // The same loop over awarded quantities, rounded to 3 decimals to match the quantity
            // format.
            for (nTdRelation = 1; nTdRelation <= 10; nTdRelation++)
            {
                dblAmount = dblAmount + SYSTEM.CastDouble(GetPosFieldPurch(recAM00, nTdRelation));
            } // of for

            return SYSTEM.Round(dblAmount, 3);
        }

        /// <summary>
        /// Prüft ein Aufmaßfeld
        /// </summary>
        /// <param name="recAM00"></param>
        /// <param name="cFieldName"></param>
        /// <param name="vNewData"></param>
        /// <returns></returns>
        //------------------------------------------------------------------
        public bool ValidateField(object recAM00, string cFieldName, object vNewData)
        //------------------------------------------------------------------
        {
            return private_ValidateField(recAM00 != null ? new CBelPos(((IsaRecord)recAM00).innerRecord) : null,
                cFieldName,
                vNewData);
        }

        private bool private_ValidateField(IBelPos recAM00, string cFieldName, object vNewData)
        {
            bool fResult = false;

            fResult = false;

            // Only unit price (EP), offered quantity (Menge, stored as Qty), discount (Rab) and
            // awarded quantity (Purch) can be written. Price, amount and name fields, and unknown
            // names, return false without a change. True means the temp price row was updated, and
            // created first if it was missing.
            if (!SYSTEM.IsEmpty(recTender))
            {
                switch (cFieldName)
                {
                    case "BtrEP_A":
                        fResult = SetPosField(recAM00, 1, "UP", vNewData);
                        break;

                    case "BtrEP_B":
                        fResult = SetPosField(recAM00, 2, "UP", vNewData);
                        break;

                    case "BtrEP_C":
                        fResult = SetPosField(recAM00, 3, "UP", vNewData);
                        break;

                    case "BtrEP_D":
                        fResult = SetPosField(recAM00, 4, "UP", vNewData);
                        break;

                    case "BtrEP_E":
                        fResult = SetPosField(recAM00, 5, "UP", vNewData);
                        break;

                    case "BtrEP_F":
                        fResult = SetPosField(recAM00, 6, "UP", vNewData);
                        break;

                    case "BtrEP_G":
                        fResult = SetPosField(recAM00, 7, "UP", vNewData);
                        break;

                    case "BtrEP_H":
                        fResult = SetPosField(recAM00, 8, "UP", vNewData);
                        break;

                    case "BtrEP_I":
                        fResult = SetPosField(recAM00, 9, "UP", vNewData);
                        break;

                    case "BtrEP_J":
                        fResult = SetPosField(recAM00, 10, "UP", vNewData);
                        break;

                    case "BtrMenge_A":
                        fResult = SetPosField(recAM00, 1, "Qty", vNewData);
                        break;

                    case "BtrMenge_B":
                        fResult = SetPosField(recAM00, 2, "Qty", vNewData);
                        break;

                    case "BtrMenge_C":
                        fResult = SetPosField(recAM00, 3, "Qty", vNewData);
                        break;

                    case "BtrMenge_D":
                        fResult = SetPosField(recAM00, 4, "Qty", vNewData);
                        break;

                    case "BtrMenge_E":
                        fResult = SetPosField(recAM00, 5, "Qty", vNewData);
                        break;

                    case "BtrMenge_F":
                        fResult = SetPosField(recAM00, 6, "Qty", vNewData);
                        break;

                    case "BtrMenge_G":
                        fResult = SetPosField(recAM00, 7, "Qty", vNewData);
                        break;

                    case "BtrMenge_H":
                        fResult = SetPosField(recAM00, 8, "Qty", vNewData);
                        break;

                    case "BtrMenge_I":
                        fResult = SetPosField(recAM00, 9, "Qty", vNewData);
                        break;

                    case "BtrMenge_J":
                        fResult = SetPosField(recAM00, 10, "Qty", vNewData);
                        break;

                    case "BtrRab_A":
                        fResult = SetPosField(recAM00, 1, "DscntPcnt", vNewData);
                        break;

                    case "BtrRab_B":
                        fResult = SetPosField(recAM00, 2, "DscntPcnt", vNewData);
                        break;

                    case "BtrRab_C":
                        fResult = SetPosField(recAM00, 3, "DscntPcnt", vNewData);
                        break;

                    case "BtrRab_D":
                        fResult = SetPosField(recAM00, 4, "DscntPcnt", vNewData);
                        break;

                    case "BtrRab_E":
                        fResult = SetPosField(recAM00, 5, "DscntPcnt", vNewData);
                        break;

                    case "BtrRab_F":
                        fResult = SetPosField(recAM00, 6, "DscntPcnt", vNewData);
                        break;

                    case "BtrRab_G":
                        fResult = SetPosField(recAM00, 7, "DscntPcnt", vNewData);
                        break;

                    case "BtrRab_H":
                        fResult = SetPosField(recAM00, 8, "DscntPcnt", vNewData);
                        break;

                    case "BtrRab_I":
                        fResult = SetPosField(recAM00, 9, "DscntPcnt", vNewData);
                        break;

                    case "BtrRab_J":
                        fResult = SetPosField(recAM00, 10, "DscntPcnt", vNewData);
                        break;

                    case "BtrPurch_A":
                        fResult = SetPosField(recAM00, 1, "QtyPurch", vNewData);
                        break;

                    case "BtrPurch_B":
                        fResult = SetPosField(recAM00, 2, "QtyPurch", vNewData);
                        break;

                    case "BtrPurch_C":
                        fResult = SetPosField(recAM00, 3, "QtyPurch", vNewData);
                        break;

                    case "BtrPurch_D":
                        fResult = SetPosField(recAM00, 4, "QtyPurch", vNewData);
                        break;

                    case "BtrPurch_E":
                        fResult = SetPosField(recAM00, 5, "QtyPurch", vNewData);
                        break;

                    case "BtrPurch_F":
                        fResult = SetPosField(recAM00, 6, "QtyPurch", vNewData);
                        break;

                    case "BtrPurch_G":
                        fResult = SetPosField(recAM00, 7, "QtyPurch", vNewData);
                        break;

                    case "BtrPurch_H":
                        fResult = SetPosField(recAM00, 8, "QtyPurch", vNewData);
                        break;

                    case "BtrPurch_I":
                        fResult = SetPosField(recAM00, 9, "QtyPurch", vNewData);
                        break;

                    case "BtrPurch_J":
                        fResult = SetPosField(recAM00, 10, "QtyPurch", vNewData);
                        break;
                }   // of switch
            }   // of if

            return fResult;
        }

        //------------------------------------------------------------------
        private bool SetPosField(IBelPos recAM00, int nTdRelation, string cFieldName, object vNewData)
        //------------------------------------------------------------------
        {
            bool fResult = false;

            // Creation is on here, so editing a field for a position without a price row first
            // inserts one with Vkz 2. The result is false only when the bidder number does not
            // exist.
            ITenderPrice recPosPrice = GetPosPriceRec(recAM00, nTdRelation, true);
            if (SYSTEM.IsEmpty(recPosPrice))
            {
                fResult = false;
            }
            else
            {
                // The value is written by field name into the shared temp cursor that
                // GetPosPriceRec has just positioned.
                this.recTenderPrice.Set(cFieldName, ref vNewData);

                // A row inserted since loading keeps Vkz 2, so SaveDetails still inserts it. Any
                // other row becomes 1 and is copied over the stored row on save.
                if (recTenderPrice.m_Vkz != 2)
                {
                    recTenderPrice.o_Vkz = 1;
                } // of if

                recTenderPrice.Update();

                bModified = true;

                fResult = true;
            }

            return fResult;
        }

        private ITenderPrice GetPosPriceRec(IBelPos recAM00, int nTdRelation, bool fEnableCreate)
        {
            string cIndex = "";

            // This also repositions the shared recTenderer cursor; an unknown bidder number yields
            // null.
            if (SYSTEM.IsEmpty(GetTendererRec(nTdRelation)))
            {
                return null;
            }

            // The seek is skipped when the temp cursor already sits on the row for this tender,
            // bidder and position, so repeated calls for one position do not search again.
            // Otherwise index 0 is selected before seeking, whatever index an earlier call such as
            // ZuschlagErteilen left active.
            if (recTenderPrice.m_TenderNo != recTenderer.m_TenderNo ||
                recTenderPrice.m_Tenderer != recTenderer.m_Tenderer ||
                recTenderPrice.m_PosRefKey != recAM00.m_RefKey)
            {
                recTenderPrice.CurrentKey = 0;

                cIndex = KeyStr(recTenderer.m_TenderNo, 20) +
                         SYSTEM.FormatLong(recTenderer.m_Tenderer, 2) +
                         KeyStr(recAM00.m_RefKey, 6);
                // When the row is missing, readers get null. Writers get a new temp row with
                // tender number, bidder, position key and Vkz 2 set after SeekTo(0). The insert
                // alone counts as a change.
                if (!recTenderPrice.FindFirst(cIndex, 28))
                {
                    if (!fEnableCreate)
                    {
                        return null;
                    }

                    recTenderPrice.SeekTo(0);
                    recTenderPrice.o_TenderNo = recTenderer.m_TenderNo;
                    recTenderPrice.o_Tenderer = recTenderer.m_Tenderer;
                    recTenderPrice.o_PosRefKey = recAM00.m_RefKey;
                    recTenderPrice.o_Vkz = 2;
                    recTenderPrice.Insert();

                    bModified = true;
                }
            }

            // Always returns the shared cursor, so the caller and the field recTenderPrice see the
            // same row.
            return this.recTenderPrice;
        }


        /// <summary>
        /// Daten eines Bieters ermitteln
        /// </summary>
        /// <param name="nTdRelation"></param>
        /// <returns></returns>
        //------------------------------------------------------------------
        public ITenderer GetTendererRec(int nTdRelation)
        //------------------------------------------------------------------
        {
            string cIndex = "";

            // Index 0 is searched with tender number (20) and bidder number (2) only when the
            // cursor is not already on that bidder of the loaded tender; a miss returns null. When
            // SYSTEM.IsEmpty reports the cursor empty, it is returned as it is, without a seek.
            if (!SYSTEM.IsEmpty(recTenderer))
            {
                if (recTenderer.m_TenderNo != recTender.m_No ||
                    recTenderer.m_Tenderer != nTdRelation)
                {
                    recTenderer.CurrentKey = 0;
                    cIndex = KeyStr(recTender.m_No, 20) + SYSTEM.FormatLong(nTdRelation, 2);
                    if (!recTenderer.FindFirst(cIndex, 22))
                    {
                        return null;
                    }
                }
            }

            return this.recTenderer;
        }


        /// <summary>
        /// Übergibt GaebPrice-Daten
        /// </summary>
        /// <param name="recAM00"></param>
        /// <param name="rGaebPrice"></param>
        /// <param name="nTdRelation"></param>
        //------------------------------------------------------------------
        public void SetGaebPriceData(object recAM00, object rGaebPrice, int nTdRelation)
        //------------------------------------------------------------------
        {
            private_SetGaebPriceData(recAM00 != null ? new CBelPos(((IsaRecord)recAM00).innerRecord) : null, 
                rGaebPrice != null ? new CtmpGAEBImport(((IsaRecord)rGaebPrice).innerRecord) : null,
                nTdRelation);
        }

        private void private_SetGaebPriceData(IBelPos recAM00, ItmpGAEBImport rGaebPrice, int nTdRelation)
        {
            // Takes quantity, unit price and discount for one bidder from the import row, clears
            // the unit text and m_IT, and sets QtyTBD false. A missing price row is created first,
            // and the row is marked like a manual edit. Nothing happens for an unknown bidder.
            ITenderPrice recPosPrice = GetPosPriceRec(recAM00, nTdRelation, true);   
            if (!SYSTEM.IsEmpty(recPosPrice)) {
                recPosPrice.o_QtyTBD = false;
                recPosPrice.o_Qty = rGaebPrice.m_Menge;
                recPosPrice.o_QU = "";
                recPosPrice.o_UP = rGaebPrice.m_EP;
                recPosPrice.o_DscntPcnt = rGaebPrice.m_RabVH;
                recPosPrice.o_IT = 0d;
                if (recPosPrice.m_Vkz != 2)
                {
                    recPosPrice.o_Vkz = 1;
                } // of if
                recPosPrice.Update();

                bModified = true;
            }
        }

        /// <summary>
        /// Bietungen setzen
        /// </summary>
        /// <param name="recAM00"></param>
        /// <param name="nTdRelation"></param>
        //------------------------------------------------------------------
        public void ZuschlagErteilen(object recAM00, int nTdRelation)
        //------------------------------------------------------------------
        {
            private_ZuschlagErteilen(recAM00 != null ? new CBelPos(((IsaRecord)recAM00).innerRecord) : null,
                nTdRelation);
        }

        private void private_ZuschlagErteilen(IBelPos recAM00, int nTdRelation)
        {
            double dblQty = 0;

            // The awarded quantity is the chosen bidder's displayed quantity, including the
            // SatzArt fallback of GetPosFieldM. Nothing changes unless it is above 0.
            dblQty = SYSTEM.CastDouble(GetPosFieldM(recAM00, nTdRelation));

            if (dblQty > 0)
            {
                // Index 1 groups rows by tender number and position key (26 characters). The loop
                // therefore visits each bidder's row of this position and stops at Recno 0 or at
                // another position.
                recTenderPrice.CurrentKey = 1;
                if (recTenderPrice.FindFirst(KeyStr(recTender.m_No, 20) +
                                             KeyStr(recAM00.m_RefKey, 6), 26))
                {
                    while ((recTenderPrice.Recno != 0) &&
                            (recTenderPrice.m_TenderNo == recTender.m_No) &&
                            (recTenderPrice.m_PosRefKey == recAM00.m_RefKey))
                    {
                        // Rows with Vkz 3 are skipped. Each other row gets the full quantity if it
                        // belongs to the chosen bidder, and 0 otherwise. Example: an award to
                        // bidder 2 with quantity 12.5 leaves QtyPurch 12.5 on bidder 2 and 0 on
                        // bidders 1, 3 and 4.
                        if (recTenderPrice.m_Vkz != 3)
                        {
                            if (recTenderPrice.m_Tenderer == nTdRelation)
                            {
                                recTenderPrice.o_QtyPurch = dblQty;
                            }
                            else
                            {
                                recTenderPrice.o_QtyPurch = 0;
                            } // of if

                            if (recTenderPrice.m_Vkz != 2)
                            {
                                recTenderPrice.o_Vkz = 1;
                            } // of if

                            recTenderPrice.Update();
                            bModified = true;
                        } // of if

                        recTenderPrice.GoNext();
                    } // of while
                } // of if
            }
        }

        /// <summary>
        /// Position ausschreiben
        /// </summary>
        /// <param name="recAM00"></param>
        //------------------------------------------------------------------
        public void Ausschreiben(object recAM00)
        //------------------------------------------------------------------
        {
            private_Ausschreiben(recAM00 != null ? new CBelPos(((IsaRecord)recAM00).innerRecord) : null);
        }

        private void private_Ausschreiben(IBelPos recAM00)
        {
            int nTdRelation = 0;

            // For each bidder number 1 to 10, sets Inquired to true and QtyTBD to the position's
            // m_GAEBxFrM. SetPosField creates missing price rows, and numbers without a bidder are
            // passed over through its false result.
            for (nTdRelation = 1; nTdRelation <= 10; nTdRelation++)
            {
                SetPosField(recAM00, nTdRelation, "Inquired", true);
                SetPosField(recAM00, nTdRelation, "QtyTBD", recAM00.m_GAEBxFrM);
            }
        }

        /// <summary>
        /// Berechnung hinzufügen
        /// </summary>
        /// <param name="recAM00"></param>
        /// <param name="nTdRelation"></param>
        //------------------------------------------------------------------
        public ITenderPriceDetail AddPriceDetail(object recAM00, int nTdRelation)
        //------------------------------------------------------------------
        {
            return private_AddPriceDetail(recAM00 != null ? new CBelPos(((IsaRecord)recAM00).innerRecord) : null,
                nTdRelation);
        }

        private ITenderPriceDetail private_AddPriceDetail(IBelPos recAM00, int nTdRelation)
        {
            int nLfdNr = 0;

            string cIndex = "";

            // The 28-character prefix is tender number (20), position key (6), bidder (2); the
            // 4-digit running number follows it.
            cIndex = KeyStr(recTender.m_No, 20) +
                     KeyStr(recAM00.m_RefKey, 6) +
                     SYSTEM.FormatLong(nTdRelation, 2);

            recTenderPriceDetail.CurrentKey = 1;
            // FindLast on index 1 gives the highest running number under the prefix. Example: a
            // last number of 7 gives 8, and no row at all gives 1.
            if (recTenderPriceDetail.FindLast(cIndex, 28))
            {
                nLfdNr = recTenderPriceDetail.m_LfdNr + 1;
            }
            else
            {
                nLfdNr = 1;
            }

            // The running number has to fit the 4-digit key part, so beyond 9999 no detail is
            // added and null is returned.
            if (nLfdNr > 9999)
            {
                return null;
            }

            cIndex = cIndex + SYSTEM.FormatLong(nLfdNr, 4);

            recTenderPriceDetail.CurrentKey = 0;

            // If a row with the full key already exists, it is blanked and reused instead of
            // inserting a duplicate key. A dropped row is revived: Vkz 3 goes back to 1, Vkz 4
            // back to 2.
            if (recTenderPriceDetail.FindFirst(cIndex, 32))
            {
                recTenderPriceDetail.o_Lkz = "";
                recTenderPriceDetail.o_Artnr = "";
                recTenderPriceDetail.o_Bez1 = "";
                recTenderPriceDetail.o_Bez2 = "";
                recTenderPriceDetail.o_Qty = 0;
                recTenderPriceDetail.o_QtyUnit = "";
                recTenderPriceDetail.o_PriceUnit = 1;
                recTenderPriceDetail.o_Price = 0;
                recTenderPriceDetail.o_RequQty = 0;
                recTenderPriceDetail.o_RequAmount = 0;

                switch (recTenderPriceDetail.m_Vkz)
                {
                    case 3:
                        recTenderPriceDetail.o_Vkz = 1;
                        break;
                    case 4:
                        recTenderPriceDetail.o_Vkz = 2;
                        break;
                }

                recTenderPriceDetail.Update();

                bModified = true;

                return recTenderPriceDetail;
            }   // of if

            // Otherwise a new temp row with Vkz 2 is inserted, and the shared cursor is returned
            // for the caller to fill in.
            recTenderPriceDetail.SeekTo(0);
            recTenderPriceDetail.o_TenderNo = recTender.m_No;
            recTenderPriceDetail.o_Tenderer = nTdRelation;
            recTenderPriceDetail.o_PosRefKey = recAM00.m_RefKey;
            recTenderPriceDetail.o_LfdNr = nLfdNr;
            recTenderPriceDetail.o_Vkz = 2;
            recTenderPriceDetail.Insert();

            bModified = true;

            return recTenderPriceDetail;
        }   // of function

        //------------------------------------------------------------------
        public void DropPriceDetail(object recDetail)
        //------------------------------------------------------------------
        {
            private_DropPriceDetail(recDetail != null ? new CTenderPriceDetail(((IsaRecord)recDetail).innerRecord) : null);
        }

        private void private_DropPriceDetail(ITenderPriceDetail recDetail)
        {
            // Dropping only marks rows. Stored rows (0, 1) become 3 so SaveDetails deletes them;
            // rows added since loading (2) become 4 and are never written. Rows already at 3 or 4
            // stay as they are, remain in the temp table and are left out by SumPriceDetails.
            switch (recDetail.m_Vkz)
            {
                case 0:
                    recDetail.o_Vkz = 3;
                    recDetail.Update();
                    break;

                case 1:
                    recDetail.o_Vkz = 3;
                    recDetail.Update();
                    break;

                case 2:
                    recDetail.o_Vkz = 4;
                    recDetail.Update();
                    break;
            }

            bModified = true;

            // Moves the shared detail cursor to the record the caller passed in.
            recTenderPriceDetail.SeekTo(recDetail.Recno);
        }


        public void DropAllPriceDetails(object recAM00, int nTdRelation)
        {
            private_DropAllPriceDetails(recAM00 != null ? new CBelPos(((IsaRecord)recAM00).innerRecord) : null, nTdRelation);
        }

        private void private_DropAllPriceDetails(IBelPos recAM00, int nTdRelation)
        {
            string cIndex = "";

            cIndex = KeyStr(recTender.m_No, 20) +
                     KeyStr(recAM00.m_RefKey, 6) +
                     SYSTEM.FormatLong(nTdRelation, 2);

            // Index 0 with the 28-character prefix walks all details of one bidder on one
            // position, and each row gets the same marks as in DropPriceDetail. bModified is set
            // even when no row matched.
            recTenderPriceDetail.CurrentKey = 0;
            recTenderPriceDetail.FindFirst(cIndex, 28);

            while (recTenderPriceDetail.Recno != 0 &&
                recTenderPriceDetail.m_TenderNo == recTender.m_No &&
                recTenderPriceDetail.m_PosRefKey == recAM00.m_RefKey &&
                recTenderPriceDetail.m_Tenderer == nTdRelation)
            {
                switch (recTenderPriceDetail.m_Vkz)
                {
                    case 0:
                        recTenderPriceDetail.o_Vkz = 3;
                        recTenderPriceDetail.Update();
                        break;
                    case 1:
                        recTenderPriceDetail.o_Vkz = 3;
                        recTenderPriceDetail.Update();
                        break;
                    case 2:
                        recTenderPriceDetail.o_Vkz = 4;
                        recTenderPriceDetail.Update();
                        break;
                }

                recTenderPriceDetail.GoNext();
            }

            bModified = true;
        }

        /// <summary>
        /// Prüft Detail-Feld
        /// </summary>
        /// <param name="recAM00"></param>
        /// <param name="recDetail"></param>
        /// <param name="cFieldName"></param>
        /// <param name="vNewData"></param>
        /// <returns></returns>
        //------------------------------------------------------------------
        public int ValidatePriceDetailField(object recAM00, object recDetail, string cFieldName, object vNewData)
        //------------------------------------------------------------------
        {
            return private_ValidatePriceDetailField(recAM00 != null ? new CBelPos(((IsaRecord)recAM00).innerRecord) : null, 
                recDetail != null ? new CTenderPriceDetail(((IsaRecord)recDetail).innerRecord) : null, 
                cFieldName,
                vNewData);
        }

        private int private_ValidatePriceDetailField(IBelPos recAM00, ITenderPriceDetail recDetail, string cFieldName, object vNewData)
        {
            int nResult = 0;
            int nMeText = 0;
            IStammpositionen recStamm;

            // Result 0 rejects the value. Result 1 means a text field changed and the row is
            // written. Result 2 means a field affecting the amount changed, so the row is
            // recalculated and summed into the bidder's unit price.
            nResult = 0;

            if (!SYSTEM.IsEmpty(recTender))
            {
                switch (cFieldName)
                {
                    case "Bez1":
                        recDetail.o_Bez1 = vNewData;
                        nResult = 1;
                        break;

                    case "Bez2":
                        recDetail.o_Bez2 = vNewData;
                        nResult = 1;
                        break;

                    case "Lkz":
                        // An empty code is accepted and clears the code. A non-empty code must
                        // exist as a 2-character key in Stammpositionen, or the break leaves the
                        // result at 0. The article number is cleared whenever the code is set.
                        recStamm = Create_Stammpositionen();

                        if (CStr(vNewData) != "" && !recStamm.FindFirst(KeyStr(CStr(vNewData), 2), 2))
                        {
                            break;
                        }   // of if

                        recDetail.o_Lkz = KeyStr(CStr(vNewData), 2);
                        recDetail.o_Artnr = "";

                        nResult = 1;
                        break;

                    case "Artnr":
                        recStamm = Create_Stammpositionen();

                        // Looks up code (2) plus article number (18). On a hit, it copies the
                        // code, article number, text 1, the feature text as text 2, and the unit
                        // text from the master row.
                        if (!recStamm.FindFirst(
                            KeyStr(recDetail.m_Lkz, 2) + KeyStr(CStr(vNewData), 18), 20))
                        {
                            break;
                        }   // of if

                        recDetail.o_Lkz = recStamm.m_Lkz;
                        recDetail.o_Artnr = recStamm.m_Artnr;
                        recDetail.o_Bez1 = recStamm.m_Bez1;
                        recDetail.o_Bez2 = recStamm.m_Merkmal;
                        recDetail.o_QtyUnit = BSH.Main.GetMeText(recStamm.m_Einheit);

                        {
                            // Price unit and price come from TeilCalc. The price is
                            // CalcEkAsZubehoer × m_PriceUnit, read back after the price unit has
                            // been set.
                            TeilCalc calc = new TeilCalc(BSH);

                            calc.AssignData(recStamm);
                            recDetail.o_PriceUnit = calc.CalcEinheit();
                            recDetail.o_Price = calc.CalcEkAsZubehoer() * recDetail.m_PriceUnit;
                        }

                        nResult = 2;
                        break;

                    case "QtyUnit":
                        // A negative result from ValidateMeText rejects the unit; otherwise the
                        // text for the returned unit number is stored.
                        nMeText = BSH.Main.ValidateMeText(CStr(vNewData));
                        if (nMeText < 0)
                        {
                            break;
                        }   // of if

                        recDetail.o_QtyUnit = BSH.Main.GetMeText(nMeText);

                        nResult = 1;
                        break;

                    case "RequQty":
                        recDetail.o_RequQty = vNewData;
                        nResult = 2;
                        break;

                    case "PriceUnit":
                        recDetail.o_PriceUnit = vNewData;
                        nResult = 2;
                        break;

                    case "Price":
                        recDetail.o_Price = vNewData;
                        nResult = 2;

                        break;

                    // An unknown field name is shown through Confirm and leaves the result at 0.
                    default:
                        Confirm("", cFieldName);
                        break;

                }   // of switch
            }   // of if

            if (nResult > 0)
            {
                // Each accepted edit marks the detail as changed. Rows at 0, 1 or 3 become 1, and
                // rows at 2 or 4 become 2, so editing a dropped row also revives it.
                switch (recDetail.m_Vkz)
                {
                    case 0:
                        recDetail.o_Vkz = 1;
                        break;

                    case 1:
                        recDetail.o_Vkz = 1;
                        break;

                    case 2:
                        recDetail.o_Vkz = 2;
                        break;

                    case 3:
                        recDetail.o_Vkz = 1;
                        break;

                    case 4:
                        recDetail.o_Vkz = 2;
                        break;
                }   // of switch
            }   // of if

            switch (nResult)
            {
                // A text change needs only the row written and the shared cursor moved onto it.
                case 1:
                    bModified = true;
                    recDetail.Update();
                    recTenderPriceDetail.SeekTo(recDetail.Recno);

                    break;

                // An amount change recomputes RequAmount before the write. SumPriceDetails then
                // rewrites the bidder's unit price for the position from all details not marked
                // dropped.
                case 2:
                    bModified = true;
                    CalcPriceDetail(recDetail);
                    recDetail.Update();

                    SumPriceDetails(recAM00, recDetail.m_Tenderer);
                    break;
            }   // of switch

            return nResult;
        }

        /// <summary>
        /// Berechnet einzelne Position
        /// </summary>
        /// <param name="recDetail"></param>
        /// <returns></returns>
        //------------------------------------------------------------------
        public double CalcPriceDetail(object recDetail)
        //------------------------------------------------------------------
        {
            return private_CalcPriceDetail(recDetail != null ? new CTenderPriceDetail(((IsaRecord)recDetail).innerRecord) : null);
        }

        private double private_CalcPriceDetail(ITenderPriceDetail recDetail)
        {
            double dblAmount = 0;
            string cString = "";

            // A price unit below 0.001 is forced to 1, so the division below never divides by
            // zero.
            if (recDetail.m_PriceUnit < 0.001)
            {
                recDetail.o_PriceUnit = 1;
            }   // of if

            // Amount = required quantity × price / price unit; for example, 5 × 40.00 / 1 =
            // 200.00.
            dblAmount = recDetail.m_RequQty * recDetail.m_Price / recDetail.m_PriceUnit;

            // For price units above 1, the amount is formatted 15 wide with 3 decimals. If
            // character 15, the third decimal, is not 0, the first 14 characters are kept and 0.01
            // is added, rounding up to the next cent. Example: 1 × 1.25 / 100 = 0.0125 has a
            // nonzero third decimal, so it becomes 0.01 + 0.01 = 0.02.
            if (recDetail.m_PriceUnit > 1)
            {
                cString = SYSTEM.FormatDouble(dblAmount, 15, 3);
                if (SubStr(cString, 15, 1) != "0")
                {
                    dblAmount = SYSTEM.CastDouble(SubStr(cString, 1, 14)) + 0.01;
                }   // of if
            }   // of if

            recDetail.o_RequAmount = dblAmount;

            // Returns the value read back from the record, not the local amount.
            return recDetail.m_RequAmount;
        }

        /// <summary>
        /// Summiert Position
        /// </summary>
        /// <param name="recAM00"></param>
        /// <param name="nTdRelation"></param>
        //------------------------------------------------------------------
        public void SumPriceDetails(object recAM00, int nTdRelation)
        //------------------------------------------------------------------
        {
            private_SumPriceDetails(recAM00 != null ? new CBelPos(((IsaRecord)recAM00).innerRecord) : null,
                nTdRelation);
        }

        private void private_SumPriceDetails(IBelPos recAM00, int nTdRelation)
        {
            string cIndex = "";
            double dblAmount = 0;

            cIndex = KeyStr(recTender.m_No, 20) + 
                     KeyStr(recAM00.m_RefKey, 6) +
                     SYSTEM.FormatLong(nTdRelation, 2);

            // Walks all details of one bidder on one position in index 0 order. Only RequAmount of
            // rows with Vkz 0 to 2 is added, so rows dropped with 3 or 4 do not count.
            recTenderPriceDetail.CurrentKey = 0;
            recTenderPriceDetail.FindFirst(cIndex, 28);

            while (recTenderPriceDetail.Recno != 0 &&
                recTenderPriceDetail.m_TenderNo == recTender.m_No &&
                recTenderPriceDetail.m_PosRefKey == recAM00.m_RefKey &&
                recTenderPriceDetail.m_Tenderer == nTdRelation)
            {
                if (recTenderPriceDetail.m_Vkz <= 2)
                {
                    dblAmount = dblAmount + recTenderPriceDetail.m_RequAmount;
                } // of if

                recTenderPriceDetail.GoNext();
            } // of while

            // The total becomes the bidder's unit price, with discount 0, through SetPosField,
            // which creates the price row if needed and marks it changed. Example: details of
            // 12.50 and 7.30 give UP 19.80; with no counted detail, UP becomes 0.
            SetPosField(recAM00, nTdRelation, "UP", dblAmount);
            SetPosField(recAM00, nTdRelation, "DscntPcnt", 0);
        }

        #endregion Public Methods
    }
}
