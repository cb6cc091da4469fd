/*
 * Copies master data (article master, accessory, package, non-ferrous surcharge and dimension
 * records) into a document position record. SetPSD_Nativ is the main path: the flags it receives
 * choose which groups it copies (material, labour, text, accessories), and it then calls the text,
 * non-ferrous and dimension helpers and may recalculate. Most helpers set fields through the o_
 * setters and leave the write to the caller, which ends with o_Saved = false and Update(). The
 * public object-typed methods only wrap the IsaRecord's inner record in the typed record classes
 * and pass it to their private counterparts. WaitCount is raised on entry to the two Nativ methods
 * and lowered before they return.
 */
using craftsMgt.Database;
using craftsBase.Modules;
using saRecordLib;
using System.Windows.Forms;
using craftsBase;

namespace dalririo.translated
{
    /// <summary>
    /// Zusatzfunktionen für die Positionsberechnung als eigenständiges Modul
    /// </summary>
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Returns 1 when any of bKzMat, bKzLohn or bKzText is set, otherwise 0, plus one for each
        /// accessory child created. For example, with bKzMat set and three accessory rows whose
        /// referenced master is found, it returns 4. rTree is written back at the end even when
        /// every flag is false.
        /// </summary>
        private int SetPSD_Nativ(IBelPos rTree, IStammpositionen rTeil, bool bCalcIt,
			   bool bKzInsZube, bool bKzDelZube, bool bKzMat, bool bKzLohn, bool bKzText)
        {

            int funcval = 0;
            IStammpositionen rIns = default;
            IBelPos rIn = default;
            IKleinteile rKtl = default;
            IKalkulationsgruppen rKg = default;
            IBelKalkGruppen rRecKgru = default;
            string cWaehTree = "";
            string cWaehBel = "";


            // Paired with the decrement just before the return; any early exit between them would
            // leave the counter raised.
            WaitCount += 1;
            // Prices are converted from the system currency to the document currency, and both
            // currency codes are read once for every WaeUmrechnen call below.
            cWaehTree = CStr(BSH.Waehrung);
            cWaehBel = CStr(mVorlauf.m_WAEHRUNG);

            //POS-Artikelnummer aus der Datei 'Positionsstamm' übernehmen
            //--------------------------
            if (bKzMat | bKzLohn | bKzText)
            {
                funcval = 1;
            }
            else
            {
                funcval = 0;
            }

            // Material block: article number, prices, discounts, VAT code and packing data. The
            // VK/EK fields are reset so that the later calculation derives them again.
            if (bKzMat)
            {
                // The country code is padded to 2 characters by KeyStr and the article number is
                // appended as stored.
                rTree.o_ArtNr = KeyStr(rTeil.m_Lkz, 2) + rTeil.m_Artnr;
                rTree.o_Brutto = BSH.WaeUmrechnen(cWaehTree, cWaehBel, rTeil.m_Bruttoek);
                rTree.o_Rab1 = rTeil.m_Rabatt1;
                rTree.o_Rab2 = rTeil.m_Rabatt2;
                rTree.o_EkMat = BSH.WaeUmrechnen(cWaehTree, cWaehBel, rTeil.m_Ekmat);
                rTree.o_KzMwst = rTeil.m_Kzmwst;
                rTree.o_Vk2Mat = BSH.WaeUmrechnen(cWaehTree, cWaehBel, rTeil.m_Vkm2);

                rTree.o_Pe = SYSTEM.FormatLong(rTeil.m_Pe, 2);
                rTree.o_Gebinde = rTeil.m_Gebinde;

                rTree.o_RWegZube = 1; // Euro
                rTree.o_RWegNe = GetRWegNeFromVorlauf();

                rTree.o_VkMat = 0.0;
                rTree.o_VkFremd = 0.0;
                rTree.o_EkFremd = 0.0;
                rTree.o_EkZube = 0.0;

                rTree.o_KGruppe = rTeil.m_Kgmat;
                // The material flag stays on unless the master marks the part as "L" and the
                // position already has its labour flag set.
                rTree.o_MatJN = rTeil.m_Kzpos != "L" || !rTree.m_LohnJN;
            }

            if (bKzLohn)
            {
                rTree.o_Zeit = rTeil.m_Zeit;

                rTree.o_Vk2Lohn = BSH.WaeUmrechnen(cWaehTree, cWaehBel, rTeil.m_Vkl2);
                rTree.o_OldMLohn = mInitLohnPerH;
                // When mInitLohnPerH is set, the document's m_MITTLOHN is multiplied by 60, so
                // 0.75 becomes 45.0; otherwise it is taken unchanged.
                rTree.o_MittelLohn = IIF(mInitLohnPerH, 60.0 * mVorlauf.m_MITTLOHN, mVorlauf.m_MITTLOHN);
                // Labour is kept only if the master is not marked "A" and the document header
                // allows a labour share.
                rTree.o_LohnJN = rTeil.m_Kzpos != "A" && mVorlauf.m_LOHNANTEIL;

                rTree.o_EkLohn = 0.0;
                rTree.o_VkLohn = 0.0;
                // A document-level override of at least 0.01 replaces the master's Vk2Lohn with
                // time × rate / 60, rounded to 2 places. For example, 30 × 50 / 60 = 25.00.
                if (mVorlaufEx.m_AbwVK2LH >= 0.01)
                {
                    rTree.o_Vk2Lohn = SYSTEM.RoundKfm(rTree.m_Zeit * mVorlaufEx.m_AbwVK2LH / 60.0, 2);
                }
            }

            // This only ever switches Vk2JN on; a false master flag leaves the position's existing
            // value as it is.
            if (rTeil.m_KzVk2JN)
            {
                rTree.o_Vk2JN = true;
            }

            if (bKzMat)
            {
                // The article status values replace the position's effort and factor only when
                // they are positive, so zero or negative status values keep what is already there.
                if (0.0 < BSH.Main.GetArtikelStatusD(rTeil, "StdAufwand"))
                {
                    rTree.o_Aufwand = BSH.Main.GetArtikelStatusD(rTeil, "StdAufwand");
                }

                if (0.0 < BSH.Main.GetArtikelStatusD(rTeil, "StdFaktor2"))
                {
                    rTree.o_Faktor2 = BSH.Main.GetArtikelStatusD(rTeil, "StdFaktor2");
                }
            }

            //'Kalkulationsgruppen-Aufwandsätze aus Stammpositionen beziehen
            if (mVorlauf.m_KGRPS)
            {
                // The master's Eklohnh is used when positive, scaled by the position's m_OldMLohn
                // flag: unchanged when set, divided by 60 when not (48 becomes 0.8). Without it,
                // system option 7006 is used, multiplied by 60 when the flag is set.
                if (bKzLohn)
                {
                    //'Mittellohn aus Stammpositionen im Satzfeld Eklohnh beziehen
                    if (rTeil.m_Eklohnh > 0.0)
                    {
                        rTree.o_MittelLohn = IIF(rTree.m_OldMLohn, rTeil.m_Eklohnh, rTeil.m_Eklohnh / 60.0);
                    }
                    else
                    {
                        rTree.o_MittelLohn = IIF(rTree.m_OldMLohn, BSH.GetFs99OptDouble(7006) * 60.0, BSH.GetFs99OptDouble(7006));
                    }
                }

                // With document-specific calculation groups, the lookup key is mBelegKey plus the
                // 2-digit group number. Otherwise the global calculation groups are searched by
                // the 2-digit number alone.
                if (bBelKGruppen)
                {
                    rRecKgru = Create_BelKalkGruppen();

                    if (bKzLohn && rRecKgru.FindFirst(mBelegKey + SYSTEM.FormatLong(rTeil.m_Kglohn, 2), 20))
                    {
                        rTree.o_AufLohn = rRecKgru.m_VhLohn;
                        rTree.o_Faktor1 = rRecKgru.m_Faktor1;
                        // A document group hourly wage above 0.01 overrides the wage set above and
                        // sets OldMLohn to true.
                        if (rRecKgru.m_MLohnH > 0.01)
                        {
                            rTree.o_OldMLohn = true;
                            rTree.o_MittelLohn = rRecKgru.m_MLohnH;
                        }

                    }

                    if (bKzMat && rRecKgru.FindFirst(mBelegKey + SYSTEM.FormatLong(rTeil.m_Kgmat, 2), 20))
                    {
                        rTree.o_AufMat = rRecKgru.m_VhMat;
                    }
                }
                else
                {
                    rKg = Create_Kalkulationsgruppen();
                    if (bKzLohn && rKg.FindFirst(SYSTEM.FormatLong(rTeil.m_Kglohn, 2), 2))
                    {
                        rTree.o_AufLohn = rKg.m_VhLohn;
                    }
                    if (bKzMat && rKg.FindFirst(SYSTEM.FormatLong(rTeil.m_Kgmat, 2), 2))
                    {
                        rTree.o_AufMat = rKg.m_VhMat;
                    }
                }

            }

            // Saving is done before DropBisherigesZubehoer so that its child updates work on the
            // current record state. Refresh reloads rTree after its children have changed.
            if (bKzDelZube)
            {
                //'Zubehörteile-Satz sperren für das sichere Löschen
                rTree.o_Saved = false;
                rTree.Update();

                //'vorhandenes Zubehör löschen
                DropBisherigesZubehoer(rTree);

                //'Satz aktualisieren
                rTree.Refresh();
            }

            // Accessories are inserted only if the master has at least one Kleinteile row. The
            // lookup key is the 2-character country code plus the article number padded to 18
            // characters.
            if (bKzInsZube)
            {
                rKtl = Create_Kleinteile();
                if (rKtl.FindFirst(KeyStr(rTeil.m_Lkz, 2) + KeyStr(rTeil.m_Artnr, 18), 20))
                {
                    rTree.o_Saved = false;
                    rTree.Update();

                    // When system option 7116 is 0, the existing accessories are dropped before
                    // inserting, even if bKzDelZube was not set.
                    if (BSH.GetFs99OptLong(7116) == 0)
                    {
                        DropBisherigesZubehoer(rTree);
                        rTree.Refresh();
                    }

                    rIns = rTeil.CreateNewInstance();
                    // New accessories are appended after the last existing child. If there is
                    // none, the first one is created as a direct child of rTree.
                    rIn = GetLastChild(rTree);

                    // Walks every Kleinteile row belonging to this article. A row whose referenced
                    // article is not found in the master is skipped without creating a child.
                    while (rKtl.Recno > 0 && rKtl.m_Lkz == rTeil.m_Lkz && rKtl.m_Artnr == rTeil.m_Artnr )
                    {
                        
                        if (rIns.FindFirst(KeyStr(rKtl.m_RefLkz, 2) + KeyStr(rKtl.m_RefArtnr, 18), 20))
                        {
                            if (SYSTEM.IsEmpty(rIn))
                            {
                                rIn = CreateChildZubehoer(rTree);
                                // rTree is refreshed after each insertion because creating a child
                                // changes the parent record.
                                rTree.Refresh();
                            }
                            else
                            {
                                rIn = CreateNextZubehoer(rIn);
                                rTree.Refresh();
                            }

                            if (!SYSTEM.IsEmpty(rIn))
                            {
                                rIn.o_Expanded = false;
                                // The new child is visible only when the parent is both visible
                                // and expanded; it starts collapsed.
                                rIn.o_Visible = rTree.m_Visible && rTree.m_Expanded;
                                rIn.o_Menge = rKtl.m_RefMenge;
                                // Each accessory gets its own master data without recalculation;
                                // the parent's CalcPosition further down covers the whole
                                // position.
                                SetZubehoerStammdatenNativ(rIn, rIns, false);
                                funcval += 1;
                            }


                        }
                        // Advances past rows that were skipped as well, so the loop ends when the
                        // cursor leaves this article's rows or reaches Recno 0.
                        rKtl.GoNext();
                    }

                }
            }

            if (bKzText)
            {
                StammTeileTexteUebernehmen(rTree, rTeil);
            }

            if (bKzMat)
            {
                StammTeileNeUebernehmen(rTree, rTeil);

                // These run after the non-ferrous data has been copied, so they see the updated
                // material values.
                TestSollEkJe1(rTree, rTeil);
                TestProjektpreise(rTree, rTeil);

                // 'Dimensionen
                StammTeileDimUebernehmen(rTree, rTeil);
            }

            if (bCalcIt)
            {
                CalcPosition(rTree, true, true, true, true);
            }

            // This write also persists the fields that the helpers set only through o_ setters
            // without their own Update.
            rTree.o_Saved = false;
            rTree.Update();

            WaitCount -= 1;

            return funcval;
        }



