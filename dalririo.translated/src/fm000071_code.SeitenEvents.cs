/*
 * Supplies the displayed values and handles the user's input for a form module's pages. These
 * pages are a toolbar search, a "Vorgaben" page that edits header fields of the current record, a
 * customer page, a remark text and several document grids filtered by project, along with computed
 * grid columns. Source_* methods return what a control shows, and OnValidate/OnChange/OnClick
 * methods write input back. Most Vorgaben writers follow one sequence: read the control, refresh
 * the record, accept the input only when the first phase character is "0", assign, then update.
 * Grid pages route through the shared BelegGrid_* helpers, which do nothing while bModal is set,
 * while mSearchKey and mToSearch hold the toolbar's search state between handlers.
 */
using System.Windows.Forms;

using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsReport;

using saRecordLib;

using craftsReport.Interfaces;


using craftsMgt.Database;

namespace dalririo.translated
{
    public partial class fm000071_code : CVbsFormModule, Ifm000071_code
    {
        /// <summary>
        /// Computes the text of one computed column for a maintenance-order grid row, chosen by
        /// nColID. An inner case with no match leaves the empty string. For example, column 2003
        /// with x_Art 3 returns "". Any unknown id returns "Column " followed by the id formatted
        /// with SYSTEM.FormatLong(nColID, 4).
        /// </summary>
        private string private_CalcUserCol_Page1017_C2001(IWartungsAuftraege oCtl, int nColID)
        {
            string CalcUserCol_Page1017_C2001 = "";

            CalcUserCol_Page1017_C2001 = "";
            switch (nColID)
            {
                // Only x_Art values 0, 1 and 2 have labels (small maintenance, large maintenance,
                // repair).
                case 2003:

                    //     ' Auftragsart
                    switch (oCtl.x_Art)
                    {
                        case 0:
                            CalcUserCol_Page1017_C2001 = "Wartung(klein)";
                            break;
                        case 1:
                            CalcUserCol_Page1017_C2001 = "Wartung(groß)";
                            break;
                        case 2:
                            CalcUserCol_Page1017_C2001 = "Reparatur";
                            break;
                    }
                    break;


                // Flag column that is "1" only for status 3. Compare column 2006, where status 2
                // also yields "1": a status-2 row shows "0" here and "1" there.
                case 2004:

                    //     ' Status
                    switch (oCtl.x_Status)
                    {
                        case 1:
                            CalcUserCol_Page1017_C2001 = "0";
                            break;
                        case 2:
                            CalcUserCol_Page1017_C2001 = "0";
                            break;
                        case 3:
                            CalcUserCol_Page1017_C2001 = "1";
                            break;
                        default:
                            CalcUserCol_Page1017_C2001 = "0";
                            break;
                    }
                    break;


                // Relative icon path: repairs (x_Art 2) get the R icon, and every other kind gets
                // the W icon.
                case 2005:

                    if (oCtl.x_Art == 2)
                    {
                        CalcUserCol_Page1017_C2001 = @"..\icons\16RAUFTR.ico";
                    }
                    else
                    {
                        CalcUserCol_Page1017_C2001 = @"..\icons\16WAUFTR.ico";
                    }
                    break;


                // Flag is "1" for status 2 or 3 and "0" for every other status.
                case 2006:

                    //     ' Status
                    switch (oCtl.x_Status)
                    {
                        case 1:
                            CalcUserCol_Page1017_C2001 = "0";
                            break;
                        case 2:
                            CalcUserCol_Page1017_C2001 = "1";
                            break;
                        case 3:
                            CalcUserCol_Page1017_C2001 = "1";
                            break;
                        default:
                            CalcUserCol_Page1017_C2001 = "0";
                            break;
                    }
                    break;


                case 2007:

                    //     ' Belegart : NNNNNJNNN
                    if (oCtl.x_BelArt != "")
                    {
                        CalcUserCol_Page1017_C2001 = BSH.Main.CalcBelArtPicture(oCtl.x_BelArt);
                    }
                    break;


                case 2008:

                    //     ' Kunde
                    CalcUserCol_Page1017_C2001 = luDest(oCtl.x_KdNr).m_Name1;
                    break;


                case 2009:

                    //     'Obj.Nr
                    CalcUserCol_Page1017_C2001 = luObjekt(oCtl.x_ObjektId).m_Nr;
                    break;


                case 2010:

                    //     'Anl.Nr
                    CalcUserCol_Page1017_C2001 = luAnlage(oCtl.x_AnlagenId).m_Nr;
                    break;


                default:
                    CalcUserCol_Page1017_C2001 = "Column " + SYSTEM.FormatLong(nColID, 4);
                    break;
            }

            return CalcUserCol_Page1017_C2001;
        }

        /// <summary>
        /// Cached lookup: the search runs only when the record luAnl is positioned on has a
        /// different m_Ident. The key is reset to 0, and the id is searched as an 8-wide formatted
        /// string. The same luAnl object is returned every time, so a later call with another id
        /// repositions what an earlier caller received.
        /// </summary>
        public IWartungsAnlagen luAnlage(int paramID)
        {
            if (luAnl.m_Ident != paramID)
            {
                luAnl.CurrentKey = 0;
                luAnl.FindFirst(SYSTEM.FormatLong(paramID, 8), 8);
            }

            return luAnl;
        }

