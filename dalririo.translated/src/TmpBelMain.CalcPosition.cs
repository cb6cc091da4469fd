/*
 * Recalculates the stored prices, costs, weights and totals of records in a position tree, and
 * builds a print line with a running carry-over for one record. Each public method wraps the
 * incoming record's inner record in a new CBelPos and forwards it to a private twin. CalcPosition
 * is the hub: it sums a node's children, runs the calculator for the record's SatzArt, saves the
 * record, and can climb parent by parent until RootSummieren at level 0. The summing passes call
 * CalcPosition on children, so the work recurses both down and up the tree. oBPHandler is shared,
 * and the code maps a record into it before reading or writing through it.
 */
using craftsBase;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated {
    public partial class TmpBelMain : CDalriRio, ITmpBelMain {
        // ----------------------------------------------------------------------
        private string CalcGdiLineWithUeb(
            ItmpBelDisplay rView,
            IBelPos rData,
            int nSeite,
            int nZeile,
            bool bAddUebertrag
        ) {
            // Builds one print line for rData at page nSeite and row nZeile. The vertical offset
            // is the row times the print line spacing, so row 5 with a spacing of 4 gives 20. When
            // bAddUebertrag is set, the carry-over on rView is updated first from a formula chosen
            // by line type, subtype and page. The final CalcPrtLine call reads m_Uebertrag after
            // that update, so this order of steps matters.
            IBelPos rDataTmp;
            craftsMgtTextML? mText;
            double mPrtLine = 0;
            string sUtrFormula;
            mText = GetPosTextEx4Prt(rData);
            // oBPHandler evaluates formulas against whichever record is mapped into it. rData must
            // therefore be mapped before CalcUtrField, CalcField and CalcPrtLine run. DebugMode
            // and SkipPreviewOnly are set again on every call.
            oBPHandler!.MapRecordObject(rData);
            oBPHandler.DebugMode = false;
            oBPHandler.SkipPreviewOnly = true;
            mPrtLine = nZeile * mVorlaufPrt!.m_LineSpace;
            if (bAddUebertrag) {
                sUtrFormula = oBPHandler.CalcUtrField(
                    rView.m_ZeilenTyp,
                    rView.m_SubTyp,
                    nSeite
                );
                // The literal result "Clear" resets the carry-over to zero instead of adding to
                // it. Any other non-empty result is treated as a formula.
                if (sUtrFormula == "Clear") {
                    rView.o_Uebertrag = (double?)(0);
                }
                else {
                    if (
                        sUtrFormula != ""
                        && !SYSTEM.IsEmpty(rData)
                    )
                    {
                        // Walks from the record itself up through its ancestors. If any of them is
                        // flagged m_Alternativ, m_Bedarf or m_Entfaellt, the formula is blanked,
                        // so such positions add nothing to the carry-over. The walk ends at level
                        // 0, so the level-0 record is never tested, and it also ends as soon as
                        // the formula is blank.
                        rDataTmp = rData;
                        while (rDataTmp.m_Ebene > 0 && sUtrFormula != "") {
                            if (
                                rDataTmp.m_Alternativ
                                || rDataTmp.m_Bedarf
                                || rDataTmp.m_Entfaellt
                            )
                            {
                                sUtrFormula = "";
                            }
                            rDataTmp = GetParent(rDataTmp);
                        }
                    }
                    // The formula result is added to the current carry-over; for example, 150
                    // carried plus a line value of 40 gives 190.
                    if (sUtrFormula != "") {
                        rView.o_Uebertrag =
                            rView.m_Uebertrag
                            + SYSTEM.CastDouble(
                                oBPHandler.CalcField(
                                    sUtrFormula,
                                    false
                                )
                            );
                    }
                }
            }
            return oBPHandler.CalcPrtLine(
                rView.m_ZeilenTyp,
                rView.m_SubTyp,
                nSeite,
                mText,
                mPrtLine,
                this,
                rData,
                rView.m_Uebertrag
            );
        }

        // ---- public Methods ----
        public bool CalcPosition(
            object? rData,
            bool bCalcIt,
            bool bSummChilds,
            bool bSummReku,
            bool bSummParents
        ) {
            // Wraps the caller's record in a new CBelPos over its inner record, and a null
            // argument stays null. The other public wrappers below do the same conversion before
            // forwarding.
            return private_CalcPosition(
                rData is null ? null : (new CBelPos(((IsaRecord)rData).innerRecord)),
                bCalcIt,
                bSummChilds,
                bSummReku,
                bSummParents
            );
        }

        /// <summary>
        /// Core recalculation for one record. Text records return false at once and nothing is
        /// changed; every other path returns true. Children are summed before the record's own
        /// calculation, so the node's formulas see fresh child totals. bSummReku makes the child
        /// pass recalculate each child recursively, and bSummParents repeats the work upward.
        /// </summary>
        private bool private_CalcPosition(
            IBelPos? rData,
            bool bCalcIt,
            bool bSummChilds,
            bool bSummReku,
            bool bSummParents
        ) {
            IBelPos? rParent;
            if (rData!.m_SatzArt == BSA_TEXT) {
                return false;
            }
            // Children are summed only for BSA_LVROOT, BSA_TITEL, BSA_PAKET and BSA_LSTG records.
            // BSA_LSTG uses SummChildsPosition, which looks only at SatzArt 8 children. The other
            // three use SummChildsSummNode. Both passes start at the first child and follow the
            // siblings.
            if (bSummChilds) {
                if (rData.m_SatzArt == BSA_LVROOT
                    || rData.m_SatzArt == BSA_TITEL
                    || rData.m_SatzArt == BSA_PAKET
                    || rData.m_SatzArt == BSA_LSTG
                )
                {
                    IBelPos? mFirstChild = GetFirstChild(rData);
                    if (rData.m_SatzArt == BSA_LSTG) {
                        SummChildsPosition(rData, mFirstChild, bCalcIt, bSummReku);
                    }
                    else {
                        SummChildsSummNode(rData, mFirstChild, bCalcIt, bSummReku);
                    }
                }
            }
            // Dispatch by SatzArt. Values 2, 3 and 5, and any value not listed, get no calculation
            // of their own, and 1, 4 and 6 share the node calculator.
            if (bCalcIt) {
                switch (rData.m_SatzArt) {
                    case 2:
                    case 3:
                    case 5: {
                            break;
                        }
                    case 7: {
                            CalcPosLeistung(rData);
                            break;
                        }
                    case 8: {
                            CalcPosZubehoer(rData);
                            break;
                        }
                    case 9: {
                            CalcPosZwisumme(rData);
                            break;
                        }
                    case 16: {
                            CalcPosOldSummensp(rData);
                            break;
                        }
                    case 17: {
                            CalcPosNewSummensp(rData);
                            break;
                        }
                    case 1:
                    case 4:
                    case 6: {
                            CalcPosSummNode(rData);
                            break;
                        }
                    default:
                        break;
                }
            }
            // If either flag caused work, the record is marked unsaved before Update writes it.
            // This means a record that was only summed is flagged as well.
            if (bCalcIt | bSummChilds) {
                rData.o_Saved = (bool?)(false);
                rData.Update();
            }
            // Climbing calls CalcPosition on the parent with calculation, child summing and
            // climbing on but recursion off. The parent therefore re-sums its direct children with
            // their current values, and the chain goes on until level 0, where RootSummieren
            // finishes the work. If GetParent returns an empty record, the climb stops without
            // calling RootSummieren.
            if (bSummParents) {
                if (rData.m_Ebene > 0) {
                    rParent = GetParent(rData);
                    if (!SYSTEM.IsEmpty(rParent)) {
                        CalcPosition(rParent, true, true, false, true);
                    }
                }
                else {
                    RootSummieren();
                }
            }
            return true;
        }

        /// <summary>
        /// Recalculates the record itself without summing its children, and climbs to the parents
        /// only when bParents is set.
        /// </summary>
        public bool CalcPositionWithParentsEx(
            object? rData,
            bool bParents
        ) {
            return private_CalcPositionWithParentsEx(
                rData is null ? null : (new CBelPos(((IsaRecord)rData).innerRecord)),
                bParents
            );
        }

        private bool private_CalcPositionWithParentsEx(
            IBelPos? rData,
            bool bParents
        ) {
            return CalcPosition(
                rData,
                true,
                false,
                false,
                bParents
            );
        }

        /// <summary>
        /// Same as CalcPositionWithParentsEx with bParents fixed to true.
        /// </summary>
        public bool CalcPositionWithParents(
            object? rData
        ) {
            return private_CalcPositionWithParents(
                rData is null ? null : (new CBelPos(((IsaRecord)rData).innerRecord))
            );
        }

        private bool private_CalcPositionWithParents(
            IBelPos? rData
        ) {
            return CalcPosition(
                rData,
                true,
                false,
                false,
                true
            );
        }

        public bool CalcZwisummParents(
            object? rData
        ) {
            return private_CalcZwisummParents(
                rData is null ? null : (new CBelPos(((IsaRecord)rData).innerRecord))
            );
        }

        /// <summary>
        /// Saves the record, then recalculates its parent with a fresh child pass and the upward
        /// chain. If there is no parent it runs RootSummieren instead, and it returns that result.
        /// </summary>
        private bool private_CalcZwisummParents(
            IBelPos? rData
        ) {
            bool bCalcZwisummParents = default;
            IBelPos? rParent;
            rParent = GetParent(rData);
            rData.o_Saved = (bool?)(false);
            rData.Update();
            if (!SYSTEM.IsEmpty(rParent)) {
                bCalcZwisummParents = CalcPosition(
                    rParent,
                    true,
                    true,
                    false,
                    true
                );
            }
            else {
                bCalcZwisummParents = RootSummieren();
            }
            // The parent's child pass can rewrite this record: it sets the Ek fields of SatzArt 9
            // children and recalculates them. Refresh reloads rData so it shows what was stored
            // during that pass.
            rData.Refresh();
            return bCalcZwisummParents;
        }

        public bool CalcSuSpParents(
            object? rData
        ) {
            return private_CalcSuSpParents(
                rData is null ? null : (new CBelPos(((IsaRecord)rData).innerRecord))
            );
        }

        /// <summary>
        /// Performs the same steps as private_CalcZwisummParents: save, recalculate the parent or
        /// root, refresh, and return the result.
        /// </summary>
        private bool private_CalcSuSpParents(
            IBelPos? rData
        ) {
            bool bCalcSuSpParents = default;
            IBelPos? rParent;
            rParent = GetParent(rData);
            rData.o_Saved = (bool?)(false);
            rData.Update();
            if (!SYSTEM.IsEmpty(rParent)) {
                bCalcSuSpParents = CalcPosition(
                    rParent,
                    true,
                    true,
                    false,
                    true
                );
            }
            else {
                bCalcSuSpParents = RootSummieren();
            }
            rData.Refresh();
            return bCalcSuSpParents;
        }

        public void CalcPosLeistung(
            object? rData
        ) {
            private_CalcPosLeistung(
                rData is null ? null : (new CBelPos(((IsaRecord)rData).innerRecord))
            );
        }

        /// <summary>
        /// CalcPosition calls this for SatzArt 7. dblMenge holds the value of the "PreisJe" formula
        /// and later divides the material prices. The purchase part is rebuilt from the gross price
        /// and discounts unless GetEk2JN is true. The selling part follows one of two paths, chosen
        /// by comparing mVorlaufEx.m_ProgVers with nMinProgVersPosition.
        /// </summary>
        private void private_CalcPosLeistung(
            IBelPos? rData
        ) {
            double dblMenge = 0;
            double dblAbsMenge = 0;
            double dblAbsGP = 0;
            dblMenge = SYSTEM.CastDouble(
                CalcFieldX(
                    rData!,
                    "PreisJe",
                    false
                )
            );
            bool bEk2JN = GetEk2JN(rData);
            // If there is a purchase price but no gross price, the purchase price becomes the
            // gross price and both discounts are cleared. The rebuild below then returns the same
            // value: EkMat 50 gives Brutto 50 and then EkMat 50.
            if (!bEk2JN && rData!.m_EkMat != 0 && rData.m_Brutto == 0) {
                rData.o_Brutto = (double?)(rData.m_EkMat);
                rData.o_Rab1 = 0;
                rData.o_Rab2 = 0;
            }
            rData.o_EkNe = (double?)(NePositionsEk(rData));
            rData.o_CuGewicht = (double?)(KupferGewicht(rData));
            rData.o_AlGewicht = (double?)(AluminiumGewicht(rData));
            if (!bEk2JN) {
                // Each pair of discounts is applied in two statements, and the second reads
                // m_EkMat, which already holds the result of the first. With flag bit 6 set, Rab2
                // is taken from the gross price: Brutto 100, Rab1 10 and Rab2 5 give 100 - 10 =
                // 90, then 90 - 5 = 85. Without the bit, Rab2 is taken from the reduced price: 90
                // - 4.5 = 85.5.
                if (SYSTEM.bTstBit(rData.m_Flags, 6)) {
                    rData.o_EkMat = (double?)(
                        rData.m_Brutto
                        - rData.m_Brutto * (rData.m_Rab1 / 100)
                    );
                    rData.o_EkMat = (double?)(
                        rData.m_EkMat
                        - rData.m_Brutto * (rData.m_Rab2 / 100)
                    );
                }
                else {
                    rData.o_EkMat = (double?)(
                        rData.m_Brutto
                        - rData.m_Brutto * (rData.m_Rab1 / 100)
                    );
                    rData.o_EkMat = (double?)(
                        rData.m_EkMat
                        - rData.m_EkMat * (rData.m_Rab2 / 100)
                    );
                }
                // With m_OldMLohn set, the product of time and rate is divided by 60, so Zeit 30
                // and MittelLohn 60 give 30. Otherwise the same inputs give 1800.
                if (rData.m_OldMLohn) {
                    rData.o_EkLohn = (double?)(
                        rData.m_Zeit
                        * rData.m_MittelLohn
                        / 60
                    );
                }
                else {
                    rData.o_EkLohn = (double?)(rData.m_Zeit * rData.m_MittelLohn);
                }
            }
            // External cost and external price are cleared unconditionally before the selling
            // prices are worked out.
            rData.o_EkFremd = (double?)(0);
            rData.o_VkFremd = (double?)(0);
            // Older data path. Unless Vk2JN is already set, the stored selling prices are compared
            // with the formula values at two decimals, and any difference sets Vk2JN. When Vk2JN
            // is set, the stored prices go to ValidVkLohnLeistung and ValidVkMatLeistung. This
            // path then applies only CalcPosRabatt; EP, GP, AbsMenge and the Vk/Ek shares are not
            // set here.
            if (mVorlaufEx!.m_ProgVers < nMinProgVersPosition) {
                if (!rData.m_Vk2JN) {
                    // Material is compared per unit: Vk1Mat is divided by dblMenge, so 250 over a
                    // PreisJe of 100 gives 2.50, which matches a stored VkMat of 2.50. Wage is
                    // compared as returned, without that division.
                    if (SYSTEM.FormatDouble(
                        rData.m_VkMat,
                        12,
                        2
                    )
                    != SYSTEM.FormatDouble(
                        SYSTEM.CastDouble(
                            CalcFieldX(
                                rData,
                                "Vk1Mat",
                                false
                            )
                        ) / dblMenge,
                        12,
                        2
                    ))
                    {
                        rData.o_Vk2JN = (bool?)(true);
                    }
                    if (SYSTEM.FormatDouble(
                        rData.m_VkLohn,
                        12,
                        2
                    )
                    != SYSTEM.FormatDouble(
                        CalcFieldX(
                            rData,
                            "Vk1Lohn",
                            false
                        ),
                        12,
                        2
                    ))
                    {
                        rData.o_Vk2JN = (bool?)(true);
                    }
                }
                if (rData.m_Vk2JN) {
                    ValidVkLohnLeistung(
                        rData,
                        rData.m_VkLohn
                    );
                    ValidVkMatLeistung(
                        rData,
                        rData.m_VkMat
                    );
                }
                CalcPosRabatt(rData);
            }
            else {
                // Newer data path. The formula prices are always evaluated, but when Vk2JN is set
                // the manual prices take their place, with material again divided by dblMenge.
                // CalcPosRabatt then runs against the final VkMat and VkLohn, before EP and GP are
                // read.
                dblAbsMenge = SYSTEM.CastDouble(
                    CalcFieldX(
                        rData!,
                        "Vk1Mat",
                        false
                    )
                ) / dblMenge;
                dblAbsGP = SYSTEM.CastDouble(
                    CalcFieldX(
                        rData!,
                        "Vk1Lohn",
                        false
                    )
                );
                if (rData.m_Vk2JN) {
                    rData.o_VkMat = (double?)(rData.m_Vk2Mat / dblMenge);
                    rData.o_VkLohn = (double?)(rData.m_Vk2Lohn);
                }
                else {
                    rData.o_VkMat = (double?)(dblAbsMenge);
                    rData.o_VkLohn = (double?)(dblAbsGP);
                }
                CalcPosRabatt(rData);
                rData.o_EPMat = (double?)(rData.m_VkMat);
                // A Faktor1 below 0.01, including zero or a negative value, counts as 1, so EPLohn
                // equals VkLohn. Otherwise it multiplies: Faktor1 1.5 and VkLohn 40 give 60.
                rData.o_EPLohn = (double?)(
                    rData.m_VkLohn
                    * IIF(
                        rData.m_Faktor1 < 0.01,
                        1,
                        rData.m_Faktor1
                    )
                );
                rData.o_EPPos = (double?)(
                    SYSTEM.CastDouble(
                        CalcFieldX(
                            rData,
                            "PosEP",
                            false
                        )
                    )
                );
                rData.o_GPPos = (double?)(
                    SYSTEM.CastDouble(
                        CalcFieldX(
                            rData,
                            "PosPreis",
                            false
                        )
                    )
                );
                rData.o_AbsMenge = (double?)(CalcAbsolutMenge(rData));
                rData.o_AbsGP = (double?)(0);
                // AbsGP scales the total price by the ratio of absolute to entered quantity, and
                // stays 0 when Menge is 0. For example, AbsMenge 10, GPPos 200 and Menge 4 give
                // 500.
                if (rData.m_Menge != 0) {
                    rData.o_AbsGP = (double?)(
                        rData.m_AbsMenge
                        * rData.m_GPPos
                        / rData.m_Menge
                    );
                }
                // The Vk and Ek shares are rebuilt last, after EP, GP, AbsMenge and AbsGP have
                // their new values.
                CalcVkAnteile(rData);
                CalcEkAnteile(rData);
            }
        }

        public void CalcPosZubehoer(
            object? rData
        ) {
            private_CalcPosZubehoer(
                rData is null ? null : (new CBelPos(((IsaRecord)rData).innerRecord))
            );
        }

        /// <summary>
        /// CalcPosition's SatzArt 8 case. It does the same gross-to-purchase rebuild as
        /// CalcPosLeistung, but without the GetEk2JN check, aluminium weight, wage or selling
        /// price. The absolute quantity is refreshed only when mVorlauf.m_EXACT is set.
        /// </summary>
        private void private_CalcPosZubehoer(
            IBelPos? rData
        ) {
            if (rData!.m_EkMat != 0 && rData.m_Brutto == 0) {
                rData.o_Brutto = (double?)(rData.m_EkMat);
                rData.o_Rab1 = 0;
                rData.o_Rab2 = 0;
            }
            rData.o_EkNe = (double?)(NePositionsEk(rData));
            rData.o_CuGewicht = (double?)(KupferGewicht(rData));
            if (SYSTEM.bTstBit(rData.m_Flags, 6)) {
                rData.o_EkMat = (double?)(
                    rData.m_Brutto
                    - rData.m_Brutto * (rData.m_Rab1 / 100)
                );
                rData.o_EkMat = (double?)(
                    rData.m_EkMat
                    - rData.m_Brutto * (rData.m_Rab2 / 100)
                );
            }
            else {
                rData.o_EkMat = (double?)(
                    rData.m_Brutto
                    - rData.m_Brutto * (rData.m_Rab1 / 100)
                );
                rData.o_EkMat = (double?)(
                    rData.m_EkMat
                    - rData.m_EkMat * (rData.m_Rab2 / 100)
                );
            }
            if (mVorlauf!.m_EXACT) {
                rData.o_AbsMenge = (double?)(CalcAbsolutMenge(rData));
            }
        }

        public void CalcPosZwisumme(
            object? rData
        ) {
            private_CalcPosZwisumme(
                rData is null ? null : (new CBelPos(((IsaRecord)rData).innerRecord))
            );
        }

        /// <summary>
        /// CalcPosition's SatzArt 9 case, which applies the markups to the Ek values: EkMat 1000
        /// with AufMat 120 gives VkMat 1200. When called from SummChildsSummNode, EkMat, EkLohn and
        /// EkFremd already hold the running subtotals. Menge and Aufwand are forced to 1, so EPPos
        /// equals the PosGP formula value, and AbsGP is cleared.
        /// </summary>
        private void private_CalcPosZwisumme(
            IBelPos? rData
        ) {
            rData!.o_VkMat = (double?)(
                rData.m_EkMat
                * rData.m_AufMat
                / 100
            );
            rData.o_VkLohn = (double?)(
                rData.m_EkLohn
                * rData.m_AufLohn
                / 100
            );
            rData.o_VkFremd = (double?)(0);
            rData.o_Aufwand = (double?)(1);
            rData.o_Menge = (double?)(1);
            rData.o_GPPos = (double?)(
                SYSTEM.CastDouble(
                    CalcFieldX(
                        rData,
                        "PosGP",
                        false)
                    )
                );
            rData.o_EPPos = (double?)(rData.m_GPPos);
            rData.o_AbsGP = (double?)(0);
            CalcVkAnteile(rData);
            CalcEkAnteile(rData);
        }

        public void CalcPosSummNode(
            object? rData
        ) {
            private_CalcPosSummNode(
                rData is null ? null : (new CBelPos(((IsaRecord)rData).innerRecord))
            );
        }

        /// <summary>
        /// Calculates SatzArt 1, 4 and 6 records after their children have been summed. For 1 and
        /// 4, quantity and effort are fixed at 1 and both the material and wage flags are set. With
        /// Vk2JN, the manual prices replace the summed ones before CalcPosRabatt runs.
        /// </summary>
        private void private_CalcPosSummNode(
            IBelPos? rData
        ) {
            if (rData!.m_SatzArt
                == 1
                || rData.m_SatzArt
                == 4
            )
            {
                rData.o_Aufwand = (double?)(1);
                rData.o_Menge = (double?)(1);
                rData.o_LohnJN = (bool?)(true);
                rData.o_MatJN = (bool?)(true);
            }
            if (rData.m_Vk2JN) {
                rData.o_VkMat = (double?)(rData.m_Vk2Mat);
                rData.o_VkLohn = (double?)(rData.m_Vk2Lohn);
            }
            CalcPosRabatt(rData);
            // SatzArt 6 is priced like a position with a quantity: EP comes from "PosEP", and
            // AbsGP is scaled as in CalcPosLeistung. Every other type takes EP from "PosVk" and an
            // absolute quantity of 1, so its AbsGP equals GPPos.
            if (rData.m_SatzArt
                == 6
            )
            {
                rData.o_EPMat = (double?)(rData.m_VkMat);
                rData.o_EPLohn = (double?)(rData.m_VkLohn);
                rData.o_EPPos = (double?)(
                    SYSTEM.CastDouble(
                        CalcFieldX(
                            rData,
                            "PosEP",
                            false
                        )
                    )
                );
                rData.o_GPPos = (double?)(
                    SYSTEM.CastDouble(
                        CalcFieldX(
                            rData,
                            "PosPreis",
                            false
                        )
                    )
                );
                rData.o_AbsMenge = (double?)(CalcAbsolutMenge(rData));
                rData.o_AbsGP = (double?)(0);
                if (rData.m_Menge != 0) {
                    rData.o_AbsGP = (double?)(
                        rData.m_AbsMenge
                        * rData.m_GPPos
                        / rData.m_Menge
                    );
                }
            }
            else {
                rData.o_EPMat = (double?)(rData.m_VkMat);
                rData.o_EPLohn = (double?)(rData.m_VkLohn);
                rData.o_EPPos = (double?)(SYSTEM.CastDouble(
                    CalcFieldX(
                        rData,
                        "PosVk",
                        false
                    )
                ));
                rData.o_GPPos = (double?)(SYSTEM.CastDouble(
                    CalcFieldX(
                        rData,
                        "PosPreis",
                        false
                    )
                ));
                rData.o_AbsMenge = (double?)(1);
                rData.o_AbsGP = (double?)(rData.m_GPPos);
            }
            CalcVkAnteile(rData);
            CalcEkAnteile(rData);
        }

        public void CalcPosRabatt(
            object? rData
        ) {
            private_CalcPosRabatt(rData is null ? null : (new CBelPos(((IsaRecord)rData).innerRecord)));
        }

        /// <summary>
        /// Turns the percentage discount into an amount; a PosGP of 2000 with RabattVH 3 gives
        /// RabattDM 60. When RabattVH is 0, the stored RabattDM is left as it was. For SatzArt 1
        /// and 4, the amount is also written as a negative entry into the tax split when
        /// mVorlaufEx.m_RWegRoot is above 1.
        /// </summary>
        private void private_CalcPosRabatt(
            IBelPos? rData
        ) {
            double dblPos = 0;
            IBelPosMwstSplit MwstSplit;
            string sKz = "";

            /*
            Vorab ermitteln wieviel Positionsrabatt in DM hinzukommt
            ->Positionswert mit Rabatt
            */
            if (rData.m_RabattVH != 0) {
                dblPos = SYSTEM.CastDouble(
                    CalcFieldX(
                        rData,
                        "PosGP",
                        false
                    )
                );
                rData.o_RabattDM = (double?)(
                    dblPos
                    * rData.m_RabattVH
                    / 100
                );
            }
            if (rData.m_SatzArt
                == 4
                || rData.m_SatzArt
                == 1
            )
            {
                /*
                bei Wechsel Du/Kundenmwst (1.RechWeg Kz 1)
                ->Rabatt in Mwstspliteintrag eintragen
                ->negatives Vorzeichen!!
                */
                if (mVorlaufEx!.m_RWegRoot > 1) {
                    // Entries are keyed by mBelegKey, then KeyStr of RefKey with 6, then the area
                    // letter "D". Every entry found for this document, RefKey and area is reset
                    // and saved, so the old values are cleared before the new amount is written.
                    MwstSplit = Create_BelPosMwstSplit(true);
                    MwstSplit.CurrentKey = 0;
                    MwstSplit.FindFirst(
                        mBelegKey
                        + KeyStr(rData.m_RefKey, 6)
                        + "D",
                        25
                    );
                    while (GehoertZuBeleg(MwstSplit) && (MwstSplit.m_RefKey == rData.m_RefKey && MwstSplit.m_Bereich == "D")) {
                        ResetBelPosMwstSplit(MwstSplit);
                        MwstSplit.Update();
                        MwstSplit.GoNext();
                    }
                    // The tax code becomes the last three characters of "00" followed by the
                    // number, so 7 gives "007" and 12 gives "012". A code of 0 or less falls back
                    // to "001".
                    sKz = IIF(
                        (rData.m_KzMwst > 0),
                        CVbsBase.Right(
                            "00"
                            + CVbsBase.CStr(
                                rData.m_KzMwst
                            ),
                            3
                        ),
                        "001"
                    );
                    // The discount is passed as 0 minus RabattDM; all the other amount arguments
                    // stay 0.
                    PosMwstSummieren_SetAnteil(
                        rData,
                        MwstSplit,
                        "D",
                        sKz,
                        rData.m_BuchGrp,
                        0,
                        0,
                        0,
                        0 - rData.m_RabattDM,
                        0
                    );
                }
            }
        }

        public void SummChildsPosition(
            object? rData,
            object? rData2,
            bool bCalcIt,
            bool bSummReku
        ) {
            private_SummChildsPosition(
                rData is null ? null : (new CBelPos(((IsaRecord)rData).innerRecord)),
                rData2 is null ? null : (new CBelPos(((IsaRecord)rData2).innerRecord)),
                bCalcIt,
                bSummReku
            );
        }

        /// <summary>
        /// Adds only the SatzArt 8 children along rData2's sibling chain into the parent's EkZube
        /// and SumBrutto, both of which are set to 0 first. Children for which NEP is true are
        /// skipped. With bSummReku, each such child is recalculated first, downward only, without
        /// climbing back up.
        /// </summary>
        private void private_SummChildsPosition(
            IBelPos? rData,
            IBelPos? rData2,
            bool bCalcIt,
            bool bSummReku
        ) {
            double mEkMat = default;
            double mEkZube;
            rData!.o_EkZube = 0;
            rData.o_SumBrutto = 0;
            while (!SYSTEM.IsEmpty(rData2)) {
                if (!NEP(rData2)) {
                    if (rData2.m_SatzArt
                        == 8
                    )
                    {
                        if (bSummReku) {
                            CalcPosition(
                                rData2,
                                bCalcIt,
                                true,
                                true,
                                false
                            );
                        }
                        // Per-unit purchase price is EkMatMitNe over PreisJe, for example 250 /
                        // 100 = 2.5. Menge 40 and Aufwand 1 then add 100 to EkZube. SumBrutto uses
                        // the same divisor on the gross price.
                        mEkZube = SYSTEM.CastDouble(
                            CalcFieldX(
                                rData2,
                                "PreisJe",
                                false
                            )
                        );
                        mEkMat = SYSTEM.CastDouble(
                            CalcFieldX(
                                rData2,
                                "EkMatMitNe",
                                false
                            )
                        ) / mEkZube;
                        rData.o_EkZube = (double?)(
                            rData.m_EkZube
                            + rData2.m_Menge
                            * rData2.m_Aufwand
                            * mEkMat
                        );
                        rData.o_SumBrutto = (double?)(
                            rData.m_SumBrutto
                            + rData2.m_Brutto
                            * rData2.m_Menge
                            * rData2.m_Aufwand
                            / mEkZube
                        );
                    }
                }
                rData2 = GetNextSibling(rData2);
            }
        }

        public void SummChildsSummNode(
            object? rData,
            object? rData2,
            bool bCalcIt,
            bool bSummReku
        ) {
            private_SummChildsSummNode(
                rData is null ? null : (new CBelPos(((IsaRecord)rData).innerRecord)),
                rData2 is null ? null : (new CBelPos(((IsaRecord)rData2).innerRecord)),
                bCalcIt,
                bSummReku
            );
        }

        /// <summary>
        /// Full child pass for node records. Every total on rData is reset, then each child is
        /// optionally recalculated and its prices, costs, time, weights, gross and shares are
        /// added. The pass ends with DimSummenBilden on rData.
        /// </summary>
        private void private_SummChildsSummNode(
            IBelPos? rData,
            IBelPos? rData2,
            bool bCalcIt,
            bool bSummReku
        ) {
            double dblMat = default;
            double dblLohn = default;
            double dblFremd = default;
            double mOZeit;
            double mOGewcu;
            double mOGewal;
            double mOBrutto;
            double mVkMat = default;
            double mVkLohn = default;
            double mVkFremd = default;
            double mEkMat = default;
            double mEkLohn = default;
            double mEkFremd = default;
            double mST1VkMat = default;
            double mST1VkLohn = default;
            double mST1VkFremd = default;
            double mST1EkMat = default;
            double mST1EkLohn = default;
            double mST1EkFremd = default;
            double mSTEkMat = default;
            double mSTEkLohn = default;
            double mSTEkFremd = default;
            double mSTEkAnt1 = default;
            double mSTEkAnt2 = default;
            double mSTEkAnt3 = default;
            double mSTEkAnt4 = default;
            double mSTEkAnt5 = default;
            double mSTEkAnt6 = default;
            bool bBildeMwstJN; // 1.19

            // mST1Vk* hold Vk totals over every child from the first one on. mST1Ek* hold the Ek
            // values of the last SatzArt 9 child. mSTEk* hold sums since the last SatzArt 9 child,
            // and as written they are fed from the children's Pos Vk values. dbl* hold the Ek
            // totals for rData.
            mST1VkMat = 0;
            mST1VkLohn = 0;
            mST1VkFremd = 0;
            mST1EkMat = 0;
            mST1EkLohn = 0;
            mST1EkFremd = 0;
            mSTEkMat = 0;
            mSTEkLohn = 0;
            mSTEkFremd = 0;
            dblMat = 0;
            dblLohn = 0;
            dblFremd = 0;
            rData!.o_EkZube = (double?)(0);
            rData.o_EkNe = (double?)(0);
            rData.o_Zeit = (double?)(0);
            rData.o_CuGewicht = (double?)(0);
            rData.o_SuSpValid = (bool?)(false);
            rData.o_AlGewicht = (double?)(0);
            rData.o_SumBrutto = (double?)(0);
            rData.o_CVkAnt1 = (double?)(0);
            rData.o_CVkAnt2 = (double?)(0);
            rData.o_CVkAnt3 = (double?)(0);
            rData.o_CVkAnt4 = (double?)(0);
            rData.o_CVkAnt5 = (double?)(0);
            rData.o_CVkAnt6 = (double?)(0);
            mSTEkAnt1 = 0;
            mSTEkAnt2 = 0;
            mSTEkAnt3 = 0;
            mSTEkAnt4 = 0;
            mSTEkAnt5 = 0;
            mSTEkAnt6 = 0;

            // 1.19 Beginn
            bBildeMwstJN = mVorlaufEx!.m_RWegRoot > 1 && (rData.m_SatzArt == BSA_LVROOT || rData.m_SatzArt == BSA_TITEL);
            // The area "C" split entries of this record are reset and refilled only for BSA_LVROOT
            // and BSA_TITEL nodes with mVorlaufEx.m_RWegRoot above 1. Otherwise both split handles
            // stay null, and the guard below keeps them from being used.
            IBelPosMwstSplit MwstSplit; IBelPosMwstSplit MwstSplit0;
            if (bBildeMwstJN) {
                MwstSplit = Create_BelPosMwstSplit(true);
                MwstSplit0 = MwstSplit.CreateNewInstance();
                MwstSplit.CurrentKey = 0;
                MwstSplit.FindFirst(
                    mBelegKey
                    + KeyStr(
                        rData.m_RefKey,
                        6
                    )
                    + "C",
                    25
                );
                while (GehoertZuBeleg(MwstSplit) && (MwstSplit.m_RefKey == rData.m_RefKey && MwstSplit.m_Bereich == "C")) {
                    ResetBelPosMwstSplit(MwstSplit);
                    MwstSplit.Update();
                    MwstSplit.GoNext();
                }
            }
            else {
                MwstSplit = null; MwstSplit0 = null;
            }

            // 1.19 Ende
            while (!SYSTEM.IsEmpty(rData2)) {
                // Children for which NEP is true, and those with a SatzArt outside 1 to 49, add
                // nothing to any total.
                if (!NEP(rData2)
                    && rData2.m_SatzArt
                    > 0
                    && rData2.m_SatzArt
                    < 50
                )
                {
                    switch (rData2.m_SatzArt) {
                        case 9: {
                                // A SatzArt 9 child receives its Ek base before it is calculated.
                                // ZSWieVor copies the Ek of the previous SatzArt 9 child, or zeros
                                // if there is none. ZSAbStart uses the Vk totals from the first
                                // child on. Otherwise it gets the sums since the last SatzArt 9
                                // child: two children with Vk 100 and 50 and no external part give
                                // an EkMat base of 150. Its results then become the new mST1Ek
                                // values, and the section sums restart at 0.
                                if (rData2.m_ZSWieVor) {
                                    rData2.o_EkLohn = (double?)(mST1EkLohn);
                                    rData2.o_EkMat = (double?)(mST1EkMat);
                                    rData2.o_EkFremd = (double?)(mST1EkFremd);
                                }
                                else if (rData2.m_ZSAbStart) {
                                    rData2.o_EkLohn = (double?)(mST1VkLohn);
                                    rData2.o_EkMat = (double?)(mST1VkMat);
                                    rData2.o_EkFremd = (double?)(mST1VkFremd);
                                }
                                else {
                                    rData2.o_EkLohn = (double?)(mSTEkLohn);
                                    rData2.o_EkMat = (double?)(mSTEkMat);
                                    rData2.o_EkFremd = (double?)(mSTEkFremd);
                                }
                                CalcPosition(
                                    rData2,
                                    true,
                                    false,
                                    false,
                                    false
                                );
                                mST1EkLohn = rData2.m_EkLohn;
                                mST1EkMat = rData2.m_EkMat;
                                mST1EkFremd = rData2.m_EkFremd;
                                mSTEkLohn = 0;
                                mSTEkMat = 0;
                                mSTEkFremd = 0;
                                break;
                            }

                        default: {
                                // SatzArt 17 children are always recalculated by
                                // CalcPosNewSummensp, even without bSummReku. Other children are
                                // recalculated only with bSummReku, and then recursively downward
                                // without climbing.
                                if (rData2.m_SatzArt
                                    == 17
                                )
                                {
                                    CalcPosNewSummensp(rData2);
                                }
                                else if (bSummReku) {
                                    CalcPosition(
                                        rData2,
                                        bCalcIt,
                                        true,
                                        true,
                                        false
                                    );
                                }
                                break;
                            }
                    }
                    // Weight and gross contributions depend on the child type. Types 1 and 4 pass
                    // their stored totals through, type 6 multiplies by Menge times Aufwand, and
                    // type 7 also divides the weights by 100. The gross part adds the gross price
                    // over PreisJe: SumBrutto 0, Brutto 200, PreisJe 100, Menge 3 and Aufwand 1
                    // give 6. Other types add no weight or gross.
                    mOGewcu = 0;
                    mOBrutto = 0;
                    mOGewal = 0;
                    switch (rData2.m_SatzArt) {
                        case 1: {
                                mOGewcu = rData2.m_CuGewicht;
                                mOGewal = rData2.m_AlGewicht;
                                mOBrutto = rData2.m_SumBrutto;
                                break;
                            }
                        case 4: {
                                mOGewcu = rData2.m_CuGewicht;
                                mOGewal = rData2.m_AlGewicht;
                                mOBrutto = rData2.m_SumBrutto;
                                break;
                            }
                        case 6: {
                                mOGewcu = rData2.m_CuGewicht
                                * rData2.m_Menge
                                * rData2.m_Aufwand;
                                mOGewal = rData2.m_AlGewicht
                                * rData2.m_Menge
                                * rData2.m_Aufwand;
                                mOBrutto = (
                                    rData2.m_SumBrutto
                                    + rData2.m_Brutto
                                    / SYSTEM.CastDouble(
                                        CalcFieldX(
                                            rData2,
                                                "PreisJe",
                                                false
                                        )
                                    )
                                )
                                * rData2.m_Menge
                                * rData2.m_Aufwand;
                                break;
                            }
                        case 7: {
                                mOGewcu =
                                        rData2.m_CuGewicht
                                            * rData2.m_Menge
                                            * rData2.m_Aufwand
                                            / 100;
                                mOGewal =
                                        rData2.m_AlGewicht
                                            * rData2.m_Menge
                                            * rData2.m_Aufwand
                                            / 100;
                                mOBrutto = (
                                    rData2.m_SumBrutto
                                    + rData2.m_Brutto
                                    / SYSTEM.CastDouble(
                                        CalcFieldX(
                                            rData2,
                                            "PreisJe",
                                            false
                                        )
                                    )
                                )
                                * rData2.m_Menge
                                * rData2.m_Aufwand;
                                break;
                            }

                        default:
                            break;
                    }
                    mVkMat = SYSTEM.CastDouble(
                        CalcFieldX(
                            rData2,
                            "PosVkMat",
                            false
                        )
                    );
                    mVkLohn = SYSTEM.CastDouble(
                        CalcFieldX(
                            rData2,
                            "PosVkLohn",
                            false
                        )
                    );
                    mVkFremd = SYSTEM.CastDouble(
                        CalcFieldX(
                            rData2,
                            "PosVkFremd",
                            false
                        )
                    );
                    // Each running sum is rounded to 2 decimals after every addition. The material
                    // totals include the external part, which is also summed separately: VkMat
                    // 10.004 and VkFremd 5 make mST1VkMat 15.00 and mST1VkFremd 5.
                    mST1VkMat = SYSTEM.Round(
                        mST1VkMat
                        + mVkMat
                        + mVkFremd,
                        2
                    );
                    mST1VkLohn = SYSTEM.Round(
                        mST1VkLohn
                        + mVkLohn,
                        2
                    );
                    mST1VkFremd =
                        SYSTEM.Round(
                            mST1VkFremd
                            + mVkFremd,
                            2
                        );
                    // The tax split receives the child's unrounded Vk parts.
                    if (bBildeMwstJN) {
                        PosMwstSummieren(
                            rData,
                            rData2,
                            MwstSplit,
                            MwstSplit0,
                            mVkMat,
                            mVkLohn,
                            mVkFremd
                        );
                    }
                    // A SatzArt 9 child still adds to the totals from the first child on, but
                    // never to the section sums, which it has just reset.
                    if (rData2.m_SatzArt
                        != 9
                    )
                    {
                        mSTEkMat = SYSTEM.Round(
                            mSTEkMat
                            + mVkMat
                            + mVkFremd,
                            2
                        );
                        mSTEkLohn = SYSTEM.Round(
                            mSTEkLohn
                            + mVkLohn,
                            2
                        );
                        mSTEkFremd = SYSTEM.Round(
                            mSTEkFremd
                            + mVkFremd,
                            2
                        );
                    }
                    mEkMat = SYSTEM.CastDouble(
                        CalcFieldX(
                            rData2,
                            "PosEkMat",
                            false
                        )
                    );
                    mEkLohn = SYSTEM.CastDouble(
                        CalcFieldX(
                            rData2,
                            "PosEkLohn",
                            false
                        )
                    );
                    mEkFremd = SYSTEM.CastDouble(
                        CalcFieldX(
                            rData2,
                            "PosEkFremd",
                            false
                        )
                    );
                    mOZeit = SYSTEM.CastDouble(
                        CalcFieldX(
                            rData2,
                            "PosZeit",
                            false
                        )
                    );
                    // Time is added without rounding, unlike the Ek and Vk sums.
                    rData.o_Zeit = (double?)(
                        rData.m_Zeit
                        + mOZeit
                    );
                    dblMat = SYSTEM.Round(
                        dblMat
                        + mEkMat
                        + mEkFremd,
                        2
                    );
                    dblLohn = SYSTEM.Round(
                        dblLohn
                        + mEkLohn,
                        2
                    );
                    dblFremd = SYSTEM.Round(
                        dblFremd
                        + mEkFremd,
                        2
                    );
                    rData.o_CuGewicht = (double?)(
                        rData.m_CuGewicht
                        + mOGewcu
                    );
                    rData.o_AlGewicht = (double?)(
                        rData.m_AlGewicht
                        + mOGewal
                    );
                    rData.o_SumBrutto = (double?)(
                        rData.m_SumBrutto
                        + mOBrutto
                    );
                    // Vk shares come straight from the child record. Ek shares are read through
                    // oBPHandler, which must be mapped to the child first, and they are skipped
                    // when the mapping fails.
                    rData.o_CVkAnt1 = (double?)(
                        rData.m_CVkAnt1
                        + rData2.m_VkAnt1
                    );
                    rData.o_CVkAnt2 = (double?)(
                        rData.m_CVkAnt2
                        + rData2.m_VkAnt2
                    );
                    rData.o_CVkAnt3 = (double?)(
                        rData.m_CVkAnt3
                        + rData2.m_VkAnt3
                    );
                    rData.o_CVkAnt4 = (double?)(
                        rData.m_CVkAnt4
                        + rData2.m_VkAnt4
                    );
                    rData.o_CVkAnt5 = (double?)(
                        rData.m_CVkAnt5
                        + rData2.m_VkAnt5
                    );
                    rData.o_CVkAnt6 = (double?)(
                        rData.m_CVkAnt6
                        + rData2.m_VkAnt6
                    );
                    if (oBPHandler!.MapRecordObject(rData2)) {
                        mSTEkAnt1 += oBPHandler.GetEkAnt(1);
                        mSTEkAnt2 += oBPHandler.GetEkAnt(2);
                        mSTEkAnt3 += oBPHandler.GetEkAnt(3);
                        mSTEkAnt4 += oBPHandler.GetEkAnt(4);
                        mSTEkAnt5 += oBPHandler.GetEkAnt(5);
                        mSTEkAnt6 += oBPHandler.GetEkAnt(6);
                    }
                }
                else if (bSummReku) {
                    // A child for which NEP is true and whose SatzArt is 4 to 7 is still
                    // recalculated under bSummReku, so its own figures stay current, but nothing
                    // from it is summed.
                    if (rData2.m_SatzArt >= 4
                        && rData2.m_SatzArt <= 7
                    )
                    {
                        CalcPosition(
                            rData2,
                            bCalcIt,
                            true,
                            true,
                            false
                        );
                    }
                }
                rData2 = GetNextSibling(rData2);
            }
            // The node's VkAnt1 holds the material plus wage Vk totals; 15 and 20 give 35.
            rData.o_VkAnt1 = (double?)(
                mST1VkMat
                + mST1VkLohn
            );
            // Summed values replace the node's Vk fields only when Vk2JN is false, and its Ek
            // fields only when GetEk2JN is false, so manually set values survive the pass.
            if (!rData.m_Vk2JN) {
                rData.o_VkMat = (double?)(mST1VkMat);
                rData.o_VkLohn = (double?)(mST1VkLohn);
                rData.o_VkFremd = (double?)(mST1VkFremd);
            }
            if (!GetEk2JN(rData)) {
                rData.o_EkMat = (double?)(dblMat);
                rData.o_EkLohn = (double?)(dblLohn);
                rData.o_EkFremd = (double?)(dblFremd);
            }
            // oBPHandler is mapped to the parent again after the loop, because each child mapped
            // it in turn. The Ek share totals are stored only if this mapping succeeds.
            if (oBPHandler!.MapRecordObject(rData)) {
                oBPHandler.SetCEkAnt(1, mSTEkAnt1);
                oBPHandler.SetCEkAnt(2, mSTEkAnt2);
                oBPHandler.SetCEkAnt(3, mSTEkAnt3);
                oBPHandler.SetCEkAnt(4, mSTEkAnt4);
                oBPHandler.SetCEkAnt(5, mSTEkAnt5);
                oBPHandler.SetCEkAnt(6, mSTEkAnt6);
            }
            DimSummenBilden(rData, true, false);
        }

        public bool NEP(
            object? rData
        ) {
            return private_NEP(
                rData is null ? null : (new CBelPos(((IsaRecord)rData).innerRecord))
            );
        }

        /// <summary>
        /// True when any of m_Bedarf, m_Alternativ or m_Entfaellt is set. The summing passes leave
        /// such records out of the totals, the same three flags CalcGdiLineWithUeb tests along the
        /// ancestor chain.
        /// </summary>
        private bool private_NEP(
            IBelPos? rData
        ) {
            return (
                rData!.m_Bedarf
                || rData.m_Alternativ
                || rData.m_Entfaellt
            );
        }

        public bool OnFieldValidate(
            object? rData,
            string mFieldName,
            object? mNewText
        ) {
            // Converts the record like the other wrappers, passes the field name and new value
            // unchanged, and returns the answer of private_OnFieldValidate.
            return private_OnFieldValidate(
                rData is null ? null : (new CBelPos(((IsaRecord)rData).innerRecord)),
                mFieldName,
                mNewText
            );
        }
    }
}
