/*
 * Builds a temporary MwSt total table for a report over a date range. OnBeforeReport reads the
 * range from the parameter string, and CheckMwstCalculation walks documents by date, calculating
 * missing per-document MwSt rows and passing each row to AddToTempSummen. That method inserts the
 * row as a detail and adds it into a total row keyed by the placeholder values from DalriRioMain,
 * so DalriRioMain has to run first. Documents that still have no rows after calculation get rows
 * built from their header fields by AddFromAmvz.
 */
using System;
using System.Runtime.InteropServices;
using saRecordLib;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;

namespace dalririo.translated
{
    /// VBS-MODUL-GUID: 7435426D-10C0-4B3A-9CA3-BF800002EFA1
    /// Allgemeines BelegERP
    /// 
    /// Modul: RP0411_BeforeReport
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800002EFA1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class rp0411_OnBeforeReport: CDalriRio, Irp0411_OnBeforeReport
    {
        public rp0411_OnBeforeReport(CVbsFormModule param_Form)
            : base(param_Form)
        {
        }



        public string tmpPrjNr { get; set; }
        public string tmpBelArt { get; set; }
        public string tmpBelNr { get; set; }
        public string tmpTableName { get; set; }

        public override void DalriRioMain()
        {
            // The placeholder parts are 8, 2 and 8 characters long, matching the project,
            // document-type and document-number key parts, so total rows fill the same 18 leading
            // key columns as real rows.
            this.tmpPrjNr = "REPORT##";
            this.tmpBelArt = "##";
            this.tmpBelNr = "RA#BUCH#";
            tmpTableName = "rp0411_BelegMwstSummen";
        }

        private rp0411_OnBeforeReport ThisObject()
        {
            return this;
        }


        public override void OnInit()
        {

        }

        public override void OnDestroy()
        {

        }
        public void OnBeforeReport(string bsParams)
        {
            craftsMgtTokenDictionary objDic = new craftsMgtTokenDictionary();
            objDic.AddTokenString(bsParams);
            string VonDatum = BSH.DateStr(objDic.Get("VonDatum"));
            string BisDatum = BSH.DateStr(objDic.Get("BisDatum"));
            // WaitCount is raised for the duration of the calculation and lowered afterwards.
            ++WaitCount;
            CheckMwstCalculation(VonDatum, BisDatum);
            --WaitCount;
        }

        private void CheckMwstCalculation(string VonDatum, string BisDatum)
        {
            string cVonDatum = "";
            string cBisDatum = "";
            IBelege recAmvz;
             IBelegMwstSummen recMwstSummen;
             IBelegMwstSummen recTmpMwstSummen;
             BelegMwstSummenCalc objMwstCalculator;
            int cntAmvz = 0, cntCalc = 0;
            // Dates in DD.MM.YYYY layout are rearranged to YYYYMMDD so they compare as strings
            // against JAHR + MONAT + TAG.
            cVonDatum = SubStr(VonDatum, 7, 4) + SubStr(VonDatum, 4, 2) + SubStr(VonDatum, 1, 2);
            cBisDatum = SubStr(BisDatum, 7, 4) + SubStr(BisDatum, 4, 2) + SubStr(BisDatum, 1, 2);
            recAmvz = Create_Belege();
            recMwstSummen = Create_BelegMwstSummen(false);
            // An earlier table under the same alias is closed first, so the alias can be bound to
            // the temp table freshly opened from xBelegMwstSummen.STR.
            if (BSH.TestTable(tmpTableName)) BSH.CloseTable(tmpTableName);
            BSH.ChangeTableAlias(BSH.OpenTempTable(BSH.Main.GetFoxPath() + "xBelegMwstSummen.STR"), tmpTableName);
            recTmpMwstSummen = new CBelegMwstSummen(BSH.CreateRecord(tmpTableName));
            objMwstCalculator = new BelegMwstSummenCalc(FormModule);
            cntAmvz = 0;
            cntCalc = 0;
            recAmvz.CurrentKey = 10;
            // Key 10 is searched with the full date, then year and month, then year alone. The
            // shorter prefixes can land before the start date, and the check inside the loop
            // filters those documents out.
            if (!(recAmvz.FindFirst(cVonDatum, 8)) && !(recAmvz.FindFirst(cVonDatum, 6)))
            {
                recAmvz.FindFirst(cVonDatum, 4);
            }
            // The walk relies on key 10 ordering by date; it stops at the first document after the
            // end date or when Recno is 0.
            while (recAmvz.Recno != 0 && StringCompare((recAmvz.m_JAHR + recAmvz.m_MONAT) + recAmvz.m_TAG, cBisDatum) <= 0)
            {
                if (StringCompare((recAmvz.m_JAHR + recAmvz.m_MONAT) + recAmvz.m_TAG, cVonDatum) >= 0)
                {
                    recMwstSummen.CurrentKey = 0;
                    // The 18-character key is project (8), document type (2) and document number
                    // (8). A document without rows is calculated once and then searched again.
                    if (!recMwstSummen.FindFirst(KeyStr(recAmvz.m_PRJNR, 8) + KeyStr(recAmvz.m_BELEGART, 2) + KeyStr(recAmvz.m_BELEGNR, 8), 18))
                    {
                        objMwstCalculator.CalculateMwst(recAmvz);
                        ++cntCalc;
                    }
                    if (recMwstSummen.FindFirst(KeyStr(recAmvz.m_PRJNR, 8) + KeyStr(recAmvz.m_BELEGART, 2) + KeyStr(recAmvz.m_BELEGNR, 8), 18))
                    {
                        while (recMwstSummen.Recno != 0 && recMwstSummen.m_PrjNr == recAmvz.m_PRJNR && recMwstSummen.m_BelArt == recAmvz.m_BELEGART && recMwstSummen.m_BelNr == recAmvz.m_BELEGNR)
                        {
                            AddToTempSummen(recAmvz, recTmpMwstSummen, recMwstSummen);
                            recMwstSummen.GoNext();
                        }
                    }
                    else
                    {
                        // No rows even after calculation, so rows are built from the document
                        // header.
                        AddFromAmvz(recAmvz, recTmpMwstSummen);
                    }
                    ++cntAmvz;
                }

                recAmvz.GoNext();
            }
            objMwstCalculator = null;
        }

        /// <summary>
        /// Rows whose Netto, Brutto and MWSt are all zero are ignored. Otherwise the row is
        /// inserted as a detail copy and its amounts go into the total row for the same Bereich and
        /// MWStKateg, which is created on first use.
        /// </summary>
        private void AddToTempSummen(IBelege recAmvz, IBelegMwstSummen recTmpMwstSummen, IBelegMwstSummen recMwstSummen)
        {
            string cTempKey = "";
            if (recMwstSummen.m_Netto == 0 && recMwstSummen.m_Brutto == 0 && recMwstSummen.m_MWSt == 0) return;
            recTmpMwstSummen.CopyBufferFrom(recMwstSummen);
            // For document types whose last character is 2, while option 6246 is 0, the detail row
            // gets negated amounts and is later subtracted from the total: Netto 100 gives a
            // detail of -100 and lowers the total by 100.
            if (KeyStrR(recAmvz.m_BELEGART, 1) == "2" && BSH.GetFs99OptLong(6246) == 0)
            {
                recTmpMwstSummen.o_Netto = (0 - recTmpMwstSummen.m_Netto);
                recTmpMwstSummen.o_MWSt = (0 - recTmpMwstSummen.m_MWSt);
                recTmpMwstSummen.o_Brutto = (0 - recTmpMwstSummen.m_Brutto);
            }
            recTmpMwstSummen.Insert();
            // Total key: 18 placeholder characters plus Bereich (1) and MWStKateg (3), 22 in all.
            cTempKey = tmpPrjNr + tmpBelArt + tmpBelNr + KeyStr(recMwstSummen.m_Bereich, 1) + KeyStr(recMwstSummen.m_MWStKateg, 3);
            recTmpMwstSummen.CurrentKey = 0;
            if (!recTmpMwstSummen.FindFirst(cTempKey, 22))
            {
                // A missing total row is inserted with the placeholder key and the source row's
                // Bereich, category, descriptions and rate, then updated below like an existing
                // one.
                recTmpMwstSummen.SeekTo(0);
                recTmpMwstSummen.o_PrjNr = tmpPrjNr;
                recTmpMwstSummen.o_BelArt = tmpBelArt;
                recTmpMwstSummen.o_BelNr = tmpBelNr;
                recTmpMwstSummen.o_Bereich = recMwstSummen.m_Bereich;
                recTmpMwstSummen.o_MWStKateg = recMwstSummen.m_MWStKateg;
                recTmpMwstSummen.o_Bez1 = recMwstSummen.m_Bez1;
                recTmpMwstSummen.o_Bez2 = recMwstSummen.m_Bez2;
                recTmpMwstSummen.o_Satz = recMwstSummen.m_Satz;
                recTmpMwstSummen.Insert();
            }
            if (KeyStrR(recAmvz.m_BELEGART, 1) == "2" && BSH.GetFs99OptLong(6246) == 0)
            {
                recTmpMwstSummen.o_Netto = (recTmpMwstSummen.m_Netto - recMwstSummen.m_Netto);
                recTmpMwstSummen.o_MWSt = (recTmpMwstSummen.m_MWSt - recMwstSummen.m_MWSt);
                recTmpMwstSummen.o_Brutto = (recTmpMwstSummen.m_Brutto - recMwstSummen.m_Brutto);
                recTmpMwstSummen.Update();
            }
            else
            {
                recTmpMwstSummen.o_Netto = (recTmpMwstSummen.m_Netto + recMwstSummen.m_Netto);
                recTmpMwstSummen.o_MWSt = (recTmpMwstSummen.m_MWSt + recMwstSummen.m_MWSt);
                recTmpMwstSummen.o_Brutto = (recTmpMwstSummen.m_Brutto + recMwstSummen.m_Brutto);
                recTmpMwstSummen.Update();
            }
        }

        private void AddFromAmvz(IBelege recAmvz, IBelegMwstSummen recTmpMwstSummen)
        {
            // This record serves only as a field buffer; AddToTempSummen copies its contents into
            // the temp table.
            IBelegMwstSummen recMwstSummen = recTmpMwstSummen.CreateNewInstance();
            recMwstSummen.SeekTo(0);
            recMwstSummen.o_PrjNr = recAmvz.m_PRJNR;
            recMwstSummen.o_BelArt = recAmvz.m_BELEGART;
            recMwstSummen.o_BelNr = recAmvz.m_BELEGNR;
            recMwstSummen.o_Bereich = "G";
            // The category is ? followed by the rounded rate, so a rate of 20 gives ?20; Brutto is
            // recomputed as Netto + MWST.
            recMwstSummen.o_MWStKateg = ("?" + CStr(SYSTEM.Round(recAmvz.m_MWSTSATZ, 0)));
            recMwstSummen.o_Satz = recAmvz.m_MWSTSATZ;
            recMwstSummen.o_Netto = recAmvz.m_NETTO;
            recMwstSummen.o_MWSt = recAmvz.m_MWST;
            recMwstSummen.o_Brutto = (recAmvz.m_NETTO + recAmvz.m_MWST);
            AddToTempSummen(recAmvz, recTmpMwstSummen, recMwstSummen);
            // If the header Brutto differs from Netto + MWST, the difference goes into a second
            // row with Bereich O and category ???: Brutto 120.50 against 100 + 20 adds 0.50 as
            // Netto.
            if (recAmvz.m_BRUTTO != (recAmvz.m_NETTO + recAmvz.m_MWST))
            {
                recMwstSummen.o_Bereich = "O";
                recMwstSummen.o_MWStKateg = "???";
                recMwstSummen.o_Satz = 0;
                recMwstSummen.o_Netto = (recAmvz.m_BRUTTO - (recAmvz.m_NETTO + recAmvz.m_MWST));
                recMwstSummen.o_MWSt = 0d;
                recMwstSummen.o_Brutto = recMwstSummen.m_Netto;
                AddToTempSummen(recAmvz, recTmpMwstSummen, recMwstSummen);
            }
        }
    }
}