        /// <summary>
        /// Vorhandenes Zubehör löschen
        /// </summary>
        /// <remarks></remarks>
        /// <param name="rPos"></param>
        public void DropBisherigesZubehoer(object rPos)
        {
            // A null argument is passed on as null. A non-null object that is not an IsaRecord
            // throws InvalidCastException from the cast.
            this.private_DropBisherigesZubehoer(rPos != null ? new CBelPos(((IsaRecord)rPos).innerRecord) : null);
        }

        private void private_DropBisherigesZubehoer(IBelPos rPos)
        {
            IBelPos rWrk = default;
            IBelPos rIn = default;


            // Only direct children of rPos are visited; DropPosChilds handles the levels below
            // each dropped child.
            rIn = GetFirstChild(rPos);
            rWrk = recTree.CreateNewInstance();

            while (!SYSTEM.IsEmpty(rIn))
            {
                // The sibling is fetched before the current child is marked dropped, so the walk
                // does not depend on the dropped record's links.
                rWrk.SeekTo(rIn.Recno);
                rIn = GetNextSibling(rIn);

                // Only accessory children are removed, and of those only the ones whose GAEBxTyp
                // is not 4. Each removal lowers mCountPos by one.
                if (rWrk.m_SatzArt == BSA_ZUBEHOER && rWrk.m_GAEBxTyp != 4)
                {
                    //'Restpolyonzug entfernen falls vorhanden
                    DropPosChilds(rWrk);
                    // The record is flagged Dropped and saved rather than physically deleted here.
                    rWrk.o_Dropped = true;
                    rWrk.o_Saved = false;
                    rWrk.Update();
                    mCountPos -= 1;
                }
            }
        }



