/*
 * Copies the child records of a source item into a destination tree, recursing through titles and
 * packages. Each service, and each accessory unless the accessory flag excludes it, becomes a new
 * instance under the destination node and is handed on to VA2Beleg_LVMemberLeistgV. Titles are
 * reproduced only in title-wise mode; otherwise their contents are flattened into the current
 * destination node.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using craftsBase;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;
using dalririo;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        private bool VA2Beleg_LVMemberChildsV(
                TmpBelMain DST,
                dynamic VAStruct,
                IBelPos pDstNode,
                IBelPos pSrc,
                bool bTitelweise,
                int nLfdNrLast
                )
        {
            IBelPos pSrcNode;
            IBelPos pInstance;
            pSrcNode = GetFirstChild(pSrc);
            // The progress figure is the source's running number as a share of the last one, e.g.
            // 25 of 200 gives 12.
            BSH.BreakPercent = SYSTEM.CastLong(100d * SYSTEM.CastLong(pSrc.m_LfdNr) / nLfdNrLast);
            for (; !SYSTEM.IsEmpty(pSrcNode); pSrcNode = GetNextSibling(pSrcNode))
            {
                // Unmarked nodes are skipped only when the marked-only option is set.
                if (!(pSrcNode.m_Marked || !VAStruct.m_bMarkedOnly))
                {
                    continue;
                }

                if ((pSrcNode.m_SatzArt == BSA_LSTG || (pSrcNode.m_SatzArt == BSA_ZUBEHOER && !VAStruct.m_bNotZube)))
                {
                    pInstance = pDstNode.CreateNewInstance();
                    DoRecordTransfer(DST, pInstance, pSrcNode, false);
                    // The copy sits one level below its destination node and is linked to it by
                    // the node's key.
                    pInstance.o_Ebene = pDstNode.m_Ebene + 1;
                    pInstance.o_ParentRef = pDstNode.m_RefKey;
                    pInstance.o_Expanded = false;
                    pInstance.o_Visible = false;
                    pInstance.o_MengeVA = 0;
                    pInstance.o_Saved = false;
                    VA2Beleg_LVMemberLeistgV(DST, VAStruct, pInstance, pSrcNode, pDstNode, nLfdNrLast);
                }

                if ((pSrcNode.m_SatzArt == BSA_TITEL || pSrcNode.m_SatzArt == BSA_PAKET))
                {
                    // In title-wise mode, a title gets its own copy and becomes the destination
                    // for its children.
                    if ((bTitelweise && pSrcNode.m_SatzArt == BSA_TITEL))
                    {
                        pInstance = pDstNode.CreateNewInstance();
                        DoRecordTransfer(DST, pInstance, pSrcNode, false);
                        pInstance.o_Ebene = pDstNode.m_Ebene + 1;
                        pInstance.o_Saved = false;
                        pInstance.o_Expanded = false;
                        pInstance.o_Visible = false;
                        pInstance.o_MengeVA = 0;
                        pInstance.Insert();
                        PosTexteKopieren(pInstance, pSrcNode);
                        VA2Beleg_LVMemberChildsV(DST, VAStruct, pInstance, pSrcNode, true, nLfdNrLast);
                    }
                    else
                    {
                        // Packages, and titles outside title-wise mode, add no node of their own.
                        // Their subtree stays flat because the mode passes on as false.
                        VA2Beleg_LVMemberChildsV(DST, VAStruct, pDstNode, pSrcNode, false, nLfdNrLast);
                    }

                }

            }

            // Always returns true.
            return true;
        }

    }

}
