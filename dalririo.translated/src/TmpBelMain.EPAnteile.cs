using craftsBase.Modules;
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using saRecordLib;
using saXmlHtmlParser.Xml;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        //---------------------------------------------------
        // Unit price shares (EP-Anteile) and EFB 223 figures
        //---------------------------------------------------
        // The document header names up to six shares of the unit price (mVorlaufEx.m_AnzEPAnt,
        // m_BezEPAnt1..6). The first character of mVorlaufEx.m_EpAnteile is the number of the
        // time-dependent (labour) share, the second that of the time-independent (material)
        // share. A position either splits its prices that way (breakdown type 1: labour to the
        // labour share, material and external work to the material share) or carries its own
        // percentages, three characters per share, in its m_EpAnteile (type 2, " 50 50").
        // VkAnt1..6 hold a position's sales total per share, CVkAnt1..6 the sum of its
        // children's; m_EkAnteile holds the purchase shares the same way (EkAnt1..6, then
        // CEkAnt1..6, 14 characters each).

        private bool IsLohnEPAnteil(int nAnteil)
        {
            return nAnteil >= 1 && SYSTEM.CastLong(SubStr(KeyStr(mVorlaufEx.m_EpAnteile, 2), 1, 1)) == nAnteil;
        }

        private bool IsMatEPAnteil(int nAnteil)
        {
            return nAnteil >= 1 && SYSTEM.CastLong(SubStr(KeyStr(mVorlaufEx.m_EpAnteile, 2), 2, 1)) == nAnteil;
        }

        private bool HasEigeneEPAnteile(IBelPos rData)
        {
            return rData.m_EPAufgl && RTrim(rData.m_EpAnteile) != "";
        }

        private int EigenerEPAnteilVH(IBelPos rData, int nAnteil)
        {
            return SYSTEM.CastLong(SubStr(rData.m_EpAnteile, (nAnteil - 1) * 3 + 1, 3));
        }

        public void SetEpAnteileNachEFB223()
        {
            // EFB-Preis 223 breaks a unit price down into wages, materials, equipment and other
            // costs, with the time in hours; wages depend on the time, materials do not.
            mVorlaufEx.m_AnzEPAnt = 4;
            mVorlaufEx.m_BezZeit = "Stunden";
            mVorlaufEx.m_BezEPAnt1 = "Lohn";
            mVorlaufEx.m_BezEPAnt2 = "Stoffe";
            mVorlaufEx.m_BezEPAnt3 = "Geräte";
            mVorlaufEx.m_BezEPAnt4 = "Sonstiges";
            mVorlaufEx.m_BezEPAnt5 = "";
            mVorlaufEx.m_BezEPAnt6 = "";
            mVorlaufEx.m_EpAnteile = "12";
        }

        public double CalcEPAnteil(object rData, int nAnteil)
        {
            return private_CalcEPAnteil(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, nAnteil);
        }

        private double private_CalcEPAnteil(IBelPos rData, int nAnteil)
        {
            double dMat = 0;
            double dSumme = 0;
            int i = 0;

            // Share nAnteil of the unit price (EPPos); the shares of a unit price add up to it.
            if (nAnteil < 1 || nAnteil > 6)
            {
                return 0;
            }
            if (HasEigeneEPAnteile(rData))
            {
                return SYSTEM.Round(rData.m_EPPos * EigenerEPAnteilVH(rData, nAnteil) / 100.0, 2);
            }
            switch (rData.m_SatzArt)
            {
                case 7:
                case 8:
                    if (rData.m_Fremd)
                    {
                        dMat = rData.m_EPPos;
                    }
                    else
                    {
                        dMat = SYSTEM.Round(rData.m_Aufwand * IIF(rData.m_MatJN, rData.m_EPMat, 0.0), 2);
                    }
                    // Like the position prices, a rounding difference stays with the labour part.
                    return IIF(IsMatEPAnteil(nAnteil), dMat, 0.0) + IIF(IsLohnEPAnteil(nAnteil), rData.m_EPPos - dMat, 0.0);
                case 1:
                case 4:
                case 6:
                    // A title or package splits its unit price like its parts split theirs.
                    for (i = 1; i <= 6; i++)
                    {
                        dSumme = dSumme + SYSTEM.CastDouble(rData.Get("CVkAnt" + CStr(i)));
                    }
                    if (dSumme == 0)
                    {
                        return 0;
                    }
                    return SYSTEM.Round(SYSTEM.CastDouble(rData.Get("CVkAnt" + CStr(nAnteil))) * rData.m_EPPos / dSumme, 2);
                default:
                    return SYSTEM.CastDouble(rData.Get("VkAnt" + CStr(nAnteil)));
            }
        }

        public int CalcEPAntVH(object rData, int nAnteil)
        {
            return private_CalcEPAntVH(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, nAnteil);
        }

        private int private_CalcEPAntVH(IBelPos rData, int nAnteil)
        {
            // Percentage of the unit price: the position's own figure, or the one its amounts
            // give (40 of 160 gives 25).
            if (nAnteil < 1 || nAnteil > 6)
            {
                return 0;
            }
            if (HasEigeneEPAnteile(rData))
            {
                return EigenerEPAnteilVH(rData, nAnteil);
            }
            if (rData.m_EPPos == 0)
            {
                return 0;
            }
            return SYSTEM.CastLong(SYSTEM.Round(100.0 * CalcEPAnteil(rData, nAnteil) / rData.m_EPPos, 0));
        }

        public void OnValidateEPAntVH(object rData, int nAnteil, object mNewText)
        {
            private_OnValidateEPAntVH(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, nAnteil, mNewText);
        }

        private void private_OnValidateEPAntVH(IBelPos rData, int nAnteil, object mNewText)
        {
            int nVH = 0;
            string cAnteile = "";

            if (nAnteil < 1 || nAnteil > 6)
            {
                return;
            }
            nVH = SYSTEM.CastLong(mNewText);
            if (nVH < 0 || nVH > 100)
            {
                Confirm("", "Der Anteil muß zwischen 0 und 100 % liegen.");
                return;
            }
            // Only the three characters of this share change; the position then keeps its own
            // percentages (breakdown type 2).
            cAnteile = SubStr(rData.m_EpAnteile, 1, IIF(Len(RTrim(rData.m_EpAnteile)) > nAnteil * 3, Len(RTrim(rData.m_EpAnteile)), nAnteil * 3));
            cAnteile = SubStr(cAnteile, 1, (nAnteil - 1) * 3) + SYSTEM.FormatLong(nVH, 3) + SubStr(cAnteile, nAnteil * 3 + 1, Len(cAnteile) - nAnteil * 3);
            rData.o_EPAufgl = true;
            rData.o_EpAnteile = RTrim(cAnteile);
            rData.o_Saved = false;
            rData.Update();
            CalcPositionWithParents(rData);
        }

        private void CalcVkAnteile(IBelPos rData)
        {
            double[] dAnt = new double[7];
            double dSumme = 0;
            double dPreis = 0;
            int i = 0;

            dPreis = SYSTEM.CastDouble(CalcFieldX(rData, "PosPreis", false));
            if (HasEigeneEPAnteile(rData))
            {
                for (i = 1; i <= 6; i++)
                {
                    dAnt[i] = SYSTEM.Round(dPreis * EigenerEPAnteilVH(rData, i) / 100.0, 2);
                }
            }
            else if (rData.m_SatzArt == BSA_LVROOT || rData.m_SatzArt == BSA_TITEL || rData.m_SatzArt == BSA_PAKET)
            {
                // The children's shares (CVkAnt) are summed by SummChildsSummNode; the node's own
                // shares are scaled to its price, which may carry a discount or a fixed price.
                for (i = 1; i <= 6; i++)
                {
                    dSumme = dSumme + SYSTEM.CastDouble(rData.Get("CVkAnt" + CStr(i)));
                }
                for (i = 1; i <= 6; i++)
                {
                    dAnt[i] = IIF(dSumme != 0, SYSTEM.Round(SYSTEM.CastDouble(rData.Get("CVkAnt" + CStr(i))) * rData.m_GPPos / dSumme, 2), 0.0);
                }
            }
            else
            {
                AddToAnteil(dAnt, nLohnEPAnteil(), SYSTEM.CastDouble(CalcFieldX(rData, "PosVkLohn", false)));
                AddToAnteil(dAnt, nMatEPAnteil(), SYSTEM.CastDouble(CalcFieldX(rData, "PosVkMat", false)) + SYSTEM.CastDouble(CalcFieldX(rData, "PosVkFremd", false)));
            }
            rData.o_VkAnt1 = dAnt[1];
            rData.o_VkAnt2 = dAnt[2];
            rData.o_VkAnt3 = dAnt[3];
            rData.o_VkAnt4 = dAnt[4];
            rData.o_VkAnt5 = dAnt[5];
            rData.o_VkAnt6 = dAnt[6];
        }

        private void CalcEkAnteile(IBelPos rData)
        {
            double[] dAnt = new double[7];
            double[] dChilds = new double[7];
            double dSumme = 0;
            double dEk = 0;
            int i = 0;
            string cAnteile = "";
            IBelPos rChild;

            dEk = SYSTEM.CastDouble(CalcFieldX(rData, "PosEk", false));
            if (rData.m_SatzArt == BSA_LVROOT || rData.m_SatzArt == BSA_TITEL || rData.m_SatzArt == BSA_PAKET)
            {
                // The purchase shares of the children are summed here (CEkAnt), in the same way
                // SummChildsSummNode sums the sales shares.
                rChild = GetFirstChild(rData);
                while (!SYSTEM.IsEmpty(rChild))
                {
                    if (!NEP(rChild) && rChild.m_SatzArt > 0 && rChild.m_SatzArt < 50 && oBPHandler.MapRecordObject(rChild))
                    {
                        for (i = 1; i <= 6; i++)
                        {
                            dChilds[i] = dChilds[i] + oBPHandler.GetEkAnt(i);
                        }
                    }
                    rChild = GetNextSibling(rChild);
                }
                for (i = 1; i <= 6; i++)
                {
                    dSumme = dSumme + dChilds[i];
                }
            }
            if (HasEigeneEPAnteile(rData))
            {
                for (i = 1; i <= 6; i++)
                {
                    dAnt[i] = SYSTEM.Round(dEk * EigenerEPAnteilVH(rData, i) / 100.0, 2);
                }
            }
            else if (rData.m_SatzArt == BSA_LVROOT || rData.m_SatzArt == BSA_TITEL || rData.m_SatzArt == BSA_PAKET)
            {
                for (i = 1; i <= 6; i++)
                {
                    dAnt[i] = IIF(dSumme != 0, SYSTEM.Round(dChilds[i] * dEk / dSumme, 2), 0.0);
                }
            }
            else
            {
                AddToAnteil(dAnt, nLohnEPAnteil(), SYSTEM.CastDouble(CalcFieldX(rData, "PosEkLohn", false)));
                AddToAnteil(dAnt, nMatEPAnteil(), SYSTEM.CastDouble(CalcFieldX(rData, "PosEkMat", false)) + SYSTEM.CastDouble(CalcFieldX(rData, "PosEkFremd", false)));
                dChilds = dAnt;
            }
            for (i = 1; i <= 6; i++)
            {
                cAnteile = cAnteile + SYSTEM.FormatDouble(dAnt[i], 14, 2);
            }
            for (i = 1; i <= 6; i++)
            {
                cAnteile = cAnteile + SYSTEM.FormatDouble(dChilds[i], 14, 2);
            }
            rData.o_EkAnteile = cAnteile;
        }

        private int nLohnEPAnteil()
        {
            return SYSTEM.CastLong(SubStr(KeyStr(mVorlaufEx.m_EpAnteile, 2), 1, 1));
        }

        private int nMatEPAnteil()
        {
            return SYSTEM.CastLong(SubStr(KeyStr(mVorlaufEx.m_EpAnteile, 2), 2, 1));
        }

        private void AddToAnteil(double[] dAnt, int nAnteil, double dWert)
        {
            // A share the header does not name takes nothing.
            if (nAnteil >= 1 && nAnteil <= 6)
            {
                dAnt[nAnteil] = dAnt[nAnteil] + dWert;
            }
        }

        private IBelPos FindEpAnteilUPos(IBelPos rData, int nAnteil)
        {
            IBelPos rChild;

            // The part of a package that stands for one share: a pure labour position for the
            // labour share, a pure material or external position for the material share, or a
            // position whose own breakdown gives the share all of its price.
            rChild = GetFirstChild(rData);
            while (!SYSTEM.IsEmpty(rChild))
            {
                if (rChild.m_SatzArt == BSA_LSTG && !rChild.m_Fixed && !NEP(rChild))
                {
                    if (HasEigeneEPAnteile(rChild))
                    {
                        if (EigenerEPAnteilVH(rChild, nAnteil) == 100)
                        {
                            return rChild;
                        }
                    }
                    else if (IsLohnEPAnteil(nAnteil) && rChild.m_LohnJN && !rChild.m_MatJN && !rChild.m_Fremd)
                    {
                        return rChild;
                    }
                    else if (IsMatEPAnteil(nAnteil) && (rChild.m_Fremd || (rChild.m_MatJN && !rChild.m_LohnJN)))
                    {
                        return rChild;
                    }
                }
                rChild = GetNextSibling(rChild);
            }
            return null;
        }

        private bool OnPaketValidateCEkAnt(IBelPos rData, int nAnteil, object mNewText)
        {
            IBelPos rAnteilPos;
            double dWert = 0;

            // An existing purchase share is spread over the parts of the package; a share that
            // is still zero cannot be scaled and goes to the part standing for it instead.
            oBPHandler.MapRecordObject(rData);
            if (oBPHandler.GetCEkAnt(nAnteil) != 0)
            {
                return VerteileCEkAnt(rData, nAnteil, mNewText);
            }
            rAnteilPos = FindEpAnteilUPos(rData, nAnteil);
            dWert = SYSTEM.CastDouble(mNewText);
            if (SYSTEM.IsEmpty(rAnteilPos) || !(dWert > 0))
            {
                return false;
            }
            if (IsMatEPAnteil(nAnteil))
            {
                SetMatFromPosEkMat(rAnteilPos, dWert);
                return true;
            }
            if (IsLohnEPAnteil(nAnteil) && rAnteilPos.m_MittelLohn != 0)
            {
                ResetForEnteredTotal(rAnteilPos);
                rAnteilPos.o_Faktor1 = 1.0;
                // The labour cost is time times the average wage (per hour when the wage is
                // kept per hour, OldMLohn), so the time follows from the entered total.
                rAnteilPos.o_Zeit = dWert / rAnteilPos.m_Menge / rAnteilPos.m_MittelLohn * IIF(rAnteilPos.m_OldMLohn, 60.0, 1.0);
                SetEk2JN(rAnteilPos, false);
                CalcPositionWithParents(rAnteilPos);
                return true;
            }
            return false;
        }

        private bool OnPaketValidateEPAntBtr(IBelPos rData, int nAnteil, object mNewText)
        {
            IBelPos rAnteilPos;
            double dAnteil = 0;
            double dVkAnt = 0;
            double dWert = 0;

            // The package shows its shares per unit; the spreading works on the totals, so the
            // entry is scaled the same way.
            dWert = SYSTEM.CastDouble(mNewText);
            dAnteil = CalcEPAnteil(rData, nAnteil);
            dVkAnt = SYSTEM.CastDouble(rData.Get("VkAnt" + CStr(nAnteil)));
            if (dAnteil != 0 && dVkAnt != 0)
            {
                return VerteileEPAntBtr(rData, nAnteil, dWert * dVkAnt / dAnteil);
            }
            rAnteilPos = FindEpAnteilUPos(rData, nAnteil);
            if (SYSTEM.IsEmpty(rAnteilPos) || !(dWert > 0))
            {
                return false;
            }
            if (IsMatEPAnteil(nAnteil))
            {
                SetMatFromPosVkMat(rAnteilPos, dWert);
                return true;
            }
            if (IsLohnEPAnteil(nAnteil))
            {
                ResetForEnteredTotal(rAnteilPos);
                rAnteilPos.o_Faktor1 = 1.0;
                ValidVkLohnLeistung(rAnteilPos, dWert / rAnteilPos.m_Menge);
                CalcPositionWithParents(rAnteilPos);
                return true;
            }
            return false;
        }

        private void SetMatFromPosEkMat(IBelPos rPos, double nPosEkMat)
        {
            double dPreisJe = 0.0;
            double dZuschlag = 0.0;
            double dEkMat = 0.0;

            // Sets the material purchase price so that the position's material purchase total
            // becomes nPosEkMat (the counterpart of SetMatFromPosVkMat).
            if (!rPos.m_MatJN || !(nPosEkMat > 0.0))
            {
                return;
            }
            ResetForEnteredTotal(rPos);
            rPos.o_Faktor2 = 1.0;
            dPreisJe = SYSTEM.CastDouble(CalcFieldX(rPos, "PreisJe", false));
            // Metal and accessory surcharges stay as they are; only the price itself changes.
            dZuschlag = SYSTEM.CastDouble(CalcFieldX(rPos, "EkMatGes", false)) - rPos.m_EkMat;
            dEkMat = nPosEkMat / rPos.m_Menge * dPreisJe - dZuschlag;
            // Entered as list price without discounts, so the position calculation derives the
            // same purchase price from it again.
            rPos.o_Brutto = dEkMat;
            rPos.o_Rab1 = 0.0;
            rPos.o_Rab2 = 0.0;
            rPos.o_EkMat = dEkMat;
            rPos.o_Vk2JN = false;
            SetEk2JN(rPos, false);
            CalcPositionWithParents(rPos);
        }

        // A position that takes an entered total: at least one unit, effort 1 and no discounts, so
        // the total is not scaled again afterwards (the factor of the share is the caller's).
        private void ResetForEnteredTotal(IBelPos rPos)
        {
            if (rPos.m_Menge <= 0.0)
            {
                rPos.o_Menge = 1;
            }
            rPos.o_Saved = false;
            rPos.o_Aufwand = 1.0;
            rPos.o_RabattDM = 0.0;
            rPos.o_RabattVH = 0.0;
        }

        public void EinzelpreiseAufgliedern(object rData)
        {
            private_EinzelpreiseAufgliedern(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null);
        }

        private void private_EinzelpreiseAufgliedern(IBelPos rData)
        {
            // Switches the unit price breakdown on for the element and everything below it;
            // positions with their own percentages keep them.
            WaitCount = WaitCount + 1;
            DoEinzelpreiseAufgliedern(rData);
            CalcPosition(rData, true, true, true, true);
            WaitCount = WaitCount - 1;
        }

        private void DoEinzelpreiseAufgliedern(IBelPos rData)
        {
            IBelPos rChild;

            if (rData.m_SatzArt == BSA_PAKET || rData.m_SatzArt == BSA_LSTG)
            {
                rData.o_EPAufgl = true;
                rData.o_Saved = false;
                rData.Update();
            }
            rChild = GetFirstChild(rData);
            while (!SYSTEM.IsEmpty(rChild))
            {
                DoEinzelpreiseAufgliedern(rChild);
                rChild = GetNextSibling(rChild);
            }
        }

        public double CalcEFBAnteil(object rData, int nAnteil)
        {
            return private_CalcEFBAnteil(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, nAnteil);
        }

        private double private_CalcEFBAnteil(IBelPos rData, int nAnteil)
        {
            double dMenge = 0;

            // Column nAnteil of EFB-Preis 223 (1 wages, 2 materials, 3 equipment, 4 other
            // costs) per unit: from the unit price breakdown when the document has one,
            // otherwise from the calculation (external work counts as other costs).
            if (nAnteil < 1 || nAnteil > 4)
            {
                return 0;
            }
            if (rData.m_EPAufgl && mVorlaufEx.m_AnzEPAnt > 1)
            {
                return CalcEPAnteil(rData, nAnteil);
            }
            dMenge = rData.m_Menge;
            if (dMenge == 0)
            {
                return 0;
            }
            switch (nAnteil)
            {
                case 1:
                    return SYSTEM.Round(SYSTEM.CastDouble(CalcFieldX(rData, "PosVkLohn", false)) / dMenge, 2);
                case 2:
                    return SYSTEM.Round(SYSTEM.CastDouble(CalcFieldX(rData, "PosVkMat", false)) / dMenge, 2);
                case 4:
                    return SYSTEM.Round(SYSTEM.CastDouble(CalcFieldX(rData, "PosVkFremd", false)) / dMenge, 2);
            }
            return 0;
        }

        public double CalcEFBZeitE(object rData)
        {
            return private_CalcEFBZeitE(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null);
        }

        private double private_CalcEFBZeitE(IBelPos rData)
        {
            // Time per unit of quantity in minutes (the position time is the total of all units).
            if (rData.m_Menge == 0)
            {
                return 0;
            }
            return SYSTEM.CastDouble(CalcFieldX(rData, "PosZeit", false)) / rData.m_Menge;
        }

        public double CalcEFBZeit(object rData)
        {
            // EFB 223 gives the time per unit in hours.
            return CalcEFBZeitE(rData) / 60.0;
        }

        public double CalcEFBZeitGaeb(object rData)
        {
            // GAEB carries the time per unit in the unit the document names (LblTime).
            if (RTrim(mVorlaufEx.m_BezZeit) == "Minuten")
            {
                return CalcEFBZeitE(rData);
            }
            return CalcEFBZeit(rData);
        }

        private int GetGaebDatenPhase(IsaXmlItem xmlScanned)
        {
            IsaXmlItem xVergabe;

            // The data phase (81 tender, 83 offer, 86 award, ...) stands in Award/DP of GAEB DA
            // XML and in Vergabe/DP of GAEB 2000.
            if (SYSTEM.IsEmpty(xmlScanned))
            {
                return 0;
            }
            xVergabe = xmlScanned.FindItemName("Award");
            if (SYSTEM.IsEmpty(xVergabe))
            {
                xVergabe = xmlScanned.FindItemName("Vergabe");
            }
            if (SYSTEM.IsEmpty(xVergabe))
            {
                return 0;
            }
            return SYSTEM.CastLong(xVergabe.GetValueOf("DP"));
        }

        //---------------------------------------------------
        // Follow-up document (VA2Beleg): header extension, totals memories, measurements
        //---------------------------------------------------
        private void private_DoVorlaufExTransfer(TmpBelMain DST)
        {
            // As in DoVorlaufTransfer lsrc is the target, DST's header extension. Its own keys,
            // totals, stamps, stock and print state stay as they are.
            IBelKopfExt lsrc = DST.mVorlaufEx;

            lsrc.o_SuSpOpts = mVorlaufEx.m_SuSpOpts;
            lsrc.o_EpAnteile = mVorlaufEx.m_EpAnteile;
            lsrc.o_GaebOz = mVorlaufEx.m_GaebOz;
            lsrc.o_AbwFaktor1 = mVorlaufEx.m_AbwFaktor1;
            lsrc.o_AbwVK2LH = mVorlaufEx.m_AbwVK2LH;
            lsrc.o_Additional = mVorlaufEx.m_Additional;
            lsrc.o_AnzEPAnt = mVorlaufEx.m_AnzEPAnt;
            lsrc.o_BezEPAnt1 = mVorlaufEx.m_BezEPAnt1;
            lsrc.o_BezEPAnt2 = mVorlaufEx.m_BezEPAnt2;
            lsrc.o_BezEPAnt3 = mVorlaufEx.m_BezEPAnt3;
            lsrc.o_BezEPAnt4 = mVorlaufEx.m_BezEPAnt4;
            lsrc.o_BezEPAnt5 = mVorlaufEx.m_BezEPAnt5;
            lsrc.o_BezEPAnt6 = mVorlaufEx.m_BezEPAnt6;
            lsrc.o_BezZeit = mVorlaufEx.m_BezZeit;
            lsrc.o_bFormKeys = mVorlaufEx.m_bFormKeys;
            lsrc.o_BT10 = mVorlaufEx.m_BT10;
            lsrc.o_BT11 = mVorlaufEx.m_BT11;
            lsrc.o_BT12 = mVorlaufEx.m_BT12;
            lsrc.o_BT13 = mVorlaufEx.m_BT13;
            lsrc.o_BT14 = mVorlaufEx.m_BT14;
            lsrc.o_BT17 = mVorlaufEx.m_BT17;
            lsrc.o_BT18 = mVorlaufEx.m_BT18;
            lsrc.o_BT19 = mVorlaufEx.m_BT19;
            lsrc.o_BT71 = mVorlaufEx.m_BT71;
            lsrc.o_CalcAuf2Vk = mVorlaufEx.m_CalcAuf2Vk;
            lsrc.o_CalcEk2Vk = mVorlaufEx.m_CalcEk2Vk;
            lsrc.o_CalcNEP = mVorlaufEx.m_CalcNEP;
            lsrc.o_CuPreis = mVorlaufEx.m_CuPreis;
            lsrc.o_CxAufmass = mVorlaufEx.m_CxAufmass;
            lsrc.o_CxLstgPos = mVorlaufEx.m_CxLstgPos;
            lsrc.o_CxTextPos = mVorlaufEx.m_CxTextPos;
            lsrc.o_CxVtNtPos = mVorlaufEx.m_CxVtNtPos;
            lsrc.o_DestGruppe = mVorlaufEx.m_DestGruppe;
            lsrc.o_DictPlane = mVorlaufEx.m_DictPlane;
            lsrc.o_DrkFlags1 = mVorlaufEx.m_DrkFlags1;
            lsrc.o_DrkFlags2 = mVorlaufEx.m_DrkFlags2;
            lsrc.o_Floskeln = mVorlaufEx.m_Floskeln;
            lsrc.o_GAEBArtMo = mVorlaufEx.m_GAEBArtMo;
            lsrc.o_GaebBietNr = mVorlaufEx.m_GaebBietNr;
            lsrc.o_GaebDvNr = mVorlaufEx.m_GaebDvNr;
            lsrc.o_GaebLVBez = mVorlaufEx.m_GaebLVBez;
            lsrc.o_GaebVergNr = mVorlaufEx.m_GaebVergNr;
            lsrc.o_Lose = mVorlaufEx.m_Lose;
            lsrc.o_NewRwSusp = mVorlaufEx.m_NewRwSusp;
            lsrc.o_NkMengen = mVorlaufEx.m_NkMengen;
            lsrc.o_NrHwGC = mVorlaufEx.m_NrHwGC;
            lsrc.o_ONLB_Bez = mVorlaufEx.m_ONLB_Bez;
            lsrc.o_ONLB_Date = mVorlaufEx.m_ONLB_Date;
            lsrc.o_ONLB_Frei = mVorlaufEx.m_ONLB_Frei;
            lsrc.o_ONLB_Kenn = mVorlaufEx.m_ONLB_Kenn;
            lsrc.o_ONLB_Name = mVorlaufEx.m_ONLB_Name;
            lsrc.o_ONLB_Vers = mVorlaufEx.m_ONLB_Vers;
            lsrc.o_OzFormel = mVorlaufEx.m_OzFormel;
            // The references of the source document travel with it (options 5270 ff. pass them
            // on when a document is processed).
            lsrc.o_RefNo1 = mVorlaufEx.m_RefNo1;
            lsrc.o_RefDate1 = mVorlaufEx.m_RefDate1;
            lsrc.o_RefText1 = mVorlaufEx.m_RefText1;
            lsrc.o_RefNo2 = mVorlaufEx.m_RefNo2;
            lsrc.o_RefDate2 = mVorlaufEx.m_RefDate2;
            lsrc.o_RefText2 = mVorlaufEx.m_RefText2;
            lsrc.o_RefNo3 = mVorlaufEx.m_RefNo3;
            lsrc.o_RefDate3 = mVorlaufEx.m_RefDate3;
            lsrc.o_RefText3 = mVorlaufEx.m_RefText3;
            lsrc.o_RefNo4 = mVorlaufEx.m_RefNo4;
            lsrc.o_RefDate4 = mVorlaufEx.m_RefDate4;
            lsrc.o_RefText4 = mVorlaufEx.m_RefText4;
            lsrc.o_Revision = mVorlaufEx.m_Revision;
            lsrc.o_RndGPKfm = mVorlaufEx.m_RndGPKfm;
            lsrc.o_RWegMwst = mVorlaufEx.m_RWegMwst;
            lsrc.o_RWegRoot = mVorlaufEx.m_RWegRoot;
            lsrc.o_RwegSkonto = mVorlaufEx.m_RwegSkonto;
            lsrc.o_Untertitel = mVorlaufEx.m_Untertitel;
            lsrc.o_ZuschFrist = mVorlaufEx.m_ZuschFrist;
        }

        public void VA2Beleg_PosData(object DST, object VAStruct, object pDst, object pSrc, int nVerdichtung)
        {
            private_VA2Beleg_PosData((TmpBelMain)DST, VAStruct, pDst != null ? new CBelPos(((IsaRecord)pDst).innerRecord) : null, pSrc != null ? new CBelPos(((IsaRecord)pSrc).innerRecord) : null, nVerdichtung);
        }

        public void VA2Beleg_Summmenspeicher(object DST, object VAStruct)
        {
            private_VA2Beleg_Summmenspeicher((TmpBelMain)DST, VAStruct);
        }

        private void private_VA2Beleg_Summmenspeicher(TmpBelMain DST, dynamic VAStruct)
        {
            IBelSummenSpeicher recSp;
            IBelSummenSpeicher recSpK;

            BSH.BreakText = "Summenspeicher übernehmen...";
            // The totals memories of the source become those of the target; the positions'
            // references to them follow with the positions (VA_SummenRefsKopieren). Memories
            // marked for deletion (status 2) stay behind, the copies count as new (status 1).
            recSp = recSuSp.CreateNewInstance();
            recSpK = recSuSp.CreateNewInstance();
            recSp.CurrentKey = 0;
            recSp.FindFirst(mBelegKey, 18);
            while (GehoertZuBelegPamXX(recSp))
            {
                if (recSp.m_Status != 2)
                {
                    recSpK.CurrentKey = 0;
                    if (!recSpK.FindFirst(DST.mBelegKey + KeyStr(recSp.m_SuSpNr, 20), 38))
                    {
                        recSpK.SeekTo(0);
                    }
                    DoRecordTransfer(DST, recSpK, recSp, false);
                    recSpK.o_Status = 1;
                    if (recSpK.Recno > 0)
                    {
                        recSpK.Update();
                    }
                    else
                    {
                        recSpK.Insert();
                    }
                }
                recSp.GoNext();
            }
        }

        public void VA2Beleg_Aufmass(object DST, object VAStruct)
        {
            private_VA2Beleg_Aufmass((TmpBelMain)DST, VAStruct);
        }

        private void private_VA2Beleg_Aufmass(TmpBelMain DST, dynamic VAStruct)
        {
            IBelAufmasse recAm;
            IBelAufmasse recAmK;
            IBelMassRef recMr;
            IBelMassRef recMrK;
            IBelBauabschnitte recBa;
            IBelBauabschnitte recBaK;
            IBelRaum recRt;
            IBelRaum recRtK;
            IsaLongList oAMList = VAStruct.m_oAMList;
            IsaLongList oBAList = VAStruct.m_oBAList;

            BSH.BreakText = "Aufmaße übernehmen...";
            // Measurement sheets and construction sections are taken over as chosen in the
            // dialog (record lists; no choice means all), rooms always. The measured values
            // follow their sheets. The positions' references to them are copied with the
            // positions (VA_AufmassRefsKopieren), which expects sheet values and sections here.
            recAm = Create_BelAufmasse();
            recAmK = recAm.CreateNewInstance();
            recAm.CurrentKey = 0;
            recAm.FindFirst(mBelegKey, 18);
            while (GehoertZuBelegPamXX(recAm))
            {
                if (IsInLongList(oAMList, recAm.Recno))
                {
                    if (!recAmK.FindFirst(DST.mBelegKey + SYSTEM.FormatLong(recAm.m_AmNr, 4), 22))
                    {
                        recAmK.SeekTo(0);
                    }
                    DoRecordTransfer(DST, recAmK, recAm, true);

                    recMr = Create_BelMassRef();
                    recMrK = recMr.CreateNewInstance();
                    recMr.CurrentKey = 1;
                    recMr.FindFirst(mBelegKey + SYSTEM.FormatLong(recAm.m_AmNr, 4), 22);
                    while (GehoertZuBelegPamXX(recMr) && recMr.m_AmNr == recAm.m_AmNr)
                    {
                        recMrK.CurrentKey = 0;
                        if (!recMrK.FindFirst(DST.mBelegKey + KeyStr(recMr.m_AmRefKey, 6), 24))
                        {
                            recMrK.SeekTo(0);
                        }
                        DoRecordTransfer(DST, recMrK, recMr, true);
                        recMr.GoNext();
                    }
                }
                recAm.GoNext();
            }

            recBa = Create_BelBauabschnitte();
            recBaK = recBa.CreateNewInstance();
            recBa.CurrentKey = 0;
            recBa.FindFirst(mBelegKey, 18);
            while (GehoertZuBelegPamXX(recBa))
            {
                if (IsInLongList(oBAList, recBa.Recno))
                {
                    if (!recBaK.FindFirst(DST.mBelegKey + KeyStr(recBa.m_BaRef, 20), 38))
                    {
                        recBaK.SeekTo(0);
                    }
                    DoRecordTransfer(DST, recBaK, recBa, true);
                }
                recBa.GoNext();
            }

            recRt = Create_BelRaum();
            recRtK = recRt.CreateNewInstance();
            recRt.CurrentKey = 0;
            recRt.FindFirst(mBelegKey, 18);
            while (GehoertZuBelegPamXX(recRt))
            {
                if (!recRtK.FindFirst(DST.mBelegKey + KeyStr(recRt.m_RaumNr, 6) + KeyStr(recRt.m_Bauteil, 6), 30))
                {
                    recRtK.SeekTo(0);
                }
                DoRecordTransfer(DST, recRtK, recRt, true);
                recRt.GoNext();
            }
        }

        private bool IsInLongList(IsaLongList oList, int nRecno)
        {
            int i = 0;

            if (SYSTEM.IsEmpty(oList) || oList.Count == 0)
            {
                return true;
            }
            for (i = 0; i <= oList.Count - 1; i++)
            {
                oList.CurrPos = i;
                if (oList.Value == nRecno)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
