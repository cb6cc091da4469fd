using craftsBase.Modules;
using saRecordLib;
using craftsBase.Interfaces;
using craftsMgt.Database;
using System.IO;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Recursive walk over the children of oParent. Satzart 1 and title lines (4) descend
        /// again, so the whole subtree is handled. nLfdNrFirst and nLfdNrLast stay fixed for the
        /// whole walk, so the progress bar spans the complete range.
        /// </summary>
        private void RekuVorlaufdatenUebernehmen(dynamic oStruct, IBelPos oParent, int nLfdNrFirst, int nLfdNrLast)
        {
            //-- SwitchComment TmpBelMain.vbs File: 2669 to 2810
            // Auf der Resteplatte hat das Bestellrecordset (Zeilen) die Lfd_Nr fortlaufend.
            // m.a.W.: Es existiert nur diese Satzart.
            //-- SwitchComment TmpBelMain.vbs File: 2674 to 2720
            for (IBelPos recPos = GetFirstChild(oParent); !(SYSTEM.IsEmpty(recPos)); recPos = GetNextSibling(recPos))
            {
                // Progress comes from the line's Lfd_Nr within the first..last range. This assumes
                // Lfd_Nr runs in order of the walk.
                BSH.BreakPercent = PrivCalcPercent(nLfdNrFirst, SYSTEM.CastLong(recPos.m_LfdNr), nLfdNrLast);
                // Yields to the message loop on every line so the UI stays responsive and the
                // progress display refreshes.
                BSH.Main.MsgYield();
                // Satzart values not listed here are skipped without any change.
                switch (recPos.m_SatzArt)
                {
                    case 1:
                        RekuVorlaufdatenUebernehmen(oStruct, recPos, nLfdNrFirst, nLfdNrLast);
                        break;

                    case 4:
                        ModifyTitelFromControlData(oStruct, recPos, nLfdNrFirst, nLfdNrLast);
                        break;

                    case 6:
                        ModifyPaketFromControlData(oStruct, recPos, nLfdNrFirst, nLfdNrLast);
                        break;

                    case 7:
                        ModifyPositionFromControlData(oStruct, recPos, nLfdNrFirst, nLfdNrLast);
                        break;

                    case 8:
                        ModifyZubehoerFromControlData(oStruct, recPos);
                        break;
                }
            }
        }
        private void ModifyTitelFromControlData(dynamic oStruct, IBelPos recPos, int nLfdNrFirst, int nLfdNrLast)
        {
            // The children are processed before the title's own filter check. A title that fails
            // the filter still has its packages and positions updated.
            RekuVorlaufdatenUebernehmen(oStruct, recPos, nLfdNrFirst, nLfdNrLast);
            //-- SwitchComment TmpBelMain.vbs File: 2772 to 2787
            // Hier kommt die Prozedur rein, die einen Titelsatz auf gültigkeit prüft.
            // Zb. Titel soll in Ausgaben, die nach dem 31.12.2016 gelten ausgedruckt werden.
            if ((oStruct.Get_UseFilter()) && (!(CalcRecordFilter(recPos))))
            {
                // Only the title's own print settings are left unchanged when the filter rejects
                // it.
                return;
            }
            if (TestModifyTitelDruckEinst(oStruct, recPos))
            {
                // Clearing o_Saved marks the record as dirty before Update, so the changed print
                // settings get written back.
                recPos.o_Saved = false;
                (recPos).Update();
            }
        }
    }
}