        /// <summary>
        /// 'Eine Position mit den Stammdaten des Zubehörs ergänzen
        /// </summary>
        /// <remarks></remarks>
        /// <param name="rTree"></param>
        /// <param name="rTeil"></param>
        /// <param name="bCalcIt"></param>
        /// <returns></returns>
        public bool SetZubehoerStammdaten(object rTree, object rTeil, bool bCalcIt)
        {
            // Both arguments are wrapped the same way as in DropBisherigesZubehoer; a null stays
            // null.
            return this.private_SetZubehoerStammdaten(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null, rTeil != null ? new CStammpositionen(((IsaRecord)rTeil).innerRecord) : null, bCalcIt);
        }

        private bool private_SetZubehoerStammdaten(IBelPos rTree, IStammpositionen rTeil, bool bCalcIt)
        {
            return SetZubehoerStammdatenNativ(rTree, rTeil, bCalcIt);
        }
        /// <summary>
        /// Always returns true. Unlike SetPSD_Nativ, it copies every group unconditionally and
        /// clears labour, time and VK values, because an accessory carries no labour of its own.
        /// </summary>
        private bool SetZubehoerStammdatenNativ(IBelPos rTree, IStammpositionen rTeil, bool bCalcIt)
        {
            string cWaehTree = "";
            string cWaehBel = "";

            WaitCount += 1;
            cWaehTree = CStr(BSH.Waehrung);
            cWaehBel = CStr(mVorlauf.m_WAEHRUNG);

            //'POS-Artikelnummer aus der Datei 'Positionsstamm' übernehmen
            //'--------------------------
            rTree.o_ArtNr = KeyStr(rTeil.m_Lkz, 2) + rTeil.m_Artnr;
            rTree.o_Brutto = BSH.WaeUmrechnen(cWaehTree, cWaehBel, rTeil.m_Bruttoek);
            rTree.o_Rab1 = rTeil.m_Rabatt1;
            rTree.o_Rab2 = rTeil.m_Rabatt2;
            rTree.o_EkMat = BSH.WaeUmrechnen(cWaehTree, cWaehBel, rTeil.m_Ekmat);
            rTree.o_KzMwst = rTeil.m_Kzmwst;

            rTree.o_OldMLohn = false;
            rTree.o_VkMat = 0.0;
            rTree.o_VkLohn = 0.0;
            rTree.o_VkFremd = 0.0;
            rTree.o_Vk2Lohn = 0.0;
            rTree.o_Vk2Mat = 0.0;
            rTree.o_EkLohn = 0.0;
            rTree.o_EkFremd = 0.0;

            rTree.o_RWegZube = 1; // Euro
            // The non-ferrous calculation flag comes straight from the document header as 1 or 0,
            // whereas the main path calls GetRWegNeFromVorlauf.
            rTree.o_RWegNe = IIF(mVorlauf.m_NERECHNEN, 1, 0);

            rTree.o_EkZube = 0.0;
            rTree.o_Zeit = 0.0;

            rTree.o_Me = BSH.Main.GetMeText(rTeil.m_Einheit);
            rTree.o_Pe = SYSTEM.FormatLong(rTeil.m_Pe, 2);
            rTree.o_Gebinde = rTeil.m_Gebinde;

            // The same order as in SetPSD_Nativ: non-ferrous data, then texts, then dimensions,
            // then the price checks and the optional recalculation.
            StammTeileNeUebernehmen(rTree, rTeil);

            StammTeileTexteUebernehmen(rTree, rTeil);

            StammTeileDimUebernehmen(rTree, rTeil);

            TestSollEkJe1(rTree, rTeil);
            TestProjektpreise(rTree, rTeil);

            if (bCalcIt)
            {
                CalcPosition(rTree, true, true, true, true);
            }

            rTree.o_Saved = false;
            rTree.Update();

            // The finally block makes the WaitCount decrement run as the method returns true.
            try
            {
                return true;
            }
            finally
            {
                WaitCount -= 1;
            }

        }



