/*
 * Converts a source position, and those beneath it, into rows of a target document, guided by
 * options read from a dynamic settings object. The main-position routine inserts the target row,
 * copies its references, processes its children, then sets the quantity and drops the row if the
 * not-null option rejects a zero quantity. The accessory routine either skips the row or inserts
 * and copies it without any quantity logic.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        #region VA2Beleg

        /// <summary>
        /// Returns whether measurement references were copied. Children receive bParentAufmass ||
        /// flag, so they know that an ancestor already carries measurements.
        /// </summary>
        private bool VA2Beleg_LVMemberLeistung(TmpBelMain DST, dynamic VAStruct, IBelPos pDst, IBelPos pSrc, bool bParentAufmass, bool fUpos, int nLfdNrLast)
        {
            bool flag = false;
            bool flag2 = false;

            // Only the not-null check below clears this, which decides between keeping the row and
            // dropping it.
            flag2 = true;
            pDst.Insert();
            if (VAStruct.m_bNotLohn)
            {
                pDst.o_LohnJN = false;
            }
            if (VAStruct.m_bEkPreis)
            {
                pDst.o_Vk2JN = false;
                pDst.o_AufLohn = 0;
                pDst.o_AufMat = 0;
            }
            VA_NichteisenKopieren(DST, pDst, pSrc);
            VA_SummenRefsKopieren(DST, pDst, pSrc);
            flag = VA_AufmassRefsKopieren(DST, pDst, pSrc);
            pDst.o_MengeVA = 0;
            pDst.o_Saved = false;
            // The zeroed MengeVA and Saved values are written before the children are processed.
            pDst.Update();

            VA2Beleg_LVMemberChilds(DST, VAStruct, pDst, pSrc, bParentAufmass || flag, fUpos, nLfdNrLast);
            if (!VAStruct.m_bMengen)
            {
                pDst.o_Menge = 0;
                pDst.Update();
            }
            else
            {
                // Case 1 takes the row's own measurement total only when no ancestor has
                // measurements. Case 2 uses the absolute source quantity minus its MengeVA, for
                // example 10 - 4 = 6, with Aufwand 1. Any other value keeps the current quantity.
                switch ((int)VAStruct.m_nMengeWoher)
                {
                    case 1:
                        if (!bParentAufmass)
                        {
                            if (flag)
                            {
                                pDst.o_Menge = DST.LuAufmassField(pDst.m_RefKey, "MassGesamt");
                                pDst.Update();
                            }
                            else
                            {
                                pDst.o_Menge = 0.0;
                                pDst.Update();
                            }
                        }
                        break;
                    case 2:
                        pDst.o_Menge = CalcAbsolutMenge(pSrc) - pSrc.m_MengeVA;
                        pDst.o_Aufwand = 1.0;
                        pDst.Update();
                        break;
                    default:
                        break;
                }
            }

            // This runs after the quantity is set, so a zero from case 1 also drops the row.
            if (VAStruct.m_bNotNull && pDst.m_Menge == 0.0)
            {
                flag2 = false;
            }
            if (flag2)
            {
                PosTexteKopieren(pDst, pSrc);
                PosDimensionsKopieren(pDst, pSrc);
            }
            else
            {
                DST.DropPos(pDst);
            }
            return flag;
        }

        /// <summary>
        /// Always returns false. The not-null test reads pDst.m_Menge before Insert, so it checks
        /// whatever the target holds on entry.
        /// </summary>
        private bool VA2Beleg_LVMemberZubehoer(TmpBelMain DST, dynamic VAStruct, IBelPos pDst, IBelPos pSrc, bool bParentAufmass, bool fUpos, int nLfdNrLast)
        {
            bool result = false;

            if (VAStruct.m_bNotZube || (VAStruct.m_bNotNull && pDst.m_Menge == 0.0))
            {
                return result;
            }
            pDst.o_MengeVA = 0;
            pDst.o_Saved = false;
            pDst.Insert();
            VA_NichteisenKopieren(DST, pDst, pSrc);
            PosTexteKopieren(pDst, pSrc);
            PosDimensionsKopieren(pDst, pSrc);
            VA2Beleg_LVMemberChilds(DST, VAStruct, pDst, pSrc, bParentAufmass, fUpos, nLfdNrLast);
            return result;
        }

        #endregion VA2Beleg
    }
}
