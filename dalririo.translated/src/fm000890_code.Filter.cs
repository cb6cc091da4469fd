/*
 * Builds the filter, export and context menus of a form over a document grid, and fills an entry
 * subform with values taken from the oMahnwesen object. OnCmdFilter builds a menu string from the
 * filter fields mFilterStatus, mFilterArt, mFilterProjekt, mFilterStufe, mFilterKunde,
 * mFilterKonto and mFilterFaellig. It reads the chosen id from GetMenuChoice and flips the
 * matching field, then calls SelectDataKey or rebuilds the grid. SetKundenFilter resets the same
 * fields in one step, and OnCmdExport reads mFilterStatus and mFilterFaellig. Most Set methods
 * copy one value from oMahnwesen into oEingabe and then refresh the subform controls. The grid
 * helpers compute text for user columns and run a context menu that depends on the current record.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using dalririo.translated.fm000890_code_classes;
namespace dalririo.translated
{
    public partial class fm000890_code : CVbsFormModule, Ifm000890_code
    {
        /// <summary>
        /// Menu entries have the form "id text;", with "-;" as a separator. The code puts '+'
        /// before the text of the entry whose filter is currently set, and '-' before entries whose
        /// enable flag is false. Ids 1001, 2001 to 2004, 3001, 3002, 4001 and 6001 are handled in
        /// the final switch; ids 5000 to 5099 are handled in the range check before it.
        /// </summary>
        public void OnCmdFilter()
        {
            string menu = "";
            int stufeId = 0;
            int lastRecno = 0;
            int choice = 0;
            int recno = 0;
            int currentKey = 0;
            bool offeneEnabled = false;
            bool faelligEnabled = false;
            bool artEnabled = false;
            bool stufeEnabled = false;
            bool kontoEnabled = false;
            IMahnplan mahnplan = base.Create_Mahnplan();
            offeneEnabled = true;
            // The due-documents entry depends only on the status field holding " ", the value that
            // choice 1001 stores when it switches from the empty status.
            faelligEnabled = (mFilterStatus == " ");
            // The type, project, stage, customer and account filters exclude each other. Each is
            // offered only while the status is " " and all four others are empty, so this menu can
            // set at most one of them at a time.
            artEnabled = (mFilterStatus == " " && mFilterProjekt == "" && mFilterStufe == "" && mFilterKunde == "" && mFilterKonto == "");
            bool projektEnabled = mFilterStatus == " " && mFilterArt == "" && mFilterStufe == "" && mFilterKunde == "" && mFilterKonto == "";
            stufeEnabled = (mFilterStatus == " " && mFilterProjekt == "" && mFilterArt == "" && mFilterKunde == "" && mFilterKonto == "");
            bool kundeEnabled = mFilterStatus == " " && mFilterProjekt == "" && mFilterStufe == "" && mFilterArt == "" && mFilterKonto == "";
            kontoEnabled = (mFilterStatus == " " && mFilterProjekt == "" && mFilterStufe == "" && mFilterArt == "" && mFilterKunde == "");
            if (offeneEnabled)
            {
                // Open-only counts as active, and gets '+', when the status field is " ".
                if (mFilterStatus == " ")
                {
                    menu = "1001 +nur offene Belege;";
                }
                else
                {
                    menu = "1001 nur offene Belege;";
                }
            }
            else
            {
                menu = "1001 -nur offene Belege;";
            }
            if (faelligEnabled)
            {
                if (mFilterFaellig)
                {
                    menu += "-;6001 +nur fällige Belege;";
                }
                else
                {
                    menu += "-;6001 nur fällige Belege;";
                }
            }
            else
            {
                menu += "-;6001 -nur fällige Belege;";
            }
            if (kundeEnabled)
            {
                // With no customer filter set, the label shows the current record's address
                // number, the value that choice 3001 would store. With a filter set, it shows the
                // stored key, left-trimmed.
                if (mFilterKunde == "")
                {
                    menu = menu + "-;3001 nur Kunde " + Data.m_ADRESSNR + ";";
                }
                else
                {
                    menu = menu + "-;3001 +nur Kunde " + CVbsBase.LTrim(mFilterKunde) + ";";
                }
            }
            else
            {
                menu = menu + "-;3001 -nur Kunde " + Data.m_ADRESSNR + ";";
            }
            if (kontoEnabled)
            {
                // Same pattern for the account, using the current record's debtor account.
                if (mFilterKonto == "")
                {
                    menu = menu + "-;3002 nur Konto " + Data.m_DebKonto + ";";
                }
                else
                {
                    menu = menu + "-;3002 +nur Konto " + CVbsBase.LTrim(mFilterKonto) + ";";
                }
            }
            else
            {
                menu = menu + "-;3002 -nur Konto " + Data.m_DebKonto + ";";
            }
            if (projektEnabled)
            {
                // Same pattern for the project, using the current record's project number.
                if (mFilterProjekt == "")
                {
                    menu = menu + "-;4001 nur Projekt " + Data.m_PRJNR + ";";
                }
                else
                {
                    menu = menu + "-;4001 +nur Projekt " + CVbsBase.LTrim(mFilterProjekt) + ";";
                }
            }
            else
            {
                menu = menu + "-;4001 -nur Projekt " + CVbsBase.LTrim(mFilterProjekt) + ";";
            }
            // lastRecno serves as the loop guard for the dunning-plan walk below, and later holds
            // the saved position for choice 6001.
            lastRecno = 0;
            if (stufeEnabled)
            {
                menu += "-;";
                // Stage 0 has its own fixed entry, 5000. Each dunning-plan record adds one more
                // entry whose id is 5000 plus its stage.
                if (BTrim(mFilterStufe) == "0")
                {
                    menu += "5000 +nur Mahnstufe 0;";
                }
                else
                {
                    menu += "5000 nur Mahnstufe 0;";
                }
                mahnplan.GoTop();
                // The walk stops when Recno is 0, or when GoNext leaves Recno unchanged. The
                // second test ends the loop on the last record instead of repeating it forever.
                while (mahnplan.Recno > 0 && lastRecno != mahnplan.Recno)
                {
                    lastRecno = mahnplan.Recno;
                    stufeId = 5000 + mahnplan.m_Stufe;
                    // Example: a plan record with stage 3 gives id 5003, written with four places
                    // as "5003". Its label is the stage formatted to two places and left-trimmed.
                    // '+' is added when the stage filter casts to 3.
                    if (SYSTEM.CastLong(mFilterStufe) == mahnplan.m_Stufe)
                    {
                        menu = menu + CVbsBase.LTrim(SYSTEM.FormatLong(stufeId, 4)) + " +nur Mahnstufe " + CVbsBase.LTrim(SYSTEM.FormatLong(mahnplan.m_Stufe, 2)) + ";";
                    }
                    else
                    {
                        menu = menu + CVbsBase.LTrim(SYSTEM.FormatLong(stufeId, 4)) + " nur Mahnstufe " + CVbsBase.LTrim(SYSTEM.FormatLong(mahnplan.m_Stufe, 2)) + ";";
                    }
                    mahnplan.GoNext();
                }
            }
            else
            {
                // When the stage filter is not offered, the same ids are still listed, each with
                // the '-' prefix.
                menu += "-;5000 -nur Mahnstufe 0;";
                mahnplan.GoTop();
                while (mahnplan.Recno > 0 && lastRecno != mahnplan.Recno)
                {
                    lastRecno = mahnplan.Recno;
                    stufeId = 5000 + mahnplan.m_Stufe;
                    menu = menu + CVbsBase.LTrim(SYSTEM.FormatLong(stufeId, 4)) + " -nur Mahnstufe " + CVbsBase.LTrim(SYSTEM.FormatLong(mahnplan.m_Stufe, 2)) + ";";
                    mahnplan.GoNext();
                }
            }
            if (artEnabled)
            {
                // The type filter holds " 1" to " 4", each with a leading space. Each case puts
                // '+' on the matching entry from 2001 to 2004; any other value marks none of them.
                switch (mFilterArt)
                {
                    case " 1":
                        menu += "-;2001 +nur Rechnungen;2002 nur Gutschriften;2003 nur Teilrechnungen;2004 nur Schlussrechnungen;";
                        break;
                    case " 2":
                        menu += "-;2001 nur Rechnungen;2002 +nur Gutschriften;2003 nur Teilrechnungen;2004 nur Schlussrechnungen;";
                        break;
                    case " 3":
                        menu += "-;2001 nur Rechnungen;2002 nur Gutschriften;2003 +nur Teilrechnungen;2004 nur Schlussrechnungen;";
                        break;
                    case " 4":
                        menu += "-;2001 nur Rechnungen;2002 nur Gutschriften;2003 nur Teilrechnungen;2004 +nur Schlussrechnungen;";
                        break;
                    default:
                        menu += "-;2001 nur Rechnungen;2002 nur Gutschriften;2003 nur Teilrechnungen;2004 nur Schlussrechnungen;";
                        break;
                }
            }
            else
            {
                menu += "-;2001 -nur Rechnungen;2002 -nur Gutschriften;2003 -nur Teilrechnungen;2004 -nur Schlussrechnungen;";
            }
            choice = GetMenuChoice(menu);
            // Stage choices are handled here because the switch below has no case for them. If the
            // current filter casts to the chosen stage, an empty filter becomes stage 0 formatted
            // to two places, and a set filter is cleared with an inverted key selection. Choosing
            // a different stage stores it formatted to two places; for example, 5003 stores
            // FormatLong(3, 2).
            if (choice >= 5000 && choice <= 5099)
            {
                if (SYSTEM.CastLong(mFilterStufe) == choice - 5000)
                {
                    if (mFilterStufe == "")
                    {
                        mFilterStufe = SYSTEM.FormatLong(0, 2);
                        SelectDataKey(blInverted: false);
                    }
                    else
                    {
                        mFilterStufe = "";
                        SelectDataKey(blInverted: true);
                    }
                }
                else
                {
                    mFilterStufe = SYSTEM.FormatLong(choice - 5000, 2);
                    SelectDataKey(blInverted: false);
                }
            }
            switch (choice)
            {
                // Toggles between the open-only status " " and the empty status, each with its own
                // grid name. It clears the due, type, project, stage and customer filters; the
                // account filter is not touched here.
                case 1001:
                    recno = DATA.Recno;
                    if (mFilterStatus == "")
                    {
                        mFilterStatus = " ";
                        base.FORM.GridName = "ZAHLUNGSÜBERWACHUNG";
                    }
                    else
                    {
                        mFilterStatus = "";
                        base.FORM.GridName = "ZAHLUNGSÜBERWACHUNG2";
                    }
                    mFilterFaellig = false;
                    mFilterArt = "";
                    mFilterProjekt = "";
                    mFilterStufe = "";
                    mFilterKunde = "";
                    // RecordFilter is switched off along with mFilterFaellig, so that the flag and
                    // the form agree before SetupGrid rebuilds the grid.
                    base.FORM.RecordFilter = false;
                    base.FORM.SetupGrid();
                    SelectDataKey(blInverted: false);
                    // The saved record is sought again only after switching to the empty status.
                    // After switching to " ", the grid stays where SelectDataKey left it.
                    if (mFilterStatus == "")
                    {
                        DATA.SeekTo(recno);
                    }
                    break;
                case 2001:
                    // Each type entry works as a toggle. Choosing the active type clears it and
                    // calls SelectDataKey inverted; choosing any other type stores its code and
                    // selects normally.
                    if (mFilterArt == " 1")
                    {
                        mFilterArt = "";
                        SelectDataKey(blInverted: true);
                    }
                    else
                    {
                        mFilterArt = " 1";
                        SelectDataKey(blInverted: false);
                    }
                    break;
                case 2002:
                    if (mFilterArt == " 2")
                    {
                        mFilterArt = "";
                        SelectDataKey(blInverted: true);
                    }
                    else
                    {
                        mFilterArt = " 2";
                        SelectDataKey(blInverted: false);
                    }
                    break;
                case 2003:
                    if (mFilterArt == " 3")
                    {
                        mFilterArt = "";
                        SelectDataKey(blInverted: true);
                    }
                    else
                    {
                        mFilterArt = " 3";
                        SelectDataKey(blInverted: false);
                    }
                    break;
                case 2004:
                    if (mFilterArt == " 4")
                    {
                        mFilterArt = "";
                        SelectDataKey(blInverted: true);
                    }
                    else
                    {
                        mFilterArt = " 4";
                        SelectDataKey(blInverted: false);
                    }
                    break;
                case 3001:
                    // The customer, account and project entries toggle the same way. When set,
                    // they take the current record's value as a key of width 15, 8 and 8.
                    if (mFilterKunde != "")
                    {
                        mFilterKunde = "";
                        SelectDataKey(blInverted: true);
                    }
                    else
                    {
                        mFilterKunde = KeyStr(Data.m_ADRESSNR, 15);
                        SelectDataKey(blInverted: false);
                    }
                    break;
                case 3002:
                    if (mFilterKonto != "")
                    {
                        mFilterKonto = "";
                        SelectDataKey(blInverted: true);
                    }
                    else
                    {
                        mFilterKonto = KeyStr(Data.m_DebKonto, 8);
                        SelectDataKey(blInverted: false);
                    }
                    break;
                case 4001:
                    if (mFilterProjekt != "")
                    {
                        mFilterProjekt = "";
                        SelectDataKey(blInverted: true);
                    }
                    else
                    {
                        mFilterProjekt = KeyStr(Data.m_PRJNR, 8);
                        SelectDataKey(blInverted: false);
                    }
                    break;
                case 6001:
                    // The due filter works through the form's RecordFilter rather than a key
                    // selection, so the grid is rebuilt. The current key and record number are
                    // read before SetupGrid; afterwards the key is written back and its column
                    // marked. Marked-only mode is switched off and the pending search text is
                    // cleared.
                    mFilterFaellig = !mFilterFaellig;
                    base.FORM.RecordFilter = mFilterFaellig;
                    currentKey = DATA.CurrentKey;
                    lastRecno = DATA.Recno;
                    base.FORM.SetupGrid();
                    DATA.MarkedOnly = false;
                    mToSearch = "";
                    DATA.CurrentKey = currentKey;
                    MarkColumnByKey(DATA.CurrentKey);
                    // The old record is sought again only when the filter has just been switched
                    // off and a record was current. Otherwise the grid starts at the top.
                    if (!mFilterFaellig && lastRecno > 0)
                    {
                        DATA.SeekTo(lastRecno);
                    }
                    else
                    {
                        DATA.GoTop();
                    }
                    break;
            }
            // Runs after every choice, including stage choices that skip the switch.
            base.FORM.Toolbar.UpdateControls();
        }
        /// <summary>
        /// Starts the distribution only outside modal mode, with a current record whose status is
        /// not "G". The flag passed to OnVerteilen is true when the record type casts to 2 and the
        /// entry amount is zero. For example, type "2" with amount 0.0 passes true, and type "2"
        /// with amount 50.0 passes false.
        /// </summary>
        public void OnCmdInsertDetail()
        {
            if (!bModal)
            {
                if (DATA.Recno != 0)
                {
                    if (Data.m_Status != "G")
                    {
                        if (SYSTEM.CastLong(Data.m_BELART) == 2 && oEingabe.nBetrag == 0.0)
                        {
                            OnVerteilen(true);
                        }
                        else
                        {
                            OnVerteilen(false);
                        }
                    }
                }
            }
        }
        public override void OnCmdExport()
        {
            string menu = "";
            string datum = "";
            int choice = 0;
            int recno = 0;
            // While the status field is empty, both actions carry the '-' prefix, as disabled
            // entries do in the filter menu.
            if (mFilterStatus == "")
            {
                menu = "1001 -Markierte Belege mahnen;1002 -Belege abschliessen bis...;-;1000 Abbrechen;";
            }
            else
            {
                menu = "1001 Markierte Belege mahnen;1002 Belege abschliessen bis...;-;1000 Abbrechen;";
            }
            choice = GetMenuChoice(menu);
            switch (choice)
            {
                case 1001:
                    // After confirmation, MahnlisteBearbeiten, MahnlisteSortieren and
                    // MahnlisteMahnen run on mTempMahnTableName in this order. The data is then
                    // refreshed and the grid goes to the top. It seeks back to the saved record
                    // only when the due filter is off, and finally MDI form 21 is opened.
                    if ("Yes" == Confirm("YesNo", "Mahnungen für die markierten Belege erstellen?"))
                    {
                        recno = DATA.Recno;
                        oMahnwesen.MahnlisteBearbeiten(mTempMahnTableName);
                        oMahnwesen.MahnlisteSortieren(mTempMahnTableName);
                        oMahnwesen.MahnlisteMahnen(mTempMahnTableName);
                        DATA.Refresh();
                        DATA.GoTop();
                        if (!mFilterFaellig)
                        {
                            DATA.SeekTo(recno);
                        }
                        BSH.RunMdiForm(21, null);
                    }
                    break;
                case 1002:
                    // The date prompt defaults to BSH.DateStr("H"). A result of "00.00.0000" ends
                    // the action without asking for confirmation. Otherwise Bereinigen receives
                    // the date string as entered, and the grid goes to the top.
                    datum = BSH.Main.DateInput(this, "Datum der letzten Einzahlung", BSH.DateStr("H"));
                    if (datum == "00.00.0000")
                    {
                        break;
                    }
                    if ("Yes" == Confirm("YesNo", "Bis zum " + datum + " bezahlte Belege abschliessen?"))
                    {
                        oMahnwesen.Bereinigen(datum);
                        DATA.GoTop();
                    }
                    break;
            }
        }
        /// <summary>
        /// A zero amount leaves the entry unchanged. Any other amount sets bBuchblatt and is copied
        /// into oEingabe before the subform is refreshed.
        /// </summary>
        public void SetAmountFilter()
        {
            double betrag = 0.0;
            betrag = SYSTEM.CastDouble(oMahnwesen.GetAmount());
            if (betrag != 0.0)
            {
                bBuchblatt = true;
                oEingabe.nBetrag = betrag;
                base.FORM.SubForm.UpdateControls();
            }
        }
        public void SetKontoFilter()
        {
            oEingabe.ValidateKonto(oMahnwesen.GetDestKto());
            base.FORM.SubForm.UpdateControls();
        }
        /// <summary>
        /// Resets the form to the open-only status with no type, project, stage, customer or
        /// account filter. It then sets the account filter to the source account, as a key of width
        /// 8, when that account is not empty.
        /// </summary>
        public void SetKundenFilter()
        {
            mFilterStatus = " ";
            mFilterArt = "";
            mFilterProjekt = "";
            mFilterStufe = "";
            mFilterKunde = "";
            mFilterKonto = "";
            if (oMahnwesen.GetSourceKto() != "")
            {
                mFilterKonto = KeyStr(oMahnwesen.GetSourceKto(), 8);
            }
            // The flag is true inside this branch, so the toggle turns the due filter off and the
            // grid is rebuilt without RecordFilter. When the flag is already false, no rebuild
            // takes place.
            if (mFilterFaellig)
            {
                mFilterFaellig = !mFilterFaellig;
                base.FORM.RecordFilter = mFilterFaellig;
                base.FORM.SetupGrid();
            }
            // SelectDataKey runs in both cases, so the selection follows the new account filter.
            SelectDataKey(blInverted: false);
            base.FORM.SubForm.UpdateControls();
        }
        public void SetBuchDatum()
        {
            string datum = "";
            datum = BSH.DateStr(oMahnwesen.GetBuchDatum());
            // Proceeds only when the supplied date is neither of the two empty-date values,
            // "00.00.0000" and "01.01.1900", and differs from mBuchDatum. Otherwise no prompt is
            // shown.
            if (datum != "00.00.0000" && datum != "01.01.1900" && datum != mBuchDatum)
            {
                mBuchDatum = BSH.Main.BuchDateInput(this, datum, blModal: true);
                // If the modal prompt returns an empty-date value, mBuchDatum falls back to
                // BSH.DateStr("H") rather than staying empty.
                if (mBuchDatum == "00.00.0000" || mBuchDatum == "01.01.1900")
                {
                    mBuchDatum = BSH.DateStr("H");
                }
                base.FORM.Toolbar.UpdateControls();
                base.FORM.SubForm.UpdateControls();
            }
        }
        public void SetBelNr()
        {
            string cBelNr = "";
            cBelNr = oMahnwesen.GetBelNr();
            oEingabe.cBelNr = cBelNr;
            base.FORM.SubForm.UpdateControls();
        }
        public void SetBelDatum()
        {
            string datum = "";
            datum = BSH.DateStr(oMahnwesen.GetBelDatum());
            // The same two empty-date values are turned into an empty string, so the subform gets
            // no date at all.
            if (datum != "00.00.0000" && datum != "01.01.1900")
            {
                oEingabe.cBelDatum = datum;
                base.FORM.SubForm.UpdateControls();
                return;
            }
            oEingabe.cBelDatum = "";
            base.FORM.SubForm.UpdateControls();
        }
        public void SetExtBelNr()
        {
            string extBelNr = "";
            extBelNr = oMahnwesen.GetExtBelNr();
            oEingabe.cExtBelNr = extBelNr;
            base.FORM.SubForm.UpdateControls();
        }
        public void SetVorgang()
        {
            string vorgang = "";
            vorgang = oMahnwesen.GetVorgang();
            oEingabe.cVorgang = vorgang;
            base.FORM.SubForm.UpdateControls();
        }
        public void SetKst()
        {
            string kst = "";
            kst = oMahnwesen.GetKst();
            oEingabe.cKst = kst;
            base.FORM.SubForm.UpdateControls();
        }
        public void SearchDataRequested()
        {
            OnSearchData(mToSearch);
        }
        /// <summary>
        /// Runs page 891 modally with the amount and customer set. A record over pTableName is
        /// attached only when BSH.TestTable reports that table; otherwise m_Tmp is not set here.
        /// The result is the page's m_Success, read after the page returns.
        /// </summary>
        public bool BetragVerteilen(string pKunde, double pBetrag, string pTableName)
        {
            FM000891 verteilung = new FM000891(this);
            verteilung.m_Betrag = pBetrag;
            verteilung.m_Kunde = pKunde;
            if (BSH.TestTable(pTableName))
            {
                verteilung.m_Tmp = new CtmpVert(BSH.CreateRecord(pTableName));
            }
            BSH.RunModalPage(this, 891, verteilung);
            bool success = verteilung.m_Success;
            verteilung = null;
            return success;
        }
        /// <summary>
        /// Types that cast to 40 or below count, except 20; anything above 40 does not. Examples:
        /// "5" gives true, "20" gives false, "41" gives false.
        /// </summary>
        public bool IsBelegArtRelevant(string bsBa)
        {
            int belegArt = 0;
            belegArt = SYSTEM.CastLong(bsBa);
            if (belegArt <= 40)
            {
                return belegArt != 20;
            }
            return false;
        }
        public string CalcUserCol_BelegGrid(object oCtl, int nColID)
        {
            // Wraps the control's record in a CBelege when a control is given, and passes null
            // otherwise.
            return private_CalcUserCol_BelegGrid((oCtl != null) ? new CBelege(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        private string private_CalcUserCol_BelegGrid(IBelege oCtl, int nColID)
        {
            string result = "";
            switch (nColID)
            {
                // Builds day.month.two-digit-year from the separate fields, using the last two
                // characters of the year field.
                case 2003:
                    {
                        string tag = oCtl.x_TAG;
                        string monat = oCtl.x_MONAT;
                        string jahr = oCtl.x_JAHR;
                        result = tag + "." + monat + "." + CVbsBase.Right(jahr, 2);
                        break;
                    }
                case 2004:
                    result = BSH.Main.CalcBelArtPicture(oCtl.x_BELEGART);
                    break;
                case 2005:
                    result = BSH.Main.CalcBelStatusPicture(oCtl.x_PHASE);
                    break;
                case 2007:
                    // Column 2007 shows m_StWertI of the record that luBelegStatus2 returns for
                    // "SHOW-WEB".
                    result = CVbsBase.CStr(luBelegStatus2(oCtl, "SHOW-WEB").m_StWertI);
                    break;
                case 2013:
                    result = GetBauPhaseText(oCtl.x_BAUPHAAKT);
                    break;
                case 2014:
                    // Column 2014 calls luBelegStatus2 for "TRANSACTIO" but ignores its return
                    // value. It reads recLuBelegStatus instead and returns the date-time only when
                    // that record's text is not empty.
                    luBelegStatus2(oCtl, "TRANSACTIO");
                    if (recLuBelegStatus.m_StText != "")
                    {
                        result = recLuBelegStatus.m_StDateTime;
                        break;
                    }
                    result = "";
                    break;
                default:
                    // Unknown ids give "Column " plus the id formatted to four places; for
                    // example, 2099 gives "Column 2099".
                    result = "Column " + SYSTEM.FormatLong(nColID, 4);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Builds a context menu for the current document of oGrid: a functions section when
        /// bFunktions is set, and a print section when bPrint is set. Returns true only for choice
        /// 401, or when OnKontext_BelegGridEx returns true for choice 502. Most entries test the
        /// first character of m_PHASE. Phase "0" is needed for preview and XML export; phase "1" is
        /// needed for lifting the lock, and it blocks delete, posting, dunning transfer and marking
        /// as posted.
        /// </summary>
        private bool OnKontext_BelegGrid2(IBelege oGrid, IsaGridRecord oGrid2, bool bPrint, bool bFunktions)
        {
            string menu = "";
            bool result = false;
            string reportParams = "";
            IBeleg_vbs beleg_vbs = null;
            BelBuch belBuch = null;
            bool pbSuppressTrigger = false;
            int menuChoice = 0;
            int recno = 0;
            // Refreshes the record before any of its fields are read.
            oGrid.Refresh();
            // A context call on column 2013 with a second grid skips the menu. A phase-"0"
            // document gets its BAUPHAAKT replaced by the result of SelectBauPhase and is updated.
            // The method returns false either way.
            if (!SYSTEM.IsEmpty(oGrid2) && oGrid2.CurrentColumn == 2013)
            {
                if (KeyStr(oGrid.m_PHASE, 1) == "0")
                {
                    oGrid.o_BAUPHAAKT = SelectBauPhase(oGrid, oGrid.m_BAUPHAAKT);
                    oGrid.Update();
                }
                return false;
            }
            result = false;
            menu = "";
            if (bFunktions)
            {
                // Opening needs phase "0" and a type that BSH.Main reports as enabled.
                if (KeyStr(oGrid.m_PHASE, 1) == "0" && BSH.Main.IsBelegArtEnabled(oGrid.m_BELEGART))
                {
                    menu += "401 Ö&ffnen;";
                }
                else
                {
                    menu += "401 -Öffnen;";
                }
                if (!SYSTEM.IsEmpty(oGrid2))
                {
                    menu += "402 Neuer Beleg;";
                }
                // Delete is disabled for phase "1", for posted documents and when no second grid
                // is passed. In all other cases it needs the type to be enabled.
                if (KeyStr(oGrid.m_PHASE, 1) == "1" || oGrid.m_VERBUCHT || SYSTEM.IsEmpty(oGrid2))
                {
                    menu += "403 -Beleg Löschen;";
                }
                else if (BSH.Main.IsBelegArtEnabled(oGrid.m_BELEGART))
                {
                    menu += "403 Beleg &Löschen;";
                }
                else
                {
                    menu += "403 -Beleg Löschen;";
                }
                // The project window and duplicate entries appear only when the grid has a current
                // record.
                if (oGrid.Recno > 0)
                {
                    menu += "-;";
                    menu += "404 Projektfenster;";
                    menu += "405 Duplizieren...;";
                }
                menu += "-;";
            }
            if (bPrint)
            {
                if (KeyStr(oGrid.m_PHASE, 1) == "0")
                {
                    menu += "101 Seiten&vorschau;";
                }
                else
                {
                    menu += "101 -Seitenvorschau;";
                }
                // The summary and short-calculation entries need phase "0" and a type that casts
                // to 0 through 9. Entry 105 is added only on a Win32 client, enabled by the same
                // test.
                if (SYSTEM.CastLong(oGrid.m_BELEGART) >= 0 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 9 && KeyStr(oGrid.m_PHASE, 1) == "0")
                {
                    menu += "103 &Zusammenstellung;104 &Kalkulation (kurz);";
                    if (BSH.Main.ClientType == "Win32")
                    {
                        menu += "105 Auf&maßspiegel;";
                    }
                }
                else
                {
                    menu += "103 -Zusammenstellung;104 -Kalkulation (kurz);";
                    if (BSH.Main.ClientType == "Win32")
                    {
                        menu += "105 -Aufmaßspiegel;";
                    }
                }
                // The statistic entries appear only when the user holds right HWP500, and they
                // have no disabled variant.
                if (BSH.Main.TestRight("HWP500"))
                {
                    menu += "107 Statistik nach Belegen;";
                    menu += "108 Statistik nach Positionen;";
                }
                menu += "106 &Journal;";
            }
            // A separator goes between the two sections only when both are built.
            if (bFunktions && bPrint)
            {
                menu += "-;";
            }
            if (bFunktions)
            {
                if (KeyStr(oGrid.m_PHASE, 1) == "0")
                {
                    menu += "202 &XML exportieren;";
                }
                else
                {
                    menu += "202 -XML exportieren;";
                }
                // XML import is allowed when the first phase character casts below 3, for example
                // "0", "1" and "2".
                if (SYSTEM.CastLong(KeyStr(oGrid.m_PHASE, 1)) < 3)
                {
                    menu += "203 XML importieren;";
                }
                else
                {
                    menu += "203 -XML importieren;";
                }
                menu += "-;";
                if (KeyStr(oGrid.m_PHASE, 1) == "1")
                {
                    menu += "301 Sperre auf&heben;";
                }
                else
                {
                    menu += "301 -Sperre aufheben;";
                }
                // Posting needs a phase other than "1", a type that casts to 1 through 4,
                // m_ZUVERBUCH set and m_VERBUCHT clear. The dunning transfer entry 303 needs only
                // the phase and type tests.
                if (KeyStr(oGrid.m_PHASE, 1) != "1" && SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 4 && oGrid.m_ZUVERBUCH && !oGrid.m_VERBUCHT)
                {
                    menu += "302 In &Kladde verbuchen;";
                }
                else
                {
                    menu += "302 -In Kladde verbuchen;";
                }
                if (KeyStr(oGrid.m_PHASE, 1) != "1" && SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 4)
                {
                    menu += "303 In &Mahnwesen übernehmen;";
                }
                else
                {
                    menu += "303 -In Mahnwesen übernehmen;";
                }
                if (KeyStr(oGrid.m_PHASE, 1) != "1" && !oGrid.m_VERBUCHT)
                {
                    menu += "306 als verbucht markieren;";
                }
                else
                {
                    menu += "306 -als verbucht markieren;";
                }
                menu += "-;";
                menu += "501 Aktualisieren;";
                if (oGrid.Recno != 0)
                {
                    menu += "502 Sonderfunktionen;";
                }
            }
            menuChoice = GetMenuChoice(menu);
            switch (menuChoice)
            {
                case 101:
                    TmpBelMain.BelegDrucken(this, oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                    break;
                case 103:
                    // Report keys join project, type and number with widths 8, 2 and 8, in this
                    // order. Choices 104, 105 and 108 use the same composite.
                    reportParams = "FltKey=" + KeyStr(oGrid.m_PRJNR, 8) + KeyStr(oGrid.m_BELEGART, 2) + KeyStr(oGrid.m_BELEGNR, 8);
                    BSH.ReportCall(this, 402, reportParams);
                    break;
                case 104:
                    // Sums are recalculated only when m_EXACT is not set and the user confirms.
                    // The document is opened, marked exact, its header record updated, its sums
                    // recalculated, then saved and closed. The report below runs whether or not
                    // this happened.
                    if (!oGrid.m_EXACT && "Yes" == Confirm("YesNo", "Belegsummen aktualisieren?"))
                    {
                        WaitCount++;
                        beleg_vbs = new Beleg_vbs(this);
                        if (!SYSTEM.IsEmpty(beleg_vbs))
                        {
                            if (beleg_vbs.Open(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR))
                            {
                                beleg_vbs.Vorlauf.m_EXACT = true;
                                ((IsaRecord)beleg_vbs.Vorlauf).Update();
                                beleg_vbs.SummenAktuell();
                                beleg_vbs.Save();
                                beleg_vbs.Close();
                            }
                            WaitCount--;
                        }
                    }
                    reportParams = "FltKey=" + KeyStr(oGrid.m_PRJNR, 8) + KeyStr(oGrid.m_BELEGART, 2) + KeyStr(oGrid.m_BELEGNR, 8) + ";";
                    BSH.ReportCall(this, 404, reportParams);
                    break;
                case 105:
                    reportParams = "FltKey=" + KeyStr(oGrid.m_PRJNR, 8) + KeyStr(oGrid.m_BELEGART, 2) + KeyStr(oGrid.m_BELEGNR, 8) + ";";
                    BSH.ReportCall(this, 406, reportParams);
                    break;
                case 106:
                    BelegGrid_Journal(oGrid);
                    break;
                case 107:
                    reportParams = "pProjekt=" + KeyStr(oGrid.m_PRJNR, 8) + ";";
                    BSH.ReportCall(this, 8100, reportParams);
                    break;
                case 108:
                    reportParams = "pBelegFlt=" + KeyStr(oGrid.m_PRJNR, 8) + KeyStr(oGrid.m_BELEGART, 2) + KeyStr(oGrid.m_BELEGNR, 8) + ";";
                    BSH.ReportCall(this, 8101, reportParams);
                    break;
                case 202:
                    BelegExport_XML(oGrid);
                    break;
                case 203:
                    BelegImport_XML(oGrid);
                    // The record number is read after the import. The grid then goes to the top
                    // and seeks back to that record when there was one.
                    recno = oGrid.Recno;
                    oGrid.GoTop();
                    if (recno > 0)
                    {
                        oGrid.SeekTo(recno);
                    }
                    break;
                case 301:
                    BelegSperreAufheben(oGrid, oGrid2);
                    break;
                case 302:
                    // Posting is refused with a message while GetFS_Bool(6170) is false.
                    if (!GetFS_Bool(6170))
                    {
                        Confirm("", "Bitte erst die Fibu-Einrichtungsdaten überprüfen und bestätigen.");
                        break;
                    }
                    belBuch = new BelBuch(this);
                    if ("Yes" == Confirm("YesNo", "Beleg verbuchen ?"))
                    {
                        WaitCount++;
                        pbSuppressTrigger = false;
                        // InKladdeVerbuchen receives the grid's record number, true, and the
                        // suppress-trigger flag, which is false here. The grid is refreshed
                        // whether or not the user confirmed.
                        belBuch.InKladdeVerbuchen(oGrid.Recno, true, pbSuppressTrigger);
                        WaitCount--;
                    }
                    oGrid.Refresh();
                    belBuch = null;
                    break;
                case 303:
                    belBuch = new BelBuch(this);
                    if ("Yes" == Confirm("YesNo", "Beleg ins Mahnwesen übernehmen ?"))
                    {
                        WaitCount++;
                        belBuch.MahnwesenAktualisieren(oGrid, true, true);
                        WaitCount--;
                    }
                    oGrid.Refresh();
                    belBuch = null;
                    break;
                case 306:
                    BelegStatusVerbuchtSet(oGrid);
                    break;
                case 401:
                    result = true;
                    break;
                case 402:
                    // Choices 402 and 403 call Insert and Delete on oGrid directly.
                    oGrid.Insert();
                    break;
                case 403:
                    oGrid.Delete();
                    break;
                case 404:
                    BSH.Main.ProjektOeffnen(oGrid.m_PRJNR);
                    break;
                case 405:
                    BSH.Main.CloneBeleg(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                    break;
                case 501:
                    // Re-seeks the current record. If that leaves no current record, the grid goes
                    // to the top.
                    if (oGrid.Recno != 0)
                    {
                        oGrid.SeekTo(oGrid.Recno);
                    }
                    if (oGrid.Recno == 0)
                    {
                        oGrid.GoTop();
                    }
                    break;
                case 502:
                    result = OnKontext_BelegGridEx(oGrid);
                    break;
            }
            return result;
        }
    }
}
