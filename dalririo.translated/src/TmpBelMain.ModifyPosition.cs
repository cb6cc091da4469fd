/*
 * Applies the edit options held in oStruct to a single position record, recPos. The record is
 * first re-read after RekuVorlaufdatenUebernehmen, then checked against an optional filter, and
 * then changed step by step: purchase data, master data looked up by PosNr, article number, time,
 * the LohnJN, MatJN and Vk2JN flags, print settings and the ModifySchlegelFromControlData data.
 * Two flags gather what happened along the way. At the end they decide whether the record is saved
 * and whether prices are recalculated with CalcPosition.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    public partial class TmpBelMain : craftsBase.Modules.CDalriRio, dalririo.translated.ITmpBelMain
    {
        private void ModifyPositionFromControlData(dynamic oStruct, craftsMgt.Database.IBelPos recPos, int nLfdNrFirst, int nLfdNrLast)
        {
            bool bModifyNichteisenPreise;
            craftsMgt.Database.IBelPos recTemp;
            bool bEK_Preis_Neuberechnen;
            bool bModifyJN;

            // recTemp is a second instance placed on the same Recno before any edits are made. Its
            // m_VkMat is handed to ValidVkMatLeistung at the end.
            recTemp = recPos.CreateNewInstance();
            recTemp.SeekTo(recPos.Recno);
            // Once this is true, none of the later steps turn it back to false. They can only
            // switch it on.
            bModifyNichteisenPreise = oStruct.Get_ModifyNichteisenPreise() || oStruct.Get_ModifyEinkaufAusStamm();
            // The purchase-price step runs only when the sales price is not calculated and Vk2 is
            // off. A master-data match or a Vk2JN change clears this flag.
            bEK_Preis_Neuberechnen = !oStruct.Get_CalculateVkPreis() && !recPos.m_Vk2JN;
            bModifyJN = false;
            RekuVorlaufdatenUebernehmen(oStruct, recPos, nLfdNrFirst, nLfdNrLast);
            // The record is re-read here, so the filter and the steps after it work on the data
            // left by RekuVorlaufdatenUebernehmen.
            recPos.Refresh();
            if (oStruct.Get_UseFilter() && (CalcRecordFilter(recPos) == false))
            {
                // A record rejected by the filter keeps only the changes made by
                // RekuVorlaufdatenUebernehmen.
                return;
            }
            ModifyEinkaufFromControlData(oStruct, recPos);
            if (this.BSH.TestTable("Stammpositionen"))
            {
                if (oStruct.Get_StammdatenAusPosNr() && (recPos.m_PosNr != ""))
                {
                    craftsMgt.Database.IStammpositionen recStammTmp;

                    recStammTmp = Create_Stammpositionen();
                    if (recStammTmp.FindFirst(KeyStr(recPos.m_PosNr, 20), 20) == false)
                    {
                        // This is the fallback lookup. The key is built from 18 characters with
                        // two leading spaces, so its width stays at 20.
                        recStammTmp.FindFirst("  " + KeyStr(recPos.m_PosNr, 18), 20);
                    }
                    // A nonzero Recno means one of the two lookups found a master record.
                    if (recStammTmp.Recno != 0)
                    {
                        SetPositionStammdaten(recPos, recStammTmp, true);
                        bEK_Preis_Neuberechnen = false;
                        bModifyNichteisenPreise = true;
                    }
                }
            }
            TestBuildArtNrFromPosNr(oStruct, recPos);
            if (oStruct.Get_ZeitAusStamm() && this.BSH.TestTable("Stammpositionen"))
            {
                craftsMgt.Database.IStammpositionen recStammTmp;

                recStammTmp = Create_Stammpositionen();
                if (recStammTmp.FindFirst(KeyStr(recPos.m_ArtNr, 20), 20))
                {
                    // A stored time of zero or less leaves the position's time as it was.
                    if (recStammTmp.m_Zeit > 0)
                    {
                        recPos.o_Zeit = recStammTmp.m_Zeit;
                        bModifyNichteisenPreise = true;
                        bModifyJN = true;
                    }
                }
            }
            if (oStruct.Get_ModifyLohnJN())
            {
                recPos.o_LohnJN = oStruct.Get_NewLohnJN();
                bModifyNichteisenPreise = true;
                bModifyJN = true;
            }
            if (oStruct.Get_ModifyMatJN())
            {
                recPos.o_MatJN = oStruct.Get_NewMatJN();
                bModifyNichteisenPreise = true;
                bModifyJN = true;
            }
            if (oStruct.Get_ModifyVK2JN())
            {
                // The current Vk1 values are copied into Vk2 only when Vk2 was off, and this
                // happens before the flag itself changes.
                if (oStruct.Get_SetVK2Current() && !recPos.m_Vk2JN)
                {
                    recPos.o_Vk2Mat = CalcFieldX(recPos, "Vk1Mat", false);
                    recPos.o_Vk2Lohn = CalcFieldX(recPos, "Vk1Lohn", false);
                }
                recPos.o_Vk2JN = oStruct.Get_NewVK2JN();
                bModifyNichteisenPreise = true;
                bEK_Preis_Neuberechnen = false;
                bModifyJN = true;
            }
            // Print-setting changes are written straight away, whether or not any other step made
            // a change.
            if (TestModifyDruckEinstellungen(oStruct, recPos))
            {
                recPos.o_Saved = false;
                recPos.Update();
            }
            if (ModifySchlegelFromControlData(oStruct, recPos))
            {
                bModifyJN = true;
                bModifyNichteisenPreise = true;
            }
            if (bModifyJN)
            {
                recPos.o_Saved = false;
                recPos.Update();
            }
            if (bModifyNichteisenPreise)
            {
                CalcPosition(recPos, true, true, false, false);
                // Vk2JN is checked again after CalcPosition. ValidVkMatLeistung is given the VkMat
                // value read before the edits.
                if (bEK_Preis_Neuberechnen && (recPos.m_Vk2JN == false))
                {
                    ValidVkMatLeistung(recPos, recTemp.m_VkMat);
                    recPos.o_Saved = false;
                }
                recPos.Update();
            }
        }
    }
}