        /// <summary>
        /// 'Texte der Position aus 'Teilenummern-Stamm' oder 'Leistungsnummern-Stamm' übernehmen
        /// </summary>
        /// <remarks></remarks>
        /// <param name="rTree"></param>
        /// <param name="rTeil"></param>
        public void StammTeileTexteUebernehmen(object rTree, object rTeil)
        {
            this.private_StammTeileTexteUebernehmen(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null, rTeil != null ? new CStammpositionen(((IsaRecord)rTeil).innerRecord) : null);
        }

        /// <summary>
        /// Writes up to three long-text slots (0, 1 and 2) for the position's reference key and
        /// copies the short texts and print flags from the master.
        /// </summary>
        private void private_StammTeileTexteUebernehmen(IBelPos rTree, IStammpositionen rTeil)
        {
            string cLkz = "";
            string cNbr = "";
            string cBL = "";



            //'Status: OK

            ClearPosTextCache();

            if (!CalcTextReplaceEnabled(rTree))
            {
                return;
            }

            // When m_Textkz is 2, the article's own text blob 13 goes into slot 0 and slot 1 is
            // emptied. Otherwise blobs 11 and 12 of the linked text number fill slots 0 and 1.
            if (rTeil.m_Textkz == 2)
            {
                cLkz = KeyStr(rTeil.m_Lkz, 2);
                cNbr = KeyStr(rTeil.m_Artnr, 18);
                cBL = BSH.LoadTextBlob(13, cLkz, cNbr);
                BSH.SaveBelegText(0, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, cBL);
                BSH.SaveBelegText(1, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, "");
            }
            else
            {
                cLkz = KeyStr(rTeil.m_Lkztextnr, 2);
                cNbr = KeyStr(rTeil.m_Textnr, 18);
                cBL = BSH.LoadTextBlob(11, cLkz, cNbr);
                BSH.SaveBelegText(0, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, cBL);
                cBL = BSH.LoadTextBlob(12, cLkz, cNbr);
                BSH.SaveBelegText(1, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, cBL);
            }

            // Paket Text
            cBL = BSH.LoadTextBlob(90, rTeil.m_Lkz, rTeil.m_Artnr);
            BSH.SaveBelegText(2, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, cBL);


            rTree.o_Me = BSH.Main.GetMeText(rTeil.m_Einheit);
            // TxtNr depends on the branch above: the article key when m_Textkz is 2, otherwise the
            // linked text key.
            rTree.o_TxtNr = cLkz + cNbr;
            rTree.o_Ktxt1 = rTeil.m_Bez1;
            rTree.o_Ktxt2 = rTeil.m_Bez2;
            rTree.o_Ktxt3 = rTeil.m_Merkmal;
            rTree.o_KzDrk1 = rTeil.m_Kzdrk1;
            rTree.o_KzDrk2 = rTeil.m_Kzdrk2;

            // When system option 7115 is 0, the combined position text is rebuilt from the texts
            // just stored.
            if (BSH.GetFs99OptLong(7115) == 0)
            {
                //'Positionstext neu setzen
                SetPosText(rTree, GetPosText(rTree));
            }
        }

