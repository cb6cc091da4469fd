/*
 * Form code for a document (Beleg) and project list: it builds context menus, reacts to grid cell
 * edits, sets or resets a document's posted flag, and fills computed grid columns for several
 * document pages and a stock-movement page. Several private lookups share cached cursor records
 * (recLuBelegStatus, recLuDest, recTeil, recluState) and only search again when the requested key
 * differs from the current record. Public methods take plain objects, wrap their inner record in a
 * typed record class and pass it to a private twin that does the work. Status values for a
 * document are stored as rows keyed by status id plus project, type and number.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using saXmlHtmlParser;
using System;

namespace dalririo.translated
{
    /// <summary>
    /// Modul fm000071 / Belegverwaltung Formularcode
    /// <para>public class fm000071_code</para>
    /// </summary>
    public partial class fm000071_code : CVbsFormModule, Ifm000071_code
    {
        /// <summary>
        /// Auswahl eines Experteneintrags im Kontextmenü 
        /// <para>Private _OnKontext_BelegGridEx as Boolean</para>
        /// </summary>
        private bool private_OnKontext_BelegGridEx(IBelege oGrid)
        {
            // Only menu choice 101 sets the result to true; every other choice, including cancel,
            // returns false.
            bool result = false;
            string szMenu = "";
            string szCaption = "";
            // Refresh first so the phase and posted flag tested below reflect the stored record
            // rather than a stale grid copy.
            oGrid.Refresh();
            // The history entries 104 and 105 are offered only when the BelegArchiv table exists;
            // otherwise the menu starts directly with the status entries.
            if (BSH.TestTable("BelegArchiv"))
            {
                szMenu += "104 Historie anzeigen;";
                szMenu += "105 zur Historie hinzufügen;";
                szMenu += "-;";
            }

            // A phase other than "0", or no selected record (Recno 0), builds the dash-prefixed
            // variant of entries 101, 106, 102 and 103, while the else branch builds the plain
            // variant.
            if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "0" || oGrid.Recno == 0)
            {
                szMenu += "101 -Zu Version 3.3 kompatibel öffnen;";
                szMenu += "106 -als verbucht markieren;";
                szMenu += "102 -Verbuchungsstatus zurücksetzen;";
                szMenu += "103 -Beleg prüfen / reparieren;";
            }
            else
            {
                szMenu += "101 Zu Version 3.3 kompatibel öffnen;";
                // Entry 106 gets its plain text only while the document is in phase "0" and not
                // yet posted, mirroring the phase check in BelegStatusVerbuchtSet.
                if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && !oGrid.m_VERBUCHT)
                {
                    szMenu += "106 als verbucht markieren;";
                }
                else
                {
                    szMenu += "106 -als verbucht markieren;";
                }
                // The reset entry needs phase "0", an already posted document and a non-zero value
                // for option 5370; any one missing gives the dash-prefixed text.
                if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && oGrid.m_VERBUCHT && BSH.GetFs99OptLong(5370) != 0)
                {
                    szMenu += "102 Verbuchungsstatus zurücksetzen;";
                }
                else
                {
                    szMenu += "102 -Verbuchungsstatus zurücksetzen;";
                }
                szMenu += "103 Beleg prüfen / reparieren;";
            }
            // Choice 100 ends the menu; it has no case below, so it falls through and returns
            // false.
            szMenu += "-;100 Abbrechen;";
            int num = GetMenuChoice(szMenu);
            switch (num)
            {
                case 101:
                    {
                        IBelKopfExt belKopfExt = Create_BelKopfExt();
                        // The lookup key is project number padded to 8, document type padded to 2
                        // and document number padded to 8, so its length is 8+2+8 = 18, the length
                        // passed to FindFirst.
                        if (belKopfExt.FindFirst(CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8), 18))
                        {
                            // Setting o_ProgVers to 0 on the matching extension row is the whole
                            // effect of this choice; if no row matches, nothing is written but the
                            // result is still true.
                            belKopfExt.o_ProgVers = 0;
                            belKopfExt.Update();
                        }
                        result = true;
                        break;
                    }
                case 102:
                    BelegStatusVerbuchtReset(oGrid);
                    break;
                case 106:
                    BelegStatusVerbuchtSet(oGrid);
                    break;
                case 103:
                    {
                        // A fresh instance positioned on the same record number is handed to the
                        // opened document, so the grid's own cursor is not moved by it.
                        IBelege belege = (IBelege)oGrid.CreateNewInstance();
                        belege.SeekTo(oGrid.Recno);
                        szCaption = "Überprüfen " + belege.m_BELARTTEXT + " " + CVbsBase.LTrim(belege.m_BELEGNR);
                        // The caption joins the document type text and the left-trimmed document
                        // number.
                        BSH.RunMdiDocument(4012, belege, CVbsBase.CStr(szCaption));
                        break;
                    }
                case 104:
                    {
                        IBelege belege2 = (IBelege)oGrid.CreateNewInstance();
                        belege2.SeekTo(oGrid.Recno);
                        szCaption = "Archiv zu " + belege2.m_BELARTTEXT + " " + CVbsBase.LTrim(belege2.m_BELEGNR);
                        // Same pattern as choice 103, opening document 79 instead of 4012 with an
                        // "Archiv zu" caption.
                        BSH.RunMdiDocument(79, belege2, CVbsBase.CStr(szCaption));
                        break;
                    }
                case 105:
                    {
                        IBelege belege3 = (IBelege)oGrid.CreateNewInstance();
                        belege3.SeekTo(oGrid.Recno);
                        szCaption = "manuell archiviert";
                        // The user can edit the default label; up to 80 characters are allowed by
                        // the input call.
                        szCaption = TextInput("Bezeichnung", szCaption, 80);
                        szCaption = CVbsBase.RTrim(CVbsBase.LTrim(szCaption));
                        // An input trimmed to nothing cancels the history save, so a blank label
                        // never creates an entry.
                        if (szCaption != "")
                        {
                            BSH.Main.BelegInHistorySpeichern(belege3, szCaption);
                        }
                        break;
                    }
            }
            return result;
        }

        public void BelegStatusVerbuchtReset(object oGrid)
        {
            // A null argument is passed on as null; otherwise the inner record of the object is
            // wrapped in a new CBelege.
            private_BelegStatusVerbuchtReset(oGrid != null ? new CBelege(((IsaRecord)oGrid).innerRecord) : null);
        }

        private void private_BelegStatusVerbuchtReset(IBelege oGrid)
        {
            string cQuestion = "";
            string cText = "";
            // CHR(13) + CHR(10) puts the question on two lines.
            cQuestion = "Der Beleg ist bereits verbucht." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Wollen Sie den Verbuchtstatus jetzt wirklich aufheben ?";
            cText = "Wenn Sie den Verbuchtstatus aufheben, können Sie diesen Beleg nochmals verbuchen." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Das Aufheben des Verbuchtstatus storniert jedoch nicht die Buchungssätze selbst. Dieses müssen Sie dann noch entsprechend der Anleitung zu Ihrer Finanzbuchhaltung zusätzlich durchführen.";
            oGrid.Refresh();
            // The flag is cleared only in phase "0" and only when Confirm2 returns exactly "Yes";
            // any other answer leaves the record unchanged.
            if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && "Yes" == Confirm2("NoNoYes", cQuestion, cText))
            {
                // Clearing the flag does not touch o_ZUVERBUCH, unlike the set path which clears
                // it together with the posted flag.
                oGrid.o_VERBUCHT = false;
                oGrid.Update();
            }
        }

        public void BelegStatusVerbuchtSet(object oGrid)
        {
            // Same wrapping as BelegStatusVerbuchtReset.
            private_BelegStatusVerbuchtSet(oGrid != null ? new CBelege(((IsaRecord)oGrid).innerRecord) : null);
        }

        private void private_BelegStatusVerbuchtSet(IBelege oGrid)
        {
            string cQuestion = "";
            string cText = "";
            cQuestion = "Wollen Sie den Verbuchtstatus jetzt wirklich setzen ?";
            cText = "Wenn Sie den Verbuchtstatus setzen, können Sie diesen Beleg nicht mehr ändern." + CVbsBase.CHR(13) + CVbsBase.CHR(10);
            oGrid.Refresh();
            // Requires phase "0" and a "Yes" answer, like the reset path, but with the "YesNo"
            // button set.
            if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && "Yes" == Confirm2("YesNo", cQuestion, cText))
            {
                oGrid.o_VERBUCHT = true;
                // Setting the posted flag also clears o_ZUVERBUCH in the same Update, so both
                // fields are written together.
                oGrid.o_ZUVERBUCH = false;
                oGrid.Update();
            }
        }

        public bool OnValidateBelegGrid(object recGrid)
        {
            // The object is cast directly to IsaGridRecord rather than wrapped; null is passed on
            // as null.
            return private_OnValidateBelegGrid(recGrid != null ? (IsaGridRecord)recGrid : null);
        }

        /// <summary>
        /// Returns true when the edited column was handled and stored; Grid_OnValidate uses that to
        /// decide whether to refresh the subform.
        /// </summary>
        private bool private_OnValidateBelegGrid(IsaGridRecord recGrid)
        {
            bool result = false;
            // The typed CBelege wraps the grid's inner record, so writes through belege land on
            // the row being edited.
            IBelege belege = new CBelege(recGrid.innerRecord);
            switch (recGrid.InputCol)
            {
                // After the finished flag is set, the SHOW-WEB status is written as 0;
                // setBelegStatusI then updates an existing row but never inserts one for a zero
                // value.
                case 1022:
                    belege.o_FERTIGJN = recGrid.InputText;
                    if (belege.m_FERTIGJN)
                    {
                        setBelegStatusI(belege, "SHOW-WEB", 0);
                    }
                    result = true;
                    break;
                case 1057:
                    // The project text is cut or padded to 20 characters by KeyStr and then
                    // right-trimmed, so trailing blanks are not stored.
                    belege.o_VORHABEN = CVbsBase.RTrim(CVbsBase.KeyStr(recGrid.InputText, 20));
                    result = true;
                    break;
                case 1097:
                    belege.o_BEZAHLT = recGrid.InputText;
                    result = true;
                    break;
                case 1099:
                    // The entered text is converted by BSH.DateStr before it is stored as payment
                    // date.
                    belege.o_ZAHLDATUM = BSH.DateStr(recGrid.InputText);
                    result = true;
                    break;
                case 2007:
                    // The column value becomes the integer SHOW-WEB status; 0 updates an existing
                    // row only, while a non-zero value also creates the row when none exists.
                    setBelegStatusI(belege, "SHOW-WEB", SYSTEM.CastLong(recGrid.InputText));
                    result = true;
                    break;
                case 2013:
                    // The construction phase is stored, but result stays false here, so
                    // Grid_OnValidate does not call UpdateSubform for this column.
                    belege.o_BAUPHAAKT = recGrid.InputText;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Öffnet den Dialog zum Anlegen eines neuen Projekts und liefert das neue Projekt.
        /// <para>Public Function NeuesProjektAnlegen(paramKdNr As String) As IBelege</para>
        /// </summary>
        public IBelege NeuesProjektAnlegen(string paramKdNr)
        {
            // Two rights are checked in order, Prj_Neu then HWP500; the first one missing shows
            // its message and null is returned without opening the dialog.
            IBelege rPrj = null;
            if (!BSH.Main.TestRight("Prj_Neu"))
            {
                BSH.Main.RightMsg("Prj_Neu", "Neues Projekt anlegen.");
                rPrj = null;
            }
            else if (!BSH.Main.TestRight("HWP500"))
            {
                BSH.Main.RightMsg("HWP500", "Projektverwaltung.");
                rPrj = null;
            }
            else
            {
                // The customer number is handed to the modal page through the parameter object,
                // and the page reports back through m_Success and m_Data.
                CVbsDialogParameters parPara = new CVbsDialogParameters(this, "Belegverzeichnis");
                parPara.m_KdNr = paramKdNr;
                RunModalPage(59, parPara);
                if (parPara.m_Success)
                {
                    // On success the returned data record is wrapped in a new CBelege; a cancelled
                    // dialog gives null.
                    rPrj = new CBelege(parPara.m_Data);
                }
                else
                {
                    rPrj = null;
                }
            }
            return rPrj;
        }

        private IStatusfelder luBelegStatus(string bsPrjNr, string bsBelArt, string bsBelNr, string bsStatus)
        {
            // The shared recLuBelegStatus cursor is searched again only if any of the four key
            // parts differs from the current record, so repeated calls for the same document and
            // status skip the database.
            if (recLuBelegStatus.m_PrjNr != bsPrjNr || recLuBelegStatus.m_BelArt != bsBelArt || recLuBelegStatus.m_BelNr != bsBelNr || recLuBelegStatus.m_StatId != bsStatus)
            {
                ((IsaRecord)recLuBelegStatus).CurrentKey = 1;
                ((IsaRecord)recLuBelegStatus).FindFirst(CVbsBase.KeyStr(bsStatus, 10) + CVbsBase.KeyStr(bsPrjNr, 8) + CVbsBase.KeyStr(bsBelArt, 2) + CVbsBase.KeyStr(bsBelNr, 8), 28);
            }
            // The caller gets the shared cursor itself; after a failed search Recno is expected to
            // be 0, which setBelegStatusI uses to choose between Update and Insert.
            return recLuBelegStatus;
        }

        private IStatusfelder luBelegStatus2(IBelege recAmvz, string bsStatus)
        {
            // Uses the x_ fields of the document for the key instead of the m_ fields used by
            // setBelegStatusI.
            return luBelegStatus(recAmvz.x_PRJNR, recAmvz.x_BELEGART, recAmvz.x_BELEGNR, bsStatus);
        }

        private void setBelegStatusI(IBelege recAmvz, string bsStatus, int nWert)
        {
            // Search key under index 1 is status id (10) + project (8) + type (2) + number (8), 28
            // characters.
            IStatusfelder recADC = luBelegStatus(recAmvz.m_PRJNR, recAmvz.m_BELEGART, recAmvz.m_BELEGNR, bsStatus);
            // An existing row is always updated, even to 0, so a status once stored can be reset
            // but not removed here.
            if (recADC.Recno != 0)
            {
                recADC.o_StWertI = SYSTEM.CastLong(nWert);
                recADC.Update();
            }
            else if (SYSTEM.CastLong(nWert) != 0)
            {
                recADC.o_PrjNr = recAmvz.m_PRJNR;
                recADC.o_BelArt = recAmvz.m_BELEGART;
                recADC.o_BelNr = recAmvz.m_BELEGNR;
                // The status id is stored padded to 10 characters, matching the width used in the
                // search key.
                recADC.o_StatId = CVbsBase.KeyStr(bsStatus, 10);
                recADC.o_StWertI = SYSTEM.CastLong(nWert);
                recADC.Insert();
            }
        }

        private IStatusfelder luDestStatus(string bsKdNr, string bsStatus)
        {
            // Customer-level rows are those with an empty project number, so any cached row with a
            // project number forces a new search under index 0.
            if (recLuBelegStatus.m_PrjNr != "" || recLuBelegStatus.m_KdNr != bsKdNr || recLuBelegStatus.m_StatId != bsStatus)
            {
                ((IsaRecord)recLuBelegStatus).CurrentKey = 0;
                ((IsaRecord)recLuBelegStatus).FindFirst(CVbsBase.KeyStr(bsKdNr, 23) + CVbsBase.KeyStr(bsStatus, 10), 33);
            }
            return recLuBelegStatus;
        }

        private void setDestStatusC(string bsKdNr, string bsStatus, string bsValue)
        {
            // The return value is not needed because luDestStatus leaves the result in
            // recLuBelegStatus.
            luDestStatus(bsKdNr, bsStatus);
            if (((IsaRecord)recLuBelegStatus).Recno == 0)
            {
                // A new customer-level row is created with an empty project number, which is what
                // luDestStatus requires to treat it as a cached match later.
                recLuBelegStatus.o_KdNr = bsKdNr;
                recLuBelegStatus.o_PrjNr = "";
                recLuBelegStatus.o_StatId = bsStatus;
                recLuBelegStatus.o_StText = bsValue;
                ((IsaRecord)recLuBelegStatus).Insert();
            }
            else
            {
                // An existing row only gets its text replaced; key fields stay as found.
                recLuBelegStatus.o_StText = bsValue;
                ((IsaRecord)recLuBelegStatus).Update();
            }
        }

        private string GetBauPhaseList()
        {
            int kk = 0;
            string cText = "";
            string cKey = "";
            // The list is built once and kept in m_BauPhaseList; later calls return the cached
            // string until it is cleared elsewhere.
            if (m_BauPhaseList == "")
            {
                IZusatztexte recZtxt = Create_Zusatztexte();
                for (kk = 0; kk < 100; kk++)
                {
                    // Right("0" + kk, 2) gives two digits, e.g. kk 7 gives "07" and kk 42 gives
                    // "42", so the key becomes "SYSPRJSTAT_07" padded to 18.
                    cText = CVbsBase.Right("0" + CVbsBase.CStr(kk), 2);
                    cKey = CVbsBase.KeyStr("SYSPRJSTAT_" + cText, 18);
                    recZtxt.CurrentKey = 0;
                    recZtxt.FindFirst(cKey, 18);
                    // Semicolons inside a phase text are turned into commas because ";" separates
                    // entries; without this one text would shift every later phase index.
                    m_BauPhaseList = m_BauPhaseList + CVbsBase.Replace(recZtxt.m_Text42, ";", ",") + ";";
                }
            }
            return m_BauPhaseList;
        }

        private string GetBauPhaseText(int nPhase)
        {
            // Token picks the nPhase-th semicolon-separated entry, so phase numbers map directly
            // to positions 0 to 99 in the cached list.
            return SYSTEM.Token(GetBauPhaseList(), nPhase, CVbsBase.ASC(";"));
        }

        private int SelectBauPhase(object paramControl, int nPhaseDefault)
        {
            int result = 0;
            string menu = "";
            string cText = "";
            int kk = 0;
            int nChoice = 0;
            menu = "";
            for (kk = 0; kk < 100; kk++)
            {
                // Each phase kk becomes menu id kk + 1000, e.g. phase 7 appears as "1007 text".
                cText = SYSTEM.Token(GetBauPhaseList(), kk, CVbsBase.ASC(";"));
                // Phase 0 is always offered, labelled "(leer)" when it has no text; later phases
                // with empty text are left out of the menu.
                if (kk == 0 && cText == "")
                {
                    cText = "(leer)";
                }
                if (cText != "")
                {
                    menu = menu + CVbsBase.CStr(kk + 1000) + " " + cText + ";";
                }
            }
            menu += "-;100 Abbrechen;";
            nChoice = GetMenuChoice(menu);
            // Any phase id is at least 1000, so 1007 gives phase 7; cancel (100) or any lower
            // choice returns nPhaseDefault unchanged.
            if (nChoice >= 1000)
            {
                result = nChoice - 1000;
            }
            else
            {
                result = nPhaseDefault;
            }
            return result;
        }

        private IAdressen luDest(string bsNr)
        {
            // The address cursor is searched only when its current debtor number differs from the
            // requested one.
            if (recLuDest.m_DESTDEBNR != bsNr)
            {
                ((IsaRecord)recLuDest).CurrentKey = 0;
                // On a miss the cursor is moved to record 0, so callers can test Recno == 0 for
                // "not found", as ValidateKundenNr does.
                if (!((IsaRecord)recLuDest).FindFirst(CVbsBase.KeyStr(bsNr, 15), 15))
                {
                    ((IsaRecord)recLuDest).SeekTo(0);
                }
            }
            return recLuDest;
        }

        private IAdressen luDestWithLkz(string bsLkz)
        {
            // A cached row counts only if both its import country code and its type " 3" match.
            if (recLuDest.m_LkzImport != bsLkz || recLuDest.m_DESTTYP != " 3")
            {
                ((IsaRecord)recLuDest).CurrentKey = 5;
                // Key under index 5 is " 3" plus the country code padded to 2, 4 characters in
                // all; a miss again leaves the cursor on record 0.
                if (!((IsaRecord)recLuDest).FindFirst(" 3" + CVbsBase.KeyStr(bsLkz, 2), 4))
                {
                    ((IsaRecord)recLuDest).SeekTo(0);
                }
            }
            return recLuDest;
        }

        private void TimerControl_SetIntervall(ICraftsSubForm oSubform, int nControlID, int nIntervall)
        {
            // Each timer helper looks the control up and does nothing when the subform has no
            // timer with that id.
            if (oSubform.GetTimerControl(nControlID) != null)
            {
                oSubform.GetTimerControl(nControlID).SetIntervall(nIntervall);
            }
        }

        private void TimerControl_Start(ICraftsSubForm oSubform, int nControlID)
        {
            if (oSubform.GetTimerControl(nControlID) != null)
            {
                oSubform.GetTimerControl(nControlID).Start();
            }
        }

        private void TimerControl_Stop(ICraftsSubForm oSubform, int nControlID)
        {
            if (oSubform.GetTimerControl(nControlID) != null)
            {
                oSubform.GetTimerControl(nControlID).Stop();
            }
        }

        /// <summary>
        /// StatusText für Fingerstatusleiste
        /// <para>Public Function GetStatusText() As String</para>
        /// </summary>
        public string GetStatusText()
        {
            string cValue = "";
            // Option 5293 switches the status text between the project folder and "project number
            // + first subject line".
            if (GetFS_Bool(5293))
            {
                cValue = oDocHelper.GetPrjFolder(Data.m_PRJNR);
            }
            else
            {
                cValue = Data.m_PRJNR + " " + Data.m_BETREFF1;
            }
            return cValue;
        }

        public override bool Grid_OnDeleteRecord()
        {
            // When deleting is disabled on the form, false is returned without asking.
            if (!FORM.DeleteEnabled)
            {
                return false;
            }
            // The confirmation and deletion are left to AskDeleteBeleg with the current data
            // record.
            return AskDeleteBeleg("Projekt löschen ?", (IsaRecord)DATA);
        }

        public override bool Grid_OnInsertRecord()
        {
            if (!FORM.InsertEnabled)
            {
                return false;
            }
            // New records are created through the project dialog rather than by the grid; an empty
            // customer number is passed.
            IBelege oVorlauf = NeuesProjektAnlegen("");
            // If a project was created with a valid record number, the list is positioned on it.
            if (!SYSTEM.IsEmpty(oVorlauf) && oVorlauf.Recno > 0)
            {
                DATA.SeekTo(oVorlauf.Recno);
            }
            // Always false, so the grid itself never inserts a row; the new project already exists
            // from the dialog.
            return false;
        }

        public override string Grid_GenKeyPrefix()
        {
            // The " 0" prefix matches the prefix OnSearchData puts in front of the search text.
            return " 0";
        }

        public override bool Grid_RecordFilter()
        {
            return false;
        }

        public override bool Grid_OnValidate()
        {
            // OnValidateBelegGrid returning true triggers a subform refresh; true is returned to
            // the grid in every case.
            if (OnValidateBelegGrid(DATA))
            {
                UpdateSubform();
            }
            return true;
        }

        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
        {
            return CalcUserCol_BelegGrid(oCtl, nColId);
        }

        /// <summary>
        /// Suchfunktion
        /// <para>Public Function OnSearchData(szText As String) As Integer</para>
        /// </summary>
        public int OnSearchData(string szText)
        {
            int result = 0;
            // In key-search mode the search runs on mRecSearch with the grid's current index and
            // returns 9999 whether or not a match is found.
            if (mSearchKey)
            {
                ((IsaRecord)mRecSearch).CurrentKey = DATA.CurrentKey;
                // Prefix " 0" plus the upper-cased text, length 2 + text length, e.g. "ab"
                // searches " 0AB" with length 4; FindLast takes the last matching key.
                if (((IsaRecord)mRecSearch).FindLast(" 0" + CVbsBase.UCase(szText), 2 + CVbsBase.Len(szText)))
                {
                    DATA.SeekTo(((IsaRecord)mRecSearch).Recno);
                }
                else
                {
                    FORM.Beep();
                }
                result = 9999;
                return result;
            }
            result = 0;
            // WaitCount is raised here and lowered again on each of the three exits below, so it
            // stays balanced.
            WaitCount++;
            // Empty search text clears the marked-only filter and shows "Alle" in toolbar control
            // 2002.
            if (CVbsBase.Len(szText) == 0)
            {
                DATA.MarkedOnly = false;
                // Stays on the current record if there is one, otherwise moves to the top.
                if (DATA.Recno > 0)
                {
                    DATA.SeekTo(DATA.Recno);
                }
                else
                {
                    DATA.GoTop();
                }
                Toolbar.SetControlText(2002, "Alle");
                result = 9999;
                WaitCount--;
                return result;
            }
            // MatchQfw returns the number of matching records; a positive count shows only marked
            // records.
            result = oQfwHelper.MatchQfw(DATA, "BV0VB " + szText, 0, false);
            if (0 < result)
            {
                DATA.MarkedOnly = true;
                DATA.GoTop();
                // The count is formatted four wide and left-trimmed, e.g. 12 is shown as "12".
                Toolbar.SetControlText(2002, CVbsBase.LTrim(SYSTEM.FormatLong(result, 4)));
                WaitCount--;
                return result;
            }
            // No match beeps, shows "-0-" and returns 0.
            FORM.Beep();
            Toolbar.SetControlText(2002, "-0-");
            result = 0;
            WaitCount--;
            return result;
        }

        public bool SaveBelegBemerkung(object oVorlauf, string cText)
        {
            return private_SaveBelegBemerkung(oVorlauf != null ? new CBelege(((IsaRecord)oVorlauf).innerRecord) : null, cText);
        }

        private bool private_SaveBelegBemerkung(IBelege oVorlauf, string cText)
        {
            // Remark key is project (8) + type (2) + number (8), 18 characters, the same key
            // LoadBelegBemerkung builds, so a save and a load of the same document meet in one
            // blob.
            string cKey = CVbsBase.KeyStr(oVorlauf.m_PRJNR, 8) + CVbsBase.KeyStr(oVorlauf.m_BELEGART, 2) + CVbsBase.KeyStr(oVorlauf.m_BELEGNR, 8);
            // Text blob type 61 with a two-blank second argument; the same pair is used when
            // loading.
            return BSH.SaveTextBlob(61, "  ", cKey, cText, false);
        }

        public string LoadBelegBemerkung(object oVorlauf)
        {
            return private_LoadBelegBemerkung(oVorlauf != null ? new CBelege(((IsaRecord)oVorlauf).innerRecord) : null);
        }

        private string private_LoadBelegBemerkung(IBelege oVorlauf)
        {
            string cKey = CVbsBase.KeyStr(oVorlauf.m_PRJNR, 8) + CVbsBase.KeyStr(oVorlauf.m_BELEGART, 2) + CVbsBase.KeyStr(oVorlauf.m_BELEGNR, 8);
            return BSH.LoadTextBlob(61, "  ", cKey);
        }

        /// <summary>
        /// The Angebote, Auftrge, Lieferscheine, Materialscheine, Reserve and Rechnungen page
        /// wrappers all wrap the record as CBelege and hand it to CalcUserCol_BelegGrid.
        /// </summary>
        public string CalcUserCol_Angebote_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Angebote_C2001(oCtl != null ? new CBelege(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }

        private string private_CalcUserCol_Angebote_C2001(IBelege oCtl, int nColID)
        {
            return CalcUserCol_BelegGrid(oCtl, nColID);
        }

        public string CalcUserCol_Auftrge_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Auftrge_C2001(oCtl != null ? new CBelege(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }

        private string private_CalcUserCol_Auftrge_C2001(IBelege oCtl, int nColID)
        {
            return CalcUserCol_BelegGrid(oCtl, nColID);
        }

        public string CalcUserCol_Lieferscheine_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Lieferscheine_C2001(oCtl != null ? new CBelege(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }

        private string private_CalcUserCol_Lieferscheine_C2001(IBelege oCtl, int nColID)
        {
            return CalcUserCol_BelegGrid(oCtl, nColID);
        }

        public string CalcUserCol_Materialscheine_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Materialscheine_C2001(oCtl != null ? new CBelege(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }

        private string private_CalcUserCol_Materialscheine_C2001(IBelege oCtl, int nColID)
        {
            return CalcUserCol_BelegGrid(oCtl, nColID);
        }

        public string CalcUserCol_Reserve_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Reserve_C2001(oCtl != null ? new CBelege(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }

        private string private_CalcUserCol_Reserve_C2001(IBelege oCtl, int nColID)
        {
            return CalcUserCol_BelegGrid(oCtl, nColID);
        }

        public string CalcUserCol_Rechnungen_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Rechnungen_C2001(oCtl != null ? new CBelege(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }

        private string private_CalcUserCol_Rechnungen_C2001(IBelege oCtl, int nColID)
        {
            return CalcUserCol_BelegGrid(oCtl, nColID);
        }

        public string CalcUserCol_Lager_C2001(object oCtl, int nColID)
        {
            // The Lager page wraps the record as CLagerbewegungen instead of CBelege and computes
            // its own columns.
            return private_CalcUserCol_Lager_C2001(oCtl != null ? new CLagerbewegungen(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }

        private string private_CalcUserCol_Lager_C2001(ILagerbewegungen oCtl, int nColID)
        {
            string result = "";
            switch (nColID)
            {
                case 2003:
                    // Date column built as day "." month "." and the year through KeyStrR with
                    // width 2.
                    result = oCtl.x_TAG + "." + oCtl.x_MONAT + "." + CVbsBase.KeyStrR(oCtl.x_JAHR, 2);
                    break;
                case 2006:
                    // Movement kind codes "1" to "4" map to Zugang, Abgang, Inventur and
                    // Reservierung; any other code gives an empty cell.
                    switch (oCtl.x_KZ_ZA)
                    {
                        case "1":
                            result = "Zugang";
                            break;
                        case "2":
                            result = "Abgang";
                            break;
                        case "3":
                            result = "Inventur";
                            break;
                        case "4":
                            result = "Reservierung";
                            break;
                        default:
                            result = "";
                            break;
                    }
                    break;
                case 2004:
                    {
                        // The article cursor recTeil is searched only when its Lkz plus article
                        // number differs from the movement's article number, so rows of the same
                        // article reuse one lookup.
                        if (recTeil.m_Lkz + recTeil.m_Artnr != oCtl.x_ARTNR)
                        {
                            ((IsaRecord)recTeil).CurrentKey = 0;
                            ((IsaRecord)recTeil).FindFirst(CVbsBase.KeyStr(oCtl.x_ARTNR, 20), 20);
                        }
                        result = recTeil.m_Bez1;
                        break;
                    }
                case 2005:
                    {
                        if (recTeil.m_Lkz + recTeil.m_Artnr != oCtl.x_ARTNR)
                        {
                            ((IsaRecord)recTeil).CurrentKey = 0;
                            ((IsaRecord)recTeil).FindFirst(CVbsBase.KeyStr(oCtl.x_ARTNR, 20), 20);
                        }
                        // Same cached lookup as column 2004, returning the feature field instead
                        // of the description.
                        result = recTeil.m_Merkmal;
                        break;
                    }
                default:
                    // Unknown column ids show "Column" and the id formatted four wide.
                    result = "Column " + SYSTEM.FormatLong(nColID, 4);
                    break;
            }
            return result;
        }

        public bool ValidateKundenNr(string cNr)
        {
            string cMsg = "";
            ((IsaRecord)DATA).Refresh();
            // Only phase "0" documents may change their customer; any other phase beeps, explains
            // and returns false.
            if (CVbsBase.KeyStr(Data.m_PHASE, 1) != "0")
            {
                FORM.Beep();
                cMsg = "Die Kundennummer kann nicht geändert werden," + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "weil der Beleg gesperrt ist. (Phase <> '0')";
                Confirm("", CVbsBase.CStr(cMsg));
                return false;
            }
            // The number is padded or cut to 15 and right-trimmed before the lookup.
            IAdressen recDest = luDest(CVbsBase.RTrim(CVbsBase.KeyStr(cNr, 15)));
            // luDest leaves the cursor on record 0 when no address matches, so Recno 0 means no
            // such customer.
            if (recDest.Recno == 0)
            {
                cMsg = "Eine Adresse mit dieser Nummer ist nicht vorhanden.";
                Confirm("", CVbsBase.CStr(cMsg));
                return false;
            }
            // Address fields are copied from the found address into the document, then stored with
            // one Update.
            Data.m_KDNR = recDest.m_DESTDEBNR;
            Data.m_ANREDE = recDest.m_Anrede;
            Data.m_VORNAME = recDest.m_VorName;
            Data.m_NAME1 = recDest.m_Name1;
            Data.m_NAME2 = recDest.m_Name2;
            Data.m_ZUHAENDEN = recDest.m_zuHaenden;
            Data.m_STRASSE = recDest.m_Strasse;
            Data.m_LAND = recDest.m_Land;
            Data.m_PLZ = recDest.m_Plz;
            Data.m_ORT = recDest.m_Ort;
            Data.m_BRANREDE = recDest.m_BrAnrede;
            Data.m_DEBKONTO = recDest.m_FibuKonto;
            ((IsaRecord)DATA).Update();
            return true;
        }

        public string SelectBauPhaCombo(object oCombo)
        {
            return private_SelectBauPhaCombo(oCombo != null ? (IVbsCombobox)oCombo : null);
        }

        private string private_SelectBauPhaCombo(IVbsCombobox oCombo)
        {
            string cText = "";
            string cKey = "";
            int kk = 0;
            // The combo is filled only while empty, so the 100 phase entries are added once per
            // combo.
            if (oCombo.CbGetCount == 0)
            {
                IZusatztexte recZtxt = Create_Zusatztexte();
                for (kk = 0; kk < 100; kk++)
                {
                    // Each entry starts with the two-digit phase, e.g. "05 text", built the same
                    // way as in GetBauPhaseList.
                    cText = CVbsBase.Right("0" + CVbsBase.LTrim(SYSTEM.FormatLong(kk, 2)), 2);
                    cKey = CVbsBase.KeyStr("SYSPRJSTAT_" + cText, 18);
                    recZtxt.CurrentKey = 0;
                    recZtxt.FindFirst(cKey, 18);
                    oCombo.CbAppendString(CVbsBase.CStr(cText + " " + recZtxt.m_Text42));
                }
            }
            // Entries are appended in phase order 0 to 99, so the stored phase number is used
            // directly as the combo index.
            oCombo.CbSelectedIndex = Data.m_BAUPHAAKT;
            return oCombo.CbSelectedText;
        }

        /// <summary>
        /// Seiten nach Benutzerrechten
        /// <para>Public Function CalcDlgPageCollection() As String</para>
        /// </summary>
        public string CalcDlgPageCollection()
        {
            string cList = "";
            // These four pages and "bestellt" are always listed; the others depend on one right
            // each, and the maintenance page on bWartungEnabled.
            cList = "Vorgaben;Kunde;Bemerkung;Office;";
            if (BSH.Main.TestRight("Ang_Verw"))
            {
                cList += "Angebote;";
            }
            if (BSH.Main.TestRight("Auftr_Verw"))
            {
                cList += "Auftrge;";
            }
            if (BSH.Main.TestRight("BelArt06"))
            {
                cList += "Lieferscheine;";
            }
            if (BSH.Main.TestRight("Rng_Verw"))
            {
                cList += "Rechnungen;";
            }
            cList += "bestellt;";
            if (BSH.Main.TestRight("BelArt05"))
            {
                cList += "Materialscheine;";
            }
            if (BSH.Main.TestRight("BelArt09"))
            {
                cList += "Reserve;";
            }
            if (BSH.Main.TestRight("Lager"))
            {
                cList += "Lager;";
            }
            if (bWartungEnabled)
            {
                cList += "Page1017;";
            }
            return cList;
        }

        public IStatusfelder luState(string cStateName, string cPrjNr)
        {
            ((IsaRecord)recluState).CurrentKey = 1;
            ((IsaRecord)recluState).FindFirst(CVbsBase.KeyStr(cStateName, 10) + CVbsBase.KeyStr(cPrjNr, 8), 18);
            // Key under index 1 is state name (10) + project (8), 18 characters; the shared
            // recluState cursor is returned as is.
            return recluState;
        }

        public int GetNextTrNummer(object rPrj)
        {
            return private_GetNextTrNummer(rPrj != null ? new CBelege(((IsaRecord)rPrj).innerRecord) : null);
        }

        private int private_GetNextTrNummer(IBelege rPrj)
        {
            // The TEILRECHNR state row of the project is looked up.
            IStatusfelder recState = luState("TEILRECHNR", rPrj.m_PRJNR);
            if (!SYSTEM.IsEmpty(recState) && recState.Recno != 0)
            {
                // The stored integer value is returned as is; -1 means no row was found.
                return (int)recState.m_StWertI;
            }
            return -1;
        }

        public string CalcUserCol_Page1017_C2001(object oCtl, int nColID)
        {
            // Wraps the record as CWartungsAuftraege for the maintenance page, which appears only
            // when bWartungEnabled is set.
            return private_CalcUserCol_Page1017_C2001(oCtl != null ? new CWartungsAuftraege(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }
    }
}
