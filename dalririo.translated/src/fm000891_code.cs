/*
 * Lets a user spread one payment amount for a customer across that customer's open documents, and
 * records the split per document. OnInit reads the customer and the amount from the form
 * parameters. The grid shows one row per document, with computed columns for open balance,
 * payment, discount, remainder, dates and a dunning status. Edits in the payment or discount
 * columns, whether typed or filled by the search command, are written to the temporary table in
 * the parameters. RestNeuBerechnen then recomputes the undistributed rest shown in the toolbar.
 * Accept proceeds only when that rest is zero, and reports the user's yes or no through the
 * parameters before the modal form closes.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;
using dalririo.translated.fm000890_code_classes;
using System;
using System.Runtime.InteropServices;


/*--------------------------------------------------------------------
Zahlungsüberwachung
--------------------------------------------------------------------*/
namespace dalririo.translated
{

	/// <summary>
	/// COM-visible form module for form 891. Its state lives in the properties below and in the
	/// parameter object, which the caller reads back after the form closes.
	/// </summary>
	[ComVisible(true)]
	[Guid("7435426D-10C0-4B3A-9CA3-BF800004BDE1")]
	[ClassInterface(ClassInterfaceType.None)]
	public class fm000891_code : CVbsFormModule, Ifm000891_code
	{
		/// <summary>
		/// Backing field for Data; it stays null until Data is first read.
		/// </summary>
		private IZahlBelege m_DataProxy;
		
		public fm000891_code(CVbsBsh param_Bsh) : base(param_Bsh)
		{
		}
        /// <summary>
        /// Wraps DATA in a CZahlBelege on first use and reuses that wrapper afterwards, so every
        /// later read of Data sees the grid's current record.
        /// </summary>
        private IZahlBelege Data { get { return m_DataProxy ?? (m_DataProxy = new CZahlBelege(DATA)); } }
        /// <summary>
        /// Yields null when PARAM is not an FM000891; every use of Param assumes the form was
        /// opened with that parameter type.
        /// </summary>
        private FM000891 Param { get { return PARAM as FM000891; } }
        /// <summary>
        /// Set only in OnInit when parameters exist; it makes double click and accept end the modal
        /// dialog.
        /// </summary>
        private bool bModal { get; set; }
        private ICraftsSubForm Toolbar { get; set; }
        private string mToSearch { get; set; }
        private saRecordLib.IsaRecord mRecSearch { get; set; }
        public /* Adressen */IAdressen recKunde { get; set; }
        public /* Belege */IBelege lookupBeleg { get; set; }
        public Mahnwesen oMahn { get; set; }
        public /* Mahnplan */IMahnplan recPlan { get; set; }
        /// <summary>
        /// Part of the payment amount not yet assigned to documents; OnCmdAccept requires it to be
        /// zero before it asks for confirmation.
        /// </summary>
        private double nRest { get; set; }
        /// <summary>
        /// Sets up the grid and table properties and creates the lookup records. recKunde,
        /// lookupBeleg, oMahn and recPlan are read by OnInit, the computed columns and the status
        /// check, so they must exist before those run.
        /// </summary>
        public override void DalriRioMain()
        {
            mRecSearch = Create_ZahlBelege();
            mToSearch = "";
            FORM.Messages = true;
            FORM.Profile = @"..\VBS\FM000891.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "ZAHLUNGSÜBERWACHUNG";
            FORM.GridName = "ZAHLUNGSÜBERWACHUNG";
            FORM.RecordFilter = true;
            // Matches the 16-character prefix that Grid_GenKeyPrefix builds: one space plus the
            // customer padded to 15.
            FORM.KeyFilterLen = 16;
            FORM.SubFormVisible = false;
            FORM.GridVisible = true;
            FORM.PageTitles = "";
            recKunde = Create_Adressen();
            lookupBeleg = Create_Belege();
            oMahn = new Mahnwesen(this);
            recPlan = Create_Mahnplan();
            // The rest stays zero until OnInit copies in the amount.
            nRest = 0;

        }
        private fm000891_code ThisObject()
        {
            return this;
        }