        /// <summary>
        /// Returns false only when the document header's m_GAEBArtMo is set and the position
        /// already has a short text or a non-empty slot 0 long text. Otherwise it returns true, so
        /// existing texts are overwritten.
        /// </summary>
        private bool CalcTextReplaceEnabled(IBelPos rTree)
        {
            if (mVorlaufEx.m_GAEBArtMo)
            {
                if (rTree.m_Ktxt1 != "" || rTree.m_Ktxt2 != "" || rTree.m_Ktxt3 != "")
                {

                    return false;
                }

                if (LEN(BSH.LoadBelegText(0, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey)) > 0)
                {

                    return false;
                }
            }

            return true;
        }



        /// <summary>
        /// 'Positionstexte (Texte des Positionsstamm das Paket) übernehmen
        /// </summary>
        /// <remarks></remarks>
        /// <param name="rTree"></param>
        /// <param name="rKoan"></param>
        public void StammPaketTexteUebernehmen(object rTree, object rKoan)
        {
            this.private_StammPaketTexteUebernehmen(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null, rKoan != null ? new CStammPakete(((IsaRecord)rKoan).innerRecord) : null);
        }

        /// <summary>
        /// Works like StammTeileTexteUebernehmen but takes the package's text number, fills only
        /// slots 0 and 1, does not set the unit, and always sets KzDrk2 to 0.
        /// </summary>
        private void private_StammPaketTexteUebernehmen(IBelPos rTree, IStammPakete rKoan)
        {
            string cLkz = "";
            string cNbr = "";
            string cBL = "";

            //'Status: API-Level-1

            ClearPosTextCache();

            if (!CalcTextReplaceEnabled(rTree))
            {

                return;
            }

            cLkz = KeyStr(rKoan.m_TxtLkz, 2);
            cNbr = KeyStr(rKoan.m_TxtNr, 18);
            cBL = BSH.LoadTextBlob(11, cLkz, cNbr);
            BSH.SaveBelegText(0, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, cBL);
            cBL = BSH.LoadTextBlob(12, cLkz, cNbr);
            BSH.SaveBelegText(1, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, cBL);

            rTree.o_TxtNr = cLkz + cNbr;
            rTree.o_Ktxt1 = rKoan.m_Txt1;
            rTree.o_Ktxt2 = rKoan.m_Txt2;
            rTree.o_Ktxt3 = rKoan.m_Txt3;
            rTree.o_KzDrk1 = rKoan.m_KzDrk1;
            rTree.o_KzDrk2 = 0;

            if (BSH.GetFs99OptLong(7115) == 0)
            {
                //'Positionstext neu setzen
                SetPosText(rTree, GetPosText(rTree));
            }
        }



