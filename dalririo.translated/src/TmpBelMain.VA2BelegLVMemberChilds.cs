/*
 * Copies the child positions of a source position into a destination position, walking the source
 * tree depth-first. VA2Beleg_LVMemberChilds visits each child of the source, creates a fresh
 * destination record for it and hands it to a handler chosen by its m_SatzArt.
 * VA2Beleg_LVMemberAnyType, the fallback handler, inserts the record and then calls back into
 * VA2Beleg_LVMemberChilds, so that recursion copies nested levels. The returned flag reports
 * whether any handler below the start returned true.
 */
using System.Runtime.CompilerServices;
using saPdfLib;
using craftsBase;
using craftsBase.Modules;
using craftsReport;
using craftsMgt;
using craftsMgt.Database;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        private bool VA2Beleg_LVMemberChilds(
          TmpBelMain DST,
          dynamic VAStruct,
          IBelPos pDst,
          IBelPos pSrc,
          bool bParentAufmass,
          bool fUpos,
          int nLfdNrLast)
        {
            bool flag = false;
            IBelPos firstChild = this.GetFirstChild(pSrc);
            // Progress is this position's m_LfdNr as a share of nLfdNrLast, e.g. 25 of 200 gives
            // 12 percent.
            this.BSH.BreakPercent = this.SYSTEM.CastLong(100.0 * this.SYSTEM.CastLong(pSrc.m_LfdNr) / nLfdNrLast);
            flag = false;
            for (; !this.SYSTEM.IsEmpty(firstChild); firstChild = this.GetNextSibling(firstChild))
            {
                bool marked = firstChild.m_Marked;
                // When VAStruct.m_bMarkedOnly is set, unmarked children are skipped, and so is
                // their whole subtree, since recursion only happens through the handlers.
                if (marked || !VAStruct.m_bMarkedOnly)
                {
                    IBelPos newInstance = pDst.CreateNewInstance();
                    // The new record is filled from the source child before the type-specific
                    // handler sees it.
                    this.DoRecordTransfer(DST, newInstance, firstChild, false);
                    newInstance.o_Saved = false;
                    switch (firstChild.m_SatzArt)
                    {
                        case 6:
                            if (this.VA2Beleg_LVMemberPaket(DST, VAStruct, newInstance, firstChild, bParentAufmass, fUpos, nLfdNrLast))
                            {
                                flag = true;
                                // The continue statements inside the switch continue the for loop,
                                // so the walk moves on to the next sibling.
                                continue;
                            }
                            continue;
                        case 7:
                            if (this.VA2Beleg_LVMemberLeistung(DST, VAStruct, newInstance, firstChild, bParentAufmass, fUpos, nLfdNrLast))
                            {
                                flag = true;
                                continue;
                            }
                            continue;
                        case 8:
                            if (this.VA2Beleg_LVMemberZubehoer(DST, VAStruct, newInstance, firstChild, bParentAufmass, fUpos, nLfdNrLast))
                            {
                                flag = true;
                                continue;
                            }
                            continue;
                        default:
                            if (this.VA2Beleg_LVMemberAnyType(DST, VAStruct, newInstance, firstChild, bParentAufmass, fUpos, nLfdNrLast))
                            {
                                flag = true;
                                continue;
                            }
                            continue;
                    }
                }
            }
            return flag;
        }

        private bool VA2Beleg_LVMemberAnyType(
            TmpBelMain DST,
            dynamic VAStruct,
            IBelPos pDst,
            IBelPos pSrc,
            bool bParentAufmass,
            bool fUpos,
            int nLfdNrLast)
        {
            pDst.o_Saved = false;
            // The destination quantity starts at zero instead of keeping the source value.
            pDst.o_MengeVA = 0;
            // The record is inserted before texts, dimensions and children are copied.
            pDst.Insert();
            this.PosTexteKopieren(pDst, pSrc);
            this.PosDimensionsKopieren(pDst, pSrc);
            return (bool)this.VA2Beleg_LVMemberChilds(DST, VAStruct, pDst, pSrc, bParentAufmass, fUpos, nLfdNrLast);
        }

    }
}