        public override int GetFormNo()
        {
            return 891;
        }
        /// <summary>
        /// Without parameters it shows a message and returns before the toolbar and grid are set
        /// up.
        /// </summary>
        public override void OnInit()
        {
            if (FORM.ParamExists)
            {
                bModal = true;
            }
            else
            {
                MsgBox("Für dieses Formular sind Parameter erforderlich.");
                return;
            }
            (recKunde).CurrentKey = (int)0;
            (recKunde).FindFirst(KeyStr(Param.m_Kunde,15), 15);
            // recKunde has just been positioned by key 0 on the customer padded to 15 characters,
            // so the toolbar can show its name. The rest starts at the full amount and is
            // recomputed from the distribution table only after an edit.
            nRest = Param.m_Betrag;
            // The toolbar is created before UpdateControls so that its edits can fetch customer,
            // amount and rest from the Source_Toolbar methods.
            FORM.CreateToolbar();
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();
            FORM.AcceptEnabled = true;
            // Insert, delete, save, print and search are disabled here; Grid_OnColumnChange
            // switches search back on, but only for columns 2004 and 2011.
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            FORM.SearchEnabled = false;
            // Grid key 2 and column 2004 are applied only when SetupGrid succeeds; the cursor then
            // starts on the payment column at the first record.
            if (FORM.SetupGrid())
            {
                DATA.CurrentKey = (int)2;
                DATA.GoTop();
                DATA.CurrentColumn = (int)2004;
                FORM.DlgPages = "(auto)";
            }
        }
        public override void OnExit()
        {
            FORM.SetSubForm("", 0, 0); // toolbar erst zum letztenmal entfernen
            // Drops the reference to the dunning helper that supplies the status pictures of
            // column 2007.
            oMahn = null;

        }
        /// <summary>
        /// Refreshes the toolbar subform's controls when one is shown, so its values follow the
        /// current grid state.
        /// </summary>
        public void UpdateSubform()
        {
            if (FORM.SubFormPresent)
            {
                FORM.SubForm.UpdateControls();
            }
        }
        /// <summary>
        /// Every record change refreshes the toolbar; after-delete events are routed through here
        /// too.
        /// </summary>
        public override void Grid_OnRecordChange()
        {
            UpdateSubform();
        }
        public override void Grid_OnAfterDelete()
        {
            Grid_OnRecordChange();
        }
        /// <summary>
        /// In modal mode a double click acts like accept; otherwise it opens the record's
        /// properties.
        /// </summary>
        public override void Grid_OnDblClk()
        {
            if (bModal)
            {
                OnCmdAccept();
                return;
            }
            Grid_OnProperties();
        }
        /// <summary>
        /// With accept enabled, a nonzero rest shows a message and returns without closing the
        /// form; otherwise the user's answer becomes Param.m_Success. In modal mode the form then
        /// ends, and the caller reads m_Success afterwards.
        /// </summary>
        public override void OnCmdAccept()
        {
            if (FORM.AcceptEnabled)
            {
                // Exact comparison; nRest is built from values rounded to two decimals in
                // RestNeuBerechnen.
                if (nRest != 0)
                {
                    Confirm("", "Der Betrag ist nicht vollständig verteilt.");
                    return;
                }
                // Any answer other than "Yes" sets m_Success to false, and the form still closes
                // below.
                if ("Yes" == Confirm("YesNo", "Verteilen ausführen ?"))
                {
                    Param.m_Success = true;
                }
                else
                {
                    Param.m_Success = false;
                }
            }
            // Runs even when accept is disabled, so the modal form can be closed in that state
            // too.
            if (bModal)
            {
                FORM.EndModal();
            }
        }
        /// <summary>
        /// Fills the focused cell from the document's open amount. Column 2004 gets the whole open
        /// amount as payment; column 2011 gets what stays open after the current payment, as
        /// discount.
        /// </summary>
        public override void OnCmdSearch()
        {
            double lBelBetrag = 0.0;
            double lBelSkonto = 0.0;
            string cBelKey = "";
            // 8 + 2 + 8 characters give the 18-character key that luBeleg compares and searches
            // with.
            cBelKey = KeyStr(Data.m_PRJNR,8) + KeyStr(Data.m_BELART,2) + KeyStr(Data.m_BELNR,8);
            if (DATA.Focus)
            {
                switch (DATA.CurrentColumn)
                {
                    case 2004:
                        lBelBetrag = Data.m_Brutto;
                        // When option 9802 is 1, the gross comes from the looked-up Belege record
                        // instead of the grid row.
                        if (BSH.GetFs99OptLong(9802) == 1)
                        {
                            lBelBetrag = (luBeleg(cBelKey)).m_BRUTTO;
                        }
                        // Example: a gross of 119.00 with 19.00 already paid sets a payment of
                        // 100.00.
                        SetZahlBetrag(Data.m_PRJNR, Data.m_BELART, Data.m_BELNR, (lBelBetrag) - (Data.m_BezahltSum));
                        RestNeuBerechnen();
                        DATA.Refresh();
                        FORM.Toolbar.UpdateControls();
                        return;
                    case 2011:
                        lBelBetrag = Data.m_Brutto;
                        if (BSH.GetFs99OptLong(9802) == 1)
                        {
                            lBelBetrag = (luBeleg(cBelKey)).m_BRUTTO;
                        }
                        lBelSkonto = GetZahlBetrag(Data.m_PRJNR, Data.m_BELART, Data.m_BELNR);
                        // Example: gross 119.00, paid 19.00 and payment 98.00 give a discount of
                        // 2.00.
                        SetSkontoBetrag(Data.m_PRJNR, Data.m_BELART, Data.m_BELNR, ((lBelBetrag) - (Data.m_BezahltSum)) - (lBelSkonto));
                        // Each write is followed by recalculating the rest, refreshing the grid
                        // and updating the toolbar, so the displayed rest matches the table.
                        RestNeuBerechnen();
                        DATA.Refresh();
                        FORM.Toolbar.UpdateControls();
                        return;
                }

                // Reached only for columns other than 2004 and 2011, since both of those return
                // above.
                FORM.SearchEnabled = false;
            }
        }
        /// <summary>
        /// Keeps the search command available only while the focused column is 2004 or 2011, the
        /// two cases OnCmdSearch handles.
        /// </summary>
        public override void Grid_OnColumnChange()
        {
            if (DATA.Focus)
            {
                switch (DATA.CurrentColumn)
                {
                    case 2004:
                        FORM.SearchEnabled = true;
                        break;
                    case 2011:
                        FORM.SearchEnabled = true;
                        break;
                    default:
                        FORM.SearchEnabled = false;
                        break;
                }
            }
        }
        /// <summary>
        /// OnInit sets DeleteEnabled to false, so this returns false unless something else enables
        /// it.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            if (!FORM.DeleteEnabled)
            {
                return false;
            }

