/*
 * Copies one source position into the destination document as a new position, processes its
 * children, and then sets its quantity according to the settings in VAStruct. It inserts the
 * destination record first, copies sum and measurement references, and resets o_MengeVA before
 * handing off to VA2Beleg_LVMemberChilds. Depending on the quantity settings, the quantity is
 * cleared, taken from this position's own measurement, or set to 1. A zero-quantity, childless
 * position is dropped when m_bNotNull is set; otherwise its texts and dimensions are copied.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Modules;
using saRecordLib;
using craftsMgt.Database;
using System.Web;
using System.Xml.Schema;
using System.Security.Cryptography.X509Certificates;
using saPdfLib;
using System.Windows;
using craftsBase;
using saXmlHtmlParser;
using System.Xml.Xsl;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {

        private bool VA2Beleg_LVMemberPaket(TmpBelMain DST, dynamic VAStruct, IBelPos pDst, IBelPos pSrc, bool bParentAufmass, bool fUpos, int nLfdNrLast)
        {
            bool Return_var = false;

            bool aMenge = false;
            bool eMenge = false;
            bool Insert = false;
            Insert = true;
            pDst.Insert();
            if (VAStruct.m_bEkPreis)
            {
                pDst.o_Vk2JN = false;
                pDst.o_AufLohn = 0;
                pDst.o_AufMat = 0;
            }
            VA_SummenRefsKopieren(DST, pDst, pSrc);
            aMenge = VA_AufmassRefsKopieren(DST, pDst, pSrc);
            pDst.o_MengeVA = 0;
            pDst.o_Saved = false;
            pDst.Update();
            // Children are told a measurement exists above them if an ancestor had one or this
            // position's own copied references did.
            eMenge = VA2Beleg_LVMemberChilds(DST, VAStruct, pDst, pSrc, (bParentAufmass || aMenge), true, nLfdNrLast);
            if (!VAStruct.m_bMengen)
            {
                pDst.o_Menge = 0;
                pDst.Update();
            }
            else if ((VAStruct.m_nMengeWoher == 1))
            {
                if (bParentAufmass)
                {
                }
                else if (aMenge)
                {
                    pDst.o_Menge = DST.LuAufmassField(pDst.m_RefKey, "MassGesamt");
                    pDst.Update();
                }
                else if (eMenge)
                {
                    pDst.o_Menge = 1d;
                    pDst.o_Aufwand = 1d;
                    pDst.Update();
                }
                else
                {
                    pDst.o_Menge = 0d;
                    pDst.Update();
                }
            }
            else if ((VAStruct.m_nMengeWoher == 2))
            {
                pDst.o_Menge = 1d;
                pDst.o_Aufwand = 1d;
                pDst.Update();
            }
            // A position with quantity 0 but at least one child is still kept.
            if (VAStruct.m_bNotNull && (pDst.m_Menge == 0 && SYSTEM.IsEmpty(DST.GetFirstChild(pDst))))
            {
                Insert = false;
            }
            if (Insert)
            {
                PosTexteKopieren(pDst, pSrc);
                PosDimensionsKopieren(pDst, pSrc);
            }
            else
            {
                DST.DropPos(pDst);
            }
            // True if either the children or this position's own measurement supplied a quantity,
            // even when the position was dropped.
            Return_var = eMenge || aMenge;
            return Return_var;
        }
    }
}