        /// <summary>
        /// 'Nichteisenmetall-Preise aus 'Teilenummern-Stamm' in die Position übernehmen
        /// </summary>
        /// <remarks></remarks>
        /// <param name="rTree"></param>
        /// <param name="rTeil"></param>
        public void StammTeileNeUebernehmen(object rTree, object rTeil)
        {
            this.private_StammTeileNeUebernehmen(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null, rTeil != null ? new CStammpositionen(((IsaRecord)rTeil).innerRecord) : null);
        }

        /// <summary>
        /// Brings the position's non-ferrous surcharge records in line with the master. It inserts
        /// or updates one record per surcharge code, then deletes the codes that the master no
        /// longer lists. It does not call Update on rTree.
        /// </summary>
        private void private_StammTeileNeUebernehmen(IBelPos rTree, IStammpositionen rTeil)
        {
            string cKey = "";
            INeZuschlaege rNeZus = default;


            cKey = KeyStr(rTeil.m_Lkz, 2) + KeyStr(rTeil.m_Artnr, 18);
            rNeZus = Create_NeZuschlaege();
            rNeZus.FindFirst(cKey, 20);
            while (rNeZus.Recno > 0 && rNeZus.m_Lkz == rTeil.m_Lkz && rNeZus.m_Artnr == rTeil.m_Artnr)
            {
                // The document record key is mBelegKey + the position's RefKey + the 2-character
                // code. A new record is inserted with only its key fields before the values are
                // written below.
                if (!mRecNe.FindFirst(mBelegKey + rTree.m_RefKey + KeyStr(rNeZus.m_NeKz, 2), 26))
                {
                    mRecNe.o_PrjNr = rTree.m_PrjNr;
                    mRecNe.o_BelArt = rTree.m_BelArt;
                    mRecNe.o_BelNr = rTree.m_BelNr;
                    mRecNe.o_RefKey = rTree.m_RefKey;
                    mRecNe.o_NeKz = rNeZus.m_NeKz;
                    mRecNe.Insert();
                }

                // weitere Felder immer überschreiben
                mRecNe.o_Gewicht = rNeZus.m_Gewicht;
                mRecNe.o_Gebinde = rNeZus.m_Gebinde;
                // The base price is converted into the document currency before it is stored.
                mRecNe.o_BasisPreis = BSH.WaeUmrechnen("", CStr(mVorlauf.m_WAEHRUNG), rNeZus.m_BasisPreis);
                mRecNe.o_KgJeBasis = rNeZus.m_KgJeBasis;
                // Reads m_KgJeBasis back from the record just set and derives the daily price
                // through NeTagesPreisFromBasisGewicht.
                mRecNe.o_TagesPreis = NeTagesPreisFromBasisGewicht(mRecNe.m_KgJeBasis, mRecNe.m_NeKz);
                mRecNe.Update();

                rNeZus.GoNext();
            }

            //'Sätze löschen, die im Stamm nicht mehr vorhanden sind
            mRecNe.FindFirst(mBelegKey + rTree.m_RefKey, 24);
            // Walks this position's surcharge records. The cursor moves on only when a record is
            // kept; deleted ones are not followed by GoNext.
            while (GehoertZuBeleg(mRecNe) && mRecNe.m_RefKey == rTree.m_RefKey)
            {
                if (!rNeZus.FindFirst(cKey + KeyStr(mRecNe.m_NeKz, 2), 22))
                {
                    mRecNe.Delete();
                }
                else
                {
                    mRecNe.GoNext();
                }
            }

            // NeFlag records whether any surcharge record remains for the position, and the
            // position's non-ferrous purchase price is then recalculated from them.
            rTree.o_NeFlag = mRecNe.FindFirst(mBelegKey + rTree.m_RefKey, 24);
            rTree.o_EkNe = NePositionsEk(rTree);
            rTree.o_Saved = false;
        }