            return AskDelete("");
        }
        /// <summary>
        /// Returns false in every case, so the grid never inserts a row.
        /// </summary>
        public override bool Grid_OnInsertRecord()
        {
            if (!FORM.InsertEnabled)
            {
                return false;
            }
            //No Default handler

            return false;
        }
        /// <summary>
        /// One space plus the customer padded to 15 makes 16 characters, matching KeyFilterLen so
        /// that only this customer's rows are read.
        /// </summary>
        public override string Grid_GenKeyPrefix()
        {
            return " " + KeyStr(Param.m_Kunde,15);
        }
        /// <summary>
        /// Rows whose document type gives "2" from SubStr at position 2, length 1 are filtered out.
        /// </summary>
        public override bool Grid_RecordFilter()
        {
            return SubStr(Data.x_BELART,2,1) != "2";
        }
        /// <summary>
        /// Typed text in column 2004 or 2011 is stored as payment or discount for the row's
        /// document; other columns pass unchanged. It always returns true, so input is never
        /// rejected here.
        /// </summary>
        public override bool Grid_OnValidate()
        {

            switch (DATA.InputCol)
            {
                case 2004:
                    // CastDouble turns the text into the amount. SetZahlBetrag rounds it to two
                    // decimals, and a zero payment together with a zero discount removes the
                    // document's entry.
                    SetZahlBetrag(Data.m_PRJNR, Data.m_BELART, Data.m_BELNR, SYSTEM.CastDouble(DATA.InputText));
                    RestNeuBerechnen();
                    DATA.Refresh();
                    break;
                case 2011:
                    SetSkontoBetrag(Data.m_PRJNR, Data.m_BELART, Data.m_BELNR, SYSTEM.CastDouble(DATA.InputText));
                    RestNeuBerechnen();
                    DATA.Refresh();
                    break;
            }
            FORM.Toolbar.UpdateControls();
            return true;
        }
        /// <summary>
        /// Supplies the text for each computed column from the row's x_ fields and the distribution
        /// table. Amounts are formatted to width 14 with two decimals and then left-trimmed.
        /// </summary>
        public override string Grid_CalcUserCol(saRecordLib.IsaGridRecord oCtl, int nColId)
        {
            string cCalc = "";
            double lBelBetrag = 0.0;
            double lBelSkontoSatz = 0.0;
            double lBelSkonto = 0.0;
            string cBelKey = "";
            // Same 18-character key as in OnCmdSearch, built from the row being drawn.
            cBelKey = KeyStr(Data.x_PRJNR,8) + KeyStr(Data.x_BELART,2) + KeyStr(Data.x_BELNR,8);
            switch (nColId)
            {
                case 2003:
                    lBelBetrag = Data.x_Brutto;
                    if (BSH.GetFs99OptLong(9802) == 1)
                    {
                        lBelBetrag = (luBeleg(cBelKey)).m_BRUTTO;
                    }
                    // The open amount is gross minus what is already paid. A value that reads back
                    // as zero is shown blank, as in columns 2004, 2005 and 2011.
                    cCalc = LTrim(SYSTEM.FormatDouble((lBelBetrag) - (Data.x_BezahltSum), 14, 2));
                    if (SYSTEM.CastDouble(cCalc) == 0)
                    {
                        cCalc = "";
                    }
                    break;
                case 2004:
                    cCalc = LTrim(SYSTEM.FormatDouble(GetZahlBetrag(Data.x_PRJNR, Data.x_BELART, Data.x_BELNR), 14, 2));
                    if (SYSTEM.CastDouble(cCalc) == 0)
                    {
                        cCalc = "";
                    }
                    break;
                case 2005:
                    lBelBetrag = Data.x_Brutto;
                    if (BSH.GetFs99OptLong(9802) == 1)
                    {
                        lBelBetrag = (luBeleg(cBelKey)).m_BRUTTO;
                    }
                    // Remainder after this distribution. Example: gross 119.00, paid 19.00,
                    // payment 98.00 and discount 2.00 give zero, so the cell is blank.
                    cCalc = LTrim(SYSTEM.FormatDouble((((lBelBetrag) - (Data.x_BezahltSum)) - (GetZahlBetrag(Data.x_PRJNR, Data.x_BELART, Data.x_BELNR))) - (GetSkontoBetrag(Data.x_PRJNR, Data.x_BELART, Data.x_BELNR)), 14, 2));
                    if (SYSTEM.CastDouble(cCalc) == 0)
                    {
                        cCalc = "";
                    }
                    break;
                case 2006:
                    cCalc = BSH.Main.CalcBelArtPicture(Data.x_BELART);
                    break;
                case 2007:
                    // The status 0, 1 or 2 from GetBelegStatus is turned into a picture by the
                    // dunning helper.
                    cCalc = oMahn.CalcMahnBelStatusPicture(GetBelegStatus(Data));
                    break;
                case 2008:
                    // The gross is shown as is; unlike the open amount, a zero is not blanked.
                    lBelBetrag = Data.x_Brutto;
                    if (BSH.GetFs99OptLong(9802) == 1)
                    {
                        lBelBetrag = (luBeleg(cBelKey)).m_BRUTTO;
                    }
                    cCalc = LTrim(SYSTEM.FormatDouble(lBelBetrag, 14, 2));
                    break;
                case 2009:
                    cCalc = BSH.DateStr(Data.x_BELDATUM);
                    if (BSH.GetFs99OptLong(9802) == 1)
                    {
                        // The date is assembled from the looked-up document's day, month and year
                        // in dotted form. The repeated luBeleg calls search again only when the
                        // cached record holds a different key.
                        cCalc = BSH.DateStr((luBeleg(cBelKey)).m_TAG + "." + (luBeleg(cBelKey)).m_MONAT + "." + (luBeleg(cBelKey)).m_JAHR);
                    }
                    // A ten-character date of the form dd.mm.yyyy is shortened to dd.mm.yy by
                    // keeping the first six and the last two characters.
                    if (Len(cCalc) == 10)
                    {
                        cCalc = Left(cCalc, 6) + Right(cCalc, 2);
                    }
                    break;
                // The due date is the document date plus the due days, taken from the looked-up
                // document when option 9802 is 1.
                case 2010:
                    if (BSH.GetFs99OptLong(9802) == 1)
                    {
                        cCalc = BSH.DateStr((luBeleg(cBelKey)).m_TAG + "." + (luBeleg(cBelKey)).m_MONAT + "." + (luBeleg(cBelKey)).m_JAHR);
                        cCalc = BSH.DateCalc(cCalc, (luBeleg(cBelKey)).m_FAELLTAGE);
                    }
                    else
                    {
                        cCalc = BSH.DateCalc(BSH.DateStr(Data.x_BELDATUM), Data.x_Faelligkeit);
                    }
                    // A stored x_FDatum replaces the computed due date, unless DateStr renders it
                    // as "00.00.0000".
                    if (BSH.DateStr(Data.x_FDatum) != "00.00.0000")
                    {
                        cCalc = BSH.DateStr(Data.x_FDatum);
                    }
                    if (Len(cCalc) == 10)
                    {
                        cCalc = Left(cCalc, 6) + Right(cCalc, 2);
                    }
                    break;
                case 2011:
                    cCalc = LTrim(SYSTEM.FormatDouble(GetSkontoBetrag(Data.x_PRJNR, Data.x_BELART, Data.x_BELNR), 14, 2));
                    if (SYSTEM.CastDouble(cCalc) == 0)
                    {
                        cCalc = "";
                    }
                    break;
                case 2012:
                    lBelBetrag = Data.x_Brutto;
                    // The discount rate follows the same source switch as the gross.
                    lBelSkontoSatz = Data.x_SkontoSatz;
                    if (BSH.GetFs99OptLong(9802) == 1)
                    {
                        lBelBetrag = (luBeleg(cBelKey)).m_BRUTTO;
                        lBelSkontoSatz = (luBeleg(cBelKey)).m_SKONTOSATZ;
                    }
                    // Discount by rate: a gross of 200.00 at rate 2 gives 4.00. Unlike the blanked
                    // columns, a zero shows as 0.00.
                    lBelSkonto = (lBelBetrag) * (lBelSkontoSatz) / (100.0);
                    cCalc = LTrim(SYSTEM.FormatDouble(lBelSkonto, 14, 2));
                    break;
            }
            return cCalc;
        }
        /// <summary>
        /// Casts any record object to IsaRecord and wraps its inner record in a new CZahlBelege, so
        /// the status logic reads the same x_ fields as the grid.
        /// </summary>
        public int GetBelegStatus(object xRec)
        {
            return private_GetBelegStatus(xRec != null ? new CZahlBelege(((saRecordLib.IsaRecord)xRec).innerRecord) : null);
        }

