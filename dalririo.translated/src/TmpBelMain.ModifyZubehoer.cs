/*
 * Applies control data from a dynamic structure to one position record, running the Einkauf,
 * article-number, print-setting and Schlegel steps in a fixed order and saving the record after
 * each step that reports a change.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace dalririo.translated
{
    public partial class TmpBelMain : craftsBase.Modules.CDalriRio, ITmpBelMain
    {
        private void ModifyZubehoerFromControlData(dynamic oStruct, craftsMgt.Database.IBelPos recPos)
        {
            if (oStruct.Get_UseFilter())
            {
                // With the filter on, a record that fails CalcRecordFilter gets none of the steps.
                if (!CalcRecordFilter(recPos))
                {
                    return;
                }
            }
            if (ModifyEinkaufFromControlData(oStruct, recPos))
            {
                // Recalculates Zubehoer only when ModifyEinkaufFromControlData reports a change.
                CalcPosZubehoer(recPos);
                recPos.o_Saved = false;
                recPos.Update();
            }
            TestBuildArtNrFromPosNr(oStruct, recPos);
            if (TestModifyDruckEinstellungen(oStruct, recPos))
            {
                // The record is written again here, so one call can update it twice.
                recPos.o_Saved = false;
                recPos.Update();
            }
            ModifySchlegelFromControlData(oStruct, recPos);
        }
    } // class TmpBelMain
} // namespace dalririo.translated
