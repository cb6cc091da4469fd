/*
 * Copies cost centre, cost carrier, cost groups and discounts from a source position into a target
 * position and saves it. It then reads the last running number under mBelegKey and passes it to
 * one of the child-copy routines chosen by nVerdichtung. Finally it expands the target in DST.
 */
using craftsBase;
using saRecordLib;
using craftsMgt.Database;
using static craftsBase.Modules.CDalriRio;
using System.Runtime.InteropServices.ComTypes;
using craftsReport;
using System.Windows.Forms;
using craftsMgt;
using dalririo.translated;
using saPdfLib;


namespace dalririo.translated
{
    public partial class TmpBelMain : craftsBase.Modules.CDalriRio, ITmpBelMain
    {
        private void private_VA2Beleg_PosData(TmpBelMain DST, dynamic VAStruct, IBelPos pDst, IBelPos pSrc, int nVerdichtung)
        {
            int argLfdNr = 0;
            BSH.BreakText = "LV Positionen...";


            
            pDst.o_Kst = pSrc.m_Kst;
            // The cost carrier is left untouched on LV root rows; on other rows it is blanked when
            // mIfuerelKtr is set.
            if (pDst.m_SatzArt != BSA_LVROOT) // Ktr
            {
                pDst.o_Ktr = IIF(mIfuerelKtr, "", pSrc.m_Ktr);
            }
            pDst.o_EGruMat = pSrc.m_EGruMat;
            pDst.o_EGruLohn = pSrc.m_EGruLohn;
            pDst.o_RabattVH = pSrc.m_RabattVH;
            pDst.o_RabattDM = pSrc.m_RabattDM;
            pDst.Update();

            // Letzte Lfd.Nummer im Zielbeleg bestimme
            IBelPos IPosDum = pSrc.CreateNewInstance();
            IPosDum.FindLast(mBelegKey, 18);
            // The last found running number is the starting point handed to the child-copy
            // routines.
            argLfdNr = SYSTEM.CastLong(IPosDum.m_LfdNr);

            // A value other than 0, 1 or 2 copies no children, but the target is still expanded
            // below.
            switch(nVerdichtung)
            {
                case 0:
                    VA2Beleg_LVMemberChilds(DST, VAStruct, pDst, pSrc, false, false, argLfdNr);
                    break;
                case 1:
                    PosDimensionsKopieren(pDst, pSrc);
                    VA2Beleg_LVMemberChildsV(DST, VAStruct, pDst, pSrc, true, argLfdNr);
                    // Modes 1 and 2 leave the target collapsed but visible and save it again.
                    pDst.o_Expanded = false;
                    pDst.o_Visible = true;
                    pDst.Update();
                    break;
                case 2:
                    VA2Beleg_LVMemberChildsV(DST, VAStruct, pDst, pSrc, false, argLfdNr);
                    pDst.o_Expanded = false;
                    pDst.o_Visible = true;
                    pDst.Update();
                    break;
            }
            DST.AufKlappen(pDst);
        }
    }
}
