/*
 * Supplies helper routines for an address form that handles customers, suppliers and staff, where
 * the field mDestType (" 0", " 3" or " 4") decides which tab pages, print menu items and search
 * modes apply. Per-address key/value status entries are read and written through the shared record
 * recStatus, and document-level or address-level status entries through the shared, cached lookup
 * record recLuBelegStatus. Print choices come from a popup menu and end in a single
 * BSH.ReportCall. Incremental search moves the DATA record by key prefix or through a full-text
 * helper. Temporary tables for turnover, articles and maintenance objects are filled from SQL
 * views, and construction phase texts are cached in m_BauPhaseList after the first build.
 */
using System;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using dalririo.translated.fm000052_code_classes;

namespace dalririo.translated
{
    #region Imported Code: fm000052_code

    public partial class fm000052_code : craftsBase.Modules.CVbsFormModule, Ifm000052_code
    {
        /// <summary>
        /// Opens modal page 58 to create a new document for the given address and returns the
        /// created document, or null when the page reports no success or leaves m_Vorlauf empty.
        /// The parameter record is given the document type, the address position and a project
        /// before the page runs, so the page starts on that selection.
        /// </summary>
        private IBelege private_NeuerBelegFuerKundenAdresse(IAdressen paramDest, string paramPrjNr, string paramBelArt)
        {
            IBelege result = default;
            FM000058 recParame = new FM000058(this);
            // The document type comes in as a string and is converted to a long for the parameter
            // record.
            recParame.m_BelArt = SYSTEM.CastLong(paramBelArt);
            recParame.m_Kunde.SeekTo(paramDest.Recno);
            // Looks up the project by its number padded to 8 characters plus " 0", compared over
            // 10 characters. When no such project exists, the literal fallback key is tried
            // instead, so the page still opens with a project selected if that entry is present.
            if (!recParame.m_Projekt.FindFirst(KeyStr(paramPrjNr, 8) + " 0", 10))
            {
                recParame.m_Projekt.FindFirst(" " + "TAGLOHN 0", 10);
            }
            // Runs the page modally, so m_Success and m_Vorlauf are read only after the user has
            // closed it.
            RunModalPage(58, recParame);
            if (recParame.m_Success && !SYSTEM.IsEmpty(recParame.m_Vorlauf))
            {
                result = recParame.m_Vorlauf;
            }
            else
            {
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Builds the caption list for the tab pages as "id=caption;" pairs. The ids match the
        /// tokens that GetDlgPageCollection puts together; "Vertraege" is the only key here without
        /// the "Page" prefix.
        /// </summary>
        private string CalcPageTitles()
        {
            return "Page1001=Anschrift;" +
                "Page1002=Eigenschaften;" +
                "Page1003=Bemerkung;" +
                "Page1004=Belege;" +
                "Page1005=Ablage;" +
                "Page1006=Konto;" +
                "Page1007=Historie;" +
                "Page1008=Offen;" +
                "Page1009=Umsatz;" +
                "Page1010=Artikel;" +
                "Page1012=DATANORM;" +
                "Page1013=Warengruppen;" +
                "Page1014=Rabattgruppen;" +
                "Page1015=Mitarbeiter;" +
                "Page1016=Bestellungen;" +
                "Page1017=Wartung;" +
                "Page1018=Lizenzen;" +
                "Page1019=Service;" +
                "Page1021=Online;" +
                "Page1022=IDS/OMD;" +
                "Page1023=Ansprechpartner;" +
                "Page1024=Weiteres;" +
                "Page1025=Rechnungseingang;" +
            "Vertraege=Verträge;";
        }
        /// <summary>
        /// Returns the semicolon-separated list of page ids the dialog shows for a destination
        /// type. Pages are added in the order they should appear, and several depend on user rights
        /// (TestRight), on whether a table exists (TestTable) or on the enabled flags. For example,
        /// type " 4" with neither DOKUMENTENVERWEISE nor ADRESSBEMERKUNGEN present gives
        /// "Page1015;Page1003;", and Page1024 is then added only if mDestType is " 0" or " 3".
        /// </summary>
        private string GetDlgPageCollection(string cDestType)
        {
            string cPages;
            cPages = "";
            switch (cDestType)
            {
                case " 3":
                    cPages = "Page1001;" +
                        "Page1002;" +
                        "Page1016;";
                    // The incoming-invoice page needs both rights; when either is missing the page
                    // is left out.
                    if (BSH.Main.TestRight("Kassenbuch") == true && BSH.Main.TestRight("Buchblatt") == true)
                    {
                        cPages += "Page1025;";
                    }
                    cPages += "Page1012;" +
                        "Page1022;" +
                        "Page1021;";

                    cPages += "Page1003;" +
                        "Page1013;" +
                            "Page1014;";
                    // Page1005 (Ablage) depends on the document reference table, and Page1007
                    // (Historie) depends on the address notes table; the same checks appear in all
                    // three branches.
                    if (BSH.TestTable("DOKUMENTENVERWEISE") == true)
                    {
                        cPages += "Page1005;";
                    }
                    cPages += "Page1023;";
                    if (BSH.Main.TestRight("Kassenbuch") == true)
                    {
                        cPages += "Page1006;";
                    }
                    if (BSH.TestTable("ADRESSBEMERKUNGEN") == true)
                    {
                        cPages = cPages + "Page1007;";
                    }
                    break;
                case " 4":
                    cPages = "Page1015;Page1003;";
                    if (BSH.TestTable("DOKUMENTENVERWEISE") == true)
                    {
                        cPages += "Page1005;";
                    }
                    if (BSH.TestTable("ADRESSBEMERKUNGEN") == true)
                    {
                        cPages = cPages + "Page1007;";
                    }
                    break;
                // Customer addresses get the widest set. The turnover, article and maintenance
                // pages follow the form's bUmsatzEnabled, bArtikelEnabled and bWartungEnabled
                // flags, and "Vertraege" goes along with maintenance.
                case " 0":
                    cPages = "Page1001;" +
                        "Page1002;" +
                        "Page1003;" +
                        "Page1004;";
                    if (BSH.TestTable("DOKUMENTENVERWEISE") == true)
                    {
                        cPages += "Page1005;";
                    }
                    cPages += "Page1023;";
                    if (BSH.Main.TestRight("Kassenbuch") == true)
                    {
                        cPages += "Page1006;";
                    }
                    if (BSH.TestTable("ADRESSBEMERKUNGEN") == true)
                    {
                        cPages = cPages + "Page1007;";
                    }
                    cPages += "Page1008;";
                    if (bUmsatzEnabled)
                    {
                        cPages += "Page1009;";
                    }
                    if (bArtikelEnabled)
                    {
                        cPages += "Page1010;";
                    }
                    if (bWartungEnabled)
                    {
                        cPages += "Page1017;";
                    }
                    cPages += "Page1019;";
                    if (bWartungEnabled)
                    {
                        cPages += "Vertraege;";
                    }
                    break;
                // Unknown types return at once, so none of the additions below run, including the
                // licence, price and Page1024 extras and the removal of Page1005 in modal mode.
                default:
                    return "Page1001;Page1003;Page1007;Page1005;";
            }
            // The licence page and the customer prices page are only for customers and each needs
            // a right and a table.
            if ((BSH.TestTable("KundenLizenzen") == true) && (BSH.Main.TestRight("Provider") == true) && (cDestType == " 0"))
            {
                cPages += "Page1018;";
            }
            if ((BSH.Main.TestRight("HWP700") == true) && (BSH.TestTable("KUNDENPROJEKTPREISE") == true) && (cDestType == " 0"))
            {
                cPages += "Kundenpreise;";
            }
            // This test uses the field mDestType, not the parameter cDestType, so Page1024 follows
            // the form's current type.
            if ((mDestType == " 0") || (mDestType == " 3"))
            {
                cPages += "Page1024;";
            }
            // In modal mode the Ablage page is removed from the list that was built up so far.
            if (bModal)
            {
                cPages = Replace(cPages, "Page1005;", "");
            }
            return cPages;
        }
        /// <summary>
        /// Stores a text status value for the current address under cName, updating the existing
        /// entry or inserting a new one. The search uses key 0 over 33 characters: the address
        /// number padded to 23 followed by the name padded to 10. The method returns true in every
        /// case.
        /// </summary>
        private Boolean SetStatusValueC(string cName, string cValue)
        {
            Boolean result;
            result = true;
            // recStatus is shared by all the status getters and setters, so each one selects key 0
            // again before it searches.
            recStatus.CurrentKey = 0;
            if (recStatus.FindFirst(KeyStr(Data.m_DESTDEBNR, 23) + KeyStr(cName, 10), 33))
            {
                recStatus.o_StText = cValue;
                recStatus.Update();
            }
            else
            {
                recStatus.o_PrjNr = "";
                recStatus.o_BelArt = "";
                recStatus.o_BelNr = "";
                recStatus.o_StatId = KeyStr(cName, 10);
                recStatus.o_StWertD = 0d;
                recStatus.o_KdNr = KeyStr(Data.m_DESTDEBNR, 15);
                recStatus.o_ArtLkz = "";
                recStatus.o_ArtNr = "";
                recStatus.o_StWertI = "";
                recStatus.o_StText = cValue;
                recStatus.Insert();
            }
            return result;
        }
        /// <summary>
        /// Reads the text status value for cName of the current address, or "" when no entry
        /// exists.
        /// </summary>
        private string GetStatusValueC(string cName)
        {
            string result;
            result = "";
            recStatus.CurrentKey = 0;
            if (recStatus.FindFirst(KeyStr(Data.m_DESTDEBNR, 23) + KeyStr(cName, 10), 33))
            {
                result = recStatus.m_StText;
            }
            else
            {
                result = "";
            }
            return result;
        }
        /// <summary>
        /// Stores a numeric (double) status value for cName. The 33-character prefix is made of the
        /// number padded to 15, then eight spaces, then the name padded to 10. An existing entry
        /// has only its double field changed; a new entry gets empty text.
        /// </summary>
        private Boolean SetStatusValueD(string cName, double nValue)
        {
            Boolean result;
            result = true;
            recStatus.CurrentKey = 0;
            if (recStatus.FindFirst(KeyStr(Data.m_DESTDEBNR, 15) + "        " + KeyStr(cName, 10), 33))
            {
                recStatus.o_StWertD = nValue;
                recStatus.Update();
            }
            else
            {
                recStatus.o_PrjNr = "";
                recStatus.o_BelArt = "";
                recStatus.o_BelNr = "";
                recStatus.o_StatId = KeyStr(cName, 10);
                recStatus.o_StWertD = nValue;
                recStatus.o_KdNr = KeyStr(Data.m_DESTDEBNR, 15);
                recStatus.o_ArtLkz = "";
                recStatus.o_ArtNr = "";
                recStatus.o_StWertI = "";
                recStatus.o_StText = "";
                recStatus.Insert();
            }
            return result;
        }
        /// <summary>
        /// Returns the double status value for cName, or 0 when there is no entry, so a stored 0
        /// and a missing entry look the same to the caller.
        /// </summary>
        private double GetStatusValueD(string cName)
        {
            double result;
            result = 0;
            recStatus.CurrentKey = 0;
            if (recStatus.FindFirst(KeyStr(Data.m_DESTDEBNR, 15) + "        " + KeyStr(cName, 10), 33))
            {
                result = recStatus.m_StWertD;
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Stores an integer status value for cName with the same search key as the double variant;
        /// an existing entry has only its integer field changed.
        /// </summary>
        private Boolean SetStatusValueI(string cName, int nValue)
        {
            Boolean result;
            result = true;
            recStatus.CurrentKey = 0;
            if (recStatus.FindFirst(KeyStr(Data.m_DESTDEBNR, 15) + "        " + KeyStr(cName, 10), 33))
            {
                recStatus.o_StWertI = nValue;
                recStatus.Update();
            }
            else
            {
                recStatus.o_PrjNr = "";
                recStatus.o_BelArt = "";
                recStatus.o_BelNr = "";
                recStatus.o_StatId = KeyStr(cName, 10);
                recStatus.o_StWertD = 0;
                recStatus.o_KdNr = KeyStr(Data.m_DESTDEBNR, 15);
                recStatus.o_ArtLkz = "";
                recStatus.o_ArtNr = "";
                recStatus.o_StWertI = nValue;
                recStatus.o_StText = "";
                recStatus.Insert();
            }
            return result;
        }
        /// <summary>
        /// Returns the integer status value for cName, or 0 when there is no entry.
        /// </summary>
        private int GetStatusValueI(string cName)
        {
            int result;
            result = 0;
            recStatus.CurrentKey = 0;
            if (recStatus.FindFirst(KeyStr(Data.m_DESTDEBNR, 15) + "        " + KeyStr(cName, 10), 33))
            {
                result = recStatus.m_StWertI;
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// The webshop sync state is kept directly in the current address record's m_SyncState
        /// field.
        /// </summary>
        private int GetSyncStatusWebShop()
        {
            return Data.m_SyncState;
        }
        private void SetSyncStatusWebShop(int nState)
        {
            Data.m_SyncState = nState;
        }
        /// <summary>
        /// Moves the sync state from 1 to 2 and stamps the change date; any other state is left as
        /// it is. For example, state 1 becomes 2 with today's date, while 0 or 2 stay unchanged and
        /// the date is not touched.
        /// </summary>
        private void UpdateSyncStatus()
        {
            if (GetSyncStatusWebShop() == 1)
            {
                SetSyncStatusWebShop(2);
                Data.m_DatumAende = BSH.DateStr("H");
            }
        }
        /// <summary>
        /// Shows the print and action popup for the current address and carries out the selected
        /// entry. Most entries set a report id and a parameter string, which are passed to
        /// BSH.ReportCall at the end; other entries call form actions directly. bExtraDocs adds the
        /// service report entry at the top. The method returns true whatever the choice.
        /// </summary>
        private Boolean OnCmdPrintEx(Boolean bExtraDocs)
        {
            Boolean result;
            Boolean bAdresse;
            Boolean bLieferant;
            Boolean bMitarbeiter;

            string dDateVon;
            string dDateBis;

            int sReportid;
            string sParams;

            int nService;
            int nMenuChoice;

            string cMenuText;

            result = false;
            bAdresse = (mDestType == " 0");
            bLieferant = (mDestType == " 3");
            bMitarbeiter = (mDestType == " 4");

            // Resolves the document folder of the current address before the menu is shown.
            oDocHelper.GetAdrFolder(Data.m_DESTDEBNR);

            sReportid = 0;
            sParams = "";

            nService = 0;

            // Computes the first and last day of the current month for the target/actual
            // comparison. The day part is replaced by "01" and the last eight characters are kept.
            // The loop then adds 31 days and steps back one day at a time until the last eight
            // characters match again. For a 30-day month, the 1st plus 31 days lands on the 2nd of
            // the next month, and two steps back reach the 30th.
            dDateVon = "01" + Right(BSH.DateStr("H"), 8);
            dDateBis = BSH.DateCalc(dDateVon, 31);
            while (Right(dDateVon, 8) != Right(dDateBis, 8))
            {
                dDateBis = BSH.DateCalc(dDateBis, -1);
            }

            cMenuText = "";
            if (bExtraDocs)
            {
                // MenuStr gets the item id, a flag computed from the destination type, and the
                // caption; "-;" entries are separators.
                cMenuText += MenuStr(112, (bAdresse == true), "Neuer Servicebericht");
                cMenuText += "-;";
            }

            cMenuText += MenuStr(101, ((bAdresse == true) || (bLieferant == true)), "Besuchsbericht");
            cMenuText += MenuStr(102, (bAdresse == true), "Baustellenbericht / Aufmassblatt");
            // The list and report entries are offered only to users with the Adr_Listen right.
            if (BSH.Main.TestRight("Adr_Listen") == true)
            {
                cMenuText += "-;";
                if ((bAdresse == true) || (bLieferant == true))
                {
                    cMenuText += MenuStr(116, true, "Telefonliste");
                    cMenuText += "-;";
                    cMenuText += MenuStr(103, true, "Kontoauszug");
                }
                if (bAdresse == true)
                {
                    cMenuText += MenuStr(104, true, "offene Posten");
                    cMenuText += MenuStr(105, true, "Umsatzstatistik für aktuelle Adresse");
                    cMenuText += MenuStr(106, true, "Umsatzstatistik für alle Adressen");
                }
                cMenuText += MenuStr(115, true, "Auskunftsblatt nach DSGVO");
            }

            // Suppliers get article-list reports, which are all keyed by the supplier's import
            // prefix m_LkzImport.
            if (bLieferant == true)
            {
                cMenuText = cMenuText + "-;";
                cMenuText = cMenuText + MenuStr(107, true, "Preisliste");
                cMenuText = cMenuText + MenuStr(108, true, "Lagerbestand");
                cMenuText = cMenuText + MenuStr(109, true, "Mindestbestand");
                cMenuText = cMenuText + MenuStr(110, true, "Warengruppen");
                cMenuText = cMenuText + MenuStr(111, true, "Rabattgruppen");
            }
            if (bMitarbeiter == true)
            {
                cMenuText = cMenuText + "-;";
                cMenuText = cMenuText + MenuStr(113, true, "Leistungsnachweis");
                cMenuText = cMenuText + MenuStr(114, true, "Soll-/Istvergleich");
            }
            cMenuText = cMenuText + "-;";
            // The "show all addresses" entry also passes the current bAlleAdressen state; id 100
            // is cancel and matches no case below, so nothing runs.
            cMenuText = cMenuText + MenuStr2(291, AlleEnabled(), bAlleAdressen, "Alle Adressen anzeigen");
            cMenuText = cMenuText + "-;100 Abbrechen;";
            nMenuChoice = GetMenuChoice(cMenuText);
            switch (nMenuChoice)
            {
                case 101:
                    sReportid = 110;
                    // The visit report is limited to this address (from/to the same number), and
                    // the subject the user types is appended after "mBetreff=".
                    sParams = "KeyVon=" + Data.m_DESTDEBNR + ";" +
                        "KeyBis=" + Data.m_DESTDEBNR + ";" +
                        "mBetreff=";
                    sParams = sParams + TextInput("Betreff", "", 50) + ";";
                    break;
                case 102:
                    sReportid = 111;
                    sParams = "KeyVon=" + Data.m_DESTDEBNR + ";" +
                        "KeyBis=" + Data.m_DESTDEBNR + ";";
                    break;
                case 103:
                    // The account statement needs a ledger account. Without one, a message is
                    // shown and sReportid stays 0, so no report runs.
                    if (Data.m_FibuKonto != "")
                    {
                        sReportid = 1004;
                        sParams = "FltTyp=P;" +
                            "VonKto=" + Data.m_FibuKonto + ";" +
                            "BisKto=" + Data.m_FibuKonto + ";";
                    }
                    else
                    {
                        MsgBox("Dieser Adresse ist kein Konto zugeordnet.");
                    }
                    break;
                case 104:
                    sReportid = 890;
                    sParams = "KdNr=" + Data.m_DESTDEBNR + ";";
                    break;
                case 105:
                    sReportid = 104;
                    sParams = "KeyVon=" + Data.m_DESTDEBNR + ";" +
                        "KeyBis=" + Data.m_DESTDEBNR + ";";
                    break;
                case 106:
                    sReportid = 104;
                    // The same report as 105, but with no parameters, so it covers all addresses.
                    break;
                case 107:
                    sReportid = 210;
                    // The range goes from the prefix itself up to the prefix followed by a run of
                    // "Z", which takes in article numbers that start with the prefix.
                    sParams = "VonArtNr=" + Data.m_LkzImport + ";" +
                        "BisArtNr=" + (Data.m_LkzImport + "ZZZZZZZZZZZZZZZZZZ") + ";";
                    break;
                case 108:
                    sReportid = 252;
                    sParams = "mLkz=" + Data.m_LkzImport + ";";
                    break;
                case 109:
                    sReportid = 251;
                    sParams = "mLkz=" + Data.m_LkzImport + ";";
                    break;
                case 110:
                    sReportid = 224;
                    sParams = "mLkz=" + Data.m_LkzImport + ";";
                    break;
                case 111:
                    sReportid = 225;
                    sParams = "mLkz=" + Data.m_LkzImport + ";";
                    break;
                case 112:
                    // Creates a service order for the address and opens it only when a positive
                    // number comes back.
                    nService = ServiceErrichten(Data.m_DESTDEBNR);
                    if (nService > 0)
                    {
                        AuftragBearbeiten(nService);
                    }
                    break;
                case 113:
                    sReportid = 112;
                    // The staff reports use m_Annr rather than the address number; 114 also passes
                    // the month range computed above.
                    sParams = "KeyVon=" + Data.m_Annr + ";" +
                        "KeyBis=" + Data.m_Annr + ";";
                    break;
                case 114:
                    sReportid = 708;
                    sParams = "VonNum=" + Data.m_Annr + ";" +
                        "BisNum=" + Data.m_Annr + ";" +
                        "VonDatum=" + dDateVon + ";" +
                        "BisDatum=" + dDateBis + ";";
                    break;
                case 115:
                    sReportid = 120;
                    sParams = "mNo=" + Data.m_DESTDEBNR;
                    break;
                case 116:
                    BSH.Main.OnMnu_AdressenDrucken(this);
                    break;
                case 117:
                    OnAdressenAlsHTML();
                    break;
                case 118:
                    OnSerienbriefDrucken();
                    break;
                case 291:
                    OnCmdAlleAdressen();
                    break;
                // These ids end the switch without doing anything, so sReportid stays 0.
                case 119:
                    break;
                case 211:
                    break;
                case 290:
                    break;
                case 292:
                    break;
                case 293:
                    break;
            }
            // Only choices that set a report id start a report; direct actions and cancel have
            // already finished here.
            if (sReportid > 0)
            {
                BSH.ReportCall(this, sReportid, sParams);
            }
            return true;
        }
        /// <summary>
        /// Routes toolbar search text to the address search for customers and suppliers; other
        /// types ignore it.
        /// </summary>
        public void OnSearchData(string szText)
        {

            switch (mDestType)
            {
                case " 0":
                    OnSearchAdressen(szText);
                    break;
                case " 3":
                    OnSearchAdressen(szText);
                    break;
                default:
                    return;
            }
        }
        /// <summary>
        /// Searches the address list for szText and puts the result in toolbar control 2002. Empty
        /// text clears the marked-only filter and keeps or resets the position. Otherwise bTrech
        /// chooses between a key-prefix search and a full-text match through oQfwHelper. "-0-" is
        /// shown whenever nothing is found or the helper is missing.
        /// </summary>
        private void OnSearchAdressen(string szText)
        {
            string szKeyPart;
            int nRecno;
            nRecno = 0;
            if (Len(szText) == 0)
            {
                DATA.MarkedOnly = false;
                // Stays on the current record when there is one, otherwise goes to the first
                // record.
                if (DATA.Recno > 0)
                {
                    DATA.SeekTo(DATA.Recno);
                }
                else
                {
                    DATA.GoTop();
                }
                Toolbar.SetControlText(2002, "Alle");
            }
            else
            {
                if (bTrech == false)
                {
                    // WaitCount is raised before the search and lowered after it, so it brackets
                    // the work in each branch.
                    WaitCount++;
                    // The search key is the grid's key prefix cut to FORM.KeyFilterLen, followed
                    // by the upper-cased text. The search runs on the separate record mRecSearch
                    // with the same key index as DATA, so DATA only moves when there is a hit.
                    szKeyPart = Left(Grid_GenKeyPrefix(), FORM.KeyFilterLen) + UCase(szText);
                    mRecSearch.CurrentKey = DATA.CurrentKey;
                    if (mRecSearch.FindFirst(szKeyPart, Len(szKeyPart)))
                    {
                        Toolbar.SetControlText(2002, szText);
                        DATA.SeekTo(mRecSearch.Recno);
                    }
                    else
                    {
                        Toolbar.SetControlText(2002, "-0-");
                    }
                    WaitCount--;
                }
                else
                {
                    if (!SYSTEM.IsEmpty(oQfwHelper))
                    {
                        WaitCount++;
                        // The full-text helper is given DATA and the text. A positive result
                        // switches DATA to marked records only, goes to the first of them, and
                        // shows the number, formatted to 4 places and left-trimmed, in the
                        // toolbar.
                        nRecno = oQfwHelper.MatchQfw(DATA, szText, 0, false);
                        WaitCount--;
                        if (0 < nRecno)
                        {
                            DATA.MarkedOnly = true;
                            DATA.GoTop();
                            Toolbar.SetControlText(2002, LTrim(SYSTEM.FormatLong(nRecno, 4)));
                        }
                        else
                        {
                            Toolbar.SetControlText(2002, "-0-");
                        }
                    }
                    else
                    {
                        Toolbar.SetControlText(2002, "-0-");
                    }
                }
            }
        }
        /// <summary>
        /// Fills the temporary turnover table for a customer from the view hwv_KundenUmsatz and
        /// returns the customer number padded to 15 characters as the key for that data. If rows
        /// for this customer are already present, it returns at once without a query, so the table
        /// works as a cache for the session.
        /// </summary>
        private string FillKundenUmsatzTable(string cKdNr)
        {
            string dest;
            dest = "";
            ItmpKdum recTmp;
            dest = KeyStr(cKdNr, 15);
            recTmp = new CtmpKdum(BSH.CreateRecord("tmpKundenUmsatz"));
            if (recTmp.FindFirst(KeyStr(cKdNr, 15), 15))
            {
                return dest;
            }
            WaitCount++;
            SqlHelper SQL;
            SQL = new SqlHelper(BSH);
            string statement;
            // The customer number is inserted as a literal through SqlStringValue.
            statement = "SELECT KdNr, Jahr, Monat, MonatsUmsatz, JahresUmsatz, GesamtUmsatz FROM dbo.hwv_KundenUmsatz where KdNr = " + SQL.SqlStringValue(cKdNr);
            IcraftsMgtSQLResult resultset;
            resultset = SQL.ExecuteStatement(statement);
            if (!SYSTEM.IsEmpty(resultset))
            {
                int rsCount;
                rsCount = resultset.getRecordCount();
                int RecLoop;
                IcraftsMgtSQLResultLine recResult;
                // The result lines are indexed from zero, so the 1-based loop counter is reduced
                // by one; a count of 0 inserts nothing.
                for (RecLoop = 1; RecLoop <= rsCount; RecLoop++)
                {
                    recResult = resultset.getRecord(RecLoop - 1);
                    recTmp.o_KdNr = recResult.Get("KdNr");
                    recTmp.o_Jahr = recResult.Get("Jahr");
                    recTmp.o_Monat = recResult.Get("Monat");
                    recTmp.o_MonatsU = recResult.Get("MonatsUmsatz");

                    recTmp.o_JahresU = recResult.Get("JahresUmsatz");

                    recTmp.o_GesamtU = recResult.Get("GesamtUmsatz");

                    recTmp.Insert();
                }
            }
            WaitCount--;
            return dest;
        }
        /// <summary>
        /// Fills the temporary article table for a customer from hwv_KundenArtikel. It uses the
        /// same cache check and return key as the turnover table: an existing row for the padded
        /// number skips the query.
        /// </summary>
        private string FillKundenArtikelTable(string cKdNr)
        {
            string dest;
            dest = "";
            ItmpKdar recTmp;
            dest = KeyStr(cKdNr, 15);
            recTmp = new CtmpKdar(BSH.CreateRecord("tmpKundenArtikel"));
            if (recTmp.FindFirst(KeyStr(cKdNr, 15), 15))
            {
                return dest;
            }
            WaitCount++;
            SqlHelper SQL;
            SQL = new SqlHelper(BSH);
            string statement;
            statement = "SELECT Lkz,Artnr,AbsMenge,Me,EPMat,Zeit,Bez1,Bez2,Merkmal,Jahr,Monat,Tag,BelArt,BelNr,KdNr,Waehrung FROM dbo.hwv_KundenArtikel where KdNr = " + SQL.SqlStringValue(cKdNr);
            IcraftsMgtSQLResult resultset;
            resultset = SQL.ExecuteStatement(statement);
            if (!SYSTEM.IsEmpty(resultset))
            {
                int rsCount;
                rsCount = resultset.getRecordCount();
                int RecLoop;
                IcraftsMgtSQLResultLine recResult;
                for (RecLoop = 1; RecLoop <= rsCount; RecLoop++)
                {
                    recResult = resultset.getRecord(RecLoop - 1);
                    recTmp.o_KdNr = recResult.Get("KdNr");
                    recTmp.o_Jahr = recResult.Get("Jahr");
                    recTmp.o_Monat = recResult.Get("Monat");
                    recTmp.o_Tag = recResult.Get("Tag");
                    recTmp.o_BelArt = recResult.Get("BelArt");
                    recTmp.o_BelNr = recResult.Get("BelNr");
                    recTmp.o_Lkz = recResult.Get("Lkz");
                    recTmp.o_Artnr = recResult.Get("Artnr");
                    // The view's AbsMenge column is stored in the temporary field o_Menge.
                    recTmp.o_Menge = recResult.Get("AbsMenge");
                    recTmp.o_Me = recResult.Get("Me");
                    recTmp.o_EPMat = recResult.Get("EPMat");
                    recTmp.o_Zeit = recResult.Get("Zeit");
                    recTmp.o_Bez1 = recResult.Get("Bez1");
                    recTmp.o_Bez2 = recResult.Get("Bez2");
                    recTmp.o_Merkmal = recResult.Get("Merkmal");
                    recTmp.o_Waehrung = recResult.Get("Waehrung");

                    recTmp.Insert();
                }
            }

            WaitCount--;

            return dest;
        }
        /// <summary>
        /// Loads the maintenance objects of a customer with their installations into the temporary
        /// table and returns the padded customer number. There is no cache check, so each call
        /// refreshes the rows by inserting missing ones and updating all matched ones.
        /// </summary>
        private string FillWartungsTable(string cKdNr)
        {
            string dest;
            dest = "";
            ItmpObAn recTmp;
            dest = KeyStr(cKdNr, 15);
            WaitCount++;
            recTmp = new CtmpObAn(BSH.CreateRecord("tmpObjekteAnlagen"));
            SqlHelper SQL;
            SQL = new SqlHelper(BSH);
            string statement;
            statement = "SELECT O.Ident AS OId,O.Nr AS ONr,O.Bez1 AS OBez1,O.Bez2 AS OBez2,";
            statement += "A.Ident AS AId,A.Nr AS ANr,A.Bez1 AS ABez1,A.Bez2 AS ABez2,";
            statement += "O.KdNr  AS KdNr,O.Standort AS SO,A.Naechste AS WDatum,A.RechDatum AS RDatum,";
            statement += "A.Mieter AS Mieter ";
            statement += "from dbo.WartungsObjekte O ";
            // The left join keeps objects that have no installation, and objects with an empty
            // number are excluded.
            statement += "left join dbo.WartungsAnlagen A ";
            statement += "on O.Ident = A.ObjektId ";
            statement += "where O.KdNr = " + SQL.SqlStringValue(cKdNr) + " and O.Nr <> ''";
            IcraftsMgtSQLResult resultset;
            resultset = SQL.ExecuteStatement(statement);
            if (!SYSTEM.IsEmpty(resultset))
            {
                int rsCount;
                rsCount = resultset.getRecordCount();
                int RecLoop;
                IcraftsMgtSQLResultLine recResult;
                string LocSearchKey;
                for (RecLoop = 1; RecLoop <= rsCount; RecLoop++)
                {
                    recResult = resultset.getRecord(RecLoop - 1);
                    // The row key is the customer number padded to 15, followed by the object id
                    // and the installation id, each right-aligned to 8. For example, object 12 and
                    // installation 5 give "      12" and "       5" after the customer part.
                    LocSearchKey = KeyStr(recResult.Get("KdNr"), 15) +
                        KeyStrR(CStr(recResult.Get("OId")), 8) +
                        KeyStrR(CStr(recResult.Get("AId")), 8);
                    // When no row with this key exists, a stub holding only the key fields is
                    // inserted first. The Update below then writes the descriptive fields for new
                    // and existing rows alike.
                    if (!recTmp.FindFirst(LocSearchKey, Len(LocSearchKey)))
                    {
                        recTmp.o_KdNr = recResult.Get("KdNr");
                        recTmp.o_ObjIdent = recResult.Get("OId");
                        recTmp.o_AnlIdent = recResult.Get("AId");
                        recTmp.Insert();
                    }

                    recTmp.o_ObjNr = recResult.Get("ONr");
                    recTmp.o_ObjBez1 = recResult.Get("OBez1");
                    recTmp.o_ObjBez2 = recResult.Get("OBez2");
                    recTmp.o_AnlNr = recResult.Get("ANr");
                    recTmp.o_AnlBez1 = recResult.Get("ABez1");
                    recTmp.o_AnlBez2 = recResult.Get("ABez2");
                    recTmp.o_Standort = recResult.Get("SO");
                    recTmp.o_WDatum = recResult.Get("WDatum");
                    recTmp.o_RDatum = recResult.Get("RDatum");
                    recTmp.o_Mieter = recResult.Get("Mieter");
                    recTmp.Update();
                }
            }

            WaitCount--;

            return dest;
        }
        /// <summary>
        /// Returns the shared record recLuBelegStatus positioned on the status entry of a document.
        /// The search by key 1 (status 10, project 8, document type 2, document number 8 = 28
        /// characters) only runs when the record does not already hold these four values, so
        /// repeated calls for the same entry cost no search. The record is returned even if nothing
        /// was found; callers check Recno.
        /// </summary>
        private IStatusfelder luBelegStatus(string bsPrjNr, string bsBelArt, string bsBelNr, string bsStatus)
        {
            if ((recLuBelegStatus.m_PrjNr != bsPrjNr) || (recLuBelegStatus.m_BelArt != bsBelArt) || (recLuBelegStatus.m_BelNr != bsBelNr) || (recLuBelegStatus.m_StatId != bsStatus))
            {
                recLuBelegStatus.CurrentKey = 1;
                recLuBelegStatus.FindFirst(KeyStr(bsStatus, 10) + KeyStr(bsPrjNr, 8) + KeyStr(bsBelArt, 2) + KeyStr(bsBelNr, 8), 28);
            }
            return recLuBelegStatus;
        }
        /// <summary>
        /// Same lookup, taking project, type and number from the document's x_ fields.
        /// </summary>
        private IStatusfelder luBelegStatus2(IBelege recAmvz, string bsStatus)
        {
            return luBelegStatus(recAmvz.x_PRJNR, recAmvz.x_BELEGART, recAmvz.x_BELEGNR, bsStatus);
        }
        /// <summary>
        /// Sets an integer status on a document. An existing entry is always updated, even to 0,
        /// while a missing entry is created only for a non-zero value, so zeros never add rows.
        /// </summary>
        private void setBelegStatusI(IBelege recAmvz, string bsStatus, int nWert)
        {
            IStatusfelder recTmp;
            // Unlike luBelegStatus2, this lookup reads the document's m_ fields.
            recTmp = luBelegStatus(recAmvz.m_PRJNR, recAmvz.m_BELEGART, recAmvz.m_BELEGNR, bsStatus);
            if (recTmp.Recno != 0)
            {
                recTmp.o_StWertI = SYSTEM.CastLong(nWert);
                recTmp.Update();
            }
            else if (SYSTEM.CastLong(nWert) != 0)
            {
                recTmp.o_PrjNr = recAmvz.m_PRJNR;
                recTmp.o_BelArt = recAmvz.m_BELEGART;
                recTmp.o_BelNr = recAmvz.m_BELEGNR;
                recTmp.o_StatId = KeyStr(bsStatus, 10);
                recTmp.o_StWertI = SYSTEM.CastLong(nWert);
                recTmp.Insert();
            }
        }
        /// <summary>
        /// Returns recLuBelegStatus positioned on an address-level status entry, meaning one with
        /// an empty project. It searches key 0 with the number padded to 23 plus the status padded
        /// to 10 only when the record does not already hold that address and status. It shares the
        /// record with luBelegStatus, so a lookup through either one moves what the other sees.
        /// </summary>
        private IStatusfelder luDestStatus(string bsKdNr, string bsStatus)
        {
            if ((recLuBelegStatus.m_PrjNr != "") || (recLuBelegStatus.m_KdNr != bsKdNr) || (recLuBelegStatus.m_StatId != bsStatus))
            {
                recLuBelegStatus.CurrentKey = 0;
                recLuBelegStatus.FindFirst(KeyStr(bsKdNr, 23) + KeyStr(bsStatus, 10), 33);
            }
            return recLuBelegStatus;
        }
        /// <summary>
        /// Sets a text status for an address: the entry is inserted when the lookup found nothing
        /// (Recno 0) and updated otherwise.
        /// </summary>
        private void setDestStatusC(string bsKdNr, string bsStatus, string bsValue)
        {
            luDestStatus(bsKdNr, bsStatus);
            if (recLuBelegStatus.Recno == 0)
            {
                recLuBelegStatus.o_KdNr = bsKdNr;
                recLuBelegStatus.o_PrjNr = "";
                recLuBelegStatus.o_StatId = bsStatus;
                recLuBelegStatus.o_StText = bsValue;
                recLuBelegStatus.Insert();
            }
            else
            {
                recLuBelegStatus.o_StText = bsValue;
                recLuBelegStatus.Update();
            }
        }
        /// <summary>
        /// Builds the list of 100 construction phase texts once and keeps it in m_BauPhaseList.
        /// Position n in the list holds the text of the entry "SYSPRJSTAT_nn", nn being the
        /// two-digit phase. Semicolons inside the texts become commas so they cannot split the
        /// list. The rebuild only happens while the cache is "", and a built list always holds at
        /// least the 100 separators.
        /// </summary>
        private string GetBauPhaseList()
        {
            IZusatztexte recTmp;
            int nLoop;
            string cPhase;
            string cKey;

            if (m_BauPhaseList == "")
            {
                recTmp = Create_Zusatztexte();
                for (nLoop = 0; nLoop < 100; nLoop++)
                {
                    // The phase is turned into two digits: 7 becomes "07" and 42 stays "42".
                    cPhase = Right(("0" + CStr(nLoop)), 2);
                    cKey = KeyStr(("SYSPRJSTAT_" + cPhase), 18);
                    recTmp.CurrentKey = 0;
                    recTmp.FindFirst(cKey, 18);
                    m_BauPhaseList = m_BauPhaseList + Replace(recTmp.m_Text42, ";", ",") + ";";
                }
            }
            return m_BauPhaseList;
        }
        /// <summary>
        /// Returns the text of a phase by taking token nPhase from the cached list, with the same
        /// index that SelectBauPhase uses.
        /// </summary>
        private string GetBauPhaseText(int nPhase)
        {
            return SYSTEM.Token(GetBauPhaseList(), nPhase, ASC(";"));
        }
        /// <summary>
        /// Shows a popup of the non-empty phases with menu ids 1000 plus the phase and returns the
        /// phase chosen. Phase 0 is always offered, as "(leer)" when it has no text. Choosing id
        /// 1003 returns 3, while cancel (100) or any id below 1000 returns nPhaseDefault.
        /// </summary>
        private int SelectBauPhase(object paramControl, int nPhaseDefault)
        {
            int dest;
            string cMenu;
            string cPhase;
            int nLoop;
            int nChoice;
            dest = 0;
            cMenu = "";
            for (nLoop = 0; nLoop < 100; nLoop++)
            {
                cPhase = SYSTEM.Token(GetBauPhaseList(), nLoop, ASC(";"));
                if ((nLoop == 0) && (cPhase == ""))
                {
                    cPhase = "(leer)";
                }
                if (cPhase != "")
                {
                    cMenu = cMenu + CStr(nLoop + 1000) + " " + cPhase + ";";
                }
            }
            cMenu += "-;100 Abbrechen;";
            nChoice = GetMenuChoice(cMenu);
            if (nChoice >= 1000)
            {
                dest = nChoice - 1000;
            }
            else
            {
                dest = nPhaseDefault;
            }
            return dest;
        }
        /// <summary>
        /// Sets a timer's interval only when the subform has a timer control with that id;
        /// otherwise the call does nothing.
        /// </summary>
        private void TimerControl_SetIntervall(craftsBase.Interfaces.ICraftsSubForm oSubform, int nControlID, int nIntervall)
        {
            if (!ReferenceEquals(oSubform.GetTimerControl(nControlID), null))
            {
                oSubform.GetTimerControl(nControlID).SetIntervall(nIntervall);
            }
        }
        /// <summary>
        /// Starts the timer control with that id if the subform has one, and does nothing
        /// otherwise.
        /// </summary>
        private void TimerControl_Start(craftsBase.Interfaces.ICraftsSubForm oSubform, int nControlID)
        {
            if (!ReferenceEquals(oSubform.GetTimerControl(nControlID), null))
            {
                oSubform.GetTimerControl(nControlID).Start();
            }
        }
    }
    #endregion
}