        /// <summary>
        /// Same caching lookup as luAnlage, on luObj: it searches by key 0 with the id formatted to
        /// 8 only when m_Ident differs from paramID.
        /// </summary>
        public IWartungsObjekte luObjekt(int paramID)
        {
            if (luObj.m_Ident != paramID)
            {
                luObj.CurrentKey = 0;
                luObj.FindFirst(SYSTEM.FormatLong(paramID, 8), 8);
            }

            return luObj;
        }

        /// <summary>
        /// Switches the main data key. Keys 15, 3, 7 and 8 are used as given and turn search mode
        /// on. Any other value falls back to key 2 with search mode off; for example, nKey 5 gives
        /// CurrentKey 2 and mSearchKey false. The search text and the marked-only filter are
        /// cleared in every case. The method always returns false.
        /// </summary>
        public bool SelectDataKey(int nKey, bool bGoCurrent)
        {
            bool SelectDataKey = false;

            DATA.MarkedOnly = false;
            mToSearch = "";
            switch (nKey)
            {
                case 15:

                    DATA.CurrentKey = 15;
                    DATA.MarkedOnly = false;
                    mSearchKey = true;
                    break;
                case 3:

                    DATA.CurrentKey = 3;
                    DATA.MarkedOnly = false;
                    mSearchKey = true;
                    break;
                case 7:

                    DATA.CurrentKey = 7;
                    DATA.MarkedOnly = false;
                    mSearchKey = true;
                    break;
                case 8:

                    DATA.CurrentKey = 8;
                    DATA.MarkedOnly = false;
                    mSearchKey = true;
                    break;
                default:
                    DATA.CurrentKey = 2;
                    DATA.MarkedOnly = false;
                    mSearchKey = false;
                    break;

            }

            // Highlights the column of the new key before repositioning, so the grid shows which
            // column the search applies to.
            MarkKeyColumn();

            // With bGoCurrent set and a current record, the same record is sought under the new
            // key order. Otherwise the list restarts at the top.
            if (bGoCurrent && DATA.Recno > 0)
            {
                DATA.SeekTo(DATA.Recno);
            }
            else
            {
                DATA.GoTop();
            }

            Toolbar.UpdateControls();

            return SelectDataKey;
        }

        /// <summary>
        /// Hands the record number to BSH.Main.WAuftragEdit and always returns false.
        /// </summary>
        public bool AuftragBearbeiten(int lRecno)
        {
            bool AuftragBearbeiten = false;


            BSH.Main.WAuftragEdit(lRecno);

            return AuftragBearbeiten;
        }

