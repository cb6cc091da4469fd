/*
 * Inserts blank records into a document's position tree and keeps the partial-invoice and tax
 * totals in step. A context menu is built from the kind and place of the selected record. The
 * chosen code is then mapped to a record type and to an insert as next sibling, previous sibling
 * or first child. Each insert finds a free sort number (LfdNr) between two neighbours, renumbering
 * the document and retrying when no gap is left. Separate helpers book a partial-invoice position
 * into tax buckets and running totals, round tax amounts, and rebuild the hidden split children of
 * the tax position from the per-document tax sum records.
 */
using craftsBase.Modules;
using saRecordLib;
using craftsMgt.Database;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Turns rData into a material-only entry whose GPPos is minus its VkLohn, then saves it.
        /// It books the amounts into tax buckets through TRMwstSummieren_SetAnteil, keyed by a
        /// letter, the tax key and the booking group. It then adjusts the running totals in
        /// mVorlaufEx and mVorlauf. bNachMwst selects the bucket letters P/Q/R instead of G/J/K/L,
        /// and selects which totals absorb the Lohn amounts.
        /// </summary>
        private void RootSumme_Teilrech_01230200
            (IBelPos recRoot, IBelPos rData, IBelPosMwstSplit recMwst, bool bNachMwst)
        {
            string cKey = "";
            double dEkUst = 0d;
            double dVkUst = 0d;

            rData.o_LohnJN = false;
            rData.o_MatJN = true;
            rData.o_GPPos = -rData.m_VkLohn;
            rData.o_AbsGP = rData.m_GPPos;
            rData.o_Saved = false;
            // The record is written before any amounts are read; every later step reads its m_
            // fields.
            rData.Update();

            // Builds a three-character tax key. For example, KzMwst 7 gives Right("007", 3) =
            // "007", 12 gives "012", and zero or negative gives "001".
            cKey = base.IIF(rData.m_KzMwst > 0, Right("00" + CStr(rData.m_KzMwst), 3), "001");
            // Lohn minus the sum of Mat and Fremd, on each side. For example, EkLohn 100, EkMat 60
            // and EkFremd 30 give dEkUst 10.
            dEkUst = rData.m_EkLohn - (rData.m_EkMat + rData.m_EkFremd);
            dVkUst = rData.m_VkLohn - (rData.m_VkMat + rData.m_VkFremd);

            // The "U" bucket is booked only when at least one side is non-zero, so no empty bucket
            // entries appear.
            if (dVkUst != 0d || dEkUst != 0d)
            {
                TRMwstSummieren_SetAnteil(recRoot, recMwst, "U", cKey, rData.m_BuchGrp, dEkUst, dVkUst);
            }

            if (bNachMwst)
            {
                // Each part is booked with negated amounts and only when its Ek or Vk value is
                // non-zero. The same pattern repeats in the else branch.
                if (rData.m_VkLohn != 0d || rData.m_EkLohn != 0d)
                {
                    TRMwstSummieren_SetAnteil(recRoot, recMwst, "P"
                        , cKey, rData.m_BuchGrp, -rData.m_EkLohn, -rData.m_VkLohn);
                }
                if (rData.m_VkMat != 0d || rData.m_EkMat != 0d)
                {
                    TRMwstSummieren_SetAnteil(recRoot, recMwst, "Q"
                        , cKey, rData.m_BuchGrp, -rData.m_EkMat, -rData.m_VkMat);
                }
                if (rData.m_VkFremd != 0d || rData.m_EkFremd != 0d)
                {
                    TRMwstSummieren_SetAnteil(recRoot, recMwst, "R"
                        , cKey, rData.m_BuchGrp, -rData.m_EkFremd, -rData.m_VkFremd);
                }
            }
            else
            {
                // -- Positionsnetto (nach Vorablage) zwischenspeichern
                if (rData.m_EkLohn != 0d)
                {
                    // Only the last amount argument carries a value here. The four amounts before
                    // it are passed as zero.
                    PosMwstSummieren_SetAnteil(recRoot, recMwst, "G"
                        , cKey, rData.m_BuchGrp, 0d, 0d, 0d, 0d, -rData.m_EkLohn);
                }

                if (rData.m_VkLohn != 0d || rData.m_EkLohn != 0d)
                {
                    TRMwstSummieren_SetAnteil(recRoot, recMwst, "J"
                        , cKey, rData.m_BuchGrp, -rData.m_EkLohn, -rData.m_VkLohn);
                }

                if (rData.m_VkMat != 0d || rData.m_EkMat != 0d)
                {
                    TRMwstSummieren_SetAnteil(recRoot, recMwst, "K"
                        , cKey, rData.m_BuchGrp, -rData.m_EkMat, -rData.m_VkMat);
                }
                if (rData.m_VkFremd != 0d || rData.m_EkFremd != 0d)
                {
                    TRMwstSummieren_SetAnteil(recRoot, recMwst, "L"
                        , cKey, rData.m_BuchGrp, -rData.m_EkFremd, -rData.m_VkFremd);
                }
            }

            // Adds the Lohn amounts to the TR totals: net from Ek, gross from Vk, and tax as their
            // difference. For example, EkLohn 100 and VkLohn 119 add 100, 119 and 19.
            mVorlaufEx.o_TRNet = mVorlaufEx.m_TRNet + rData.m_EkLohn;
            mVorlaufEx.o_TRBru = mVorlaufEx.m_TRBru + rData.m_VkLohn;
            mVorlaufEx.o_TRMws = mVorlaufEx.m_TRMws + (rData.m_VkLohn - rData.m_EkLohn);

            mVorlaufEx.o_TRNet_BEZ = mVorlaufEx.m_TRNet_BEZ + rData.m_EkMat;
            mVorlaufEx.o_TRBru_BEZ = mVorlaufEx.m_TRBru_BEZ + rData.m_VkMat;
            mVorlaufEx.o_TRMws_BEZ = mVorlaufEx.m_TRMws_BEZ + (rData.m_VkMat - rData.m_EkMat);

            mVorlaufEx.o_TRNet_BEZ = mVorlaufEx.m_TRNet_BEZ + rData.m_EkFremd;
            mVorlaufEx.o_TRBru_BEZ = mVorlaufEx.m_TRBru_BEZ + rData.m_VkFremd;
            mVorlaufEx.o_TRMws_BEZ = mVorlaufEx.m_TRMws_BEZ + (rData.m_VkFremd - rData.m_EkFremd);

            // Each assignment reads the m_ total and writes the o_ total. The subtracted values
            // are the material and third-party amounts: net from Ek, gross from Vk, and tax from
            // Vk minus Ek.
            mVorlaufEx.o_Sum_Netto = mVorlaufEx.m_Sum_Netto - rData.m_EkMat;
            mVorlaufEx.o_Sum_Netto = mVorlaufEx.m_Sum_Netto - rData.m_EkFremd;
            mVorlaufEx.o_Sum_Mwst = mVorlaufEx.m_Sum_Mwst - (rData.m_VkMat - rData.m_EkMat);
            mVorlaufEx.o_Sum_Mwst = mVorlaufEx.m_Sum_Mwst - (rData.m_VkFremd - rData.m_EkFremd);
            mVorlaufEx.o_Sum_Gesamt = mVorlaufEx.m_Sum_Gesamt - rData.m_VkMat;
            mVorlaufEx.o_Sum_Gesamt = mVorlaufEx.m_Sum_Gesamt - rData.m_VkFremd;


            if (bNachMwst)
            {
                // -- eigene Summen festhalten
                mVorlauf.o_NETTO = mVorlauf.m_NETTO - rData.m_EkLohn;
                // The tax total loses the Lohn difference. With EkLohn 100 and VkLohn 119, NETTO
                // drops by 100, MWST by 19 and BRUTTO by 119.
                mVorlauf.o_MWST = mVorlauf.m_MWST - (rData.m_VkLohn - rData.m_EkLohn);
                mVorlauf.o_BRUTTO = mVorlauf.m_BRUTTO - rData.m_VkLohn;
            }
            else
            {
                // -- Summen der Stufe Leistung mit summieren
                mVorlaufEx.o_Sum_Mwst = mVorlaufEx.m_Sum_Mwst + (rData.m_VkLohn - rData.m_EkLohn);
                // All four Ex totals grow by the same Lohn difference, VkLohn minus EkLohn.
                mVorlaufEx.o_Sum_Gesamt = mVorlaufEx.m_Sum_Gesamt + (rData.m_VkLohn - rData.m_EkLohn);
                mVorlaufEx.o_LVMWST = mVorlaufEx.m_LVMWST + (rData.m_VkLohn - rData.m_EkLohn);
                mVorlaufEx.o_LVBRUTTO = mVorlaufEx.m_LVBRUTTO + (rData.m_VkLohn - rData.m_EkLohn);

                // In this branch both NETTO and BRUTTO are reduced by EkLohn. The Vk–Ek difference
                // has already gone into the Ex totals above.
                mVorlauf.o_NETTO = mVorlauf.m_NETTO - rData.m_EkLohn;
                mVorlauf.o_BRUTTO = mVorlauf.m_BRUTTO - rData.m_EkLohn;
            }
        }

        /// <summary>
        /// Returns dBasis times dSatz percent, rounded to two decimals. A non-zero m_RWegMwst
        /// selects SYSTEM.RoundKfm; zero selects SYSTEM.Round. For example, a basis of 250 at rate
        /// 19 gives 47.5, returned as 47.50.
        /// </summary>
        public double CalcUstKfm(double dBasis, double dSatz)
        {
            double res = 0d;

            if (mVorlaufEx.m_RWegMwst != 0)
            {
                res = SYSTEM.RoundKfm(dBasis * dSatz / 100d, 2);
            }
            else
            {
                res = SYSTEM.Round(dBasis * dSatz / 100d, 2);
            }
            return res;
        }

        public bool IsNetto13b()
        {
            bool res = false;
            // True only when the last three characters of the four-character key string built from
            // m_RES4NG2 equal "13B".
            if (Right(KeyStr(mVorlauf.m_RES4NG2, 4), 3) == "13B")
            { res = true; }
            else
            { res = false; }
            return res;
        }

        /// <summary>
        /// Walks the sibling chain from GetRootPos through GetNextSibling. It returns the first
        /// record whose SatzArt is BSA_MWST, or null when the chain ends without one. Children of
        /// those siblings are not visited.
        /// </summary>
        public IBelPos GetMwstPos()
        {
            // -- Mwst-Position (aus Summe)
            for (IBelPos recPos = GetRootPos(); !SYSTEM.IsEmpty(recPos); recPos = GetNextSibling(recPos))
            {
                if (recPos.m_SatzArt == BSA_MWST) { return recPos; }
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the split children of the tax position. Nothing happens when recMWSt is empty.
        /// The old children are always dropped before the m_RWegRoot check, so a value below 2
        /// leaves the tax position with no split children.
        /// </summary>
        private void CreatMWStSplitPositions(IBelPos recMWSt, IBelegMwstSummen recBelegMwstSummen)
        {
            if (SYSTEM.IsEmpty(recMWSt))
            { return; }

            // -- alle bisherigen Positionen löschen
            DropMWStSplitPositions(recMWSt);

            if (mVorlaufEx.m_RWegRoot < 2)
            { return; }

            // -- alle Positionen neu erzeugen

            IBelPos recLastAdded = null;

            // Reads the tax sum records under key 0, starting at the first match for the document
            // key plus area "G". The loop stops as soon as a record leaves the document or the
            // area.
            recBelegMwstSummen.CurrentKey = 0;
            recBelegMwstSummen.FindFirst(mBelegKey + "G", 19);

            while (GehoertZuBelegPamXX(recBelegMwstSummen) && recBelegMwstSummen.m_Bereich == "G")
            {
                // -- nur Positionen ungleich Null anlegen
                if (recBelegMwstSummen.m_Netto != 0)
                {
                    // The first created row becomes the first child of recMWSt. Each later row is
                    // created as the next sibling of the previous one, so the children keep the
                    // order in which the sum rows were read.
                    if (SYSTEM.IsEmpty(recLastAdded))
                    {
                        recLastAdded = CreateChildMWStSplit(recMWSt);
                    }
                    else
                    {
                        recLastAdded = CreateNextMWStSplit(recLastAdded);
                    }

                    recLastAdded.o_Visible = false;
                    recLastAdded.o_Ktxt1 = recBelegMwstSummen.m_Bez1;
                    recLastAdded.o_Ktxt2 = recBelegMwstSummen.m_Bez2;
                    // The tax rate goes into Menge and the tax category into ArtNr.
                    recLastAdded.o_Menge = recBelegMwstSummen.m_Satz;
                    recLastAdded.o_ArtNr = recBelegMwstSummen.m_MWStKateg;

                    recLastAdded.o_DrkIndi = true;
                    // Quantity and unit price print when DrkNull is set or the rate is non-zero.
                    // For example, rate 0 with DrkNull false prints neither, and Me stays blank
                    // instead of "%".
                    recLastAdded.o_DrkMenge = (recBelegMwstSummen.m_DrkNull || recBelegMwstSummen.m_Satz != 0d);
                    recLastAdded.o_DrkEP = recLastAdded.m_DrkMenge;

                    // The amount fields are reused: EkMat holds the net amount, VkMat the tax and
                    // Brutto the gross.
                    recLastAdded.o_EkMat = recBelegMwstSummen.m_Netto;
                    recLastAdded.o_VkMat = recBelegMwstSummen.m_MWSt;
                    recLastAdded.o_Brutto = recBelegMwstSummen.m_Brutto;

                    recLastAdded.o_Me = IIF(recLastAdded.m_DrkMenge, "%", "");

                    recLastAdded.Update();
                }

                // Also runs for skipped zero rows. Without it the cursor would stay on the same
                // record and the loop would not end.
                recBelegMwstSummen.GoNext();
            }
        }

        private void DropMWStSplitPositions(IBelPos recMWSt)
        {
            if (SYSTEM.IsEmpty(recMWSt))
            { return; }

            // Uses its own instance under key 5, so the caller's cursor on recMWSt is not moved.
            IBelPos recPos = recMWSt.CreateNewInstance();
            recPos.CurrentKey = 5;

            // Each pass searches again from the start for records matching the document key plus
            // the tax position's RefKey and deletes the one it finds. The loop ends when no match
            // is left.
            while (recPos.FindFirst(mBelegKey + recMWSt.m_RefKey, 24))
            {
                recPos.Delete();
            }
        }

        public bool Insert_BlankEx(object xRec, int mSatzArt)
        {
            // Wraps the incoming record in CBelPos, or passes null. SatzArt 6 inserts a package
            // and 7 a position directly; any other value goes through the menu-driven
            // Insert_Blank.
            return private_Insert_BlankEx(
xRec != null ? new CBelPos(((IsaRecord)xRec).innerRecord) : null,
mSatzArt);
        }

        private bool private_Insert_BlankEx(IBelPos xRec, int mSatzArt)
        {
            bool res = false;

            switch (mSatzArt)
            {
                case 6: // -- Paket
                    res = Insert_BlankPaket(xRec);
                    break;
                case 7: // -- Position
                    res = Insert_BlankPosition(xRec);
                    break;
                default:
                    res = Insert_Blank(xRec);
                    break;
            }
            return res;
        }

        public bool Insert_Blank(object xRec)
        { return private_Insert_Blank(xRec != null ? new CBelPos(((IsaRecord)xRec).innerRecord) : null); }

        /// <summary>
        /// Shows a menu that depends on where the selected record sits, then performs the insert
        /// the user picks. rPB is the anchor the new record is placed relative to. xRec is the
        /// record handed to InitNewPos. Returns false for an unexpected SatzArt, a cancelled
        /// picture choice or a menu code with no match.
        /// </summary>
        private bool private_Insert_Blank(IBelPos xRec)
        {
            bool res = false;
            IBelPos rPB;
            int lMenuChoice = 0;
            string lPictureFileName = "";

            // -- neuen Absatz einfügen
            lMenuChoice = 0;

            rPB = recTree.CreateNewInstance();
            // A separate instance positioned on the same record. PosInsertEbene can then move the
            // anchor without moving xRec.
            rPB.SeekTo(xRec.Recno);

            // -- Auswahlliste je nach Anlageort im Beleg
            if (xRec.m_Ebene == 0)
            {
                // -- Satz direkt in Wurzelebene
                lMenuChoice = OnInsert_RootEbene(xRec);
            }
            else
            {
                // Text-like kinds (0, 8, 50, 51) share the text menu. Kinds 7, 9, 16 and 17 share
                // the position menu. Any other kind shows a message and returns before a menu
                // appears.
                switch (xRec.m_SatzArt)
                {
                    case 50:
                    case 51:
                    case 00:
                        lMenuChoice = GetChoiceFromTextPos(xRec);
                        break;
                    case 04:
                        lMenuChoice = GetChoiceFromTitel(xRec);
                        break;
                    case 06:
                        lMenuChoice = GetChoiceFromPaket(xRec);
                        break;
                    case 07:
                        lMenuChoice = GetChoiceFromPosition(xRec);
                        break;
                    case 08:
                        lMenuChoice = GetChoiceFromTextPos(xRec);
                        break;
                    case 09:
                    case 16:
                    case 17:
                        lMenuChoice = GetChoiceFromPosition(xRec);
                        break;
                    default:
                        Confirm("", "Diese Satzart wird hier nicht erwartet.");
                        return false;
                }
            }

            // 1xxx codes insert texts, 2xxx codes amount lines and 4xxx codes positions or
            // packages. 5001–5009 insert a title at level code minus 5000. Any other code,
            // including one that matches no entry, gives false.
            switch (lMenuChoice)
            {
                case 1001: // -- nachfolgender Text
                    res = InsertNext(xRec, rPB, 0);
                    break;
                case 1002: // -- vorhergehender Text
                    res = InsertPrev(xRec, rPB, 0);
                    break;
                case 1003: // -- Unter-Text
                    res = InsertChild(xRec, rPB, 0);
                    break;
                case 1004: // -- Bildverweis
                    // The picture reference is inserted as SatzArt 50 after the anchor. KeyStr
                    // brings the name to 126 characters, which are split into three 42-character
                    // parts: 1–42, 43–84 and 85–126.
                    lPictureFileName = AskPictureFileName("..\\bitmaps\\default.bmp", "jpg");
                    if (lPictureFileName != "")
                    {
                        res = InsertNext(xRec, rPB, 50);
                        // -- Text auf Hunderterverweis splitten
                        lPictureFileName = KeyStr(lPictureFileName, 126);
                        xRec.x_Ktxt1 = SubStr(lPictureFileName, 1, 42);
                        xRec.x_Ktxt2 = SubStr(lPictureFileName, 43, 42);
                        xRec.x_Ktxt3 = SubStr(lPictureFileName, 85, 42);
                    }
                    else
                    {
                        res = false;
                    }
                    break;
                case 1005: // -- Satzart Standardfloskel
                    res = InsertNext(xRec, rPB, 51);
                    break;
                case 2001: // -- BetragsZeile Brutto
                    res = InsertNext(xRec, rPB, 13);
                    break;
                case 2002: // -- Teilrechnungsbetrag
                    res = InsertNext(xRec, rPB, 15);
                    break;
                case 2003: // -- FixMwst-Platzhalter
                    res = InsertNext(xRec, rPB, 12);
                    break;
                case 4001: // -- Position
                    // PosInsertEbene moves the anchor before the level test. With mPosEbene 2, an
                    // anchor at level 1 gets the position as its child, an anchor at level 2 gets
                    // it as its next sibling, and any other level inserts nothing.
                    rPB = PosInsertEbene(rPB);
                    if (rPB.m_Ebene == mPosEbene - 1)
                    {
                        res = InsertChild(xRec, rPB, 7);
                    }
                    else if (rPB.m_Ebene == mPosEbene)
                    {
                        res = InsertNext(xRec, rPB, 7);
                    }
                    else
                    {
                        res = false;
                    }
                    break;
                case 4002: // -- Paket / Jumbo
                    rPB = PosInsertEbene(rPB);
                    if (rPB.m_Ebene == mPosEbene - 1)
                    {
                        res = InsertChild(xRec, rPB, 6);
                    }
                    else if (rPB.m_Ebene == mPosEbene)
                    {
                        res = InsertNext(xRec, rPB, 6);
                    }
                    else
                    {
                        res = false;
                    }
                    break;
                case 4003: // -- Unterposition
                    // Inside a package the subposition becomes its child; next to any other anchor
                    // it becomes a sibling.
                    if (rPB.m_SatzArt == BSA_PAKET)
                    {
                        res = InsertChild(xRec, rPB, 7);
                    }
                    else
                    {
                        res = InsertNext(xRec, rPB, 7);
                    }
                    break;
                case 4004: // -- Zwischensumme
                    res = InsertNext(xRec, rPB, 9);
                    break;
                case 4005: // -- Summenspeicher
                    res = InsertNext(xRec, rPB, 17);
                    break;
                case 4006: // -- Zubehör
                    // Accessories follow an accessory as a sibling and go under any other record
                    // as a child.
                    if (IsZubehoer(rPB))
                    {
                        res = InsertNext(xRec, rPB, 8);
                    }
                    else
                    {
                        res = InsertChild(xRec, rPB, 8);
                    }
                    break;
                default: // -- Titel an bestimmter Ebene
                    if (lMenuChoice >= 5001 && lMenuChoice <= 5009)
                    {
                        // For example, choice 5003 asks InsertTitel for a title at level 3.
                        res = InsertTitel(xRec, rPB, lMenuChoice - 5000);
                    }
                    else
                    {
                        res = false;
                    }
                    break;
            }

            return res;
        }

        public bool Insert_BlankPosition(object xRec)
        { return private_Insert_BlankPosition(xRec != null ? new CBelPos(((IsaRecord)xRec).innerRecord) : null); }

        /// <summary>
        /// Same placement rules as menu choice 4001 but with no menu. At one level above the
        /// position level, a child is added only when the anchor is a package, a title or the LV
        /// root; otherwise the method returns false.
        /// </summary>
        private bool private_Insert_BlankPosition(IBelPos xRec)
        {
            IBelPos rPB = recTree.CreateNewInstance();
            rPB.SeekTo(xRec.Recno);

            rPB = PosInsertEbene(rPB);
            if (rPB.m_Ebene == mPosEbene)
            {
                // -- neue Position als Geschwister nebenan
                return InsertNext(xRec, rPB, 7 /*Position*/);
            }
            else if (rPB.m_Ebene == mPosEbene - 1)
            {
                if (rPB.m_SatzArt == BSA_PAKET || rPB.m_SatzArt == BSA_TITEL || rPB.m_SatzArt == BSA_LVROOT)
                {
                    // -- neue Position als Kind innnen
                    return InsertChild(xRec, rPB, 7 /*Position*/);
                }
            }
            return false;
        }

        public bool Insert_BlankPaket(object xRec)
        { return private_Insert_BlankPaket(xRec != null ? new CBelPos(((IsaRecord)xRec).innerRecord) : null); }

        /// <summary>
        /// Package counterpart of private_Insert_BlankPosition, inserting SatzArt 6 with the same
        /// level and parent-kind checks.
        /// </summary>
        private bool private_Insert_BlankPaket(IBelPos xRec)
        {
            IBelPos rPB = recTree.CreateNewInstance();
            rPB.SeekTo(xRec.Recno);

            // -- zurückzuklappender Vater suchen
            rPB = PosInsertEbene(rPB);
            if (rPB.m_Ebene == mPosEbene)
            {
                // -- neue Position als Geschwister nebenan
                return InsertNext(xRec, rPB, 6 /*Paket*/);
            }
            else if (rPB.m_Ebene == mPosEbene - 1)
            {
                if (rPB.m_SatzArt == BSA_PAKET || rPB.m_SatzArt == BSA_TITEL || rPB.m_SatzArt == BSA_LVROOT)
                {
                    // -- neue Position als Kind innnen
                    return InsertChild(xRec, rPB, 6 /*Paket*/);
                }
            }
            return false;
        }

        /// <summary>
        /// Chooses the root-level menu from where xRec lies among the records whose ParentRef is
        /// "000000". The first scan walks backwards from the root record; the second walks forwards
        /// and notes any tax record. When neither scan meets xRec's RefKey, as for the root record
        /// itself, the general root menu is used.
        /// </summary>
        private int OnInsert_RootEbene(IBelPos xRec)
        {
            int res = 0;

            bool bFound = false;
            bool bAfterRef = false;
            bool bAfterRefHasMwst = false;
            bool bMwstFound = false;

            bFound = false;
            bAfterRef = false;
            bAfterRefHasMwst = false;
            bMwstFound = false;

            // -- Zeiger auf letzte Position in Ebene 0
            recTree.CurrentKey = 3;
            // The root is located through key 3. Key 5 is then made current, so the GoPrev steps
            // follow key-5 order from there.
            recTree.FindFirst(mBelegKey + mRefKeyRoot, 24);
            recTree.CurrentKey = 5;
            recTree.GoPrev();
            while (GehoertZuBeleg(recTree) && recTree.m_ParentRef == "000000")
            {
                if (recTree.m_RefKey == xRec.m_RefKey)
                {
                    bFound = true;
                }
                recTree.GoPrev();
            }

            // -- Mehrwertsteuer im Beleg bereits vorhanden
            recTree.CurrentKey = 3;
            recTree.FindFirst(mBelegKey + mRefKeyRoot, 24);
            recTree.CurrentKey = 5;
            recTree.GoNext();
            while (GehoertZuBeleg(recTree) && recTree.m_ParentRef == "000000")
            {
                // The tax check runs before the RefKey check in the same pass. When xRec is itself
                // the tax record, bAfterRefHasMwst becomes true.
                if (recTree.m_SatzArt == BSA_MWST)
                {
                    bMwstFound = true;
                }
                if (recTree.m_RefKey == xRec.m_RefKey)
                {
                    bAfterRef = true;
                    // Captures whether a tax record was seen up to xRec. The scan continues, so
                    // after the loop bMwstFound covers the whole root level.
                    bAfterRefHasMwst = bMwstFound;
                }
                recTree.GoNext();
            }

            if (bFound)
            {
                res = GetChoiceVorRoot(xRec);
            }
            else if (bAfterRefHasMwst)
            {
                res = GetChoiceNachMwst(xRec);
            }
            else if (bAfterRef)
            {
                res = GetChoiceVorMwst(xRec, bMwstFound);
            }
            else
            {
                res = GetChoiceOnRoot(xRec, bMwstFound);
            }
            return res;
        }

        private int GetChoiceVorRoot(IBelPos xRec)
        {
            string cMenuStr = "";
            // Entries are "code label;" pairs, and "-;" is a separator. This fixed list has only
            // the text and picture entries without a leading minus; the other entries carry a
            // minus before the label.
            cMenuStr = "1001 Text nachfolgend;" +
                "1002 Text davor;" +
                "1003 -Text untergeordnet;" +
                "1004 Bildverweis;" +
                "-;" +
                "2001 -Betragszeile Brutto;" +
                "2002 -Teilrechnung;" +
                "2003 -Mehrwertsteuer;";

            return GetMenuChoice(CStr(cMenuStr));
        }

        /// <summary>
        /// The subordinate-text and tax entries are passed with a false flag. The picture label
        /// carries ";-", which puts a separator after it, as in the literal menus.
        /// </summary>
        private int GetChoiceNachMwst(IBelPos xRec)
        {
            string cMenuStr = "";

            cMenuStr = MenuStr(1001, true, "Text nachfolgend");
            cMenuStr = cMenuStr + MenuStr(1002, true, "Text davor");
            cMenuStr = cMenuStr + MenuStr(1003, false, "Text untergeordnet");
            cMenuStr = cMenuStr + MenuStr(1004, true, "Bildverweis;-");
            cMenuStr = cMenuStr + MenuStr(2001, true, "Betragszeile Brutto");
            cMenuStr = cMenuStr + MenuStr(2002, true, "Teilrechnung");
            cMenuStr = cMenuStr + MenuStr(2003, false, "Mehrwertsteuer");
            cMenuStr = cMenuStr + MenuStr(1005, true, "Standardfloskel");

            return GetMenuChoice(CStr(cMenuStr));
        }

        /// <summary>
        /// Differs from the menu after the tax record in two ways: the amount line is labelled
        /// Netto, and the tax entry is flagged on only while the root level has no tax record.
        /// </summary>
        private int GetChoiceVorMwst(IBelPos xRec, bool bMwstFound)
        {
            string cMenuStr = "";
            cMenuStr = MenuStr(1001, true, "Text nachfolgend");
            cMenuStr = cMenuStr + MenuStr(1002, true, "Text davor");
            cMenuStr = cMenuStr + MenuStr(1003, false, "Text untergeordnet");
            cMenuStr = cMenuStr + MenuStr(1004, true, "Bildverweis;-");
            cMenuStr = cMenuStr + MenuStr(2001, true, "Betragszeile Netto");
            cMenuStr = cMenuStr + MenuStr(2002, true, "Teilrechnung");
            cMenuStr = cMenuStr + MenuStr(2003, !bMwstFound, "Mehrwertsteuer");
            cMenuStr = cMenuStr + MenuStr(1005, true, "Standardfloskel");

            return GetMenuChoice(CStr(cMenuStr));
        }

        private int GetChoiceOnRoot(IBelPos xRec, bool bMwstFound)
        {
            string cMenuStr = "";

            // Position and package lose their minus only when mPosEbene is 1, since a record added
            // here sits directly under the root.
            cMenuStr = IIF(mPosEbene == 1, "4001 Position;", "4001 -Position;") +
                IIF(mPosEbene == 1, "4002 Jumbo/Paket;", "4002 -Jumbo/Paket;") +
                "4003 -Unterposition;" +
                "4004 -Zwischensumme;" +
                "4005 -Summenspeicher;";

            cMenuStr = cMenuStr + TitelMenu(xRec) + "-;";
            cMenuStr = cMenuStr + MenuStr(1001, true, "Text nachfolgend");
            cMenuStr = cMenuStr + MenuStr(1002, true, "Text davor");
            cMenuStr = cMenuStr + MenuStr(1003, true, "Text untergeordnet");
            cMenuStr = cMenuStr + MenuStr(1004, true, "Bildverweis;-");
            cMenuStr = cMenuStr + MenuStr(2001, true, "Betragszeile Netto");
            cMenuStr = cMenuStr + MenuStr(2002, true, "Teilrechnung");
            cMenuStr = cMenuStr + MenuStr(2003, !bMwstFound, "Mehrwertsteuer");
            cMenuStr = cMenuStr + MenuStr(1005, true, "Standardfloskel");

            return GetMenuChoice(CStr(cMenuStr));
        }

        private int GetChoiceFromTitel(IBelPos xRec)
        {
            string cMenuStr = "";

            // Position and package lose their minus only when the position level is exactly one
            // below the title. For example, a title at level 1 with mPosEbene 2 qualifies.
            cMenuStr = IIF(mPosEbene == (xRec.m_Ebene + 1), "4001 Position;", "4001 -Position;") +
                IIF(mPosEbene == (xRec.m_Ebene + 1), "4002 Jumbo/Paket;", "4002 -Jumbo/Paket;") +
                "4003 -Unterposition;" +
                "4004 Zwischensumme;" +
                "4005 Summenspeicher;" +
                "4006 -Zubehör;" +
                TitelMenu(xRec) +
                "-;" +
                "1001 Text nachfolgend;" +
                "1002 Text davor;" +
                "1003 Text untergeordnet;" +
                "1004 Bildverweis;";

            return GetMenuChoice(CStr(cMenuStr));
        }

        private int GetChoiceFromPaket(IBelPos xRec)
        {
            string cMenuStr = "";

            // Unlike the title menu, every position kind except accessories is listed without a
            // minus, and titles come from TitelMenu2.
            cMenuStr = "4001 Position;" +
                "4002 Jumbo/Paket;" +
                "4003 Unterposition;" +
                "4004 Zwischensumme;" +
                "4005 Summenspeicher;" +
                "4006 -Zubehör;" +
                TitelMenu2(xRec) +
                "-;" +
                "1001 Text nachfolgend;" +
                "1002 Text davor;" +
                "1003 Text untergeordnet;" +
                "1004 Bildverweis;";

            return GetMenuChoice(CStr(cMenuStr));
        }

        private int GetChoiceFromPosition(IBelPos xRec)
        {
            string cMenuStr = "";
            bool bUnterPos = false;

            bUnterPos = IsUnterPos(xRec);

            // A subposition anchor swaps the minus between the two entries: Unterposition loses it
            // and Summenspeicher gains it.
            cMenuStr = "4001 Position;" +
                "4002 Jumbo/Paket;" +
                IIF(bUnterPos, "4003 Unterposition;", "4003 -Unterposition;") +
                "4004 Zwischensumme;" +
                IIF(bUnterPos, "4005 -Summenspeicher;", "4005 Summenspeicher;") +
                "4006 Zubehör;" +
                TitelMenu2(xRec) +
                "-;" +
                "1001 Text nachfolgend;" +
                "1002 Text davor;" +
                "1003 Text untergeordnet;" +
                "1004 Bildverweis;";

            return GetMenuChoice(CStr(cMenuStr));
        }

        private int GetChoiceFromTextPos(IBelPos xRec)
        {
            string cMenuStr = "";
            bool bUnterPos = false;
            bool bZubehoer = false;

            bUnterPos = IsUnterPos(xRec);
            bZubehoer = IsZubehoer(xRec);

            // Position and package lose their minus when the text sits at or below the position
            // level. Accessories lose it only when the text itself is an accessory.
            cMenuStr = IIF(xRec.m_Ebene >= mPosEbene, "4001 Position;", "4001 -Position;") +
                IIF(xRec.m_Ebene >= mPosEbene, "4002 Jumbo/Paket;", "4002 -Jumbo/Paket;") +
                IIF(bUnterPos, "4003 Unterposition;", "4003 -Unterposition;") +
                "4004 Zwischensumme;" +
                IIF(bUnterPos, "4005 -Summenspeicher;", "4005 Summenspeicher;") +
                IIF(bZubehoer, "4006 Zubehör;", "4006 -Zubehör;") +
                TitelMenu2(xRec) +
                "-;" +
                "1001 Text nachfolgend;" +
                "1002 Text davor;" +
                "1003 Text untergeordnet;" +
                "1004 Bildverweis;";

            return GetMenuChoice(CStr(cMenuStr));
        }


        public bool InsertNext(object xRec, object xRecFrom, int nSatzArt)
        {
            return private_InsertNext(
xRec != null ? new CBelPos(((IsaRecord)xRec).innerRecord) : null,
xRecFrom != null ? new CBelPos(((IsaRecord)xRecFrom).innerRecord) : null,
nSatzArt);
        }

        /// <summary>
        /// Places the new record after xRecFrom and after all of its descendants. The new LfdNr is
        /// taken between the last descendant, found by GetLastChildEx or xRecFrom itself, and the
        /// record that follows in key-0 order. The new record gets xRecFrom's level and parent.
        /// </summary>
        private bool private_InsertNext(IBelPos xRec, IBelPos xRecFrom, int nSatzArt)
        {
            string c1 = "";
            string c2 = "";

            c2 = "";
            // -- Verweis-Kriterium
            while (c2 == "")
            {
                // -- letztes Kind holen
                IBelPos rVaterDerLetztenKinder = GetLastChildEx(xRecFrom);
                if (SYSTEM.IsEmpty(rVaterDerLetztenKinder))
                {
                    rVaterDerLetztenKinder = recTree.CreateNewInstance();
                    rVaterDerLetztenKinder.SeekTo(xRecFrom.Recno);
                }
                c1 = rVaterDerLetztenKinder.m_LfdNr;

                // -- Den Folgesatz ermitteln
                rVaterDerLetztenKinder.CurrentKey = 0;
                // Key-0 order is treated as LfdNr order, so the next record here is the upper
                // bound for the new number.
                rVaterDerLetztenKinder.GoNext();

                if (GehoertZuBeleg(rVaterDerLetztenKinder))
                {
                    c2 = NeueLfdNr(c1, rVaterDerLetztenKinder.m_LfdNr);
                }
                else
                {
                    // When no record of the document follows, the number is derived from c1 alone
                    // through IncString.
                    c2 = IncString(c1);
                }

                if (c2 == "")
                {
                    // -- Reorg der lfdNr
                    ReorgLfdNr();
                    xRecFrom.Refresh();
                    xRec.Refresh();
                }
            }

            // -- Vater ggfs aufklappen
            ZuKlappen(xRecFrom);

            return InitNewPos(xRec, nSatzArt, c2, xRecFrom.m_Ebene, xRecFrom.m_ParentRef);
        }

        public bool InsertPrev(object xRec, object xRecFrom, int nSatzArt)
        {
            return private_InsertPrev(
xRec != null ? new CBelPos(((IsaRecord)xRec).innerRecord) : null,
xRecFrom != null ? new CBelPos(((IsaRecord)xRecFrom).innerRecord) : null,
nSatzArt);
        }

        /// <summary>
        /// Takes a number between the key-0 predecessor of xRecFrom and xRecFrom. With no
        /// predecessor in the document, "000000" is the lower bound. For example, from "000040" the
        /// gap of 40 gives "000010".
        /// </summary>
        private bool private_InsertPrev(IBelPos xRec, IBelPos xRecFrom, int nSatzArt)
        {
            string c1 = "";
            IBelPos oDB = recTree.CreateNewInstance();

            c1 = "";

            // -- Verweis-Kriterium
            while (c1 == "")
            {
                // -- Den Vorsatz ermitteln
                oDB.CurrentKey = 0;
                oDB.SeekTo(xRecFrom.Recno);
                oDB.GoPrev();

                if (GehoertZuBeleg(oDB))
                {
                    c1 = NeueLfdNr(oDB.m_LfdNr, xRecFrom.m_LfdNr);
                }
                else
                {
                    c1 = NeueLfdNr("000000", xRecFrom.m_LfdNr);
                }

                if (c1 == "")
                {
                    // -- Reorg der lfdNr
                    ReorgLfdNr();
                    xRecFrom.Refresh();
                    xRec.Refresh();
                }
            }

            return InitNewPos(xRec, nSatzArt, c1, xRecFrom.m_Ebene, xRecFrom.m_ParentRef);
        }

        public bool InsertChild(object xRec, object xRecFrom, int nSatzArt)
        {
            return private_InsertChild(
xRec != null ? new CBelPos(((IsaRecord)xRec).innerRecord) : null,
xRecFrom != null ? new CBelPos(((IsaRecord)xRecFrom).innerRecord) : null,
nSatzArt);
        }

        /// <summary>
        /// Takes a number between the parent and the record after it in key-0 order, so the new
        /// child comes right after the parent and before any existing children. It gets one level
        /// more than the parent and the parent's RefKey as its ParentRef.
        /// </summary>
        private bool private_InsertChild(IBelPos xRec, IBelPos xRecFrom, int nSatzArt)
        {
            string c1 = "";
            IBelPos oDB = recTree.CreateNewInstance();

            c1 = "";

            // -- Verweis-Kriterium
            while (c1 == "")
            {
                // -- Den Nachfolgesatz des Vaters ermitteln
                oDB.CurrentKey = 0;
                oDB.SeekTo(xRecFrom.Recno);
                oDB.GoNext();

                if (GehoertZuBeleg(oDB))
                {
                    c1 = NeueLfdNr(xRecFrom.m_LfdNr, oDB.m_LfdNr);
                }
                else
                {
                    c1 = IncString(xRecFrom.m_LfdNr);
                }

                if (c1 == "")
                {
                    // -- Reorg der lfdNr
                    ReorgLfdNr();
                    xRecFrom.Refresh();
                    xRec.Refresh();
                }
            }

            // -- Vater aufklappen
            AufKlappen(xRecFrom);

            return InitNewPos(xRec, nSatzArt, c1, xRecFrom.m_Ebene + 1, xRecFrom.m_RefKey);
        }

        /// <summary>
        /// Climbs through parents, looked up by ParentRef under key 3, until the anchor's level is
        /// at most nEbene. At that level the title becomes the next sibling; one level above, it
        /// becomes a child. For example, an anchor at level 1 asked for a level-3 title gives
        /// false.
        /// </summary>
        private bool InsertTitel(IBelPos xRec, IBelPos xRecFrom, int nEbene)
        {
            while (xRecFrom.m_Ebene > nEbene)
            {
                xRecFrom.CurrentKey = 3;
                xRecFrom.FindFirst(mBelegKey + xRecFrom.m_ParentRef, 24);
            }
            if (xRecFrom.m_Ebene == nEbene)
            {
                return InsertNext(xRec, xRecFrom, 4 /*Titel*/);
            }
            else if (xRecFrom.m_Ebene == (nEbene - 1))
            {
                return InsertChild(xRec, xRecFrom, 4 /*Titel*/);
            }

            return false;
        }

        /// <summary>
        /// Returns a six-digit number strictly between the two inputs, or "" when none fits.
        /// Callers treat "" as the signal to renumber.
        /// </summary>
        private string NeueLfdNr(string c1, string c2)
        {
            string res = "";

            int lNr1 = 0;
            int lNr2 = 0;
            int lMitte = 0;
            int lDiff = 0;

            lNr1 = SYSTEM.CastLong(c1);
            lNr2 = SYSTEM.CastLong(c2);

            // Swapping makes the argument order irrelevant; lNr1 is always the smaller value
            // afterwards.
            if (lNr1 > lNr2)
            {
                lNr2 = SYSTEM.CastLong(c1);
                lNr1 = SYSTEM.CastLong(c2);
            }

            lMitte = lNr1;
            lDiff = lNr2 - lNr1;
            // Gaps of 4 or more take the quarter point, leaving three quarters of the gap above
            // the new number. Gaps of 2 or 3 take the integer half. For example, 100 and 200 give
            // 125, and 10 and 13 give 11.
            if (lDiff >= 4)
            {
                lMitte = lNr1 + SYSTEM.CastLong((lDiff / 4));
            }
            else if (lDiff >= 2)
            {
                lMitte = lNr1 + SYSTEM.CastLong((lDiff / 2));
            }

            // A gap of 0 or 1 leaves lMitte at lNr1, so this test fails and "" is returned.
            if (lMitte > lNr1 && lMitte < lNr2)
            {
                // Zero-padded and cut to the last six characters, so 125 becomes "000125".
                res = Right("00000" + LTrim(SYSTEM.FormatLong(lMitte, 6)), 6);
            }
            else
            {
                res = "";
            }

            return res;
        }
    }
}