        /// <summary>
        /// Returns 0 when the dunning plan has no entry for the row's stage, or when the document
        /// is not past due with a balance. It returns 1 when past due, and 2 when past due but the
        /// stage's waiting days after the due date have not yet run out.
        /// </summary>
        private int private_GetBelegStatus(/* ZahlBelege */IZahlBelege xRec)
        {
            int nRetVal = 0;
            int MTageHelf = 0;
            double dBelRest = 0.0;
            string cDatum = "";
            string cBelDatum = "";
            string cMTages = "";
            string cBelKey = "";
            cBelKey = KeyStr(xRec.x_PRJNR,8) + KeyStr(xRec.x_BELART,2) + KeyStr(xRec.x_BELNR,8);
            nRetVal = 0;
            // Open balance; the gross comes from the looked-up document when option 9802 is 1.
            dBelRest = (xRec.x_Brutto) - (xRec.x_BezahltSum);
            if (BSH.GetFs99OptLong(9802) == 1)
            {
                dBelRest = ((luBeleg(cBelKey)).m_BRUTTO) - (xRec.x_BezahltSum);
            }
            SYSTEM.CastLong(xRec.x_BELART);
            MTageHelf = 0;
            (recPlan).CurrentKey = (int)0;
            // The plan is searched with key 0 using "00" followed by the dunning stage formatted
            // to two characters, a 4-character key. Without a match the status stays 0.
            if ((recPlan).FindFirst("00" + SYSTEM.FormatLong(xRec.x_MahnStufe, 2), 4))
            {
                MTageHelf = recPlan.m_WarteTage;
            }
            else
            {
                return nRetVal;
            }
            // The result of DateStr("H") is the reference date that the due date and the waiting
            // period are compared against.
            cDatum = BSH.DateStr("H");
            cBelDatum = BSH.DateStr(xRec.x_FDatum);
            // Without a stored due date, the due date is computed from the document date plus the
            // due days, as in column 2010.
            if (cBelDatum == "00.00.0000" || cBelDatum == "01.01.1900")
            {
                if (BSH.GetFs99OptLong(9802) == 1)
                {
                    cBelDatum = BSH.DateStr((luBeleg(cBelKey)).m_TAG + "." + (luBeleg(cBelKey)).m_MONAT + "." + (luBeleg(cBelKey)).m_JAHR);
                    // The due days of the looked-up document are added to its own date.
                    cBelDatum = BSH.DateCalc(cBelDatum, (luBeleg(cBelKey)).m_FAELLTAGE);
                }
                else
                {
                    cBelDatum = BSH.DateStr(xRec.x_BELDATUM);
                    cBelDatum = BSH.DateCalc(cBelDatum, xRec.x_Faelligkeit);
                }
            }
            // End of the waiting period: the due date plus the plan's waiting days.
            cMTages = BSH.DateCalc(BSH.DateStr(cBelDatum), MTageHelf);
            // auch wenn nur noch etwas restrechnungsfeeernd ist, soll das rote Kreuz rot sein, der Restbetrag muss > 0 sein
            if ((((xRec.x_Brutto) > 0) && (dBelRest > 0)) || (((xRec.x_Brutto) < 0) && (dBelRest < 0)))
            {
                // Reached only when balance and gross share a sign, so negative documents with a
                // negative balance count too. Example: due on day N with 14 waiting days; a
                // reference date of N+5 gives 2, N+20 gives 1, and day N itself gives 0.
                if (Taganzahl(cDatum) > Taganzahl(cBelDatum))
                {
                    nRetVal = 1;
                    if (Taganzahl(cMTages) >= Taganzahl(cDatum))
                    {
                        nRetVal = 2;
                    }
                }
            }
            return nRetVal;
        }
        /// <summary>
        /// Reads the payment stored for one document from the distribution table by its
        /// 18-character key. Returns 0 when the table is empty or has no entry.
        /// </summary>
        public double GetZahlBetrag(string pPrjNr, string pBelArt, string pBelNr)
        {
            double GetZahlBetragRet = 0.0;
            GetZahlBetragRet = 0;
            // Each read and write of m_Tmp in this class sits behind this IsEmpty check.
            if (!SYSTEM.IsEmpty(Param.m_Tmp))
            {
                if ((Param.m_Tmp).FindFirst(KeyStr(pPrjNr,8) + KeyStr(pBelArt,2) + KeyStr(pBelNr,8), 18))
                {
                    GetZahlBetragRet = Param.m_Tmp.m_Betrag;
                }
            }
            return GetZahlBetragRet;
        }
        /// <summary>
        /// Updates the document's entry when it is found, otherwise adds one. The amount is rounded
        /// to two decimals, so 12.3456 is stored as 12.35. Returns true in every case, including
        /// when the table is empty.
        /// </summary>
        public bool SetZahlBetrag(string pPrjNr, string pBelArt, string pBelNr, double pBetrag)
        {
            bool SetZahlBetragRet = false;
            if (!SYSTEM.IsEmpty(Param.m_Tmp))
            {
                if ((Param.m_Tmp).FindFirst(KeyStr(pPrjNr,8) + KeyStr(pBelArt,2) + KeyStr(pBelNr,8), 18))
                {
                    Param.m_Tmp.m_Betrag = SYSTEM.Round(pBetrag, 2);
                    (Param.m_Tmp).Update();
                }
                else
                {
                    (Param.m_Tmp).SeekTo(0);
                    Param.m_Tmp.m_PRJNR = pPrjNr;
                    Param.m_Tmp.m_BELART = pBelArt;
                    Param.m_Tmp.m_BELNR = pBelNr;
                    Param.m_Tmp.m_Betrag = SYSTEM.Round(pBetrag, 2);
                    (Param.m_Tmp).Insert();
                }
                // An entry left with neither payment nor discount is deleted, so the table keeps
                // only documents that take part in the distribution.
                if (Param.m_Tmp.m_Betrag == 0 && Param.m_Tmp.m_Skonto == 0)
                {
                    (Param.m_Tmp).Delete();
                }
            }
            SetZahlBetragRet = true;
            return SetZahlBetragRet;
        }
        /// <summary>
        /// Rebuilds the rest from scratch: the rounded parameter amount minus every payment in the
        /// table; discounts are not subtracted. Example: an amount of 100.00 with entries of 60.00
        /// and 40.00 gives 0.
        /// </summary>
        public bool RestNeuBerechnen()
        {
            bool RestNeuBerechnenRet = false;
            int tmpPuffer = 0;
            tmpPuffer = 0;
            nRest = SYSTEM.Round(Param.m_Betrag, 2);
            if (!SYSTEM.IsEmpty(Param.m_Tmp))
            {
                (Param.m_Tmp).GoTop();
                // The walk stops when Recno is not positive or when GoNext leaves Recno unchanged.
                // tmpPuffer starts at 0, so a first record with a positive Recno always enters the
                // loop.
                while ((Param.m_Tmp).Recno > 0 && tmpPuffer != (Param.m_Tmp).Recno)
                {
                    tmpPuffer = (Param.m_Tmp).Recno;
                    nRest = SYSTEM.Round(nRest, 2) - SYSTEM.Round(Param.m_Tmp.m_Betrag, 2);
                    (Param.m_Tmp).GoNext();
                }
            }
            RestNeuBerechnenRet = true;
            return RestNeuBerechnenRet;
        }
        /// <summary>
        /// Keeps lookupBeleg on the requested document and returns that shared record. It searches
        /// only when the key differs from the one the record currently holds.
        /// </summary>
        public /* Belege */IBelege luBeleg(string cBelKey)
        {
            string ctmp = "";
            ctmp = KeyStr(lookupBeleg.m_PRJNR,8) + KeyStr(lookupBeleg.m_BELEGART,2) + KeyStr(lookupBeleg.m_BELEGNR,8);
            // Both keys are padded to 18 before comparing, so shorter input keys compare on equal
            // terms.
            if (KeyStr(cBelKey,18) != KeyStr(ctmp,18))
            {
                (lookupBeleg).CurrentKey = (int)0;
                (lookupBeleg).FindFirst(KeyStr(cBelKey,18), 18);
            }
            return lookupBeleg;
        }
        /// <summary>
        /// Same lookup as GetZahlBetrag, but returns the stored discount.
        /// </summary>
        public double GetSkontoBetrag(string pPrjNr, string pBelArt, string pBelNr)
        {
            double GetSkontoBetragRet = 0.0;
            GetSkontoBetragRet = 0;
            if (!SYSTEM.IsEmpty(Param.m_Tmp))
            {
                if ((Param.m_Tmp).FindFirst(KeyStr(pPrjNr,8) + KeyStr(pBelArt,2) + KeyStr(pBelNr,8), 18))
                {
                    GetSkontoBetragRet = Param.m_Tmp.m_Skonto;
                }
            }
            return GetSkontoBetragRet;
        }
        /// <summary>
        /// Mirror of SetZahlBetrag for the discount field, with the same rounding, insert, delete
        /// and return rules.
        /// </summary>
        public bool SetSkontoBetrag(string pPrjNr, string pBelArt, string pBelNr, double pSkonto)
        {
            bool SetSkontoBetragRet = false;
            if (!SYSTEM.IsEmpty(Param.m_Tmp))
            {
                if ((Param.m_Tmp).FindFirst(KeyStr(pPrjNr,8) + KeyStr(pBelArt,2) + KeyStr(pBelNr,8), 18))
                {
                    Param.m_Tmp.m_Skonto = SYSTEM.Round(pSkonto, 2);
                    (Param.m_Tmp).Update();
                }
                else
                {
                    (Param.m_Tmp).SeekTo(0);
                    Param.m_Tmp.m_PRJNR = pPrjNr;
                    Param.m_Tmp.m_BELART = pBelArt;
                    Param.m_Tmp.m_BELNR = pBelNr;
                    Param.m_Tmp.m_Skonto = SYSTEM.Round(pSkonto, 2);
                    (Param.m_Tmp).Insert();
                }
                if (Param.m_Tmp.m_Betrag == 0 && Param.m_Tmp.m_Skonto == 0)
                {
                    (Param.m_Tmp).Delete();
                }
            }
            SetSkontoBetragRet = true;
            return SetSkontoBetragRet;
        }
        /// <summary>
        /// Turns a date string, normalised through DateStr first, into a day number, so that dates
        /// can be compared as integers.
        /// </summary>
        public int Taganzahl(string pDatum)
        {
            return craftsMgt.craftsMgtTools.DateToTagzahl(craftsMgt.craftsMgtTools.DateFromString(BSH.DateStr(pDatum)));
        }
        // ---------------------------------------
        // 			Toolbar (Static, Edit)
        // ---------------------------------------
        public void OnSelect_Toolbar()
        {
            // Shows the toolbar subform, which CreateSubFormByName builds, and fills its controls
            // at once.
            FORM.SetSubForm("Toolbar", 0, 0);
            UpdateSubform();
        }
        /// <summary>
        /// The four Source methods feed the toolbar edits: customer number, customer name from
        /// recKunde, the full amount and the current rest.
        /// </summary>
        public object Source_Toolbar_C2003()
        {
            return Param.m_Kunde;
        }
        public object Source_Toolbar_C2004()
        {
            return (recKunde).m_Name1;
        }
        public object Source_Toolbar_C2005()
        {
            return LTrim(SYSTEM.FormatDouble(Param.m_Betrag, 14, 2));
        }
        public object Source_Toolbar_C2006()
        {
            // Shows nRest as of the last RestNeuBerechnen and the last toolbar update.
            return LTrim(SYSTEM.FormatDouble(nRest, 14, 2));
        }
        /// <summary>
        /// Only the name "Toolbar" is handled; any other name yields null.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            if (bsName == "Toolbar")
            {
                return CreateSubForm_Toolbar();
            }
            return null;
        }
        public override string GetAutoDlgPages()
        {
            return "";
        }
        // ---------------------------------------
        // 				Create Sub Forms
        // ---------------------------------------
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            // Each control is added only when OnBeforeCreateSubFormControl allows its id, and
            // OnAfterCreateSubFormControl receives it once added. Ids 1001 to 1004 are static
            // labels and 2003 to 2006 are edits.
            ICraftsSubForm SubFormRet = null;
            SubFormRet = FORM.Create_SubForm("Toolbar");
            if (OnBeforeCreateSubFormControl(SubFormRet, (int)1001))
            {
                IVbsStatic obj_Toolbar_IVbsStatic_1001 = null;
                obj_Toolbar_IVbsStatic_1001 = Create_Toolbar_IVbsStatic_1001();
                SubFormRet.AddControl(obj_Toolbar_IVbsStatic_1001);
                OnAfterCreateSubFormControl(SubFormRet, (int)1001, obj_Toolbar_IVbsStatic_1001);
                obj_Toolbar_IVbsStatic_1001 = null;
            }
            if (OnBeforeCreateSubFormControl(SubFormRet, (int)1002))
            {
                IVbsStatic obj_Toolbar_IVbsStatic_1002 = null;
                obj_Toolbar_IVbsStatic_1002 = Create_Toolbar_IVbsStatic_1002();
                SubFormRet.AddControl(obj_Toolbar_IVbsStatic_1002);
                OnAfterCreateSubFormControl(SubFormRet, (int)1002, obj_Toolbar_IVbsStatic_1002);
                obj_Toolbar_IVbsStatic_1002 = null;
            }
            if (OnBeforeCreateSubFormControl(SubFormRet, (int)1003))
            {
                IVbsStatic obj_Toolbar_IVbsStatic_1003 = null;
                obj_Toolbar_IVbsStatic_1003 = Create_Toolbar_IVbsStatic_1003();
                SubFormRet.AddControl(obj_Toolbar_IVbsStatic_1003);
                OnAfterCreateSubFormControl(SubFormRet, (int)1003, obj_Toolbar_IVbsStatic_1003);
                obj_Toolbar_IVbsStatic_1003 = null;
            }
            if (OnBeforeCreateSubFormControl(SubFormRet, (int)1004))
            {
                IVbsStatic obj_Toolbar_IVbsStatic_1004 = null;
                obj_Toolbar_IVbsStatic_1004 = Create_Toolbar_IVbsStatic_1004();
                SubFormRet.AddControl(obj_Toolbar_IVbsStatic_1004);
                OnAfterCreateSubFormControl(SubFormRet, (int)1004, obj_Toolbar_IVbsStatic_1004);
                obj_Toolbar_IVbsStatic_1004 = null;
            }
            if (OnBeforeCreateSubFormControl(SubFormRet, (int)2003))
            {
                IVbsEdit obj_Toolbar_IVbsEdit_2003 = null;
                obj_Toolbar_IVbsEdit_2003 = Create_Toolbar_IVbsEdit_2003();
                SubFormRet.AddControl(obj_Toolbar_IVbsEdit_2003);
                OnAfterCreateSubFormControl(SubFormRet, (int)2003, obj_Toolbar_IVbsEdit_2003);
                obj_Toolbar_IVbsEdit_2003 = null;
            }
            if (OnBeforeCreateSubFormControl(SubFormRet, (int)2004))
            {
                IVbsEdit obj_Toolbar_IVbsEdit_2004 = null;
                obj_Toolbar_IVbsEdit_2004 = Create_Toolbar_IVbsEdit_2004();
                SubFormRet.AddControl(obj_Toolbar_IVbsEdit_2004);
                OnAfterCreateSubFormControl(SubFormRet, (int)2004, obj_Toolbar_IVbsEdit_2004);
                obj_Toolbar_IVbsEdit_2004 = null;
            }
            if (OnBeforeCreateSubFormControl(SubFormRet, (int)2005))
            {
                IVbsEdit obj_Toolbar_IVbsEdit_2005 = null;
                obj_Toolbar_IVbsEdit_2005 = Create_Toolbar_IVbsEdit_2005();
                SubFormRet.AddControl(obj_Toolbar_IVbsEdit_2005);
                OnAfterCreateSubFormControl(SubFormRet, (int)2005, obj_Toolbar_IVbsEdit_2005);
                obj_Toolbar_IVbsEdit_2005 = null;
            }
            if (OnBeforeCreateSubFormControl(SubFormRet, (int)2006))
            {
                IVbsEdit obj_Toolbar_IVbsEdit_2006 = null;
                obj_Toolbar_IVbsEdit_2006 = Create_Toolbar_IVbsEdit_2006();
                SubFormRet.AddControl(obj_Toolbar_IVbsEdit_2006);
                OnAfterCreateSubFormControl(SubFormRet, (int)2006, obj_Toolbar_IVbsEdit_2006);
                obj_Toolbar_IVbsEdit_2006 = null;
            }
            return SubFormRet;
        }
        // ---------------------------------------
        // Toolbar IVbsStatic (C1001)
        // ---------------------------------------
        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            IVbsStatic Create_Toolbar_IVbsStatic_1001Ret = null;
            // This label is created hidden; nothing in this class makes it visible.
            Create_Toolbar_IVbsStatic_1001Ret = FORM.Create_IVbsStatic("C1001");
            Create_Toolbar_IVbsStatic_1001Ret.Text = "Suchen nach";
            Create_Toolbar_IVbsStatic_1001Ret.x = (int)4;
            Create_Toolbar_IVbsStatic_1001Ret.y = (int)5;
            Create_Toolbar_IVbsStatic_1001Ret.cx = (int)40;
            Create_Toolbar_IVbsStatic_1001Ret.cy = (int)8;
            Create_Toolbar_IVbsStatic_1001Ret.Visible = false;
            Create_Toolbar_IVbsStatic_1001Ret.Enabled = true;
            Create_Toolbar_IVbsStatic_1001Ret.InputType = craftsInputType.Static;
            return Create_Toolbar_IVbsStatic_1001Ret;
        }
        // ---------------------------------------
        // Toolbar IVbsStatic (C1002)
        // ---------------------------------------
        private IVbsStatic Create_Toolbar_IVbsStatic_1002()
        {
            IVbsStatic Create_Toolbar_IVbsStatic_1002Ret = null;
            Create_Toolbar_IVbsStatic_1002Ret = FORM.Create_IVbsStatic("C1002");
            Create_Toolbar_IVbsStatic_1002Ret.Text = "Kunde";
            Create_Toolbar_IVbsStatic_1002Ret.x = (int)4;
            Create_Toolbar_IVbsStatic_1002Ret.y = (int)5;
            Create_Toolbar_IVbsStatic_1002Ret.cx = (int)20;
            Create_Toolbar_IVbsStatic_1002Ret.cy = (int)8;
            Create_Toolbar_IVbsStatic_1002Ret.Visible = true;
            Create_Toolbar_IVbsStatic_1002Ret.Enabled = true;
            Create_Toolbar_IVbsStatic_1002Ret.InputType = craftsInputType.Static;
            return Create_Toolbar_IVbsStatic_1002Ret;
        }
        // ---------------------------------------
        // Toolbar IVbsStatic (C1003)
        // ---------------------------------------
        private IVbsStatic Create_Toolbar_IVbsStatic_1003()
        {
            IVbsStatic Create_Toolbar_IVbsStatic_1003Ret = null;
            Create_Toolbar_IVbsStatic_1003Ret = FORM.Create_IVbsStatic("C1003");
            Create_Toolbar_IVbsStatic_1003Ret.Text = "Betrag";
            Create_Toolbar_IVbsStatic_1003Ret.x = (int)-132;
            Create_Toolbar_IVbsStatic_1003Ret.y = (int)5;
            Create_Toolbar_IVbsStatic_1003Ret.cx = (int)20;
            Create_Toolbar_IVbsStatic_1003Ret.cy = (int)8;
            Create_Toolbar_IVbsStatic_1003Ret.Visible = true;
            Create_Toolbar_IVbsStatic_1003Ret.Enabled = true;
            Create_Toolbar_IVbsStatic_1003Ret.InputType = craftsInputType.Static;
            return Create_Toolbar_IVbsStatic_1003Ret;
        }
        // ---------------------------------------
        // Toolbar IVbsStatic (C1004)
        // ---------------------------------------
        private IVbsStatic Create_Toolbar_IVbsStatic_1004()
        {
            IVbsStatic Create_Toolbar_IVbsStatic_1004Ret = null;
            Create_Toolbar_IVbsStatic_1004Ret = FORM.Create_IVbsStatic("C1004");
            Create_Toolbar_IVbsStatic_1004Ret.Text = "Rest";
            Create_Toolbar_IVbsStatic_1004Ret.x = (int)-58;
            Create_Toolbar_IVbsStatic_1004Ret.y = (int)5;
            Create_Toolbar_IVbsStatic_1004Ret.cx = (int)20;
            Create_Toolbar_IVbsStatic_1004Ret.cy = (int)8;
            Create_Toolbar_IVbsStatic_1004Ret.Visible = true;
            Create_Toolbar_IVbsStatic_1004Ret.Enabled = true;
            Create_Toolbar_IVbsStatic_1004Ret.InputType = craftsInputType.Static;
            return Create_Toolbar_IVbsStatic_1004Ret;
        }
        // ---------------------------------------
        // Toolbar IVbsEdit (C2003)
        // ---------------------------------------
        private IVbsEdit Create_Toolbar_IVbsEdit_2003()
        {
            IVbsEdit Create_Toolbar_IVbsEdit_2003Ret = null;
            // The edits are not tab stops and get their displayed value through OnGetSource; this
            // one reads Source_Toolbar_C2003, and the other three follow the same pattern.
            Create_Toolbar_IVbsEdit_2003Ret = FORM.Create_IVbsEdit("C2003");
            Create_Toolbar_IVbsEdit_2003Ret.Text = "Kunde";
            Create_Toolbar_IVbsEdit_2003Ret.x = (int)25;
            Create_Toolbar_IVbsEdit_2003Ret.y = (int)3;
            Create_Toolbar_IVbsEdit_2003Ret.cx = (int)30;
            Create_Toolbar_IVbsEdit_2003Ret.cy = (int)12;
            Create_Toolbar_IVbsEdit_2003Ret.Visible = true;
            Create_Toolbar_IVbsEdit_2003Ret.Enabled = true;
            Create_Toolbar_IVbsEdit_2003Ret.TabStop = false;
            Create_Toolbar_IVbsEdit_2003Ret.BackColor = (int)0xC0C0C0;
            Create_Toolbar_IVbsEdit_2003Ret.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2003);
            return Create_Toolbar_IVbsEdit_2003Ret;
        }
        // ---------------------------------------
        // Toolbar IVbsEdit (C2004)
        // ---------------------------------------
        private IVbsEdit Create_Toolbar_IVbsEdit_2004()
        {
            IVbsEdit Create_Toolbar_IVbsEdit_2004Ret = null;
            Create_Toolbar_IVbsEdit_2004Ret = FORM.Create_IVbsEdit("C2004");
            Create_Toolbar_IVbsEdit_2004Ret.Text = "Name";
            Create_Toolbar_IVbsEdit_2004Ret.x = (int)57;
            Create_Toolbar_IVbsEdit_2004Ret.y = (int)3;
            Create_Toolbar_IVbsEdit_2004Ret.cx = (int)120;
            Create_Toolbar_IVbsEdit_2004Ret.cy = (int)12;
            Create_Toolbar_IVbsEdit_2004Ret.Visible = true;
            Create_Toolbar_IVbsEdit_2004Ret.Enabled = true;
            Create_Toolbar_IVbsEdit_2004Ret.TabStop = false;
            Create_Toolbar_IVbsEdit_2004Ret.BackColor = (int)0xC0C0C0;
            Create_Toolbar_IVbsEdit_2004Ret.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2004);
            return Create_Toolbar_IVbsEdit_2004Ret;
        }
        // ---------------------------------------
        // Toolbar IVbsEdit (C2005)
        // ---------------------------------------
        private IVbsEdit Create_Toolbar_IVbsEdit_2005()
        {
            IVbsEdit Create_Toolbar_IVbsEdit_2005Ret = null;
            Create_Toolbar_IVbsEdit_2005Ret = FORM.Create_IVbsEdit("C2005");
            Create_Toolbar_IVbsEdit_2005Ret.Text = "Betrag";
            Create_Toolbar_IVbsEdit_2005Ret.x = (int)-110;
            Create_Toolbar_IVbsEdit_2005Ret.y = (int)3;
            Create_Toolbar_IVbsEdit_2005Ret.cx = (int)40;
            Create_Toolbar_IVbsEdit_2005Ret.cy = (int)12;
            Create_Toolbar_IVbsEdit_2005Ret.Visible = true;
            Create_Toolbar_IVbsEdit_2005Ret.Enabled = true;
            Create_Toolbar_IVbsEdit_2005Ret.TabStop = false;
            Create_Toolbar_IVbsEdit_2005Ret.BackColor = (int)0xC0C0C0;
            Create_Toolbar_IVbsEdit_2005Ret.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2005);
            return Create_Toolbar_IVbsEdit_2005Ret;
        }
        // ---------------------------------------
        // Toolbar IVbsEdit (C2006)
        // ---------------------------------------
        private IVbsEdit Create_Toolbar_IVbsEdit_2006()
        {
            IVbsEdit Create_Toolbar_IVbsEdit_2006Ret = null;
            Create_Toolbar_IVbsEdit_2006Ret = FORM.Create_IVbsEdit("C2006");
            Create_Toolbar_IVbsEdit_2006Ret.Text = "Rest";
            Create_Toolbar_IVbsEdit_2006Ret.x = (int)-42;
            Create_Toolbar_IVbsEdit_2006Ret.y = (int)3;
            Create_Toolbar_IVbsEdit_2006Ret.cx = (int)40;
            Create_Toolbar_IVbsEdit_2006Ret.cy = (int)12;
            Create_Toolbar_IVbsEdit_2006Ret.Visible = true;
            Create_Toolbar_IVbsEdit_2006Ret.Enabled = true;
            Create_Toolbar_IVbsEdit_2006Ret.TabStop = false;
            Create_Toolbar_IVbsEdit_2006Ret.BackColor = (int)0xC0C0C0;
            // Links the rest display to nRest through Source_Toolbar_C2006.
            Create_Toolbar_IVbsEdit_2006Ret.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2006);
            return Create_Toolbar_IVbsEdit_2006Ret;
        }
    }
}