        public string CalcUserCol_bestellt_C2001(object oCtl, int nColID)
        {
            // Wraps the grid row's inner record as a Bestellungen record. A null row is passed on
            // as null. A non-null object that is not an IsaRecord throws on the cast.
            return private_CalcUserCol_bestellt_C2001(oCtl != null ? new CBestellungen(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }

        /// <summary>
        /// Only column 2003 is computed: the company name is looked up through luDestWithLkz using
        /// the row's x_LKZ. Every other id gives "Column " plus the formatted id.
        /// </summary>
        private string private_CalcUserCol_bestellt_C2001(IBestellungen oCtl, int nColID)
        {
            string CalcUserCol_bestellt_C2001 = "";

            CalcUserCol_bestellt_C2001 = "";
            if (nColID == 2003)
            {

                //    'Firma
                CalcUserCol_bestellt_C2001 = luDestWithLkz(oCtl.x_LKZ).m_Name1;
            }
            else
            {
                CalcUserCol_bestellt_C2001 = "Column " + SYSTEM.FormatLong(nColID, 4);
            }

            return CalcUserCol_bestellt_C2001;
        }

        /// <summary>
        /// Opens the selected document of grid nId for editing. This is skipped while modal or when
        /// no row is selected (Recno 0).
        /// </summary>
        public bool BelegGrid_OnClick(int nId)
        {
            bool BelegGrid_OnClick = false;

            if (!(bModal))
            {
                IsaGridRecord Grid = GetSubFormGrid(nId);
                Grid.Refresh();
                IBelege Beleg = new CBelege((IsaRecord)Grid);
                if (Beleg.Recno > 0)
                {
                    // Only documents whose phase starts with "0", "1" or "3" are opened. A click
                    // on a row in any other phase does nothing.
                    if (KeyStr(Beleg.m_PHASE, 1) == "0" || KeyStr(Beleg.m_PHASE, 1) == "3" || KeyStr(Beleg.m_PHASE, 1) == "1")
                    {
                        BSH.BelegBearbeiten(Beleg.m_PRJNR, Beleg.m_BELEGART, Beleg.m_BELEGNR);
                    }
                }
                
                // Re-reads the row after editing so the grid reflects changes made in the editor.
                // The method always returns false.
                Beleg.Refresh();
            }

            return BelegGrid_OnClick;
        }

        /// <summary>
        /// Creates a new document of one of the kinds in bsArten, with nDefArt preselected, for the
        /// current project and customer, then opens it for editing. The method returns false in
        /// every path, including success.
        /// </summary>
        public bool BelegGrid_OnInsert(int nId, string bsArten, int nDefArt, string bsPermission = "")
        {
            bool BelegGrid_OnInsert = false;

            BelegGrid_OnInsert = false;

            // Modal forms and users lacking bsPermission get no insert. An empty bsPermission
            // skips the rights check entirely.
            if (bModal)
            {
                return BelegGrid_OnInsert;
            }

            if ((bsPermission != ""))
            {
                if (!(BSH.Main.TestRight(bsPermission)))
                {
                    return BelegGrid_OnInsert;
                }
            }

            // The grid wrapper is created before the new document so it can be moved onto that
            // document afterwards.
            IBelege Beleg = new CBelege((IsaRecord)GetSubFormGrid(nId));

            //' Neuen Beleg anlegen
            IBelege NewBeleg = BSH.Main.NeuerProjektBeleg(this, Data.m_PRJNR, Data.m_KDNR, bsArten, nDefArt);
            if (!(SYSTEM.IsEmpty(NewBeleg)))
            {
                BSH.BelegBearbeiten(NewBeleg.m_PRJNR, NewBeleg.m_BELEGART, NewBeleg.m_BELEGNR);

                // The grid is moved onto the new document only when it belongs to this project.
                // The new-document dialog may have produced it under another project number.
                if ((Data.m_PRJNR == NewBeleg.m_PRJNR))
                {
                    Beleg.SeekTo(NewBeleg.Recno);
                }


            }

            return BelegGrid_OnInsert;
        }

        /// <summary>
        /// Refuses while modal or when no row is selected. Otherwise it asks for confirmation with
        /// the document-type text followed by " löschen ?" ("delete?") and returns AskDeleteBeleg's
        /// result.
        /// </summary>
        public bool BelegGrid_OnDelete(int nId, string bsPermission = "")
        {
            IsaGridRecord Grid = GetSubFormGrid(nId);

            if (bModal || Grid.Recno == 0)
            {
                return false;
            }

            if ((bsPermission != ""))
            {
                if (!(BSH.Main.TestRight(bsPermission)))
                {
                    return false;
                }
            }

            IBelege Beleg = new CBelege((IsaRecord)Grid);

            return AskDeleteBeleg(Beleg.m_BELARTTEXT + " löschen ?", (IsaRecord)Beleg);
        }

        /// <summary>
        /// Refreshes the grid and passes its current row to OnKontext_BelegGrid2, with bAll telling
        /// it whether to offer everything (true from Properties handlers, false from Print
        /// handlers). It returns false while modal.
        /// </summary>
        public bool BelegGrid_OnProperties(int nId, bool bAll)
        {
            bool BelegGrid_OnProperties = false;

            if (!(bModal))
            {
                IsaGridRecord Grid = GetSubFormGrid(nId);
                Grid.Refresh();
                IBelege Beleg = new CBelege((IsaRecord)Grid);
                BelegGrid_OnProperties = OnKontext_BelegGrid2(Beleg, Grid, true, bAll);
            }
            else
            {
                BelegGrid_OnProperties = false;
            }

            return BelegGrid_OnProperties;
        }

        public void OnSelect_Toolbar()
        {
            FORM.SetSubForm("Toolbar", 0, 0);
            UpdateSubform();
        }

        public object Source_Toolbar_C2004()
        {
            // The toolbar button shows as active when search mode is off.
            return !mSearchKey;
        }

        /// <summary>
        /// Toggles search mode and always clears the search text. Turning it on drops the
        /// marked-only filter. Turning it off returns to key 2.
        /// </summary>
        public void OnClick_Toolbar_C2004()
        {
            mSearchKey = !mSearchKey;
            mToSearch = "";
            if (mSearchKey)
            {

                DATA.MarkedOnly = false;
            }
            else
            {

                DATA.CurrentKey = 2;
            }

            MarkKeyColumn();

            // Stays on the current record when there is one, otherwise goes to the top, as
            // SelectDataKey does with bGoCurrent.
            if (DATA.Recno > 0)
            {
                DATA.SeekTo(DATA.Recno);
            }
            else
            {

                DATA.GoTop();
            }

            // Resets control 2002's text to "Alle" ("all") and redraws the search box, which now
            // shows the cleared mToSearch.
            Toolbar.SetControlText(2002, "Alle");
            Toolbar.UpdateItem(2001);
        }

        public object Source_Toolbar_C2001()
        {
            return mToSearch;
        }

        /// <summary>
        /// Normalises the search box text to upper case without trailing blanks. Typing "abc "
        /// after "ABC" therefore changes nothing and doesn't restart the timer.
        /// </summary>
        public void OnChange_Toolbar_C2001()
        {
            string sSearch = "";

            sSearch = UCase(RTrim(Toolbar.GetControlText(2001, 80)));
            if ((sSearch != mToSearch))
            {

                mToSearch = sSearch;
                // Each real change restarts timer control 2003 with interval 50. Its click
                // handler, OnClick_Toolbar_C2003, stops that timer and posts "SearchDataToolbar",
                // so quick typing triggers a search only after a pause.
                TimerControl_SetIntervall(Toolbar, 2003, 50);
                TimerControl_Start(Toolbar, 2003);
            }

        }

        public object Source_Toolbar_C2002()
        {
            return "";
        }

        public void OnValidate_Toolbar_C2002()
        {
        }

        public object Source_Toolbar_C2003()
        {
            return "";
        }

        public void OnClick_Toolbar_C2003()
        {
            // The timer is stopped before posting so the search event is posted once per pause and
            // not repeatedly.
            TimerControl_Stop(Toolbar, 2003);
            FORM.PostEvent("SearchDataToolbar");
        }

        public void OnSelect_Vorgaben()
        {
            // The Vorgaben subform is placed at offset 382, 104, the same offset the Kunde page
            // uses.
            FORM.SetSubForm("Vorgaben", 382, 104);
            UpdateSubform();
        }

        public object Source_Vorgaben_C2001()
        {
            return SelectBauPhaCombo(FORM.SubForm.Control(2001));
        }

        /// <summary>
        /// Stores the selected combo index as the active construction phase.
        /// </summary>
        public void OnChange_Vorgaben_C2001()
        {

            IVbsCombobox LBA = GetComboBox(FORM.SubForm, 2001);

            // Refreshes first so both the phase test and the update use the stored record and not
            // a stale copy.
            DATA.Refresh();

            // Only records whose phase starts with "0" can be edited here. Other phases ignore the
            // change silently, and the control shows the stored value again on its next Source
            // call.
            if (KeyStr(Data.m_PHASE, 1) != "0")
            {
                return;
            }



            Data.m_BAUPHAAKT = LBA.CbSelectedIndex;

            DATA.Update();
        }

        public object Source_Vorgaben_C2002()
        {
            // Assembles the displayed date from the separate day, month and year fields, joined by
            // dots.
            return Data.m_TAG + "." + Data.m_MONAT + "." + Data.m_JAHR;
        }

        /// <summary>
        /// Normalises the typed date with BSH.DateStr, then splits it by position. The day is the
        /// first two characters, the month is two characters starting at position 4, and the year
        /// is the last four, matching the TAG.MONAT.JAHR form shown by Source_Vorgaben_C2002.
        /// </summary>
        public void OnValidate_Vorgaben_C2002()
        {
            int nCtl = 0;

            string sDate = "";
            nCtl = 2002;


            sDate = FORM.SubForm.GetControlData(nCtl);
            sDate = BSH.DateStr(sDate);

            DATA.Refresh();

            // Unlike the other Vorgaben fields, a rejected date beeps so the user notices that the
            // input was not taken.
            if (KeyStr(Data.m_PHASE, 1) != "0")
            {
                FORM.Beep();
                return;
            }



            Data.m_TAG = Left(sDate, 2);
            Data.m_MONAT = SubStr(sDate, 4, 2);
            Data.m_JAHR = Right(sDate, 4);

            DATA.Update();
        }

        public object Source_Vorgaben_C2003()
        {
            return Data.m_SUBMISSION;
        }

        public void OnValidate_Vorgaben_C2003()
        {

            int nCtl = 2003;
            string sDate = FORM.SubForm.GetControlData(nCtl);

            DATA.Refresh();

            if (KeyStr(Data.m_PHASE, 1) != "0")
            {
                return;
            }



            // The submission date is stored already normalised by BSH.DateStr, so the control
            // shows it back in that form.
            Data.m_SUBMISSION = BSH.DateStr(sDate);

            DATA.Update();
        }

        public object Source_Vorgaben_C2004()
        {
            return RTrim(Data.m_UNSERZEI);
        }

        public void OnValidate_Vorgaben_C2004()
        {

            int nCtl = 2004;

            string sValue = FORM.SubForm.GetControlData(nCtl);
            DATA.Refresh();

            if (KeyStr(Data.m_PHASE, 1) != "0")
            {
                return;
            }



            // Free text is stored as typed. The Source method trims trailing blanks only for
            // display.
            Data.m_UNSERZEI = sValue;

            DATA.Update();
        }

        public object Source_Vorgaben_C2005()
        {
            return RTrim(Data.m_VORHABEN);
        }

        public void OnValidate_Vorgaben_C2005()
        {

            int nCtl = 2005;
            string sValue = FORM.SubForm.GetControlData(nCtl);

            DATA.Refresh();

            if (KeyStr(Data.m_PHASE, 1) != "0")
            {
                return;
            }



            // The project description is always stored in upper case.
            Data.m_VORHABEN = UCase(sValue);
            DATA.Update();
        }

        public object Source_Vorgaben_C2006()
        {
            return Data.m_BAUBEGINN;
        }

        public void OnValidate_Vorgaben_C2006()
        {

            int nCtl = 2006;
            string sDate = FORM.SubForm.GetControlData(nCtl);

            DATA.Refresh();

            if (KeyStr(Data.m_PHASE, 1) != "0")
            {
                return;
            }



            Data.m_BAUBEGINN = BSH.DateStr(sDate);

            DATA.Update();
        }

        public object Source_Vorgaben_C2007()
        {
            return Data.m_BAUFERTIG;
        }

        public void OnValidate_Vorgaben_C2007()
        {

            int nCtl = 2007;
            string sDate = FORM.SubForm.GetControlData(nCtl);

            DATA.Refresh();

            if (KeyStr(Data.m_PHASE, 1) != "0")
            {
                return;
            }



            Data.m_BAUFERTIG = BSH.DateStr(sDate);

            DATA.Update();
        }

        public object Source_Vorgaben_C2008()
        {
            return Data.m_FERTIGJN;
        }

        /// <summary>
        /// Toggles the finished flag on each click, subject to the same phase "0" rule as the text
        /// fields.
        /// </summary>
        public void OnClick_Vorgaben_C2008()
        {
            DATA.Refresh();
            if (KeyStr(Data.m_PHASE, 1) != "0")
            {
                return;
            }



            Data.m_FERTIGJN = !(Data.m_FERTIGJN);
            DATA.Update();
        }

        public object Source_Vorgaben_C2009()
        {
            return RTrim(Data.m_BETREFF1);
        }

        public void OnValidate_Vorgaben_C2009()
        {

            int nCtl = 2009;
            string sValue = FORM.SubForm.GetControlData(nCtl);

            DATA.Refresh();

            if (KeyStr(Data.m_PHASE, 1) != "0")
            {
                return;
            }



            Data.m_BETREFF1 = sValue;
            DATA.Update();
        }

        public object Source_Vorgaben_C2010()
        {
            return RTrim(Data.m_BETREFF2);
        }

        public void OnValidate_Vorgaben_C2010()
        {

            int nCtl = 2010;
            string sValue = FORM.SubForm.GetControlData(nCtl);

            DATA.Refresh();

            if (KeyStr(Data.m_PHASE, 1) != "0")
            {
                return;
            }

            Data.m_BETREFF2 = sValue;
            DATA.Update();
        }

        public object Source_Vorgaben_C2011()
        {
            return RTrim(Data.m_BETREFF3);
        }

        public void OnValidate_Vorgaben_C2011()
        {

            int nCtl = 2011;
            string sValue = FORM.SubForm.GetControlData(nCtl);

            DATA.Refresh();

            if (KeyStr(Data.m_PHASE, 1) != "0")
            {
                return;
            }

            Data.m_BETREFF3 = sValue;
            DATA.Update();
        }

        public object Source_Vorgaben_C2012()
        {
            // Shows the project's UNIQUEREFS status value, where 0 is off and 1 is on.
            return luState("UNIQUEREFS", Data.m_PRJNR).m_StWertI;
        }

        /// <summary>
        /// Switches the project's UNIQUEREFS status between 0 and 1, inserting the status record
        /// when none exists (Recno below 1).
        /// </summary>
        public void OnClick_Vorgaben_C2012()
        {

            string sText = "";
            IStatusfelder Status = luState("UNIQUEREFS", Data.m_PRJNR);

            // The exact string " TAGLOHN", including its leading blank, is refused with a beep and
            // a message saying the setting may not be made for the day-wage project.
            if (Data.m_PRJNR == " TAGLOHN")
            {
                FORM.Beep();
                Confirm("", "Diese Einstellung darf nicht für das Taglohnprojekt erfolgen.");
                return;
            }



            if (Status.m_StWertI == 0)
            {
                if (Status.Recno < 1)
                {
                    Status.o_PrjNr = Data.m_PRJNR;
                    Status.o_StatId = "UNIQUEREFS";
                    Status.o_StWertI = 1;
                    Status.o_StText = "";
                    Status.Insert();
                }
                else
                {
                    Status.o_StWertI = 1;
                    Status.o_StText = "";
                    Status.Update();
                }
            }
            else
            {

                // The message says the setting should not be reset and asks whether to clear it
                // anyway.
                sText = "Diese Einstellung sollte nicht mehr zurückgesetzt werden." + CHR(13) + CHR(10) + "Einstellung trotzdem aufheben ?";



                // The confirmation is shown only when the stored text is non-empty. This method
                // always writes an empty text, so a record it set can be cleared without asking.
                // Any answer other than "Yes" keeps the setting.
                if (Status.m_StText != "")
                {
                    if (("Yes" != Confirm("NoYes", sText)))
                    {
                        return;
                    }
                }

                Status.o_StWertI = 0;
                Status.o_StText = "";
                Status.Update();
            }
        }

        public object Source_Vorgaben_C2013()
        {
            // The checkbox is checked when GetNextTrNummer reports a number of 0 or more.
            return GetNextTrNummer(DATA) >= 0;
        }

        /// <summary>
        /// Part-invoice numbering is on while a TEILRECHNR status record exists. A click inserts
        /// one with value 0 or deletes the existing one, then redraws the number field 2014.
        /// </summary>
        public void OnClick_Vorgaben_C2013()
        {
            IStatusfelder Status = luState("TEILRECHNR", Data.m_PRJNR);

            if (SYSTEM.IsEmpty(Status))
            {
                return;
            }



            if (Status.Recno == 0)
            {
                Status.o_PrjNr = Data.m_PRJNR;
                Status.o_StatId = "TEILRECHNR";
                Status.o_StWertI = 0;
                Status.Insert();
            }
            else
            {
                Status.Delete();
            }
            FORM.SubForm.UpdateItem(2014);
        }

        public object Source_Vorgaben_C2014()
        {
            // Shows the next part-invoice number without leading blanks.
            return LTrim(SYSTEM.FormatLong(GetNextTrNummer(Data), 4));
        }

        /// <summary>
        /// Stores a typed next part-invoice number, but only while numbering is on (a TEILRECHNR
        /// record exists).
        /// </summary>
        public void OnValidate_Vorgaben_C2014()
        {
            int nCtl = 0;
            IStatusfelder Status;
            int nNextNr = 0;

            nCtl = 2014;
            Status = luState("TEILRECHNR", Data.m_PRJNR);
            if (SYSTEM.IsEmpty(Status))
            {
                return;
            }

            if (Status.Recno == 0)
            {
                return;
            }



            nNextNr = SYSTEM.CastLong(FORM.SubForm.GetControlData(nCtl));

            // Negative numbers are ignored. For example, "12" stores 12, while "-1" leaves the
            // stored value unchanged.
            if (nNextNr >= 0)
            {
                Status.o_StWertI = nNextNr;
                Status.Update();
            }

        }

        public void OnSelect_Kunde()
        {
            FORM.SetSubForm("Kunde", 382, 104);
            UpdateSubform();
        }

        public object Source_Kunde_C2001()
        {
            return RTrim(Data.m_KDNR);
        }

        /// <summary>
        /// The customer number is upper-cased before ValidateKundenNr. The page is redrawn only
        /// when validation succeeds.
        /// </summary>
        public void OnValidate_Kunde_C2001()
        {

            int nCtl = 2001;

            string sValue = FORM.SubForm.GetControlData(nCtl);

            if (ValidateKundenNr(UCase(sValue)))
            {
                UpdateSubform();
            }
        }

        public object Source_Kunde_C2002()
        {
            return "";
        }

        /// <summary>
        /// The local Data hides the form's Data property, so this.Data is needed for the current
        /// customer number. Inside the if, Data is the address chosen in the search dialog, whose
        /// m_DESTDEBNR is validated as the new customer.
        /// </summary>
        public void OnClick_Kunde_C2002()
        {
            IAdressen Data = BSH.Main.Search_Adressen(this, this.Data.m_KDNR);
            if (!(SYSTEM.IsEmpty(Data)))
            {
                if (ValidateKundenNr(Data.m_DESTDEBNR))
                {
                    UpdateSubform();
                }
            }
        }

        public object Source_Kunde_C2003()
        {
            return RTrim(Data.m_NAME1);
        }

        public object Source_Kunde_C2004()
        {
            return RTrim(Data.m_NAME2);
        }

        public object Source_Kunde_C2005()
        {
            return RTrim(Data.m_ZUHAENDEN);
        }

        public object Source_Kunde_C2006()
        {
            return RTrim(Data.m_STRASSE);
        }

        public object Source_Kunde_C2007()
        {
            // The postcode is keyed to 8 characters and then trimmed for display.
            return RTrim(KeyStr(Data.m_PLZ, 8));
        }

        public object Source_Kunde_C2008()
        {
            return RTrim(Data.m_ORT);
        }

        public object Source_Kunde_C2009()
        {
            // Contact details come from the customer master record found by luDest with the
            // record's customer number, not from the record itself.
            return luDest(Data.m_KDNR).m_Dokument;
        }

        public object Source_Kunde_C2010()
        {
            return luDest(Data.m_KDNR).m_Telefon1;
        }

        public object Source_Kunde_C2011()
        {
            return luDest(Data.m_KDNR).m_Tel1Kurz;
        }

        public object Source_Kunde_C2012()
        {
            return luDest(Data.m_KDNR).m_Telefon2;
        }

        public object Source_Kunde_C2013()
        {
            return luDest(Data.m_KDNR).m_Tel2Kurz;
        }

        public object Source_Kunde_C2014()
        {
            return luDest(Data.m_KDNR).m_Telefon3;
        }

        public object Source_Kunde_C2015()
        {
            return luDest(Data.m_KDNR).m_Tel3Kurz;
        }

        public void OnValidate_Kunde_C2015()
        {
        }

        public object Source_Kunde_C2016()
        {
            return luDest(Data.m_KDNR).m_FaxNummer;
        }

        public object Source_Kunde_C2017()
        {
            return luDest(Data.m_KDNR).m_FaxKurz;
        }

        public object Source_Kunde_C2018()
        {
            return luDest(Data.m_KDNR).m_EMail;
        }

        public object Source_Kunde_C2019()
        {
            return "";
        }

        /// <summary>
        /// The mail button is enabled only when the customer master record has an e-mail address.
        /// </summary>
        public bool Enable_Kunde_C2019()
        {
            bool Enable_Kunde_C2019 = false;


            Enable_Kunde_C2019 = luDest(Data.m_KDNR).m_EMail != "";

            return Enable_Kunde_C2019;
        }

        public void OnClick_Kunde_C2019()
        {
            BSH.MailTo(this, luDest(Data.m_KDNR).m_EMail);
        }

        public void OnSelect_Bemerkung()
        {
            FORM.SetSubForm("Bemerkung", 0, 0);
            UpdateSubform();
        }

        public object Source_Bemerkung_C2001()
        {
            // The remark text is loaded from the current record through LoadBelegBemerkung.
            return LoadBelegBemerkung(DATA);
        }

        /// <summary>
        /// Clears the modified flag on entry, so leaving the box saves only edits made during this
        /// focus.
        /// </summary>
        public void OnSetFocus_Bemerkung_C2001()
        {
            FORM.SubForm.GetTextBox(2001).Modify = false;
        }

        /// <summary>
        /// Saves the remark only if the text box was changed since it gained focus. Leaving without
        /// edits writes nothing.
        /// </summary>
        public void OnKillFocus_Bemerkung_C2001()
        {

            IVbsTextBox TextBox = FORM.SubForm.GetTextBox(2001);
            if (TextBox.Modify)
            {
                SaveBelegBemerkung(DATA, TextBox.Text);
            }
        }

        public void OnSelect_Angebote()
        {
            FORM.SetSubForm("Angebote", 0, 0);
            UpdateSubform();
        }

        public object Source_Angebote_C2001()
        {
            // The grid source key is the 8-character project key plus a document-type suffix: " 8"
            // for offers, " 7" for orders, " 6" for delivery notes and " 5" for material notes.
            // Invoices use the bare project key.
            return KeyStr(Data.m_PRJNR, 8) + " 8";
        }

        public void OnClick_Angebote_C2001()
        {
            BelegGrid_OnClick(2001);
        }

        public void OnSetFocus_Angebote_C2001()
        {
        }

        public void OnKillFocus_Angebote_C2001()
        {
        }

        public void OnValidate_Angebote_C2001()
        {

            IsaGridRecord Grid = GetSubFormGrid(2001);
            OnValidateBelegGrid(Grid);
        }

        public bool OnInsert_Angebote_C2001()
        {
            // The "J" in the kinds string sits at position 8, matching default kind 8 and the " 8"
            // grid suffix. Orders and delivery notes follow the same pattern with 7 and 6.
            return BelegGrid_OnInsert(2001, "NNNNNNNJN", 8, "Ang_Neu");
        }

        public bool OnDelete_Angebote_C2001()
        {
            return BelegGrid_OnDelete(2001, "Ang_Loe");
        }

        public void OnProperties_Angebote_C2001()
        {
            // Properties asks for every option (bAll true). Print passes false. Either one reopens
            // the document via the click handler when the helper returns true.
            if (BelegGrid_OnProperties(2001, true))
            {
                OnClick_Angebote_C2001();
            }
        }

        public void OnPrint_Angebote_C2001()
        {

            if (BelegGrid_OnProperties(2001, false))
            {
                OnClick_Angebote_C2001();
            }
        }

        public void OnSelect_Auftrge()
        {
            FORM.SetSubForm("Auftrge", 0, 0);
            UpdateSubform();
        }

        public object Source_Auftrge_C2001()
        {
            return KeyStr(Data.m_PRJNR, 8) + " 7";
        }

        public void OnClick_Auftrge_C2001()
        {
            BelegGrid_OnClick(2001);
        }

        public void OnSetFocus_Auftrge_C2001()
        {
        }

        public void OnKillFocus_Auftrge_C2001()
        {
        }

        public void OnValidate_Auftrge_C2001()
        {
            IsaGridRecord Grid = GetSubFormGrid(2001);
            OnValidateBelegGrid(Grid);
        }

        public bool OnInsert_Auftrge_C2001()
        {
            // New orders need the "Auftr_Neu" right and deletions need "Auftr_Loe". Delivery notes
            // pass "" and so skip the rights checks.
            return BelegGrid_OnInsert(2001, "NNNNNNJNN", 7, "Auftr_Neu");
        }

        public bool OnDelete_Auftrge_C2001()
        {
            return BelegGrid_OnDelete(2001, "Auftr_Loe");
        }

        public void OnProperties_Auftrge_C2001()
        {
            if (BelegGrid_OnProperties(2001, true))
            {
                OnClick_Auftrge_C2001();
            }
        }

        public void OnPrint_Auftrge_C2001()
        {

            if (BelegGrid_OnProperties(2001, false))
            {
                OnClick_Auftrge_C2001();
            }
        }

        public void OnSelect_Lieferscheine()
        {
            FORM.SetSubForm("Lieferscheine", 0, 0);
            UpdateSubform();
        }

        public object Source_Lieferscheine_C2001()
        {
            return KeyStr(Data.m_PRJNR, 8) + " 6";
        }

        public void OnClick_Lieferscheine_C2001()
        {
            BelegGrid_OnClick(2001);
        }

        public void OnSetFocus_Lieferscheine_C2001()
        {
        }

        public void OnKillFocus_Lieferscheine_C2001()
        {
        }

        public void OnValidate_Lieferscheine_C2001()
        {
            IsaGridRecord Grid = GetSubFormGrid(2001);
            OnValidateBelegGrid(Grid);
        }

        public bool OnInsert_Lieferscheine_C2001()
        {
            return BelegGrid_OnInsert(2001, "NNNNNJNNN", 6, "");
        }

        public bool OnDelete_Lieferscheine_C2001()
        {
            return BelegGrid_OnDelete(2001, "");
        }

        public void OnProperties_Lieferscheine_C2001()
        {
            if (BelegGrid_OnProperties(2001, true))
            {
                OnClick_Lieferscheine_C2001();
            }
        }

        public void OnPrint_Lieferscheine_C2001()
        {

            if (BelegGrid_OnProperties(2001, false))
            {
                OnClick_Lieferscheine_C2001();
            }
        }

        public void OnSelect_Rechnungen()
        {
            FORM.SetSubForm("Rechnungen", 0, 0);
            UpdateSubform();
        }

        public object Source_Rechnungen_C2001()
        {
            return KeyStr(Data.m_PRJNR, 8);
        }

        public void OnClick_Rechnungen_C2001()
        {
            BelegGrid_OnClick(2001);
        }

        public void OnSetFocus_Rechnungen_C2001()
        {
        }

        public void OnKillFocus_Rechnungen_C2001()
        {
        }

        public void OnValidate_Rechnungen_C2001()
        {
            IsaGridRecord Grid = GetSubFormGrid(2001);
            OnValidateBelegGrid(Grid);
        }

        /// <summary>
        /// Invoices are created through NeueProjektRechnung and not the generic helper. A missing
        /// "Rng_Neu" right shows the message "Your user rights do not permit this function". This
        /// path does not test bModal, and it returns false in every case.
        /// </summary>
        public bool OnInsert_Rechnungen_C2001()
        {
            bool OnInsert_Rechnungen_C2010 = false;

            IBelege NewBeleg;

            OnInsert_Rechnungen_C2010 = false;

            if (!(BSH.Main.TestRight("Rng_Neu")))
            {
                Confirm("", "Ihre Benutzerrechte erlauben diese Funktion nicht.");
                return OnInsert_Rechnungen_C2010;
            }

            IsaGridRecord Grid = GetSubFormGrid(2001);

            //' Neuen Beleg anlegen
            NewBeleg = BSH.Main.NeueProjektRechnung(this, Data.m_PRJNR, Data.m_KDNR);
            if (!(SYSTEM.IsEmpty(NewBeleg)))
            {
                BSH.BelegBearbeiten(NewBeleg.m_PRJNR, NewBeleg.m_BELEGART, NewBeleg.m_BELEGNR);

                // As in BelegGrid_OnInsert, the grid moves to the new invoice only when it belongs
                // to this project.
                if ((Data.m_PRJNR == NewBeleg.m_PRJNR))
                {
                    Grid.SeekTo(NewBeleg.Recno);
                }


            }
            return OnInsert_Rechnungen_C2010;
        }

        public bool OnDelete_Rechnungen_C2001()
        {
            return BelegGrid_OnDelete(2001, "Rng_Loe");
        }

        public void OnProperties_Rechnungen_C2001()
        {
            if (BelegGrid_OnProperties(2001, true))
            {
                OnClick_Rechnungen_C2001();
            }
        }

        public void OnPrint_Rechnungen_C2001()
        {

            if (BelegGrid_OnProperties(2001, false))
            {
                OnClick_Rechnungen_C2001();
            }
        }

        public void OnSelect_Office()
        {
            // The Office page is set up by SetupOfficePage and not by SetSubForm with an offset.
            SetupOfficePage();
        }

        public object Source_Office_C2001()
        {
            return KeyStr(Data.m_PRJNR, 8);
        }

        public void OnClick_Office_C2001()
        {
        }

        public void OnSetFocus_Office_C2001()
        {
        }

        public void OnKillFocus_Office_C2001()
        {
        }

        public void OnValidate_Office_C2001()
        {
        }

        public void OnChange_Office_C2001()
        {
        }

        public bool OnInsert_Office_C2001()
        {
            return false;
        }

        public bool OnDelete_Office_C2001()
        {
            return false;
        }

        public void OnProperties_Office_C2001()
        {
        }

        public object Source_Office_C2002()
        {
            // The document browser content is produced by OnUpdateDocBrowser.
            return OnUpdateDocBrowser();
        }

        public object Source_Service_C2001()
        {
            // The service grid key is "10" followed by the 8-character project key.
            return "10" + KeyStr(Data.m_PRJNR, 8);
        }

        public void OnSelect_bestellt()
        {
            FORM.SetSubForm("bestellt", 0, 0);
            UpdateSubform();
        }

        public object Source_bestellt_C2001()
        {
            return KeyStr(Data.m_PRJNR, 8);
        }

        /// <summary>
        /// Opens the selected order for editing by its m_NRHW. Nothing happens while modal or when
        /// no row is selected. The local Data hides the form's Data property here.
        /// </summary>
        public void OnClick_bestellt_C2001()
        {

            IBestellungen Data = new CBestellungen((IsaRecord)GetSubFormGrid(2001));
            if (bModal)
            {
                return;
            }



            if (Data.Recno > 0)
            {
                BSH.Main.EditBestellung(Data.m_NRHW);
            }
        }

        public void OnSetFocus_bestellt_C2001()
        {
        }

        public void OnKillFocus_bestellt_C2001()
        {
        }

        public void OnValidate_bestellt_C2001()
        {
        }

        /// <summary>
        /// Creates an order for this project, passing the current grid row to
        /// BestellungErrichtenEx. It returns true only when an order was created, and then posts
        /// the "OnClick_bestellt_C2001" event to open it.
        /// </summary>
        public bool OnInsert_bestellt_C2001()
        {
            bool OnInsert_bestellt_C2001 = false;


            IBestellungen Data = new CBestellungen((IsaRecord)GetSubFormGrid(2001));
            if (bModal)
            {
                OnInsert_bestellt_C2001 = false;
                return OnInsert_bestellt_C2001;
            }

            IBestellungen NewData = BSH.Main.BestellungErrichtenEx(this, this.Data.m_PRJNR, "", Data);



            if (SYSTEM.IsEmpty(NewData))
            {
                OnInsert_bestellt_C2001 = false;
            }
            else
            {
                OnInsert_bestellt_C2001 = true;
                FORM.PostEvent("OnClick_bestellt_C2001");
            }
            return OnInsert_bestellt_C2001;
        }

        public bool OnDelete_bestellt_C2001()
        {
            // Deletion is delegated to AskDelete with an empty prompt.
            return AskDelete("");
        }

        public void OnProperties_bestellt_C2001()
        {
        }

        public void OnPrint_bestellt_C2001()
        {
        }

        public void OnSelect_Materialscheine()
        {
            FORM.SetSubForm("Materialscheine", 0, 0);
            UpdateSubform();
        }

        public object Source_Materialscheine_C2001()
        {
            // Material notes are filtered with the " 5" type suffix.
            return KeyStr(Data.m_PRJNR, 8) + " 5";
        }

        public void OnClick_Materialscheine_C2001()
        {
            // A click opens the selected material note through the shared phase-checked
            // BelegGrid_OnClick.
            BelegGrid_OnClick(2001);
        }

        public void OnSetFocus_Materialscheine_C2001()
        {
        }

        public void OnKillFocus_Materialscheine_C2001()
        {
        }
    }
}
