/*
 * Copies the service and accessory positions under one tree node into order-position records. Each
 * child of pParent is checked against the flags in VAStruct. A qualifying child either gets a new
 * record or, when merging is on, is added to an existing record with the same article key. Its
 * quantity is then added to that record. Each child reached is handed on to TreeVerdichten_Best,
 * and the running position number comes back from the shared field m_nTreeVerdichtenPosNr, because
 * nPosNr is passed by value.
 */
using System;
using System.Runtime.InteropServices;
using saRecordLib;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using craftsReport;
using System.Data.SqlClient;
using saPdfLib;
using saXmlHtmlParser;

namespace dalririo.translated
{
	/// <summary>
	/// Summary description for TmpBelMain.
	/// </summary>
	public partial class TmpBelMain : CDalriRio, ITmpBelMain
	{
        /// <summary>
        /// Holds the next free position number so that numbers used up during the nested
        /// TreeVerdichten_Best call are seen by the loop after it returns.
        /// </summary>
        private int m_nTreeVerdichtenPosNr;

        private void private_TreeVerdichten_Best(IBestellungen Kopf, dynamic VAStruct, IBestellpositionen pDst, IBelPos pParent, int nPosNr, int nLfdNrFirst, int nLfdNrLast)
        {
            // Seeded with the incoming number so that the value read back is still correct if
            // nothing below this point inserts a record.
            m_nTreeVerdichtenPosNr = nPosNr;
            string nStr = "";
            string nArtNr = "";
            string strPosText = "";
            IBelPos pPos = default;
            double dblPreisJe = 0;
            int lngPreisJe = 0;

            for (pPos = GetFirstChild(pParent); !SYSTEM.IsEmpty(pPos); pPos = GetNextSibling(pPos))
            {

                // Progress is the percentage of this position's sequence number within the range
                // nLfdNrFirst to nLfdNrLast.
                BSH.BreakPercent = PrivCalcPercent(nLfdNrFirst, SYSTEM.CastLong(pPos.m_LfdNr), nLfdNrLast);

                // Nur markierte Positionen übernehmen!
                var tvH1 = pPos.m_Marked;
                if (!tvH1)
                {
                    // In marked-only mode, continue also skips the recursion at the end of the
                    // loop, so the whole subtree of an unmarked position is left out.
                    if (VAStruct.m_bMarkedOnly) continue;
                }

                tvH1 = pPos.m_SatzArt == BSA_LSTG;
                if (tvH1 || (pPos.m_SatzArt == BSA_ZUBEHOER && !VAStruct.m_bNotZube))
                {
                    // With m_bMatchLkz set, the first two characters of the article number must
                    // equal the header's m_LKZ.
                    if (!VAStruct.m_bMatchLkz || CVbsBase.Left(pPos.m_ArtNr, 2) == Kopf.m_LKZ)
                    {
                        nStr = pPos.m_ArtNr;
                        nArtNr = "";
                        if (CVbsBase.Len(nStr) > 2)
                        {
                            // The article number loses its first two characters, for example
                            // "DE12345" becomes "12345". A number of two characters or fewer
                            // leaves nArtNr empty.
                            nArtNr = CVbsBase.Right(nStr, CVbsBase.Len(nStr) - 2);
                        }
                        if (nStr == "")
                        {
                            // A position without an article number is keyed by its position number
                            // instead.
                            nStr = pPos.m_PosNr;
                        }

                        pDst.CurrentKey = 2;
                        // Key 2 is searched with m_NRHW padded to 15 plus the key padded to 20, 35
                        // characters in all. With merging off, or when no match is found, a new
                        // record is built. Otherwise the found record is reused and only its
                        // quantity grows.
                        if (!VAStruct.m_bVerdichten || !pDst.FindFirst(CVbsBase.KeyStr(Kopf.m_NRHW, 15) + CVbsBase.KeyStr(nStr, 20), 35))
                        {
                            pDst.SeekTo(0);

                            pDst.o_NRHW = Kopf.m_NRHW;
                            pDst.o_POSNRHW = SYSTEM.FormatLong(nPosNr, 10);
                            pDst.o_POSNRGH = SYSTEM.FormatLong(0, 10);
                            pDst.o_ARTNRHWP = nStr;
                            pDst.o_LVNR = pPos.m_PosNr;
                            pDst.o_BRUTTO = pPos.m_Brutto;
                            pDst.o_RAB1 = pPos.m_Rab1;
                            pDst.o_RAB2 = pPos.m_Rab2;

                            // NEUE BEHANDLUNG V2.0.1.2 21.12.2000 ( Kritik am alten Vorgehen....... )

                            // Wenn Verkaufspreis leer ist, muss der Materialpreis in die Beleglogik fließen:

                            if (pDst.m_BRUTTO == 0 && pPos.m_Vk2JN)
                            {
                                // Prüfe, ob mit/ohne gerechnet wird.....

                                if (BSH.GetFs99OptLong(7220) != 0)
                                {
                                    pDst.o_BRUTTO = pPos.m_Vk2Mat;
                                    pDst.o_RAB1 = 0d;
                                    pDst.o_RAB2 = 0d;
                                }
                            }
                            // NEUE BEHANDLUNG V2.0.1.2 21.12.2000 ( Kritik am alten Vorgehen....... )

                            dblPreisJe = SYSTEM.CastDouble(CalcFieldX(pPos, "PreisJe", false));
                            lngPreisJe = SYSTEM.CastLong(dblPreisJe);
                            // Whole price units are stored as a power of ten: 10 gives 1, 100
                            // gives 2, and so on up to 10000, which gives 4. Both 0 and 1 give 0.
                            switch (lngPreisJe)
                            {
                                case 0:
                                    pDst.o_PE = 0;
                                    break;
                                case 1:
                                    pDst.o_PE = 0;
                                    break;
                                case 10:
                                    pDst.o_PE = 1;
                                    break;
                                case 100:
                                    pDst.o_PE = 2;
                                    break;
                                case 1000:
                                    pDst.o_PE = 3;
                                    break;
                                case 10000:
                                    pDst.o_PE = 4;
                                    break;
                                default:
                                    // wenn es nicht auf aufgeführte Mengen fällt muss der Brutto-Preis *(1/PreisJe)
                                    // gerechnet werden da die aktuelle Mneg aus dem PE wird
                                    pDst.o_PE = 0;
                                    // Any other unit turns the price into a price per single unit.
                                    // For example, PreisJe 5 with a gross of 50 stores a gross of
                                    // 10.
                                    pDst.o_BRUTTO = pDst.m_BRUTTO / dblPreisJe;
                                    break;
                            }

                            pDst.o_ME = BSH.Main.ValidateMeText(pPos.m_Me);
                            pDst.o_ARTNR = nArtNr;

                            //  Auf Gruppenüberschriften u.ä. den Position-Langtext

                            if (pDst.m_TEXT2 =="")
                            {
                                pDst.o_TEXT2 = pPos.m_Ktxt3;
                            }


                            UglCalcPos(pDst);

                            // Wurde die Position als Nebenanforderung definiert ?

                            if (pPos.m_NeFlag)
                            {
                                UglCalcPosNe(pDst, pPos);
                            }


                            // The record is inserted before any quantity is set. The addition
                            // below then applies the same way to new and merged records.
                            pDst.Insert();

                            strPosText = GetPosText(pPos);
                            if (strPosText != "")
                            {
                                SaveBestPosText(pDst, strPosText);
                            }


                            // The number advances only on insert, so merged positions use up no
                            // number.
                            nPosNr += 1;
                            m_nTreeVerdichtenPosNr = nPosNr;
                        }

                        // Fremde, stornierte und alternative Positionen müssen ausgeklammert werden ....

                        if (!pPos.m_Fremd && !pPos.m_Entfaellt && !pPos.m_Alternativ)
                        {


                            // The quantity grows by the absolute quantity times m_Aufwand. For
                            // example, an existing 4 plus 2 × 3 gives 10.
                            pDst.o_MENGE = pDst.m_MENGE + CalcAbsolutMenge(pPos) * pPos.m_Aufwand;
                            UglCalcPos(pDst);
                            pDst.Update();

                        }
                    }
                }
                TreeVerdichten_Best(Kopf, VAStruct, pDst, pPos, nPosNr, nLfdNrFirst, nLfdNrLast);
                // Picks up the numbers used by the nested call.
                nPosNr = m_nTreeVerdichtenPosNr;
                m_nTreeVerdichtenPosNr = nPosNr;
            }
        }
    }
}