        /// <summary>
        /// Dimensionen fürs Beleg BAU in die Position übernehmen
        /// </summary>
        /// <remarks></remarks>
        /// <param name="rTree"></param>
        /// <param name="rTeil"></param>
        public void StammTeileDimUebernehmen(object rTree, object rTeil)
        {
            this.private_StammTeileDimUebernehmen(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null, rTeil != null ? new CStammpositionen(((IsaRecord)rTeil).innerRecord) : null);
        }

        /// <summary>
        /// Copies every dimension row of the article into the position. Bit 4 of Flags is set if at
        /// least one row has CalcSumm; no bit is ever cleared here.
        /// </summary>
        private void private_StammTeileDimUebernehmen(IBelPos rTree, IStammpositionen rTeil)
        {
            IStammPosDimensionen rDim = default;
            string cKey = "";


            rDim = Create_StammPosDimensionen();
            // If no dimension table can be created, the method does nothing.
            if (!SYSTEM.IsEmpty(rDim))
            {

                cKey = KeyStr(rTeil.m_Lkz, 2) + KeyStr(rTeil.m_Artnr, 18);
                rDim.FindFirst(cKey, 20);
                while (rDim.Recno != 0 && rDim.m_Lkz == rTeil.m_Lkz && rDim.m_Artnr == rTeil.m_Artnr)
                {
                    SetPosDimensionEx(rTree, rDim.m_DimCode, rDim.m_DimValue, rDim.m_Quantity, rDim.m_Comment, rDim.m_CalcSumm, rDim.m_AttmStamp);
                    if (rDim.m_CalcSumm)
                    {
                        rTree.o_Flags = SYSTEM.bSetBit(rTree.m_Flags, 4, true);
                    }

                    rDim.GoNext();
                }
            }
        }


        /// <summary>
        /// Scales the daily price by the weight per base unit divided by the weight per price unit.
        /// For "CU", the header's copper price and a divisor of 100 are used. For example, 50 / 100
        /// × 800 = 400. A divisor of 0 or less returns the daily price unscaled.
        /// </summary>
        public double NeTagesPreisFromBasisGewicht(double dKgJeBasis, string cNeKz)
        {
            double dTagespreis = 0.0;
            double dKgJeKg = 0.0;


            if (KeyStr(cNeKz, 2) == "CU")
            {
                dTagespreis = mVorlaufEx.m_CuPreis;
                dKgJeKg = 100.0;
            }
            else
            {
                // Other metals are read from mFsNe by their 2-character code; the result of
                // FindFirst is not checked before its fields are used.
                mFsNe.FindFirst(KeyStr(cNeKz, 2), 2);
                dTagespreis = mFsNe.m_Tagespreis;
                dKgJeKg = mFsNe.m_KgJePreis;
            }

            if (dKgJeKg > 0.0)
            {
                dTagespreis = dKgJeBasis / dKgJeKg * dTagespreis;
            }

            return dTagespreis;
        }



        /// <summary>
        /// Position mit einem komfortendürigen Positionsstamm verknüpfen, wenn vorhanden
        /// gefundenen Positionsstammsatz in Position übernehmen
        /// der aktuelle Satz wird gesperrt
        /// </summary>
        /// <remarks></remarks>
        /// <param name="rPos"></param>
        /// <param name="cArtNr"></param>
        /// <returns></returns>
        public bool ValidPosArtNr(object rPos, string cArtNr)
        {
            return this.private_ValidPosArtNr(rPos != null ? new CBelPos(((IsaRecord)rPos).innerRecord) : null, cArtNr);
        }

