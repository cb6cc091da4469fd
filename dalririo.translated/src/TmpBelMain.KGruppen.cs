/*
 * Keeps per-calculation-group totals for a document's position tree and pushes edits made on those
 * totals back down to the positions. KGrpRekuSumm walks the tree depth-first through GetFirstChild
 * and GetNextSibling. It creates one summary row per reference key and group and adds cost, sale
 * and time values weighted by the quantities of the parent headers. When a user edits a summary
 * field, KGrpValidate checks fixed-price shares, a positive base and a 20 percent band, then calls
 * a Set or Faktor method. That method changes every matching service position below the node,
 * recalculates the node and refilters. The document's own group table, signalled by the shared
 * flag bBelKGruppen, is created, dropped or copied here; the remaining methods look up master
 * packages, positions and long texts.
 */
using craftsBase.Modules;
using saRecordLib;
using craftsReport;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Adds the children of rPos into the summary rows of rKG, recursing into group headers.
        /// nMengeParents is the product of the quantities of the headers above and weights every
        /// amount that is added. Rows are found or created under mBelegKey + cRefKey + group, so
        /// separate reference keys get separate totals in the same table.
        /// </summary>
        private void KGrpRekuSumm(craftsMgt.Database.IBelPos rPos, craftsMgt.Database.ItmpKGSummen rKG,
                                        double nMengeParents, string cRefKey)
        {
            var rSub = GetFirstChild(rPos);
            // Lookup records are created on first need and reused for later siblings in this call.
            // Each recursive call creates its own.
            craftsMgt.Database.IKalkulationsgruppen mKalkRec = null;
            craftsMgt.Database.IBelKalkGruppen mBelKalkRec = null;
            while (!SYSTEM.IsEmpty(rSub))
            {
                // Alternative, dropped and Bedarf positions add nothing, and their subtrees are
                // not visited at all.
                if (!rSub.m_Alternativ && !rSub.m_Entfaellt && !rSub.m_Bedarf)
                {
                    // Only group headers of both kinds and service positions count. Any other
                    // record type is skipped together with its children.
                    if (rSub.m_SatzArt == (int)craftsWin.L32Globals.craft_l32KType.l32kt_Kg ||
                        rSub.m_SatzArt == (int)craftsWin.L32Globals.craft_l32KType.l32kt_KgVk ||
                        rSub.m_SatzArt == (int)craftsWin.L32Globals.craft_l32KType.l32kt_Leistung)
                    {
                        // If the row exists, FindFirst leaves rKG on it and the amounts below add
                        // to its totals. If not, a new row is filled with the document identity,
                        // zero labour shares and an empty name.
                        if (!rKG.FindFirst(mBelegKey + cRefKey + SYSTEM.FormatLong(rSub.m_KGruppe, 2), 26))
                        {
                            // noch keine Basis angelegt
                            rKG.o_PrjNr = rSub.m_PrjNr;
                            rKG.o_BelArt = rSub.m_BelArt;
                            rKG.o_BelNr = rSub.m_BelNr;
                            rKG.o_RefKey = cRefKey;
                            rKG.o_KGruppe = rSub.m_KGruppe;
                            rKG.o_LohnAnt1 = 0;
                            rKG.o_LohnAnt2 = 0;
                            rKG.o_KgName = "";
                            // Labour shares and the group name come from the document's own group
                            // copy when bBelKGruppen is set, otherwise from the master group
                            // table. If the group is not found, they stay 0 and empty.
                            if (bBelKGruppen)
                            {
                                if (SYSTEM.IsEmpty(mBelKalkRec))
                                {
                                    mBelKalkRec = Create_BelKalkGruppen();
                                }
                                // The document copy is looked up by document key plus group
                                // number, which is the same key CreateBelKGruppen builds from
                                // mVorlauf.
                                if (mBelKalkRec.FindFirst(mBelegKey + SYSTEM.FormatLong(rSub.m_KGruppe, 2), 20))
                                {
                                    rKG.o_LohnAnt1 = mBelKalkRec.m_LohnAnt1;
                                    rKG.o_LohnAnt2 = mBelKalkRec.m_LohnAnt2;
                                    rKG.o_KgName = mBelKalkRec.m_Name;
                                }

                            }
                            else
                            {
                                if (SYSTEM.IsEmpty(mKalkRec))
                                {
                                    mKalkRec = Create_Kalkulationsgruppen();
                                }
                                if (mKalkRec.FindFirst(SYSTEM.FormatLong(rSub.m_KGruppe, 2),
                                                       (int)craftsMgt.Database.DBL5Index.stgrp_Nr))
                                {
                                    rKG.o_LohnAnt1 = mKalkRec.m_LohnAnt1;
                                    rKG.o_LohnAnt2 = mKalkRec.m_LohnAnt2;
                                    rKG.o_KgName = mKalkRec.m_Name;
                                }
                            }
                            // The row is inserted before any amount is added, so the Update at the
                            // end of the step has a row to write to.
                            rKG.Insert();
                        }

                        // External (Fremd) entries add only to the Fremd totals, and are not
                        // descended into even when they are group headers.
                        if (rSub.m_Fremd)
                        {
                            rKG.o_EkFremd = rKG.m_EkFremd + 
                                            nMengeParents * SYSTEM.CastDouble(CalcFieldX(rSub, "PosEkFremd"));
                            rKG.o_VkFremd = rKG.m_VkFremd +
                                            nMengeParents * SYSTEM.CastDouble(CalcFieldX(rSub, "PosVkFremd"));
                        }
                        else
                        {
                            switch (rSub.m_SatzArt)
                            {
                                // A needs-only group passes the parent multiplier through
                                // unchanged.
                                case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Kg:     // nur Bedarf
                                    KGrpRekuSumm(rSub, rKG, nMengeParents, cRefKey);
                                    break;

                                case (int)craftsWin.L32Globals.craft_l32KType.l32kt_KgVk:   // Vorkalkulation
                                    // Pre-calculation groups scale their children by their own
                                    // quantity and effort. Example: parent multiplier 2, Menge 3,
                                    // Aufwand 1.5 gives 9, so a child with PosEkMat 10 adds 90.
                                    KGrpRekuSumm(rSub, rKG, nMengeParents * rSub.m_Menge * rSub.m_Aufwand, cRefKey);
                                    break;

                                case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Leistung:
                                    rKG.o_EkMat = rKG.m_EkMat + nMengeParents * SYSTEM.CastDouble(CalcFieldX(rSub, "PosEkMat"));
                                    rKG.o_VkMat = rKG.m_VkMat + nMengeParents * SYSTEM.CastDouble(CalcFieldX(rSub, "PosVkMat"));
                                    rKG.o_EkLohn = rKG.m_EkLohn + nMengeParents * SYSTEM.CastDouble(CalcFieldX(rSub, "PosEkLohn"));
                                    rKG.o_VkLohn = rKG.m_VkLohn + nMengeParents * SYSTEM.CastDouble(CalcFieldX(rSub, "PosVkLohn"));
                                    rKG.o_Zeit = rKG.m_Zeit + nMengeParents * SYSTEM.CastDouble(CalcFieldX(rSub, "PosZeit"));
                                    // Fixed-price positions also add their sale values to FixMat
                                    // and FixLohn. TestFix reads these and blocks edits of a group
                                    // while either total is non-zero.
                                    if (rSub.m_Fixed)
                                    {
                                        rKG.o_FixMat = rKG.m_FixMat + nMengeParents * SYSTEM.CastDouble(CalcFieldX(rSub, "PosVkMat"));
                                        rKG.o_FixLohn = rKG.m_FixLohn + nMengeParents * SYSTEM.CastDouble(CalcFieldX(rSub, "PosVkLohn"));
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                        // These derived fields go to the row rKG currently holds, which after a
                        // recursive call is the last row written in that subtree. Example: EkMat
                        // 200, VkMat 250 gives DBMat 50 and AufMat 25. A zero base gives a markup
                        // of 0 instead of a division by zero.
                        rKG.o_DBMat = rKG.m_VkMat - rKG.m_EkMat;
                        rKG.o_DBLohn = rKG.m_VkLohn - rKG.m_EkLohn;
                        rKG.o_DBFremd = rKG.m_VkFremd - rKG.m_EkFremd;
                        if (rKG.m_EkMat != 0)
                        {
                            rKG.o_AufMat = 100 * (rKG.m_DBMat / rKG.m_EkMat);
                        }
                        else
                        {
                            rKG.o_AufMat = 0;
                        }
                        if (rKG.m_EkLohn != 0)
                        {
                            rKG.o_AufLohn = 100 * (rKG.m_DBLohn / rKG.m_EkLohn);
                        }
                        else
                        {
                            rKG.o_AufLohn = 0;
                        }
                        if (rKG.m_EkFremd != 0)
                        {
                            rKG.o_AufFremd = 100 * (rKG.m_DBFremd / rKG.m_EkFremd);
                        }
                        else
                        {
                            rKG.o_AufFremd = 0;
                        }
                        // Writing after every position keeps the running totals in the table, so
                        // the next FindFirst for the same key continues from them.
                        rKG.Update();

                    }
                }
                rSub = GetNextSibling(rSub);
            }
        }

        //========================================================================================
        public bool KGrpValidate(object rData, object mRec, string cFieldName, object dValue)
        {
            // Wraps the untyped records into typed views over the same inner record. A null
            // argument stays null; any other type than IsaRecord fails the cast.
            return private_KGrpValidate((rData != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rData).innerRecord) : null), 
                (mRec != null ? new craftsMgt.Database.CtmpKGSummen(((IsaRecord)mRec).innerRecord) : null), cFieldName, dValue);
        }

        /// <summary>
        /// Handles an edit of cFieldName on the summary row mRec by changing the positions under
        /// rData. It returns true only when the change was applied. A false result means a check
        /// stopped it or the field is not editable here.
        /// </summary>
        private bool private_KGrpValidate(craftsMgt.Database.IBelPos rData, craftsMgt.Database.ItmpKGSummen mRec, string cFieldName, object dValue)
        {
            bool private_KGrpValidateRet = false;
            double nFaktor = 0.0;

            // Each case follows the same order: fixed-share check, then the base and band checks
            // where a factor is involved, then the cascade, then a re-read of mRec so it shows the
            // recalculated totals.
            switch (cFieldName)
            {
                case "EkMat":
                    // A group holding any fixed-price material cannot be recalculated from its
                    // totals. TestFix shows the reason and the edit is refused.
                    if (TestFix(mRec.m_FixMat, "Material"))
                    {
                        private_KGrpValidateRet = false;
                        return private_KGrpValidateRet;
                    }
                    // A factor needs a positive base. With EkMat at 0 or below, scaling is
                    // impossible, so the edit is refused with a message.
                    if (TestKleinerGleichNull(mRec.m_EkMat, "Einkauf Material"))
                    {
                        private_KGrpValidateRet = false;
                        return private_KGrpValidateRet;
                    }
                    // The new value is turned into a factor against the current total, and that
                    // factor is applied to each position. Editing the total therefore rescales
                    // positions rather than setting them.
                    nFaktor = VertFaktorByValues(mRec.m_EkMat, dValue);
                    if (!TestFaktor20Prozent(nFaktor))
                    {
                        private_KGrpValidateRet = false;
                        return private_KGrpValidateRet;
                    }
                    // Only the material cost of matching positions is scaled; see
                    // DoFaktorEkMatToKGruppe.
                    FaktorEkMatToKGruppe(rData, mRec.m_KGruppe, nFaktor);
                    mRec.Refresh();
                    private_KGrpValidateRet = true;
                    break;

                case "AufMat":
                    if (TestFix(mRec.m_FixMat, "Material"))
                    {
                        private_KGrpValidateRet = false;
                        return private_KGrpValidateRet;
                    }
                    // A markup is an absolute value for every matching position, so neither a base
                    // check nor the 20 percent band applies.
                    SetAufMatToKGruppe(rData, mRec.m_KGruppe, SYSTEM.CastDouble(dValue));
                    mRec.Refresh();
                    private_KGrpValidateRet = true;
                    break;

                case "EkLohn":
                    // Every labour-related field, including time and Faktor1, is blocked by fixed
                    // labour shares, not by fixed material shares.
                    if (TestFix(mRec.m_FixLohn, "Lohn"))
                    {
                        private_KGrpValidateRet = false;
                        return private_KGrpValidateRet;
                    }
                    if (TestKleinerGleichNull(mRec.m_EkLohn, "Einkauf Lohn"))
                    {
                        private_KGrpValidateRet = false;
                        return private_KGrpValidateRet;
                    }
                    nFaktor = VertFaktorByValues(mRec.m_EkLohn, dValue);
                    if (!TestFaktor20Prozent(nFaktor))
                    {
                        private_KGrpValidateRet = false;
                        return private_KGrpValidateRet;
                    }
                    FaktorEkLohnToKGruppe(rData, mRec.m_KGruppe, nFaktor);
                    mRec.Refresh();
                    private_KGrpValidateRet = true;
                    break;

                case "EkLohnJeStd":
                    if (TestFix(mRec.m_FixLohn, "Lohn"))
                    {
                        private_KGrpValidateRet = false;
                        return private_KGrpValidateRet;
                    }
                    // The entered hourly cost becomes the average wage of each matching position;
                    // see DoSetOldMLohnToKGruppe.
                    SetOldMLohnToKGruppe(rData, mRec.m_KGruppe, SYSTEM.CastDouble(dValue));
                    mRec.Refresh();
                    private_KGrpValidateRet = true;
                    break;

                case "VkLohnJeStd":
                    if (TestFix(mRec.m_FixLohn, "Lohn"))
                    {
                        private_KGrpValidateRet = false;
                        return private_KGrpValidateRet;
                    }
                    // The hourly sale rate is handed on to ValidVkLohnStd rather than set by a
                    // walker in this file.
                    SetVkLohnStdToKGruppe(rData, mRec.m_KGruppe, SYSTEM.CastDouble(dValue));
                    mRec.Refresh();
                    private_KGrpValidateRet = true;
                    break;

                case "AufLohn":
                    if (TestFix(mRec.m_FixLohn, "Lohn"))
                    {
                        private_KGrpValidateRet = false;
                        return private_KGrpValidateRet;
                    }
                    SetAufLohnToKGruppe(rData, mRec.m_KGruppe, SYSTEM.CastDouble(dValue));
                    mRec.Refresh();
                    private_KGrpValidateRet = true;
                    break;

                case "Zeit":
                    if (TestFix(mRec.m_FixLohn, "Lohn"))
                    {
                        private_KGrpValidateRet = false;
                        return private_KGrpValidateRet;
                    }
                    // Time uses the same scheme as the cost fields, with its own positive-base
                    // check on the minute total.
                    if (TestKleinerGleichNull(mRec.m_Zeit, "Zeit (Minuten)"))
                    {
                        private_KGrpValidateRet = false;
                        return private_KGrpValidateRet;
                    }
                    nFaktor = VertFaktorByValues(mRec.m_Zeit, dValue);
                    if (!TestFaktor20Prozent(nFaktor))
                    {
                        private_KGrpValidateRet = false;
                        return private_KGrpValidateRet;
                    }
                    FaktorZeitToKGruppe(rData, mRec.m_KGruppe, nFaktor);
                    mRec.Refresh();
                    private_KGrpValidateRet = true;
                    break;

                case "Faktor1":
                    if (TestFix(mRec.m_FixLohn, "Lohn"))
                    {
                        private_KGrpValidateRet = false;
                        return private_KGrpValidateRet;
                    }
                    // Faktor1 is set absolutely, so only the fixed-labour check runs first.
                    SetFaktor1ToKGruppe(rData, mRec.m_KGruppe, SYSTEM.CastDouble(dValue));
                    mRec.Refresh();
                    private_KGrpValidateRet = true;
                    break;

                default:
                    // Any other field name falls through here and reports false without touching
                    // data.
                    private_KGrpValidateRet = false;
                    break;
            }

            return private_KGrpValidateRet;
        }

        /// <summary>
        /// Returns true, after showing the explanation, when nValue is non-zero; callers treat true
        /// as "stop". The text is built on every call but shown only in that case.
        /// </summary>
        private bool TestFix(double nValue, string cName)
        {
            string cText = "";

            cText = "Die Kalkulationsgruppe beinhaltet im " + cName + "anteil Beiträge aus Fixpreispositionen. " +
                "Zum Kalkulieren dieses Anteils entfernen Sie entweder die Fixpreismarken oder weisen den " +
                "entsprechenden Positionen eine andere Kalkulationsgruppe zu.";
            if (nValue != 0)
            {
                Confirm("", CStr(cText));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true, with a message, when nValue is zero or negative, because a factor cannot
        /// be derived from such a base.
        /// </summary>
        private bool TestKleinerGleichNull(double nValue, string cName)
        {
            string cText = "";

            cText = "Für die Kategorie '" + cName + "' ist kein kalulierbarer Basiswert vorhanden. Zum " +
                    "Kalkulieren dieses Anteils muß mindestens eine Position ausgefüllt sein.";
            if (nValue <= 0)
            {
                Confirm("", CStr(cText));
                return true;
            }
            return false;
        }

        // Faktoreingrenzungen
        private bool TestFaktor20Prozent(double dFaktor)
        {
            string cText = "";

            cText = "Der neue Wert weicht um mehr als 20 Prozent von der Ausgangsbasis ab. Wollen Sie trotzdem fortsetzen ?";
            // The band is inclusive: 0.8 and 1.2 pass silently, while 1.25 or 0.75 asks the user.
            if (!TestVerteilungsFaktor(dFaktor, 0.8, 1.2))
            {
                // Only the exact answer "Yes" continues. Any other result from Confirm, including
                // a cancelled dialog, rejects the edit.
                if ("Yes" != Confirm("NoYes", cText))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True only when dMin &lt;= dFaktor &lt;= dMax. A NaN factor fails both comparisons and
        /// counts as out of range.
        /// </summary>
        private bool TestVerteilungsFaktor(double dFaktor, double dMin, double dMax)
        {
            bool TestVerteilungsFaktorRet = false;

            if (dFaktor >= dMin && dFaktor <= dMax)
            {
                TestVerteilungsFaktorRet = true;
            }
            else
            {
                TestVerteilungsFaktorRet = false;
            }
            return TestVerteilungsFaktorRet;
        }

        //=========================================================================================
        public void SetAufMatToKGruppe(object rData, int nKGruppe, double dAufMat)
        {
            // Public entry point taking an untyped record; it wraps it as a position view and
            // delegates.
            private_SetAufMatToKGruppe(rData != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rData).innerRecord) : null, nKGruppe, dAufMat);
        }

        /// <summary>
        /// Sets a material markup on all matching positions under rData. WaitCount is raised for
        /// the whole run and lowered at the end. The parent is marked unsaved and written before
        /// the walk. CalcPosition then recalculates it from the changed children, and KGrpFilter
        /// runs with the inverted SuSpValid flag.
        /// </summary>
        private void private_SetAufMatToKGruppe(craftsMgt.Database.IBelPos rData, int nKGruppe, double dAufMat)
        {
            WaitCount = WaitCount + 1;
            rData.o_Saved = false;
            rData.Update();
            DoSetAufMatToKGruppe(rData, nKGruppe, dAufMat);
            CalcPosition(rData, true, true, true, true);
            KGrpFilter(rData, !rData.m_SuSpValid);
            WaitCount = WaitCount - 1;
        }

        /// <summary>
        /// Walks the children of rParent and sets AufMat on service positions of group nKGruppe.
        /// Unlike the summation, alternative, dropped and Bedarf positions are not excluded here.
        /// </summary>
        private void DoSetAufMatToKGruppe(craftsMgt.Database.IBelPos rParent, int nKGruppe, double dAufMat)
        {
            var rSub = GetFirstChild(rParent);
            while (!SYSTEM.IsEmpty(rSub))
            {
                // External and fixed-price entries are skipped together with their whole subtree,
                // so values inside a fixed header stay as they are.
                if (!rSub.m_Fremd && !rSub.m_Fixed)
                {
                    switch (rSub.m_SatzArt)
                    {

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Kg:
                            // Both header kinds are descended into with the value unchanged. An
                            // absolute value needs no quantity weighting.
                            DoSetAufMatToKGruppe(rSub, nKGruppe, dAufMat);
                            break;

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_KgVk:
                            DoSetAufMatToKGruppe(rSub, nKGruppe, dAufMat);
                            break;

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Leistung:
                            // Only service positions of the requested group change; positions of
                            // other groups under the same header stay untouched.
                            if (rSub.m_KGruppe == nKGruppe)
                            {
                                rSub.o_AufMat = dAufMat;
                                // Saved is cleared before the write, the same way the wrapper
                                // treats the parent.
                                rSub.o_Saved = false;
                                rSub.Update();
                            }
                            break;

                        default:
                            break;
                    }
                }
                rSub = GetNextSibling(rSub);
            }
        }

        public void SetAufLohnToKGruppe(object rData, int nKGruppe, double dAufLohn)
        {
           // Same wrapping as SetAufMatToKGruppe, for the labour markup.
           private_SetAufLohnToKGruppe((rData != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rData).innerRecord) : null), nKGruppe, dAufLohn);
        }

        /// <summary>
        /// Same sequence as private_SetAufMatToKGruppe, but the cascade sets AufLohn.
        /// </summary>
        private void private_SetAufLohnToKGruppe(craftsMgt.Database.IBelPos rData, int nKGruppe, double dAufLohn)
        {
            WaitCount = WaitCount + 1;
            rData.o_Saved = false;
            rData.Update();
            DoSetAufLohnToKGruppe(rData, nKGruppe, dAufLohn);
            CalcPosition(rData, true, true, true, true);
            KGrpFilter(rData, !rData.m_SuSpValid);
            WaitCount = WaitCount - 1;
        }

        /// <summary>
        /// Same walk as DoSetAufMatToKGruppe; fixed and external subtrees are skipped.
        /// </summary>
        private void DoSetAufLohnToKGruppe(craftsMgt.Database.IBelPos rParent, int nKGruppe, double dAufLohn)
        {
            var rSub = GetFirstChild(rParent);
            while (!SYSTEM.IsEmpty(rSub))
            {
                if (!rSub.m_Fremd && !rSub.m_Fixed)
                {
                    switch (rSub.m_SatzArt)
                    {

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Kg:
                            DoSetAufLohnToKGruppe(rSub, nKGruppe, dAufLohn);
                            break;

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_KgVk:
                            DoSetAufLohnToKGruppe(rSub, nKGruppe, dAufLohn);
                            break;

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Leistung:
                            // The labour markup is set on every matching service position, whether
                            // or not it has a labour share.
                            if (rSub.m_KGruppe == nKGruppe)
                            {
                                rSub.o_AufLohn = dAufLohn;
                                rSub.o_Saved = false;
                                rSub.Update();
                            }
                            break;

                        default:
                            break;
                    }
                }
                rSub = GetNextSibling(rSub);
            }
        }

        public void SetOldMLohnToKGruppe(object rData, int nKGruppe, double dMLohn)
        {
            // Wraps the untyped record and delegates the average-wage change.
            private_SetOldMLohnToKGruppe(rData != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rData).innerRecord) : null, nKGruppe, dMLohn);
        }

        /// <summary>
        /// Same wrapper sequence; the cascade writes an average wage into the positions.
        /// </summary>
        private void private_SetOldMLohnToKGruppe(craftsMgt.Database.IBelPos rData, int nKGruppe, double dMLohn)
        {
            WaitCount = WaitCount + 1;
            rData.o_Saved = false;
            rData.Update();
            DoSetOldMLohnToKGruppe(rData, nKGruppe, dMLohn);
            CalcPosition(rData, true, true, true, true);
            KGrpFilter(rData, !rData.m_SuSpValid);
            WaitCount = WaitCount - 1;
        }

        /// <summary>
        /// Sets MittelLohn on matching service positions and also sets OldMLohn, so each position
        /// keeps the entered wage as its own value.
        /// </summary>
        private void DoSetOldMLohnToKGruppe(craftsMgt.Database.IBelPos rParent, int nKGruppe, double dMLohn)
        {
            var rSub = GetFirstChild(rParent);
            while (!SYSTEM.IsEmpty(rSub))
            {
                if(!rSub.m_Fremd && !rSub.m_Fixed)
                {
                    switch(rSub.m_SatzArt)
                    {
                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Kg:
                            DoSetOldMLohnToKGruppe(rSub, nKGruppe, dMLohn);
                            break;

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_KgVk:
                            DoSetOldMLohnToKGruppe(rSub, nKGruppe, dMLohn);
                            break;

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Leistung:
                            if(rSub.m_KGruppe == nKGruppe)
                            {
                                rSub.o_MittelLohn = dMLohn;
                                rSub.o_OldMLohn = true;
                                rSub.o_Saved = false;
                                rSub.Update();
                            }
                            break;

                        default:
                            break;
                    }
                }
                rSub = GetNextSibling(rSub);
            }
        }

        /// <summary>
        /// No walker of its own: ValidVkLohnStd receives the node, the rate, true and the group
        /// number, and does the per-position work. The recalculation and filtering around it match
        /// the other setters.
        /// </summary>
        private void SetVkLohnStdToKGruppe(craftsMgt.Database.IBelPos rData, int nKGruppe, double dValue)
        {
            WaitCount = WaitCount + 1;
            rData.o_Saved = false;
            rData.Update();
            ValidVkLohnStd(rData, SYSTEM.CastDouble(dValue), true, nKGruppe);
            CalcPosition(rData, true, true, true, true);
            KGrpFilter(rData, !rData.m_SuSpValid);
            WaitCount = WaitCount - 1;
        }

        /// <summary>
        /// Scales the material cost of matching positions by dFaktor, inside the same WaitCount,
        /// save, recalculate and filter frame.
        /// </summary>
        private void FaktorEkMatToKGruppe(craftsMgt.Database.IBelPos rData, int nKGruppe, double dFaktor)
        {
            WaitCount = WaitCount + 1;
            rData.o_Saved = false;
            rData.Update();
            DoFaktorEkMatToKGruppe(rData, nKGruppe, dFaktor);
            CalcPosition(rData, true, true, true, true);
            KGrpFilter(rData, !rData.m_SuSpValid);
            WaitCount = WaitCount - 1;
        }

        /// <summary>
        /// Recursive walk for the material factor; headers pass the factor down unchanged.
        /// </summary>
        private void DoFaktorEkMatToKGruppe(craftsMgt.Database.IBelPos rParent, int nKGruppe, double dFaktor)
        {
            var rSub = GetFirstChild(rParent);
            while (!SYSTEM.IsEmpty(rSub))
            {
                if (!rSub.m_Fremd && !rSub.m_Fixed)
                {
                    switch (rSub.m_SatzArt)
                    {

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Kg:
                            DoFaktorEkMatToKGruppe(rSub, nKGruppe, dFaktor);
                            break;

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_KgVk:
                            DoFaktorEkMatToKGruppe(rSub, nKGruppe, dFaktor);
                            break;

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Leistung:
                            // Only positions that carry a material share are scaled. Others in the
                            // same group keep their values even though they count in the group
                            // totals.
                            if (rSub.m_KGruppe == nKGruppe && rSub.m_MatJN)
                            {
                                // The factor goes in the first slot and the other two stay 1.
                                // Example: factor 1.1 scales material cost by 1.1 and leaves the
                                // rest as it was.
                                LstgSetEkFaktor(rSub, dFaktor, 1, 1);
                            }
                            break;

                        default:
                            break;
                    }
                }
                rSub = GetNextSibling(rSub);
            }
        }

        /// <summary>
        /// Same frame as FaktorEkMatToKGruppe, for labour cost.
        /// </summary>
        private void FaktorEkLohnToKGruppe(craftsMgt.Database.IBelPos rData, int nKGruppe, double dFaktor)
        {
            WaitCount = WaitCount + 1;
            rData.o_Saved = false;
            rData.Update();
            DoFaktorEkLohnToKGruppe(rData, nKGruppe, dFaktor);
            CalcPosition(rData, true, true, true, true);
            KGrpFilter(rData, !rData.m_SuSpValid);
            WaitCount = WaitCount - 1;
        }

        private void DoFaktorEkLohnToKGruppe(craftsMgt.Database.IBelPos rParent, int nKGruppe, double dFaktor)
        {
            var rSub = GetFirstChild(rParent);
            while (!SYSTEM.IsEmpty(rSub))
            {
                if (!rSub.m_Fremd && !rSub.m_Fixed)
                {
                    switch (rSub.m_SatzArt)
                    {

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Kg:
                            DoFaktorEkLohnToKGruppe(rSub, nKGruppe, dFaktor);
                            break;

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_KgVk:
                            DoFaktorEkLohnToKGruppe(rSub, nKGruppe, dFaktor);
                            break;

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Leistung:
                            // Only positions with a labour share are scaled.
                            if (rSub.m_KGruppe == nKGruppe && rSub.m_LohnJN)
                            {
                                // The factor sits in the second slot here, so only labour cost
                                // changes.
                                LstgSetEkFaktor(rSub, 1, dFaktor, 1);
                            }
                            break;

                        default:
                            break;
                    }
                }
                rSub = GetNextSibling(rSub);
            }
        }

        /// <summary>
        /// Same frame, for the time total.
        /// </summary>
        private void FaktorZeitToKGruppe(craftsMgt.Database.IBelPos rData, int nKGruppe, double dFaktor)
        {
            WaitCount = WaitCount + 1;
            rData.o_Saved = false;
            rData.Update();
            DoFaktorZeitToKGruppe(rData, nKGruppe, dFaktor);
            CalcPosition(rData, true, true, true, true);
            KGrpFilter(rData, !rData.m_SuSpValid);
            WaitCount = WaitCount - 1;
        }

        private void DoFaktorZeitToKGruppe(craftsMgt.Database.IBelPos rParent, int nKGruppe, double dFaktor)
        {
            var rSub = GetFirstChild(rParent);
            while (!SYSTEM.IsEmpty(rSub))
            {
                if (!rSub.m_Fremd && !rSub.m_Fixed)
                {
                    switch (rSub.m_SatzArt)
                    {
                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Kg:
                            DoFaktorZeitToKGruppe(rSub, nKGruppe, dFaktor);
                            break;

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_KgVk:
                            DoFaktorZeitToKGruppe(rSub, nKGruppe, dFaktor);
                            break;

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Leistung:
                            // Time is scaled only on positions with a labour share, the same
                            // filter as for labour cost.
                            if (rSub.m_KGruppe == nKGruppe && rSub.m_LohnJN)
                            {
                                // LstgSetZeitFaktor applies the factor to the position's time.
                                LstgSetZeitFaktor(rSub, dFaktor);
                            }
                            break;

                        default:
                            break;
                    }
                }
                rSub = GetNextSibling(rSub);
            }
        }

        public void SetFaktor1ToKGruppe(object rData, int nKGruppe, double dFaktor)
        {
            // Wraps the untyped record and delegates the Faktor1 change.
            private_SetFaktor1ToKGruppe((rData != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rData).innerRecord) : null), nKGruppe, dFaktor);
        }

        /// <summary>
        /// When the document has its own group table, the group's record there stores the new
        /// factor before the positions are changed. Without that table only the positions receive
        /// it.
        /// </summary>
        private void private_SetFaktor1ToKGruppe(craftsMgt.Database.IBelPos rData, int nKGruppe, double dFaktor)
        {
            WaitCount = WaitCount + 1;
            if (bBelKGruppen)
            {
                craftsMgt.Database.IBelKalkGruppen mKG = Create_BelKalkGruppen();
                // If the document copy has no row for this group, nothing is written there and the
                // positions are still updated.
                if (mKG.FindFirst(mBelegKey + SYSTEM.FormatLong(nKGruppe, 2), 20))
                {
                    mKG.o_Faktor1 = dFaktor;
                    mKG.Update();
                }
            }

            rData.o_Saved = false;
            rData.Update();
            DoSetFaktor1ToKGruppe(rData, nKGruppe, dFaktor);
            CalcPosition(rData, true, true, true, true);
            KGrpFilter(rData, !rData.m_SuSpValid); // /nicht mehr gültig
            WaitCount = WaitCount - 1;
        }

        /// <summary>
        /// Sets Faktor1 absolutely on matching service positions, skipping external and fixed
        /// subtrees.
        /// </summary>
        private void DoSetFaktor1ToKGruppe(craftsMgt.Database.IBelPos rParent, int nKGruppe , double dFaktor)
        {
            var rSub = GetFirstChild(rParent);
            while (!SYSTEM.IsEmpty(rSub))
            {
                if(!rSub.m_Fremd && !rSub.m_Fixed)
                {
                    switch(rSub.m_SatzArt)
                    {
                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Kg :
                            DoSetFaktor1ToKGruppe(rSub, nKGruppe, dFaktor);
                            break;

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_KgVk:
                            DoSetFaktor1ToKGruppe(rSub, nKGruppe, dFaktor);
                            break;

                        case (int)craftsWin.L32Globals.craft_l32KType.l32kt_Leistung:
                            if(rSub.m_KGruppe == nKGruppe)
                            {
                                rSub.o_Faktor1 = dFaktor;
                                rSub.o_Saved = false;
                                rSub.Update();
                            }
                            break;

                        default:
                            break;
                    }
                }
                rSub = GetNextSibling(rSub);
            }
        }

        /// <summary>
        /// Copies the master calculation groups into a per-document table, once. The identity comes
        /// from mVorlauf, and Faktor1 is seeded from mVorlaufEx.m_AbwFaktor1 for every group.
        /// </summary>
        public bool CreateBelKGruppen()
        {
            craftsMgt.Database.IKalkulationsgruppen mKalk = Create_Kalkulationsgruppen();
            craftsMgt.Database.IBelKalkGruppen mKG = Create_BelKalkGruppen();

            // If any row already exists for this document, nothing is copied and false is
            // returned. The flag keeps its current value.
            if (mKG.FindFirst(mBelegKey, (int)craftsMgt.Database.DbBelegIndex.ixBelKalkGruppe_BelegNr))
            {
                return false;
            }
            mKalk.GoTop();
            // A record number of 0 marks the end of the master table. With an empty table nothing
            // is inserted, yet the flag below is still set.
            while(mKalk.Recno != 0)
            {
                mKG.o_PrjNr = mVorlauf.m_PRJNR;
                mKG.o_BelArt = mVorlauf.m_BELEGART;
                mKG.o_BelNr = mVorlauf.m_BELEGNR;
                mKG.o_Nr = mKalk.m_Nr;
                mKG.o_VhMat = mKalk.m_VhMat;
                mKG.o_VhLohn = mKalk.m_VhLohn;
                mKG.o_VhFremd = mKalk.m_VhFremd;
                mKG.o_VhNe = mKalk.m_VhNe;
                mKG.o_VhSonst = mKalk.m_VhSonst;
                mKG.o_Name = mKalk.m_Name;
                mKG.o_LohnAnt1 = mKalk.m_LohnAnt1;
                mKG.o_LohnAnt2 = mKalk.m_LohnAnt2;
                mKG.o_Faktor1 = mVorlaufEx.m_AbwFaktor1;
                mKG.Insert();
                mKalk.GoNext();
            }
            // From here on, the summation and Faktor1 read labour shares and names from the
            // document copy instead of the master groups.
            bBelKGruppen = true;
            
            return true;
        }

        /// <summary>
        /// Deletes every group row of this document. FindFirst is repeated after each Delete until
        /// no row matches, so the method always returns true.
        /// </summary>
        public bool DropBelKGruppen()
        {
            craftsMgt.Database.IBelKalkGruppen mKG = Create_BelKalkGruppen();
            while(mKG.FindFirst(mBelegKey, (int)craftsMgt.Database.DbBelegIndex.ixBelKalkGruppe_BelegNr))
            {
                mKG.Delete();
            }
            // Clearing the flag makes later reads fall back to the master groups.
            bBelKGruppen = false;
            return true;
        }

        public bool CopyBelKGruppenFrom(object srcBeleg)
        {
            // The object must be an ITmpBelMain; any other type fails the cast.
            return private_CopyBelKGruppenFrom((srcBeleg != null ? (ITmpBelMain)srcBeleg : null));
        }

        /// <summary>
        /// Copies the group rows of srcBeleg under this document's identity, but only while this
        /// document has none of its own. When the flag is already set, nothing is copied.
        /// </summary>
        private bool private_CopyBelKGruppenFrom(ITmpBelMain srcBeleg)
        {
            if (!bBelKGruppen)
            {
                craftsMgt.Database.IBelKalkGruppen mKG = Create_BelKalkGruppen();
                craftsMgt.Database.IBelKalkGruppen mSrcKG = mKG.CreateNewInstance();
                // The search key is the source document's key. The record found, if any, is the
                // start of the loop below.
                mKG.FindFirst(srcBeleg.mBelegKey, (int)craftsMgt.Database.DbBelegIndex.ixBelKalkGruppe_BelegNr);
                // The loop runs as long as the source reports that the current record belongs to
                // it, stepping with GoNext.
                while(srcBeleg.GehoertZuBeleg(mKG))
                {
                    // The current source row is copied into a second buffer and retargeted to this
                    // document, so the read cursor on mKG stays where it is.
                    mSrcKG.CopyBufferFrom(mKG);
                    mSrcKG.o_PrjNr = mVorlauf.m_PRJNR;
                    mSrcKG.o_BelArt = mVorlauf.m_BELEGART;
                    mSrcKG.o_BelNr = mVorlauf.m_BELEGNR;
                    mSrcKG.Insert();
                    mKG.GoNext();
                }
            }
            // The copy does not change bBelKGruppen. A call that copies therefore returns false,
            // and one that skips returns true.
            return bBelKGruppen;
        }

        public bool SearchKGruppe(object rData)
        {
            // Wraps the untyped record and delegates the search.
            return private_SearchKGruppe(rData != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rData).innerRecord) : null);
        }

        /// <summary>
        /// Lets the user pick a calculation group and assigns it to rData through ValidPosKGruppe,
        /// whose result is returned.
        /// </summary>
        private bool private_SearchKGruppe(craftsMgt.Database.IBelPos rData)
        {
            bool private_SearchKGruppeRet = false;
            string cRet = "";

            cRet = BSH.Main.Search_Kalkulationsgruppe(FormModule);

            // An empty result means nothing was picked, so the position stays unchanged and false
            // is returned.
            if (cRet != "")
            {
                // The chosen group number arrives as text and is converted with CastLong before
                // validation.
                private_SearchKGruppeRet = ValidPosKGruppe(rData, SYSTEM.CastLong(cRet));
            }
            else
            {
                private_SearchKGruppeRet = false;
            }

            return private_SearchKGruppeRet;
        }

        /// <summary>
        /// Looks up a master package by article number and returns the positioned record, or null
        /// when there is none.
        /// </summary>
        public craftsMgt.Database.IStammPakete ReadStammPaket(string cArtNr, int nLocation)
        {
            craftsMgt.Database.IStammPakete ReadStammPaket = default;
            craftsMgt.Database.IStammPakete mRec;

            mRec = Create_StammPakete();
            // The index key is "000" followed by the article number formatted by KeyStr to 17
            // characters.
            if(mRec.FindFirst("000" + KeyStr(cArtNr, 17), (int)craftsMgt.Database.DBStammPaketeIndex.ixPaket_ArtNr))
            {
                ReadStammPaket = mRec;
            }
            else
            {
                ReadStammPaket = null;
            }

            return ReadStammPaket;
        }

        /// <summary>
        /// Opens the position search with the given values and returns whatever it yields.
        /// </summary>
        public craftsMgt.Database.IStammpositionen SearchStammPosition(string cLkz, string cNr, int nLocation)
        {
            craftsMgt.Database.IStammpositionen SearchStammPosition = default;
            SearchStammPosition = BSH.Main.Search_Stammpositionen(FormModule, cLkz, cNr);
            return SearchStammPosition;
        }

        /// <summary>
        /// Looks up a master position by article number through a key of 20 characters. It returns
        /// the positioned record, or null.
        /// </summary>
        public craftsMgt.Database.IStammpositionen ReadStammPosition(string cArtNr, int nLocation)
        {
            craftsMgt.Database.IStammpositionen ReadStammPosition = default;
            craftsMgt.Database.IStammpositionen mRec;

            mRec = Create_Stammpositionen();
            if(mRec.FindFirst(KeyStr(cArtNr, 20), (int)craftsMgt.Database.StammpositionenIndex.ixArtnrStp))
            {
                ReadStammPosition = mRec;
            }
            else
            {
                ReadStammPosition = null;
            }
            return ReadStammPosition;
        }

        /// <summary>
        /// Uses the same position search as SearchStammPosition.
        /// </summary>
        public craftsMgt.Database.IStammpositionen SearchStammZubehoer(string cLkz, string cNr, int nLocation)
        {
            craftsMgt.Database.IStammpositionen SearchStammZubehoer = default;
            SearchStammZubehoer = BSH.Main.Search_Stammpositionen(FormModule, cLkz, cNr);
            return SearchStammZubehoer;
        }

        /// <summary>
        /// Same lookup as ReadStammPosition: index, key width and null on a miss.
        /// </summary>
        public craftsMgt.Database.IStammpositionen ReadStammZubehoer(string cArtNr, int nLocation)
        {
            craftsMgt.Database.IStammpositionen ReadStammZubehoer = default;
            craftsMgt.Database.IStammpositionen mRec;

            mRec = Create_Stammpositionen();
            if(mRec.FindFirst(KeyStr(cArtNr, 20), (int)craftsMgt.Database.StammpositionenIndex.ixArtnrStp))
            {
                ReadStammZubehoer = mRec;
            }
            else
            {
                ReadStammZubehoer = null;
            }
            return ReadStammZubehoer;
        }

        /// <summary>
        /// Opens the search for long texts of the 75 kind.
        /// </summary>
        public craftsMgt.Database.ILangtexte SearchStammLangtext75(string cLkz, string cNr)
        {
            craftsMgt.Database.ILangtexte SearchStammLangtext75 = default;
            SearchStammLangtext75 = BSH.Main.Search_Langtext75(FormModule, cLkz, cNr);
            return SearchStammLangtext75;
        }

        /// <summary>
        /// Opens the search for long texts of the 42 kind.
        /// </summary>
        public craftsMgt.Database.ILangtexte SearchStammLangtext42(string cLkz, string cNr)
        {
            craftsMgt.Database.ILangtexte SearchStammLangtext42 = default;
            SearchStammLangtext42 = BSH.Main.Search_Langtext42(FormModule, cLkz, cNr);
            return SearchStammLangtext42;
        }

        /// <summary>
        /// Looks up a long text by a combined key formatted to 22 characters; it returns the
        /// record, or null.
        /// </summary>
        public craftsMgt.Database.ILangtexte ReadStammLangText(string cArtLkzNr)
        {
            craftsMgt.Database.ILangtexte ReadStammLangText = default;
            craftsMgt.Database.ILangtexte mRec = Create_Langtexte();

            if(mRec.FindFirst(KeyStr(cArtLkzNr, 22), (int)craftsMgt.Database.DBLangtexteIndex.ixNLL))
            {
                ReadStammLangText = mRec;
            }
            else
            {
                ReadStammLangText = null;
            }
            return ReadStammLangText;
        }

        /// <summary>
        /// Always returns 3.
        /// </summary>
        public int GetDefPaketSource()
        {
            int GetDefPaketSource = 0;
            GetDefPaketSource = 3;
            return GetDefPaketSource;
        }

        /// <summary>
        /// Always returns 1.
        /// </summary>
        public int GetDefZubehoerSource()
        {
            int GetDefZubehoerSource = 0;
            GetDefZubehoerSource = 1;
            return GetDefZubehoerSource;
        }

        /// <summary>
        /// Always returns 1.
        /// </summary>
        public int GetDefPositionenSource()
        {
            int GetDefPositionenSource = 0;
            GetDefPositionenSource = 1;
            return GetDefPositionenSource;
        }

        /// <summary>
        /// Replacing from GAEB data is allowed only while the document has no measurement
        /// references. The message appears only when bMessage is true; the result is the same
        /// either way.
        /// </summary>
        public bool ReplaceFromGaebEnabled(bool bMessage)
        {
            // A single record found under the document key is enough to refuse.
            if (BSH.CreateRecord("AUFMASSREFERENZ").FindFirst(mBelegKey, (int)craftsMgt.Database.DbBelegIndex.ixAufmassReferenz_BelegNr))
            {
                if (bMessage)
                {
                    Confirm("", "Dieser Beleg enthält bereits Aufmasszuordnungen");
                }
                return false;
            }
            return true;
        }

    }
}
