/*
 * Loads one document's header, positions and sum stores into working tables, and later writes
 * those tables back and closes the document. Loading finds the header in mVorlauf and decides
 * whether the document is read-only. For an editable document it sets the phase and calls
 * Sql_TrnStart. It creates a missing extension record with defaults, then copies positions into
 * recTree while building each row's parent path, and copies the sum stores. NeedToSave and
 * BelegSchliessenEx decide between BelegSpeichernEx and Sql_TrnRollback. Saving writes tree and
 * sum-store rows back by their Dropped and Status flags, then calls Sql_TrnStart again.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Returns false, with a message when bUIEnabled, if the header is missing, no empty
        /// document can be created, or the level structure is broken. Every exit after BreakStart
        /// calls BreakExit and decrements WaitCount, so the UI wait state stays balanced. When
        /// fLinkTree is true, the flags are written straight into the positions table instead of
        /// inserting copies into recTree.
        /// </summary>
        private bool private_BelegLadenExEx(string cKey, ICraftsForm oFORM, string RootRefKey, bool fUseTransaction, bool fRdOnly)
        {
            bool fLinkTree = false;
            int nEbene = 0;
            string cAktPath = "";
            bool fHasBelNe = false;
            var recData = Create_BelPos(false);
            var recData2 = Create_BelSummenSpeicher(false);
            var recData3 = Create_BelSummenSpeicherRefs(false);
            int nFirst = 0;
            int nLast = 0;
            int nExpandLevel = 0;

            string cError = "";

            if (bUIEnabled)
            {
                WaitCount++;
                BSH.BreakStart(base.FormModule, false);
                BSH.BreakText = "Vorlaufdaten suchen...";
            }

            // fLinkTree is true when the positions table and the tree table are linked aliases of
            // each other; the loop below then changes rows in place instead of inserting copies.
            fLinkTree = IsLinkedAlias(((IsaRecord)recData).TableName, recTree.TableName);

            SetBelegKey(cKey);
            bPreviewOK = false;
            fHasBelNe = false;

            mVorlauf.CurrentKey = 0;
            // Key length 18 is the width of mBelegKey, so this finds the header of exactly this
            // document.
            if (!mVorlauf.FindFirst(mBelegKey, 18))
            {
                if (bUIEnabled)
                {
                    BSH.BreakExit(false);
                    WaitCount--;
                    Confirm("", "Belegvorlauf nicht vorhanden");
                }

                return false;
            }

            // Option 7036 is the depth up to which tree nodes start visible; values below 1 are
            // raised to 1, so at least level 0 and level 1 show.
            nExpandLevel = BSH.GetFs99OptLong(7036);
            if (nExpandLevel < 1)
                nExpandLevel = 1;
            ;

            mReadOnly = fRdOnly;
            // A posted document becomes read-only unless option 5370 is non-zero; the fRdOnly
            // argument can only add read-only, never remove it.
            if (mVorlauf.m_VERBUCHT && BSH.GetFs99OptLong(5370) == 0) /* Verbuchte duerfen bearbeitet werden */
            {
                mReadOnly = true;
            }
            // The phase is read as a two-character key; any first character other than "0" makes
            // the document read-only, including a phase of "1x" left by an earlier load.
            if (CVbsBase.SubStr(CVbsBase.KeyStr(mVorlauf.m_PHASE, 2), 1, 1) != "0")
            {
                mReadOnly = true;
            }
            if (!mReadOnly)
            {
                // Sets the first phase character to "1" and keeps the second, so "05" becomes
                // "15"; private_BelegSchliessenEx later puts "0" back in front.
                mVorlauf.o_PHASE = ("1" + CVbsBase.SubStr(CVbsBase.KeyStr(mVorlauf.m_PHASE, 2), 2, 1));
                mVorlauf.Update();
                // The phase update runs before Sql_TrnStart, so it lies outside what a later
                // Sql_TrnRollback in BelegSchliessenEx covers.
                Sql_TrnStart();
            }

            mVorlaufEx.CurrentKey = 0;
            mVorlaufEx.GoTop();
            mVorlaufEx.GoNext();

            // A missing extension record is created here with project, type and number copied from
            // the header, plus defaults taken from options or fixed values.
            if (!mVorlaufEx.FindFirst(mBelegKey, 18))
            {
                mVorlaufEx.o_PrjNr = mVorlauf.m_PRJNR;
                mVorlaufEx.o_BelArt = mVorlauf.m_BELEGART;
                mVorlaufEx.o_BelNr = mVorlauf.m_BELEGNR;

                mVorlaufEx.o_NkMengen = BSH.GetFs99OptLong(7038);
                mVorlaufEx.o_Lose = false;
                mVorlaufEx.o_Untertitel = 0;
                mVorlaufEx.o_RwegSkonto = 0;
                mVorlaufEx.o_LagerVerbu = false;
                mVorlaufEx.o_NewRwSusp = true;
                mVorlaufEx.o_bFormKeys = false;
                mVorlaufEx.o_Floskeln = 0;
                mVorlaufEx.o_GAEBArtMo = false;
                mVorlaufEx.o_NrHwGC = "";
                mVorlaufEx.o_SuSpOpts = CVbsBase.VbsString(140, "J");


                mVorlaufEx.o_RWegRoot = 1;
                mVorlaufEx.o_RWegMwst = 1;

                // For each column width read from an option, a value below 20 falls back to a
                // fixed default: 42 for service positions, 75 for text and preliminary/closing
                // text, 45 for measurements.
                mVorlaufEx.o_CxLstgPos = BSH.GetFs99OptLong(7032);
                if (mVorlaufEx.m_CxLstgPos < 20)
                    mVorlaufEx.o_CxLstgPos = 42;
                ;

                mVorlaufEx.o_CxTextPos = BSH.GetFs99OptLong(7033);
                if (mVorlaufEx.m_CxTextPos < 20)
                    mVorlaufEx.o_CxTextPos = 75;
                ;

                mVorlaufEx.o_CxVtNtPos = BSH.GetFs99OptLong(7031);
                if (mVorlaufEx.m_CxVtNtPos < 20)
                    mVorlaufEx.o_CxVtNtPos = 75;
                ;

                mVorlaufEx.o_CxAufmass = BSH.GetFs99OptLong(7034);
                if (mVorlaufEx.m_CxAufmass < 20)
                    mVorlaufEx.o_CxAufmass = 45;
                ;

                mVorlaufEx.o_CalcEk2Vk = GetFS_Bool(7062);
                mVorlaufEx.o_CalcAuf2Vk = GetFS_Bool(7063);
                mVorlaufEx.o_CalcNEP = GetFS_Bool(5042);
                // mSollAufToNepPos copies the NEP flag only when the extension record is new; an
                // existing record leaves it unchanged here.
                mSollAufToNepPos = mVorlaufEx.m_CalcNEP;

                mVorlaufEx.o_LastFormNr = 0;
                mVorlaufEx.o_DrkFlags1 = 0;
                mVorlaufEx.o_DrkFlags2 = 1;
                mVorlaufEx.o_RndGPKfm = true;

                mVorlaufEx.o_AbwFaktor1 = 1.0;
                mVorlaufEx.o_AbwVK2LH = 0.0;
                mVorlaufEx.o_NavDocType = 0;
                mVorlaufEx.o_NoSelect = 0;
                mVorlaufEx.o_Revision = "";
                mVorlaufEx.o_Additional = "";
                mVorlaufEx.o_RefNo1 = "";
                mVorlaufEx.o_RefDate1 = "";
                mVorlaufEx.o_RefText1 = "";
                mVorlaufEx.o_RefNo2 = "";
                mVorlaufEx.o_RefDate2 = "";
                mVorlaufEx.o_RefText2 = "";
                mVorlaufEx.o_RefNo3 = "";
                mVorlaufEx.o_RefDate3 = "";
                mVorlaufEx.o_RefText3 = "";
                mVorlaufEx.o_RefNo4 = "";
                mVorlaufEx.o_RefDate4 = "";
                mVorlaufEx.o_RefText4 = "";

                /* Anteile bzw. Summen nach Anteilen bilden */
                if (BSH.GetFs99OptLong(5067) != 0)
                {
                    SetEpAnteileNachEFB223();
                }

                /* CU-Preis setzen */
                mFsNe.CurrentKey = 0;
                // The copper price is taken from the "CU" entry of mFsNe; if that lookup fails,
                // BWPreis receives whatever m_Tagespreis the buffer holds.
                mFsNe.FindFirst("CU", 2);
                mVorlaufEx.o_CuPreis = BWPreis(mFsNe.m_Tagespreis);

                mVorlaufEx.Insert();
            }

            TestHasBelKalkGruppen();

            recStatus.CurrentKey = 1;
            // The setting is kept per project (form 71): 18 characters are the status id and the
            // project number.
            mUniqueRefs = (recStatus.FindFirst("UNIQUEREFS" + mBelegKey, 18) && recStatus.m_StWertI != 0) ? true : false;

            CalcPosEbene();
            AdressenTesten();
            TestAbwVk2Lohn();

            TestDruckFlags(); /* damit ggf. durch den nachfolgenden Import ueberschrieben werden kann */

            // Saved deviation values override the extension record; a stored factor of 0.0 is
            // turned into 1.0 because the factor is used as a multiplier.
            recStatus.CurrentKey = 1;
            if (recStatus.FindFirst("ABWVK2LOHN" + mBelegKey, 28))
            {
                mVorlaufEx.o_AbwVK2LH = recStatus.m_StWertD;
            }
            if (recStatus.FindFirst("ABWFAKTOR1" + mBelegKey, 28))
            {
                mVorlaufEx.o_AbwFaktor1 = recStatus.m_StWertD;
            }
            if (mVorlaufEx.m_AbwFaktor1 == 0.0)
            {
                mVorlaufEx.o_AbwFaktor1 = 1.0;
            }

            if (bUIEnabled)
            {
                BSH.BreakText = "Positionen laden...";
            }
            ((IsaRecord)recData).CurrentKey = 0;
            // An empty document gets its initial rows through CreateEmptyBeleg; if the lookup
            // still fails afterwards, loading stops.
            if (!((IsaRecord)recData).FindFirst(mBelegKey, 18))
            {
                CreateEmptyBeleg(recData, RootRefKey);

                ((IsaRecord)recData).CurrentKey = 0;
                if (!((IsaRecord)recData).FindFirst(mBelegKey, 18))
                {
                    if (bUIEnabled)
                    {
                        BSH.BreakExit(false);
                        WaitCount--;
                        Confirm("", "Kann keinen leeren Beleg anlegen");
                    }

                    return false;
                }
            }


            /* auf den letzten Datensatz der Menge platzieren um die Anzahl zu ermitteln */
            ((IsaRecord)recData).FindLast(mBelegKey, 18);
            // nLast and nFirst are the running numbers of the last and first positions, used only
            // by PrivCalcPercent for the progress bar.
            nLast = SYSTEM.CastLong(recData.m_LfdNr);

            /* wieder den 1.ten Datensatz suchen */
            ((IsaRecord)recData).FindFirst(mBelegKey, 18);
            nFirst = SYSTEM.CastLong(recData.m_LfdNr);
            cError = ("Strukturfehler im Beleg " + mVorlauf.m_PRJNR + "/" + mVorlauf.m_BELEGART + "/" + mVorlauf.m_BELEGNR);

            // mCountPos counts every record the loop visits, including those with SatzArt 60 or
            // higher that are skipped.
            mCountPos = 0;
            nEbene = recData.m_Ebene;
            // cAktPath holds six-character segments from the root ("000000") down to the current
            // parent, and each row's ParentRef is its last segment. Example: root R at level 0,
            // then A at level 1 gives "000000R", B at level 2 gives "000000RA", then C at level 1
            // cuts back to "000000R".
            cAktPath = "000000";
            // The first position must be at level 0, otherwise the document is treated as
            // structurally broken.
            if (nEbene != 0)
            {
                if (bUIEnabled)
                {
                    BSH.BreakExit(false);
                    WaitCount--;
                    Confirm("", cError);
                }

                return false;
            }

            while (GehoertZuBelegPamXX(recData))
            {
                // The progress bar uses the running number relative to the first and last
                // positions.
                BSH.BreakPercent = PrivCalcPercent(nFirst, SYSTEM.CastLong(recData.m_LfdNr), nLast);

                if (recData.m_SatzArt < 60)
                /* Elementpositionen als linked list kennzeichnen, alle anderen Spezialpositionen uebergehen */
                {
                    // A row may go at most one level deeper than the row before it; a jump of two
                    // or more levels aborts the load.
                    if (recData.m_Ebene > nEbene + 1)
                    /* Fehler in der Ebenenstruktur */
                    {
                        if (bUIEnabled)
                        {
                            BSH.BreakExit(false);
                            WaitCount--;
                            Confirm("", cError);
                        }

                        return false;
                    }

                    if (recData.m_Ebene == nEbene + 1)
                    /* tiefer gehen */
                    {
                        // recTree still holds the previous row here, because CopyBufferFrom comes
                        // later, so the appended segment is the RefKey of the new row's parent.
                        cAktPath += recTree.m_RefKey;
                        nEbene = recData.m_Ebene;
                    }

                    else if (recData.m_Ebene < nEbene)
                    /* wieder hochgehen */
                    {
                        cAktPath = CVbsBase.Left(cAktPath, 6 * recData.m_Ebene + 6); /* Weil, der aktuelle Knoten immer noch enthalten sein muss */
                        nEbene = recData.m_Ebene;
                    }

                    // The copy is made in both modes because recTree's buffer supplies the RefKey
                    // for the next row's path and is checked in case 15.
                    if (!recTree.CopyBufferFrom(recData))
                    {
                        if (bUIEnabled)
                        {
                            BSH.BreakExit(false);
                            WaitCount--;
                            Confirm("", "Error: recTree.CopyBufferFrom(recData)");
                        }

                        return false;
                    }

                    // Every loaded row starts with Saved true, so NeedToSave only sees rows that
                    // are changed or marked afterwards.
                    if (fLinkTree) /* kein Kopieren, direkt ändern */
                    {
                        recData.o_Visible = (recData.m_Ebene <= nExpandLevel); /* Sichtbar bis zur eingestellten Ebene */
                        recData.o_Expanded = recData.m_Ebene < nExpandLevel; /* Erweitert unterhalb der eingestellten Ebene */
                        recData.o_Dropped = false; /* Aktuell nicht im Gewerk */
                        recData.o_Saved = true; /* Wenn hier nichts veraendert wird und gespeichert wird, nicht drin */
                        recData.o_ParentRef = CVbsBase.Right(cAktPath, 6);
                        recData.o_SuSpValid = false;
                        ((IsaRecord)recData).Update();
                    }
                    else
                    {
                        recTree.o_Visible = (recData.m_Ebene <= nExpandLevel); /* Sichtbar bis zur eingestellten Ebene */
                        recTree.o_Expanded = recData.m_Ebene < nExpandLevel; /* Erweitert unterhalb der eingestellten Ebene */
                        recTree.o_Dropped = false; /* Aktuell nicht im Gewerk */
                        recTree.o_Saved = true; /* Wenn hier nichts veraendert wird und gespeichert wird, nicht drin */
                        recTree.o_ParentRef = CVbsBase.Right(cAktPath, 6);
                        recTree.o_SuSpValid = false;
                        recTree.Insert();
                    }
                    // SatzArt 1 supplies the root RefKey, 16 records that the document has an NE
                    // sheet, and 99 marks the row as dropped so that BelegSpeichernEx deletes it.
                    switch (recData.m_SatzArt)
                    {
                        case 1:
                            mRefKeyRoot = recData.m_RefKey;
                            break;
                        case 15:
                            // The default text "davon bezahlt" is only set when Ktxt2 is empty and
                            // the row is a partial-invoice row.
                            if (recTree.m_Ktxt2 == "" && recTree.m_SatzArt == BSA_TEILRECH) // Inhalt von FTBel_Ex_AbschlussAufBasisText falls nicht belegt
                            {
                                recTree.o_Ktxt2 = "davon bezahlt";
                                recTree.Update();
                            }
                            break;
                        case 16:
                            fHasBelNe = true;
                            break;
                        // After marking the row, GoBottom moves to the last record, so rows that
                        // follow a 99 record are not loaded into the tree.
                        case 99:
                            if (fLinkTree) /* kein Kopieren, direkt ändern */
                            {
                                recData.o_Dropped = true; /* Aktuell im Gewerk */
                                recData.o_Saved = false; /* Wird gleich gespeichert */
                                ((IsaRecord)recData).Update();
                            }
                            else
                            {
                                recTree.o_Dropped = true; /* Aktuell im Gewerk */
                                recTree.o_Saved = false; /* Wird gleich gespeichert */
                                recTree.Update();
                            }
                            ((IsaRecord)recData).GoBottom();
                            break;
                    }
                }
                ((IsaRecord)recData).GoNext();
                mCountPos++;
            }



            //     ... jetzt die Summen laden ...
            if (!IsLinkedAlias(((IsaRecord)recData2).TableName, recSuSp.TableName))
            {
                ((IsaRecord)recData2).CurrentKey = 0;
                ((IsaRecord)recData2).FindFirst(mBelegKey, 18);
                // Sum-store rows are copied only when the two tables are not linked; a row whose
                // buffer copy fails is skipped without an error.
                while (GehoertZuBelegPamXX(recData2))
                {
                    if (recSuSp.CopyBufferFrom(recData2))
                    {
                        recSuSp.Insert();
                    }
                    ((IsaRecord)recData2).GoNext();
                }
            }

            //     und die SP Referenzen für die Summen ...
            if (!IsLinkedAlias(((IsaRecord)recData3).TableName, recSuSpRef.TableName))
            {
                ((IsaRecord)recData3).CurrentKey = 0;
                ((IsaRecord)recData3).FindFirst(mBelegKey, 18);
                while (GehoertZuBelegPamXX(recData3))
                {
                    if (recSuSpRef.CopyBufferFrom(recData3))
                    {
                        recSuSpRef.Insert();
                    }
                    ((IsaRecord)recData3).GoNext();
                }
            }

            // The VAT sum, VAT key and split tables are merged from the stored tables into their
            // tmp counterparts; BelegSpeichernEx merges in the reverse direction.
            TempBelMergeRecordsByName("BelegMwstSummen", "tmpBelegMwstSummen", "Netto");
            TempBelMergeRecordsByName("BelegMwstKennzeichen", "tmpBelegMwstKennzeichen", "MWStKateg");
            TempBelMergeRecordsByName("BelPosMwstSplit", "tmpBelPosMwstSplit", "Betrag");

            TestAufmasse();
            InitMassInput();
            TestProgVers();
            InitMwstSplit(false, true, "");
            InitOzCalc();

            if (bUIEnabled)
            {
                BSH.BreakExit(false);
                WaitCount--;
                // A document of type other than "22" is summed and saved right after loading if it
                // has an NE sheet or RWegRoot is below 1. XML export is off for this save.
                if (mVorlauf.m_BELEGART != "22")
                {
                    if (fHasBelNe || mVorlaufEx.m_RWegRoot < 1) /* hat NE Blatt, dann sowieso speichern - oder RW im FormKopf falsch eingestellt */
                    {
                        WaitCount++;
                        AllesNeuSummieren();
                        BelegSpeichernEx(oFORM, false, false);
                        WaitCount--;
                    }
                }

            }

            bool fRet = true;
            FormularLaden();

            // Types up to 40 go into the recent-files list, except types "20" and "22"; the
            // numeric cast assumes BELEGART holds digits.
            if (bUIEnabled && SYSTEM.CastLong(mVorlauf.m_BELEGART) <= 40 && mVorlauf.m_BELEGART != "20" && mVorlauf.m_BELEGART != "22")
            {
                BSH.Main.AddBelegToRecentFiles(mVorlauf.innerRecord);
            }

            return fRet;
        }

        /// <summary>
        /// Sets bBelKGruppen only when the BELKALKGRUPPEN table exists and holds at least one row
        /// for this document; otherwise it stays false.
        /// </summary>
        public void TestHasBelKalkGruppen()
        {
            bBelKGruppen = false;
            if (BSH.TestTable("BELKALKGRUPPEN"))
            {
                IBelKalkGruppen recData = this.Create_BelKalkGruppen();
                bBelKGruppen = recData.FindFirst(mBelegKey, 18);
            }
        }

        /// <summary>
        /// Returns progress as a whole percentage. Example: first 100, current 150, last 300 gives
        /// 50 * 100.0 / 200 = 25. A single position (nMax 0) or a current number below the first
        /// gives 0.
        /// </summary>
        private int PrivCalcPercent(int nFirst, int nCurr, int nLast)
        {
            int functionReturnValue = 0;
            int nMax = 0;
            int nAkt = 0;

            nMax = nLast - nFirst;
            nAkt = nCurr - nFirst;
            if (nMax > 0 && nAkt >= 0)
                functionReturnValue = SYSTEM.CastLong((nAkt) * 100.0 / nMax);
            else
                functionReturnValue = 0;

            return functionReturnValue;
        }


        /// <summary>
        /// A non-null argument that is not an ICraftsForm throws InvalidCastException on the cast;
        /// null is passed on as null.
        /// </summary>
        public bool NeedToSave(object oFORM, bool fAskVerbucht)
        {
            return private_NeedToSave(oFORM != null ? (ICraftsForm)oFORM : null, fAskVerbucht);
        }
        /// <summary>
        /// Save is refused when saving is disabled, for document types "70" to "79", and for
        /// read-only documents. A posted document is only considered when fAskVerbucht is set and a
        /// form is given.
        /// </summary>
        private bool private_NeedToSave(ICraftsForm oFORM, bool fAskVerbucht)
        {
            bool functionReturnValue = false;
            functionReturnValue = false;

            if (bDisableSaveAlways)
                return false;

            if (StringCompare(mVorlauf.m_BELEGART, "70") >= 0 && StringCompare(mVorlauf.m_BELEGART, "79") <= 0)
            {
                return false;
            }

            if (mReadOnly)
                return false;

            if (mVorlauf.m_VERBUCHT)
            {
                if (!fAskVerbucht || SYSTEM.IsEmpty(oFORM))
                    return false;
                ;
            }

            // Without the modified flag, any pending row in the tree, sum-store or
            // sum-store-reference table counts as a change. Those indexes find rows
            // BelegSpeichernEx has not yet marked saved or reset.
            if (modified)
                functionReturnValue = true;
            else
            {
                recTree.CurrentKey = 6;
                if (recTree.FindFirst(mBelegKey, 18))
                    functionReturnValue = true;
                ;

                recSuSp.CurrentKey = 2;
                if (recSuSp.FindFirst(mBelegKey, 18))
                    functionReturnValue = true;
                ;

                recSuSpRef.CurrentKey = 4;
                if (recSuSpRef.FindFirst(mBelegKey, 18))
                    functionReturnValue = true;
                ;
            }

            return functionReturnValue;
        }


        /// <summary>
        /// Builds the question from the document type text and public number. A posted document
        /// gets a warning line, joined with CR LF, and a note that posting is not corrected.
        /// Returns whatever Confirm2 returns for the given button set.
        /// </summary>
        public string AskForSave(string cYesNo)
        {
            string functionReturnValue = null;
            string cTitle = "";
            string cText = "";

            cTitle = CVbsBase.CStr(mVorlauf.m_BELARTTEXT) + " Nr. " + CalcPublicDocNo() + " speichern ?";

            if (mVorlauf.m_VERBUCHT)
            {
                cTitle = "Der Beleg ist bereits verbucht." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + cTitle;
                cText = "Der Beleg wurde geändert, obwohl er bereits verbucht wurde. Wenn Sie jetzt speichern, wird die Verbuchung nicht gleichzeitig korrigiert.";
            }
            else
            {
                cText = "Der Beleg enthält nicht gespeicherte Änderungen.";
            }

            functionReturnValue = Confirm2(cYesNo, cTitle, cText);
            return functionReturnValue;
        }

        /// <summary>
        /// Closes without asking about posted documents, since fAskVerbucht is false.
        /// </summary>
        public void BelegSchliessen(object oFORM)
        {
            private_BelegSchliessen(oFORM != null ? (ICraftsForm)oFORM : null);
        }
        private void private_BelegSchliessen(ICraftsForm oFORM)
        {
            BelegSchliessenEx(oFORM, false);
        }

        public void BelegSchliessenEx(object oFORM, bool fAskVerbucht)
        {
            private_BelegSchliessenEx(oFORM != null ? (ICraftsForm)oFORM : null, fAskVerbucht);
        }
        /// <summary>
        /// Without a form, a needed save is done without asking; with a form, anything but "Yes"
        /// discards the changes. Rollback and close come before the phase reset, so the reset
        /// update lies outside that transaction.
        /// </summary>
        private void private_BelegSchliessenEx(ICraftsForm oFORM, bool fAskVerbucht)
        {
            bool fSave;

            fSave = NeedToSave(oFORM, fAskVerbucht);
            if (fSave)
            {
                if (!SYSTEM.IsEmpty(oFORM))
                {
                    oFORM.Beep();
                    if ("Yes" != AskForSave("YesNo"))
                        fSave = false;
                }
            }

            if (fSave)
            {
                BelegSpeichernEx(oFORM, bAutoXmlSave, false);
            }
            else
            {
                // Unsaved changes made since the last Sql_TrnStart are dropped here.
                Sql_TrnRollback();
            }

            Sql_TrnClose();

            if (bUIEnabled)
                WaitCount++;
            // Only an editable document had its phase set to "1x" on load, so only then is it set
            // back to "0x". The header is refreshed first and mReadOnly is set so a second close
            // does not repeat this.
            if (!mReadOnly)
            {
                mVorlauf.Refresh();
                mVorlauf.o_PHASE = ("0" + CVbsBase.SubStr(CVbsBase.KeyStr(mVorlauf.m_PHASE, 2), 2, 1));
                mVorlauf.Update();
                mReadOnly = true;
            }
            // Temporary working data and the preview table are dropped after the header is written
            // back.
            DropTempData();
            ClearPreviewTable();
            if (bUIEnabled)
                WaitCount--;
        }

        /// <summary>
        /// A plain save always writes XML, unlike BelegSpeichernAutoXml, which follows
        /// bAutoXmlSave.
        /// </summary>
        public void BelegSpeichern(object oFORM)
        {
            private_BelegSpeichern(oFORM != null ? (ICraftsForm)oFORM : null);
        }
        private void private_BelegSpeichern(ICraftsForm oFORM)
        {
            BelegSpeichernEx(oFORM, true, false);
        }

        public void BelegSpeichernAutoXml(object oFORM)
        {
            private_BelegSpeichernAutoXml(oFORM != null ? (ICraftsForm)oFORM : null);
        }
        private void private_BelegSpeichernAutoXml(ICraftsForm oFORM)
        {
            BelegSpeichernEx(oFORM, bAutoXmlSave, false);
        }

        public void BelegSpeichernEx(object oFORM, bool fXML, bool fXMLAsk)
        {
            private_BelegSpeichernEx(oFORM != null ? (ICraftsForm)oFORM : null, fXML, fXMLAsk);
        }
        /// <summary>
        /// Writes tree rows, sum stores and their references back, removes dropped rows with their
        /// texts, mass references and NE rows, then merges the VAT tables. It then updates both
        /// header records and calls Sql_TrnStart again. Link flags decide whether each table needs
        /// copying or was already changed in place.
        /// </summary>
        private void private_BelegSpeichernEx(ICraftsForm oFORM, bool fXML, bool fXMLAsk)
        {
            IBelPos recData = Create_BelPos(false);
            IBelMassPosRef recData2 = Create_BelMassPosRef();
            IBelNe recData3 = Create_BelNe();

            var recData4 = Create_BelSummenSpeicher(false);
            var recData5 = Create_BelSummenSpeicherRefs(false);
            bool fLinkTree = false;
            bool fLinkSp = false;
            bool fLinkSpRef = false;
            string cXmlPath = "";

            if (bDisableSaveAlways)
                return; // wenn die .net Form vermutete geänderte Daten liefert, selbst aber nicht mehr aktiv ist, so können hier die Daten arg verfuscht werden. Z.B.wenn die Form vorher offenbar wegen Absturz nicht aus den Blockaden genommen wurde.

            if (bUIEnabled)
                WaitCount++;
            fLinkTree = IsLinkedAlias("BELEGPOSITIONEN", "tmpBelTree");
            fLinkSp = IsLinkedAlias("BelSummenSpeicher", "tmpBelSuSp");
            fLinkSpRef = IsLinkedAlias("BelSummenSpeicherRefs", "tmpBelSuSpRef");

            // Totals are recalculated before any row is written back.
            RootSummieren();

            //     Tree und Summenspeicher ...
            recTree.CurrentKey = 6;
            // Each pass either deletes the found row or sets Saved and updates it. The loop ends
            // only when index 6 finds no more rows for this document, so that index must cover
            // just rows not yet saved.
            while (recTree.FindFirst(mBelegKey, 18))
            {
                if (recTree.m_Dropped)
                    /* aus Gewerken entfernte Positionen loeschen */
                {
                    if (!fLinkTree)
                    {
                        // Key length 24 is mBelegKey plus the six-character RefKey, so only the
                        // dropped position's own rows are deleted.
                        recData.CurrentKey = 3;
                        while (recData.FindFirst(mBelegKey + recTree.m_RefKey, 24))
                        {
                            recData.Delete();
                        }
                    }

                    // The four text slots 0 to 3 of the dropped position are saved as empty.
                    BSH.SaveBelegText(0, recTree.m_PrjNr, recTree.m_BelArt, recTree.m_BelNr, recTree.m_RefKey, "");
                    BSH.SaveBelegText(1, recTree.m_PrjNr, recTree.m_BelArt, recTree.m_BelNr, recTree.m_RefKey, "");
                    BSH.SaveBelegText(2, recTree.m_PrjNr, recTree.m_BelArt, recTree.m_BelNr, recTree.m_RefKey, "");
                    BSH.SaveBelegText(3, recTree.m_PrjNr, recTree.m_BelArt, recTree.m_BelNr, recTree.m_RefKey, "");

                    recData2.CurrentKey = 2;
                    while (recData2.FindFirst(mBelegKey + recTree.m_RefKey, 24))
                    {
                        recData2.Delete();
                    }

                    recData3.CurrentKey = 0;
                    while (recData3.FindFirst(mBelegKey + recTree.m_RefKey, 24))
                    {
                        recData3.Delete();
                    }
                    recTree.Delete();
                }
                else
                {
                    // In linked mode the tree row already is the position row, so no copy is
                    // needed; an existing position is updated, a missing one inserted.
                    if (!fLinkTree && recTree.m_SatzArt < 60)
                    /* 60 und 61 wird divers anderweitig gemacht, nach der Speicherung, da andere Tabellen bereits vorher verwendet werden */
                    {
                        recData.CurrentKey = 3;
                        if (recData.FindFirst(mBelegKey + recTree.m_RefKey, 24))
                        {
                            recData.CopyBufferFrom(recTree);
                            recData.Update();
                        }
                        else
                        {
                            recData.CopyBufferFrom(recTree);
                            recData.Insert();
                        }
                    }

                    recTree.o_Saved = true;
                    recTree.Update();
                }
            }

            // Status 2 marks a sum store to delete in both tables; any other status is reset to 0
            // and the row is written to the stored table. Either branch removes the row from what
            // index 2 finds, which ends the loop.
            recSuSp.CurrentKey = 2;
            while (recSuSp.FindFirst(mBelegKey, 18))
            {
                if (recSuSp.m_Status == 2)
                {
                    if (!fLinkSp)
                    {
                        ((IsaRecord)recData4).CurrentKey = 0;
                        // The 38-character key is mBelegKey plus the store number padded to 20.
                        if (((IsaRecord)recData4).FindFirst(mBelegKey + CVbsBase.KeyStr(recSuSp.m_SuSpNr, 20), 38)) /* 2 Felder mit insg. 38 Zeichen Länge */
                        {
                            ((IsaRecord)recData4).Delete();
                        }
                    }

                    recSuSp.Delete();
                }
                else
                {
                    recSuSp.o_Status = 0;
                    recSuSp.Update();

                    if (!fLinkSp)
                    {
                        ((IsaRecord)recData4).CurrentKey = 0;
                        if (((IsaRecord)recData4).FindFirst(mBelegKey + CVbsBase.KeyStr(recSuSp.m_SuSpNr, 20), 38)) /* 2 Felder mit insg. 38 Zeichen Länge */
                        {
                            ((IsaRecord)recData4).CopyBufferFrom(recSuSp);
                            ((IsaRecord)recData4).Update();
                        }
                        else
                        {
                            ((IsaRecord)recData4).CopyBufferFrom(recSuSp);
                            ((IsaRecord)recData4).Insert();
                        }
                    }
                }
            }

            //     und die SP Referenzen für die Summen ...
            recSuSpRef.CurrentKey = 4;
            while (recSuSpRef.FindFirst(mBelegKey, 18))
            {
                if (recSuSpRef.m_Status == 2)
                {
                    if (!fLinkSpRef)
                    {
                        ((IsaRecord)recData5).CurrentKey = 0;
                        // The 44-character key adds the six-digit running number, so each
                        // reference is matched individually.
                        if (((IsaRecord)recData5).FindFirst(mBelegKey + CVbsBase.KeyStr(recSuSpRef.m_SuSpNr, 20) + SYSTEM.FormatLong(recSuSpRef.m_LfdNr, 6), 44))
                        {
                            ((IsaRecord)recData5).Delete();
                        }
                    }

                    recSuSpRef.Delete();
                }
                else
                {
                    recSuSpRef.o_Status = 0;
                    recSuSpRef.Update();

                    if (!fLinkSpRef)
                    {
                        ((IsaRecord)recData5).CurrentKey = 0;
                        if (((IsaRecord)recData5).FindFirst(mBelegKey + CVbsBase.KeyStr(recSuSpRef.m_SuSpNr, 20) + SYSTEM.FormatLong(recSuSpRef.m_LfdNr, 6), 44))
                        {
                            ((IsaRecord)recData5).CopyBufferFrom(recSuSpRef);
                            ((IsaRecord)recData5).Update();
                        }
                        else
                        {
                            ((IsaRecord)recData5).CopyBufferFrom(recSuSpRef);
                            ((IsaRecord)recData5).Insert();
                        }
                    }
                }
            }

            TempBelMergeRecordsByName("tmpBelegMwstSummen", "BelegMwstSummen", "Netto");
            TempBelMergeRecordsByName("tmpBelegMwstKennzeichen", "BelegMwstKennzeichen", "MWStKateg");
            TempBelMergeRecordsByName("tmpBelPosMwstSplit", "BelPosMwstSplit", "Betrag");

            // The header and extension are written before the deviation status rows are deleted;
            // their values already sit in mVorlaufEx.
            mVorlauf.Update();
            mVorlaufEx.Update();

            // The ABWVK2LOHN and ABWFAKTOR1 status entries are only read on load, so after saving
            // they are removed.
            recStatus.CurrentKey = 1;
            if (recStatus.FindFirst("ABWVK2LOHN" + mBelegKey, 28))
                recStatus.Delete();
            if (recStatus.FindFirst("ABWFAKTOR1" + mBelegKey, 28))
                recStatus.Delete();

            Sql_TrnStart(); // Hier beginnen (WICHTIG); Rollback in belegschliessen muss immer funktionieren; wenn form-Änderungen mal noch abgehen helfen auch die Felder unter hkform_transaktion
            // modified is cleared only after all tables are written, so NeedToSave reports false
            // until the next change.
            modified = false;

            if (fXML)
            {
                cXmlPath = new BelegImpEx(base.FormModule).Export_XML_Beleg2(ThisObject(), fXMLAsk, false);
                // The archive writer runs only when no question was asked during export and
                // archiving as blob is enabled; it receives the path returned by the export.
                if (!fXMLAsk && BSH.Main.ArchivAlsBlobSpeichern())
                {
                    new BelegArchiv37Writer(base.FormModule).OnBelegSaved(ThisObject(), cXmlPath);
                }

            }

            if (bUIEnabled)
                WaitCount--;

            return;
        }

        /// <summary>
        /// A null rec stays null; otherwise the record's innerRecord is wrapped in a CBelAdresse,
        /// and a rec that is not an IsaRecord throws on the cast.
        /// </summary>
        public bool AdresseAusStammdaten(object rec, string cDestDebNr)
        {
            return private_AdresseAusStammdaten(rec == null ? null : new CBelAdresse(((IsaRecord)rec).innerRecord), cDestDebNr);
        }
    }
}