        /// <summary>
        /// Looks up the master by article number and origin. If it is found, the result of
        /// SetPositionStammdaten is returned. If not, the position keeps the article number padded
        /// to 20 characters, its origin is reset to 0, it is saved, and true is returned.
        /// </summary>
        private bool private_ValidPosArtNr(IBelPos rPos, string cArtNr)
        {
            IStammpositionen rStp = default;
            bool funcval = false;

            rStp = ReadStammPosition(cArtNr, rPos.m_Herkunft);

            if (!SYSTEM.IsEmpty(rStp))
            {
                funcval = SetPositionStammdaten(rPos, rStp, true);
            }
            else
            {
                rPos.o_ArtNr = KeyStr(cArtNr, 20);
                rPos.o_Herkunft = 0;
                rPos.o_Saved = false;
                rPos.Update();
                funcval = true;
            }


            return funcval;
        }



        /// <summary>
        /// Zubehör mit einem Zubehörstamm verknüpfen, wenn vorhanden
        /// gefundenen Positionsstammsatz in Position übernehmen -> @SetZubehoerStammdaten
        /// der aktuelle Satz wird gesperrt
        /// </summary>
        /// <remarks></remarks>
        /// <param name="rPos"></param>
        /// <param name="cArtNr"></param>
        /// <returns></returns>
        public bool ValidZbArtNr(object rPos, string cArtNr)
        {
            return this.private_ValidZbArtNr(rPos != null ? new CBelPos(((IsaRecord)rPos).innerRecord) : null, cArtNr);
        }

        /// <summary>
        /// Same pattern as ValidPosArtNr, but it uses the accessory master and
        /// SetZubehoerStammdaten, which returns true after copying.
        /// </summary>
        private bool private_ValidZbArtNr(IBelPos rPos, string cArtNr)
        {
            IStammpositionen rStp = default;
            bool funcval = false;

            rStp = ReadStammZubehoer(cArtNr, rPos.m_Herkunft);

            if (!SYSTEM.IsEmpty(rStp))
            {
                funcval = SetZubehoerStammdaten(rPos, rStp, true);
            }
            else
            {
                rPos.o_ArtNr = KeyStr(cArtNr, 20);
                rPos.o_Herkunft = 0;
                rPos.o_Saved = false;
                rPos.Update();
                funcval = true;
            }


            return funcval;
        }



        /// <summary>
        /// Position mit einem Positionsstamm (Paket) verknüpfen, wenn vorhanden
        /// gefundenen Positionsstammsatz in Position übernehmen -> @SetPaketStammdaten
        /// der aktuelle Satz wird gesperrt
        /// </summary>
        /// <remarks></remarks>
        /// <param name="rPos"></param>
        /// <param name="cArtNr"></param>
        /// <returns></returns>
        public bool ValidPktArtNr(object rPos, string cArtNr)
        {
            return this.private_ValidPktArtNr(rPos != null ? new CBelPos(((IsaRecord)rPos).innerRecord) : null, cArtNr);
        }

        /// <summary>
        /// Same pattern as ValidPosArtNr for packages; the result of SetPaketStammdaten is returned
        /// when a package is found.
        /// </summary>
        private bool private_ValidPktArtNr(IBelPos rPos, string cArtNr)
        {
            IStammPakete rStp = default;
            bool funcval = false;


            rStp = ReadStammPaket(cArtNr, rPos.m_Herkunft);

            if (!SYSTEM.IsEmpty(rStp))
            {
                funcval = SetPaketStammdaten(rPos, rStp, true);
            }
            else
            {
                rPos.o_ArtNr = KeyStr(cArtNr, 20);
                rPos.o_Herkunft = 0;
                rPos.o_Saved = false;
                rPos.Update();
                funcval = true;
            }

            return funcval;
        }



        /// <summary>
        /// Position mit den Daten einer anderen Position ergänzen
        /// </summary>
        /// <remarks></remarks>
        /// <param name="rTree"></param>
        /// <param name="rFrom"></param>
        public void BelPosDatenFromBelPosDaten(object rTree, object rFrom)
        {
            // Wraps both records as CBelPos before passing them on; either argument can be null.
            this.private_BelPosDatenFromBelPosDaten(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null, rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null);
        }

    }

}
