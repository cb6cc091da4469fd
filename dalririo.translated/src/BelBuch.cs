/*
 * Posts invoice documents into a journal and keeps their payment-tracking rows current, and also
 * runs the journal and debtor-account exports. InKladdeVerbuchenEx is the entry point for posting.
 * It loads a document by record number and checks its flags, then refreshes the ZahlBelege row
 * through MahnwesenAktualisieren and recalculates the VAT sums. Beleg_Kontieren then writes the
 * journal lines: Debitor_Kontieren books one debtor line per VAT sum, and Root_AbKontieren and
 * Childs_Abkontieren split revenue across accounts and cost centres. Three VAT cursors are shared
 * between these methods, created on first use and cleared by OnInit and OnDestroy.
 * FindDefaultMwstKennzeichen leaves recMwstKennzeichen positioned on its match, so it must return
 * true before callers read that cursor.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Modules;
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using saRecordLib;
using saXmlHtmlParser;

namespace dalririo.translated {

    /// <summary>
    /// Exposed to COM with no generated class interface, so COM callers reach it only through
    /// IBelBuch; the fixed Guid gives the class a stable COM identity.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("7435426d-10c0-4b3a-9ca3-bf8000043851")]
    [ComVisible(true)]
    public class BelBuch : CDalriRio, IBelBuch {


        /// <summary>
        /// Only hands the form module to the base class. The fibu fields below keep their defaults
        /// until DalriRioMain runs DoInitialize.
        /// </summary>
        public BelBuch(craftsBase.Modules.CVbsFormModule param_Form) : base(param_Form) {
        }

        /// <summary>
        /// Filled from option 6100 in DoInitialize. It selects the branch in LocalFibuExport and
        /// the label in GetExternalFibuName, and the value 6 makes T3FibuExport skip the local
        /// export entirely.
        /// </summary>
        public int m_FibuType { get; set; }
        /// <summary>
        /// This flag and the five below are derived once in DoInitialize. They are public and
        /// settable, and nothing recomputes them, so code that changes m_FibuType later must also
        /// keep these flags consistent.
        /// </summary>
        public bool m_IsDatevFibu { get; set; }
        public bool m_IsObdedexFibu { get; set; }
        public bool m_IsIstVersteuerer { get; set; }
        public bool m_IsImmerDirect { get; set; }
        public bool m_IsMitVerdichtung { get; set; }
        public bool m_IsVerbExtern { get; set; }
        /// <summary>
        /// A shared cursor over the per-document VAT sums. Debitor_Kontieren and
        /// InKladdeVerbuchenEx create it on first use, and OnInit and OnDestroy reset it to null.
        /// </summary>
        public craftsMgt.Database.IBelegMwstSummen recMwstSummen { get; set; }
        /// <summary>
        /// Holds the VAT code record last found by FindDefaultMwstKennzeichen. Debitor_Kontieren
        /// and Root_AbKontieren read its current record right after a true result.
        /// FindMwstKennzeichen only clones it, so it does not move this position.
        /// </summary>
        public craftsMgt.Database.IMwstKennzeichen recMwstKennzeichen { get; set; }
        /// <summary>
        /// Used only by FindMwstKennzeichen, which checks through it that the document carries a
        /// given code and booking group.
        /// </summary>
        public craftsMgt.Database.IBelegMwstKennzeichen recBelegMwstKennzeichen { get; set; }
        /// <summary>
        /// Created once in InKladdeVerbuchenEx and reused for every later document. OnInit clears
        /// it; OnDestroy leaves it set.
        /// </summary>
        public BelegMwstSummenCalc oMwstCalc { get; set; }

        // "Main" of project "XXX.(global)"
        public override void DalriRioMain() {
            // Loads the option-driven flags. The export and Is… methods read these fields, so they
            // return defaults until this has run.
            DoInitialize();

        }

        private BelBuch ThisObject() { // Hack-Funktion zur Verbesserung der Segregation im generierten Code
            return this;
        }

        // MahnwesenAktualisieren of class "(global)"
        public bool MahnwesenAktualisieren(object Bel, bool bUpdateClosed, bool bInteractive) { // shim
            // Unwraps the untyped COM argument into a typed document record around the same inner
            // record. A null argument becomes null, and any other object must be an IsaRecord,
            // otherwise the cast throws InvalidCastException.
            return private_MahnwesenAktualisieren(Bel == null ? null : new craftsMgt.Database.CBelege(((IsaRecord)Bel).innerRecord), bUpdateClosed, bInteractive);
        }
        /// <summary>
        /// Returns true when the ZahlBelege table does not exist, so callers treat "no payment
        /// tracking" as success. It returns false for an empty document, for a closed row that may
        /// not be reopened, or when the user declines. Otherwise it inserts or updates the row and
        /// returns true.
        /// </summary>
        private bool private_MahnwesenAktualisieren(craftsMgt.Database.IBelege Bel, bool bUpdateClosed, bool bInteractive) {
            craftsMgt.Database.IZahlBelege recZahl;
            craftsMgt.Database.IBelAdresse recBelAddr;
            string bsKey = "";
            bool bExist = false;
            string bsKonto = "";
            string bsLbl = "";
            string bsMsg = "";
            // This check runs before any record object is created, so a system without the table
            // does no work at all.
            if (!BSH.TestTable("ZahlBelege")) {
                return true;
            }
            recZahl = Create_ZahlBelege();
            recBelAddr = Create_BelAdresse();
            if (SYSTEM.IsEmpty(Bel)) {
                return false;
            }
            recZahl.CurrentKey = 0;
            // The key joins project, document type and document number in widths 8, 2 and 8. Its
            // 18 characters are exactly the prefix length that FindFirst compares below.
            bsKey = KeyStr(Bel.m_PRJNR, 8) + KeyStrR(Bel.m_BELEGART, 2) + KeyStrR(Bel.m_BELEGNR, 8);
            if (!recZahl.FindFirst(bsKey, 18)) {
                bExist = false;
                // New row: the buffer is positioned at record 0 and seeded with an open status,
                // dunning level 1, plan "00" and nothing paid. The block after the if/else fills
                // the remaining fields before the Insert.
                recZahl.SeekTo(0);
                recZahl.o_Status = " ";
                recZahl.o_PRJNR = Bel.m_PRJNR;
                recZahl.o_BELART = Bel.m_BELEGART;
                recZahl.o_BELNR = Bel.m_BELEGNR;
                recZahl.o_MahnStufe = 1;
                recZahl.o_MahnPlan = "00";
                recZahl.o_BezahltSum = 0;
            } else {
                bExist = true;
                // A non-blank status marks a row as closed. Reopening needs bUpdateClosed, and in
                // interactive mode also a "Yes" from the dialog. A non-interactive call with
                // bUpdateClosed set reopens the row without asking.
                if (RTrim(recZahl.m_Status) != "") {
                    if (!bUpdateClosed) {
                        return false;
                    }
                    if (bInteractive) {
                        bsLbl = Bel.m_BELARTTEXT + " " + Bel.m_BELEGNR + " reaktivieren?";
                        bsMsg = Bel.m_BELARTTEXT + " " + Bel.m_BELEGNR + " ist in der Zahlungsüberwachung bereits abgeschlossen.";
                        if ("Yes" != Confirm2("YesNo", bsLbl, bsMsg)) {
                            return false;
                        }
                    }
                }
            }
            // These fields are refreshed on every call, for new and existing rows alike. Resetting
            // the status to blank is what reopens a closed row.
            recZahl.o_ADRESSNR = Bel.m_KDNR;
            recZahl.o_Waehrung = Bel.m_WAEHRUNG;
            recZahl.o_Eurokurs = Bel.m_KURSZUEURO;
            recZahl.o_Vorhaben = Bel.m_VORHABEN;
            recZahl.o_Betreff1 = Bel.m_BETREFF1;
            recZahl.o_Name1 = Bel.m_NAME1;
            recZahl.o_Status = " ";
            bsKonto = "";
            recBelAddr.CurrentKey = 0;
            // Looks for the document's address row with suffix "0" (18 + 1 = 19 characters). When
            // it exists, its fibu account, destination debtor number and name replace the values
            // copied from the document.
            if (recBelAddr.FindFirst(KeyStr(bsKey, 18) + "0", 19)) {
                bsKonto = recBelAddr.m_FibuKonto;
                recZahl.o_ADRESSNR = recBelAddr.m_DestDebNr;
                recZahl.o_Name1 = recBelAddr.m_Name1;
            }
            // The account falls back from the address row, to the DebitorDifferenz entry in the
            // INI file, to a fixed account string. LTrim makes an all-blank value count as empty
            // at each step.
            if (LTrim(bsKonto) == "") {
                bsKonto = SYSTEM.GetProfileString(".\\HWPCOLOR.INI", "FibuExport", "DebitorDifferenz");
            }
            if (LTrim(bsKonto) == "") {
                bsKonto = "59999   ";
            }
            recZahl.o_DebKonto = bsKonto;
            recZahl.o_SkontoTage = Bel.m_SKONTOTAGE;
            recZahl.o_SkontoSatz = Bel.m_SKONTOSATZ;
            // The document date is built from the day, month and year fields. The discount date is
            // that date plus SKONTOTAGE, computed by DateCalc from the just-stored BELDATUM.
            recZahl.o_BELDATUM = BSH.DateStr(Bel.m_TAG + "." + Bel.m_MONAT + "." + Bel.m_JAHR);
            recZahl.o_SDatum = BSH.DateCalc(recZahl.m_BELDATUM, Bel.m_SKONTOTAGE);

            // A new row was seeded with level 1, so it always gets a due date. An existing row
            // that has already reached dunning level 2 or higher keeps its earlier due date when
            // the document is posted again.
            if (recZahl.m_MahnStufe <= 1) {
                recZahl.o_FDatum = BSH.DateCalc(recZahl.m_BELDATUM, Bel.m_FAELLTAGE);
                recZahl.o_Faelligkeit = Bel.m_FAELLTAGE;
            }

            recZahl.o_MwstSatz = Bel.m_MWSTSATZ;
            // Document type 2 is stored with negated amounts. For example, Brutto 119, Netto 100
            // and Mwst 19 become -119, -100 and -19, and the dunning level is forced to 0.
            if (SYSTEM.CastLong(Bel.m_BELEGART) == 2) {
                recZahl.o_Brutto = 0 - Bel.m_BRUTTO;
                recZahl.o_Netto = 0 - Bel.m_NETTO;
                recZahl.o_Mwst = 0 - Bel.m_MWST;
                recZahl.o_MahnStufe = 0; // keine Mahnungen für Gutschriften
            } else {
                recZahl.o_Brutto = Bel.m_BRUTTO;
                recZahl.o_Netto = Bel.m_NETTO;
                recZahl.o_Mwst = Bel.m_MWST;
            }
            // bExist was set by the initial lookup, so a row found there is updated and a missing
            // one is inserted once.
            if (bExist) {
                recZahl.Update();
            } else {
                recZahl.Insert();
            }
            return true;
        }

        // Beleg_Kontieren of class "(global)"
        private craftsMgt.Database.IKladdenZeile Beleg_Kontieren(craftsMgt.Database.IBelege recAmvz) {
            string bsBelegKey = "";
            craftsMgt.Database.IBelPos recRoot;
            string bsDebKonto = "";
            craftsMgt.Database.IBelAdresse recBelAddr;
            craftsMgt.Database.IKontenplan recFibuAddr;
            bool bBedAHMinus = false;
            craftsMgt.Database.IKladdenZeile retKladdenZeile;
            // The type is padded with KeyStr here, as in the other booking methods, so this key
            // and those built there share one layout.
            bsBelegKey = KeyStr(recAmvz.m_PRJNR, 8) + KeyStr(recAmvz.m_BELEGART, 2) + KeyStr(recAmvz.m_BELEGNR, 8);
            recRoot = Create_BelPos(false);
            recRoot.CurrentKey = 5;
            // Index 5 orders positions by parent reference. Starting at parent "000000" walks the
            // top-level positions of the document until the one whose SatzArt is BSA_LVROOT.
            recRoot.FindFirst(bsBelegKey + "000000", 24);
            // The loop stops when it leaves the document, when it leaves the top level, or when it
            // reaches the root. The check below tells the root case apart from the other two.
            while (GehoertZuAmvz(recAmvz, recRoot) && recRoot.m_ParentRef == "000000" && recRoot.m_SatzArt != BSA_LVROOT) {
                recRoot.GoNext();
            }
            if (!GehoertZuAmvz(recAmvz, recRoot) || recRoot.m_SatzArt != BSA_LVROOT) {
                return null;
            }
            // The document's DEBKONTO is only the starting value; an address row with suffix "0"
            // overrides it.
            bsDebKonto = recAmvz.m_DEBKONTO;
            // Rem -- Interne Adresse verwenden
            recBelAddr = Create_BelAdresse();
            if (recBelAddr.FindFirst(bsBelegKey + "0", 19)) {
                bsDebKonto = recBelAddr.m_FibuKonto;
            }
            // Without a debtor account nothing is booked. Returning null makes InKladdeVerbuchenEx
            // leave the document unposted.
            if (LTrim(bsDebKonto) == "") {
                return null;
            }
            // The chosen account is put into the address buffer so that the account-plan step and
            // Debitor_Kontieren read it from there. No Update follows, so the address table itself
            // is not changed.
            recBelAddr.o_FibuKonto = bsDebKonto;
            recFibuAddr = Create_Kontenplan();
            // The account-plan key is "P" plus the account in 8 characters. A missing personal
            // account is inserted, an existing one is updated, and both get VkzDatev 1, the mark
            // that AdressenAnDatev selects for export.
            if (!recFibuAddr.FindFirst("P" + KeyStr(recBelAddr.m_FibuKonto, 8), 9)) {
                recFibuAddr.o_Typ = "P";
                recFibuAddr.o_Konto = recBelAddr.m_FibuKonto;
                recFibuAddr.o_Name = recBelAddr.m_Name1;
                recFibuAddr.o_VkzDatev = 1;
                recFibuAddr.Insert();
            } else {
                recFibuAddr.o_VkzDatev = 1;
                recFibuAddr.Update();
            }

            // The modulo looks only at the last digit of the type, so type 12 gives 12 % 10 = 2.
            // This flag then becomes bInvertAmount for every line, but only while option 6246 is
            // 0.
            bBedAHMinus = SYSTEM.CastLong(recAmvz.m_BELEGART) % 10 == 2 && BSH.GetFs99OptLong(6246) == 0;
            retKladdenZeile = Debitor_Kontieren(recAmvz, recBelAddr, recRoot, bBedAHMinus);
            // Types ending in 3 get only debtor lines. For all other types the revenue split is
            // booked, and it recurses into child positions when the header extension's RWegRoot is
            // greater than 1.
            if (SYSTEM.CastLong(recAmvz.m_BELEGART) % 10 != 3) {
                var recKopfExt = Create_BelKopfExt();
                recKopfExt.FindFirst(bsBelegKey, 18);
                Root_AbKontieren(recAmvz, recRoot, recKopfExt.m_RWegRoot > 1, bBedAHMinus);
            }
            return retKladdenZeile;
        }

        // Debitor_Kontieren of class "(global)"
        private craftsMgt.Database.IKladdenZeile Debitor_Kontieren(craftsMgt.Database.IBelege recAmvz, craftsMgt.Database.IBelAdresse recBelAddr, craftsMgt.Database.IBelPos recRoot, bool bInvertAmount) {
            craftsMgt.Database.IKladdenZeile retKladdenZeile;
            string bsBelegKey = "";
            bool bTeilrechnung = false;
            bool bJoined = false;
            bsBelegKey = KeyStr(recAmvz.m_PRJNR, 8) + KeyStr(recAmvz.m_BELEGART, 2) + KeyStr(recAmvz.m_BELEGNR, 8);
            bTeilrechnung = SYSTEM.CastLong(recAmvz.m_BELEGART) % 10 == 3;
            bJoined = false;
            retKladdenZeile = null;
            if (SYSTEM.IsEmpty(recMwstSummen)) {
                recMwstSummen = Create_BelegMwstSummen(false);
            }
            recMwstSummen.CurrentKey = 0;
            // The search starts at the first "G" row. The loop then runs on through every
            // following sum row of the same document, whatever its area.
            if (!recMwstSummen.FindFirst(bsBelegKey + "G", 19))
                return retKladdenZeile;
            // The attachment is looked up once and then stamped onto every inserted line.
            craftsMgt.Database.IFileRef recFileRef = GetAttachmentFileRef(recAmvz);
            while (GehoertZuAmvz(recAmvz, recMwstSummen)) {
                // The default-code check runs before the area filter, so a sum row in an area that
                // is not booked still stops the whole method if its category has no default.
                if (!FindDefaultMwstKennzeichen(recAmvz, recMwstSummen.m_MWStKateg)) {
                    retKladdenZeile = null;
                    Confirm("", "Kein Standardfall für MWSt-Kategorie=" + recMwstSummen.m_MWStKateg + " definiert.");
                    return retKladdenZeile;
                }
                if (recMwstSummen.m_Bereich == "G" || recMwstSummen.m_Bereich == "O" || recMwstSummen.m_Bereich == "P") {
                    var recKladdenZeile = NeueKladdenZeile(recAmvz, recRoot);
                    // Only the first line built is unjoined and returned. Every later line of the
                    // document is marked as joined to it.
                    recKladdenZeile.o_Joined = bJoined;
                    recKladdenZeile.o_BuText = recKladdenZeile.m_BuText + " " + recAmvz.m_BETREFF1;
                    if (!bJoined) {
                        retKladdenZeile = recKladdenZeile;
                    }
                    bJoined = true;
                    // By default the debtor lines carry negated sums. For example, Brutto 119,
                    // MWSt 19 and Netto 100 are stored as -119, -19 and -100, and stored with
                    // positive signs when bInvertAmount is set.
                    recKladdenZeile.o_Betrag = IIF(bInvertAmount, recMwstSummen.m_Brutto, 0 - recMwstSummen.m_Brutto);
                    recKladdenZeile.o_MWSt = IIF(bInvertAmount, recMwstSummen.m_MWSt, 0 - recMwstSummen.m_MWSt);
                    recKladdenZeile.o_Netto = IIF(bInvertAmount, recMwstSummen.m_Netto, 0 - recMwstSummen.m_Netto);
                    recKladdenZeile.o_Typ = "S";
                    recKladdenZeile.o_UStSatz = recMwstKennzeichen.m_Satz;
                    // The account, key and VAT account are chosen by area: G uses the general
                    // accounts, O the deduction account with no key and no VAT account, and P the
                    // down-payment accounts. For an invoice whose type ends in 3, the
                    // partial-invoice accounts replace all of them.
                    switch (recMwstSummen.m_Bereich) {
                        case "G":
                            // IIF is an ordinary method call, so both of its arguments are
                            // evaluated; both getters run and one result is discarded.
                            recKladdenZeile.o_Kto = IIF(bTeilrechnung, GetKontoTeilr(recMwstKennzeichen), GetKontoAllg(recMwstKennzeichen));
                            recKladdenZeile.o_SchlDatev = IIF(bTeilrechnung, GetSchlTRDat(recMwstKennzeichen), GetSchlDatev(recMwstKennzeichen));
                            recKladdenZeile.o_KtoUSt = IIF(bTeilrechnung, GetKontoTRUSt(recMwstKennzeichen), GetKontoUSt(recMwstKennzeichen));
                            break;
                        case "O":
                            recKladdenZeile.o_Kto = IIF(bTeilrechnung, GetKontoTeilr(recMwstKennzeichen), GetKontoAbzug(recMwstKennzeichen));
                            recKladdenZeile.o_SchlDatev = IIF(bTeilrechnung, GetSchlTRDat(recMwstKennzeichen), "");
                            recKladdenZeile.o_KtoUSt = IIF(bTeilrechnung, GetKontoTRUSt(recMwstKennzeichen), "");
                            break;
                        case "P":
                            recKladdenZeile.o_BuText = "Anzahlung(en) gefordert";
                            recKladdenZeile.o_Kto = IIF(bTeilrechnung, GetKontoTeilr(recMwstKennzeichen), GetKontoAnzah(recMwstKennzeichen));
                            recKladdenZeile.o_SchlDatev = IIF(bTeilrechnung, GetSchlTRDat(recMwstKennzeichen), GetSchlAZDat(recMwstKennzeichen));
                            recKladdenZeile.o_KtoUSt = IIF(bTeilrechnung, GetKontoTRUSt(recMwstKennzeichen), GetKontoAZUSt(recMwstKennzeichen));
                            break;
                    }
                    // The contra side is the personal debtor account that Beleg_Kontieren placed
                    // in the address buffer.
                    recKladdenZeile.o_GK_Typ = "P";
                    recKladdenZeile.o_GK_Kto = recBelAddr.m_FibuKonto;
                    recKladdenZeile.o_Faellig = recAmvz.m_FAELLTAGE;
                    recKladdenZeile.o_SkoFrist = recAmvz.m_SKONTOTAGE;
                    recKladdenZeile.o_SkoSatz = recAmvz.m_SKONTOSATZ;
                    recKladdenZeile.o_Name1 = recBelAddr.m_Name1;
                    recKladdenZeile.o_Name2 = recBelAddr.m_Name2;
                    recKladdenZeile.o_Strasse = recBelAddr.m_Strasse;
                    recKladdenZeile.o_Plz = recBelAddr.m_Plz;
                    recKladdenZeile.o_Ort = recBelAddr.m_Ort;
                    // A line is inserted only when its amount, formatted to two decimals, is not
                    // "0,00". An amount of 0.004 is therefore dropped, although the first line is
                    // still returned even when it was not inserted.
                    if (LTrim(SYSTEM.FormatDouble(recKladdenZeile.m_Betrag, 12, 2)) != "0,00") {
                        if (!SYSTEM.IsEmpty(recFileRef)) {
                            recKladdenZeile.o_AttStamp = recFileRef.m_FileStamp;
                            // For example, document number "  4711" with file extension "pdf"
                            // gives the name "AR-4711.pdf".
                            recKladdenZeile.o_AttName = "AR-" + LTrim(recAmvz.m_BELEGNR) + "." + recFileRef.m_Extension;
                        }
                        recKladdenZeile.Insert();
                    }

                }

                recMwstSummen.GoNext();
            }
            return retKladdenZeile;
        }

        // Root_AbKontieren of class "(global)"
        private void Root_AbKontieren(craftsMgt.Database.IBelege recAmvz, craftsMgt.Database.IBelPos recRoot, bool bRekursiv, bool bInvertAmount) {
            string bsBelegKey = "";
            string bsRootBuchGrp = "";
            string bsKey = "";
            bsBelegKey = KeyStr(recAmvz.m_PRJNR, 8) + KeyStr(recAmvz.m_BELEGART, 2) + KeyStr(recAmvz.m_BELEGNR, 8);
            // This default booking group is used for split rows that have no group of their own,
            // and it is passed down to the children as their inherited group.
            bsRootBuchGrp = FindDefBuchGrp(recAmvz, recRoot);
            craftsMgt.Database.IMwstKennzeichen recRootMwstKz;
            craftsMgt.Database.IBelPosMwstSplit recMwstSplit = Create_BelPosMwstSplit(false);
            // The 18-character document key plus the 6-character RefKey make up the 24 characters
            // compared here.
            recMwstSplit.FindFirst(bsBelegKey + recRoot.m_RefKey, 24);
            // Only areas sorting at or before "G" are booked. The loop ends at the first row past
            // "G", so the split rows must come in key order by area.
            while (GehoertZuAmvz(recAmvz, recMwstSplit) && recMwstSplit.m_RefKey == recRoot.m_RefKey && StringCompare(recMwstSplit.m_Bereich, "G") <= 0) {
                if (recMwstSplit.m_Betrag != 0) {
                    bsKey = recMwstSplit.m_BuchGrp;
                    if (bsKey == "") {
                        bsKey = bsRootBuchGrp;
                    }
                    // A miss returns null, and that split row is skipped without any message.
                    recRootMwstKz = FindMwstKennzeichen(bsBelegKey, recMwstSplit.m_KzMwst, bsKey);
                    if (!SYSTEM.IsEmpty(recRootMwstKz)) {
                        // This call positions the shared recMwstKennzeichen on the document's
                        // default code for the category. It is then handed over as recBelegMwstKz,
                        // so the order of the two lookups matters.
                        if (FindDefaultMwstKennzeichen(recAmvz, recRootMwstKz.m_MWStKateg)) {
                            Root_SplitAbKontieren(recAmvz, recRoot, recMwstSplit, recRootMwstKz, recMwstKennzeichen, bInvertAmount);
                        }
                    }
                }
                recMwstSplit.GoNext();
            }
            if (bRekursiv) {
                Childs_Abkontieren(recAmvz, recRoot, bsRootBuchGrp, bInvertAmount);
            }
        }

        // Childs_Abkontieren of class "(global)"
        private void Childs_Abkontieren(craftsMgt.Database.IBelege recAmvz, craftsMgt.Database.IBelPos recParent, string bsBuchGrp, bool bInvertAmount) {
            craftsMgt.Database.IBelPos recDetail;
            craftsMgt.Database.IBelPosMwstSplit recMwstSplit;
            craftsMgt.Database.IMwstKennzeichen recRootMwstKz;
            string bsPosBuchGrp = "";
            string bsBelegKey = "";
            recDetail = recParent.CreateNewInstance();
            // This key comes from the parent's own fields and is used for the split and VAT-code
            // lookups. The FindFirst below builds the same layout from the document record.
            bsBelegKey = KeyStr(recParent.m_PrjNr, 8) + KeyStr(recParent.m_BelArt, 2) + KeyStr(recParent.m_BelNr, 8);
            recDetail.CurrentKey = 5;
            recDetail.FindFirst(KeyStr(recAmvz.m_PRJNR, 8) + KeyStr(recAmvz.m_BELEGART, 2) + KeyStr(recAmvz.m_BELEGNR, 8) + recParent.m_RefKey, 24);
            while (GehoertZuAmvz(recAmvz, recDetail) && recDetail.m_ParentRef == recParent.m_RefKey) {
                if (recDetail.m_SatzArt == BSA_TITEL) {
                    // && binds tighter than ||, so this reads as (KTR set and different) or (KST
                    // set and different). For example, a child with KTR "", KST "K2" under a
                    // parent with KST "K1" qualifies.
                    if (recDetail.m_Ktr != "" && recDetail.m_Ktr != recParent.m_Ktr || recDetail.m_Kst != "" && recDetail.m_Kst != recParent.m_Kst) {
                        recMwstSplit = Create_BelPosMwstSplit(false);
                        recMwstSplit.FindFirst(bsBelegKey + recDetail.m_RefKey, 24);
                        while (GehoertZuAmvz(recAmvz, recMwstSplit) && recMwstSplit.m_RefKey == recDetail.m_RefKey && StringCompare(recMwstSplit.m_Bereich, "G") <= 0) {
                            if (recMwstSplit.m_Betrag != 0) {
                                bsPosBuchGrp = recMwstSplit.m_BuchGrp;
                                // The booking group falls back from the split row, to the title
                                // position, to the group inherited from above.
                                if (bsPosBuchGrp == "") {
                                    bsPosBuchGrp = recDetail.m_BuchGrp;
                                }
                                if (bsPosBuchGrp == "") {
                                    bsPosBuchGrp = bsBuchGrp;
                                }
                                recRootMwstKz = FindMwstKennzeichen(bsBelegKey, recMwstSplit.m_KzMwst, bsPosBuchGrp);
                                if (!SYSTEM.IsEmpty(recRootMwstKz)) {
                                    KstKtr_SplitAbKontieren(recAmvz, recParent, recDetail, recMwstSplit, recRootMwstKz, bInvertAmount);
                                }
                            }
                            recMwstSplit.GoNext();
                        }
                    }
                    bsPosBuchGrp = IIF(recDetail.m_BuchGrp != "", recDetail.m_BuchGrp, bsBuchGrp);
                    // The inherited KTR and KST are written only into this buffer; no Update
                    // follows. This lets grandchildren compare against the effective values while
                    // the table keeps its blanks.
                    if (recDetail.m_Ktr == "") {
                        recDetail.o_Ktr = recParent.m_Ktr;
                    }
                    if (recDetail.m_Kst == "") {
                        recDetail.o_Kst = recParent.m_Kst;
                    }
                    // The recursive call only reads recDetail's fields and moves its own new
                    // instance, so the GoNext below continues from this child.
                    Childs_Abkontieren(recAmvz, recDetail, bsPosBuchGrp, bInvertAmount); // Rekursiv
                }
                recDetail.GoNext();
            }
        }

        // Root_SplitAbKontieren of class "(global)"
        private void Root_SplitAbKontieren(craftsMgt.Database.IBelege recAmvz, craftsMgt.Database.IBelPos recRoot, craftsMgt.Database.IBelPosMwstSplit recMwstSplit, craftsMgt.Database.IMwstKennzeichen recRootMwstKz, craftsMgt.Database.IMwstKennzeichen recBelegMwstKz, bool bInvertAmount) // Kontierung der Root-Position (/BelPos.Satzart==M)
        {
            double Betrag = 0;
            string bsGKonto = "";
            string bsText = "";
            Betrag = recMwstSplit.m_Betrag;
            bsGKonto = recRootMwstKz.m_KtoSonst;
            if (recBelegMwstKz.m_BuchGrp != recRootMwstKz.m_BuchGrp) {
                bsGKonto = GetAufteilungsKonto();
                bsText = "BG-" + recBelegMwstKz.m_BuchGrp + " auflösen nach BG-" + recRootMwstKz.m_BuchGrp;
                // Betrag
                ErloesAnteilAbKontieren(recAmvz, recRoot, GetKontoAllg(recBelegMwstKz), bsGKonto, 0 - Betrag, bsText, bInvertAmount);
            }

            // Lohnanteil
            if (TestBetrag(recMwstSplit.m_Lohn) && GetKontoLohn(recRootMwstKz) != bsGKonto) {
                // Each booked share is subtracted here so that only the unassigned rest reaches
                // the general account below.
                Betrag = Betrag - recMwstSplit.m_Lohn;
                bsText = "BG-" + recRootMwstKz.m_BuchGrp + " Lohn " + LTrim(recRoot.m_PosNr + " " + recRoot.m_Ktxt1);
                ErloesAnteilAbKontieren(recAmvz, recRoot, GetKontoLohn(recRootMwstKz), bsGKonto, recMwstSplit.m_Lohn, bsText, bInvertAmount);
            }

            // Materialanteil
            if (TestBetrag(recMwstSplit.m_Mat) && GetKontoMat(recRootMwstKz) != bsGKonto) {
                Betrag = Betrag - recMwstSplit.m_Mat;
                bsText = "BG-" + recRootMwstKz.m_BuchGrp + " Mat. " + LTrim(recRoot.m_PosNr + " " + recRoot.m_Ktxt1);
                ErloesAnteilAbKontieren(recAmvz, recRoot, GetKontoMat(recRootMwstKz), bsGKonto, recMwstSplit.m_Mat, bsText, bInvertAmount);
            }

            // Rabattanteil
            if (TestBetrag(recMwstSplit.m_Rabatt) && GetKontoRab(recRootMwstKz) != bsGKonto) {
                Betrag = Betrag - recMwstSplit.m_Rabatt;
                bsText = "BG-" + recRootMwstKz.m_BuchGrp + " Rabatt " + LTrim(recRoot.m_PosNr + " " + recRoot.m_Ktxt1);
                ErloesAnteilAbKontieren(recAmvz, recRoot, GetKontoRab(recRootMwstKz), bsGKonto, recMwstSplit.m_Rabatt, bsText, bInvertAmount);
            }

            // Erloesanteil allgemein
            if (TestBetrag(Betrag) && GetKontoAllg(recRootMwstKz) != bsGKonto) {
                bsText = "BG-" + recRootMwstKz.m_BuchGrp + " " + LTrim(recRoot.m_PosNr + " " + recRoot.m_Ktxt1);
                ErloesAnteilAbKontieren(recAmvz, recRoot, GetKontoAllg(recRootMwstKz), bsGKonto, Betrag, bsText, bInvertAmount);
            }
        }

        // KstKtr_SplitAbKontieren of class "(global)"
        private void KstKtr_SplitAbKontieren(craftsMgt.Database.IBelege recAmvz, craftsMgt.Database.IBelPos recParent, craftsMgt.Database.IBelPos recChild, craftsMgt.Database.IBelPosMwstSplit recMwstSplit, craftsMgt.Database.IMwstKennzeichen recMwstKz, bool bInvertAmount) // Kontierung der Abweichung von/nach irgendeinem KST/KTR (/BelPos.Satzart<>M)
        {
            string Buchungstext = "";
            string ZusaetzlicherText = "";
            string bsText = "";
            double Betrag = 0;
            Buchungstext = "BG-" + recMwstKz.m_BuchGrp + " " + recChild.m_PosNr;
            ZusaetzlicherText = "";
            // An empty KTR or KST is inherited before the comparison, so only a real difference
            // appears in the booking text as "KTR a nach b" or "KST a nach b".
            if (recChild.m_Ktr == "") {
                recChild.o_Ktr = recParent.m_Ktr;
            }
            if (recChild.m_Ktr != recParent.m_Ktr) {
                ZusaetzlicherText = ZusaetzlicherText + " KTR " + recParent.m_Ktr + " nach " + recChild.m_Ktr;
            }
            if (recChild.m_Kst == "") {
                recChild.o_Kst = recParent.m_Kst;
            }
            if (recChild.m_Kst != recParent.m_Kst) {
                ZusaetzlicherText = ZusaetzlicherText + " KST " + recParent.m_Kst + " nach " + recChild.m_Kst;
            }
            Betrag = recMwstSplit.m_Betrag;
            if (TestBetrag(recMwstSplit.m_Lohn)) {
                Betrag = Betrag - recMwstSplit.m_Lohn;
                bsText = Buchungstext + " Lohn" + ZusaetzlicherText;
                // Lohnanteil
                ErloesAnteilKstKtrAbKontieren(recAmvz, recParent, recChild, GetKontoLohn(recMwstKz), recMwstSplit.m_Lohn, bsText, bInvertAmount);
            }
            if (TestBetrag(recMwstSplit.m_Mat)) {
                Betrag = Betrag - recMwstSplit.m_Mat;
                bsText = Buchungstext + " Mat." + ZusaetzlicherText;
                // Materialanteil
                ErloesAnteilKstKtrAbKontieren(recAmvz, recParent, recChild, GetKontoMat(recMwstKz), recMwstSplit.m_Mat, bsText, bInvertAmount);
            }
            if (TestBetrag(recMwstSplit.m_Rabatt)) {
                Betrag = Betrag - recMwstSplit.m_Rabatt;
                bsText = Buchungstext + " Rab." + ZusaetzlicherText;
                // Rabattanteil
                ErloesAnteilKstKtrAbKontieren(recAmvz, recParent, recChild, GetKontoRab(recMwstKz), recMwstSplit.m_Rabatt, bsText, bInvertAmount);
            }
            if (TestBetrag(Betrag)) {
                bsText = Buchungstext + ZusaetzlicherText;
                // Erloesanteil allgemein
                ErloesAnteilKstKtrAbKontieren(recAmvz, recParent, recChild, GetKontoAllg(recMwstKz), Betrag, bsText, bInvertAmount);
            }
        }

        // ErloesAnteilAbKontieren of class "(global)"
        private void ErloesAnteilAbKontieren(craftsMgt.Database.IBelege recAmvz, craftsMgt.Database.IBelPos recPos, string Konto, string GKonto, double Betrag, string bsText, bool bInvertAmount) {
            var recZeile = NeueKladdenZeile(recAmvz, recPos);
            recZeile.o_Joined = true;
            recZeile.o_Netto = IIF(bInvertAmount, Betrag, 0 - Betrag);
            recZeile.o_MWSt = 0;
            recZeile.o_Betrag = recZeile.m_Netto;
            recZeile.o_BuText = recZeile.m_BuText + " " + bsText;
            recZeile.o_Typ = "S";
            recZeile.o_Kto = Konto;
            recZeile.o_SchlDatev = "40";
            recZeile.o_GK_Typ = "S";
            recZeile.o_GK_Kto = GKonto;
            recZeile.Insert();
        }

        // ErloesAnteilKstKtrAbKontieren of class "(global)"
        private void ErloesAnteilKstKtrAbKontieren(craftsMgt.Database.IBelege recAmvz, craftsMgt.Database.IBelPos recParent, craftsMgt.Database.IBelPos recChild, string Konto, double Betrag, string bsText, bool bInvertAmount) // gegenbuchung auf Aufteilungskonto im KST/KTR
        {
            var recParentZeile = NeueKladdenZeile(recAmvz, recParent);
            recParentZeile.o_Joined = true;
            recParentZeile.o_Netto = IIF(bInvertAmount, 0 - Betrag, Betrag);
            recParentZeile.o_MWSt = 0;
            recParentZeile.o_Betrag = recParentZeile.m_Netto;
            recParentZeile.o_BuText = bsText;
            recParentZeile.o_Typ = "S";
            recParentZeile.o_Kto = Konto;
            recParentZeile.o_SchlDatev = "40";
            recParentZeile.o_GK_Typ = "S";
            recParentZeile.o_GK_Kto = GetAufteilungsKonto();
            // The parent line must be inserted before NeueKladdenZeile builds the child line,
            // because the next running number is read from the last stored line.
            recParentZeile.Insert();
            var recChildZeile = NeueKladdenZeile(recAmvz, recChild);
            recChildZeile.o_Joined = true;
            recChildZeile.o_Netto = IIF(bInvertAmount, Betrag, 0 - Betrag);
            recChildZeile.o_MWSt = 0;
            recChildZeile.o_Betrag = recChildZeile.m_Netto;
            recChildZeile.o_BuText = bsText;
            recChildZeile.o_Typ = "S";
            recChildZeile.o_Kto = Konto;
            recChildZeile.o_SchlDatev = "40";
            recChildZeile.o_GK_Typ = "S";
            recChildZeile.o_GK_Kto = GetAufteilungsKonto();
            recChildZeile.Insert();
        }

        // GetKontoAllg of class "(global)"
        private string GetKontoAllg(craftsMgt.Database.IMwstKennzeichen recMwstKz) {
            return recMwstKz.m_KtoSonst;
        }

        // GetKontoUSt of class "(global)"
        private string GetKontoUSt(craftsMgt.Database.IMwstKennzeichen recMwstKz) {
            return recMwstKz.m_KtoUSt;
        }

        // GetKontoLohn of class "(global)"
        private string GetKontoLohn(craftsMgt.Database.IMwstKennzeichen recMwstKz) {
            // Account getters fall back when a field is empty. Lohn, Mat, Rab, Teilr and Abzug
            // fall back to the general account; TRUSt falls back to USt; Anzah goes through Teilr
            // to the general account; AZUSt goes through TRUSt to USt. For example, empty KtoAnzah
            // and KtoTeilr give KtoSonst.
            return IIF(recMwstKz.m_KtoLohn != "", recMwstKz.m_KtoLohn, GetKontoAllg(recMwstKz));
        }

        // GetKontoMat of class "(global)"
        private string GetKontoMat(craftsMgt.Database.IMwstKennzeichen recMwstKz) {
            return IIF(recMwstKz.m_KtoMat != "", recMwstKz.m_KtoMat, GetKontoAllg(recMwstKz));
        }

        // GetKontoRab of class "(global)"
        private string GetKontoRab(craftsMgt.Database.IMwstKennzeichen recMwstKz) {
            return IIF(recMwstKz.m_KtoRab != "", recMwstKz.m_KtoRab, GetKontoAllg(recMwstKz));
        }

        // GetKontoTeilr of class "(global)"
        private string GetKontoTeilr(craftsMgt.Database.IMwstKennzeichen recMwstKz) {
            return IIF(recMwstKz.m_KtoTeilr != "", recMwstKz.m_KtoTeilr, GetKontoAllg(recMwstKz));
        }

        // GetKontoTRUSt of class "(global)"
        private string GetKontoTRUSt(craftsMgt.Database.IMwstKennzeichen recMwstKz) {
            return IIF(recMwstKz.m_KtoTRUSt != "", recMwstKz.m_KtoTRUSt, GetKontoUSt(recMwstKz));
        }

        // GetKontoAbzug of class "(global)"
        private string GetKontoAbzug(craftsMgt.Database.IMwstKennzeichen recMwstKz) {
            return IIF(recMwstKz.m_KtoAbzug != "", recMwstKz.m_KtoAbzug, GetKontoAllg(recMwstKz));
        }

        // GetKontoAnzah of class "(global)"
        private string GetKontoAnzah(craftsMgt.Database.IMwstKennzeichen recMwstKz) {
            return IIF(recMwstKz.m_KtoAnzah != "", recMwstKz.m_KtoAnzah, GetKontoTeilr(recMwstKz));
        }

        // GetKontoAZUSt of class "(global)"
        private string GetKontoAZUSt(craftsMgt.Database.IMwstKennzeichen recMwstKz) {
            return IIF(recMwstKz.m_KtoAZUSt != "", recMwstKz.m_KtoAZUSt, GetKontoTRUSt(recMwstKz));
        }

        // GetSchlDatev of class "(global)"
        private string GetSchlDatev(craftsMgt.Database.IMwstKennzeichen recMwstKz) {
            return recMwstKz.m_SchlDatev;
        }

        // GetSchlTRDat of class "(global)"
        private string GetSchlTRDat(craftsMgt.Database.IMwstKennzeichen recMwstKz) {
            return recMwstKz.m_SchlTRDat;
        }

        // GetSchlAZDat of class "(global)"
        private string GetSchlAZDat(craftsMgt.Database.IMwstKennzeichen recMwstKz) {
            return recMwstKz.m_SchlAZDat;
        }

        // TestBetrag of class "(global)"
        private bool TestBetrag(double Betrag) {
            // Treats any value that formats to "0,00" at two decimals as zero. The comparison
            // relies on the comma decimal separator seen in the literal.
            return LTrim(SYSTEM.FormatDouble(Betrag, 18, 2)) != "0,00";
        }

        // GetKladdenCode of class "(global)"
        private string GetKladdenCode(craftsMgt.Database.IBelege recAmvz) {
            string ret = "";
            // When option 6245 is 1, each invoice circle gets its own journal code, with the
            // circle number appended after a space. Otherwise every document shares the plain
            // code.
            if (BSH.GetFs99OptLong(6245) == 1) {
                ret = "BELEGSTAPEL " + CStr(BSH.Main.GetRechnungsKreis(recAmvz.m_BELEGART));
            } else {
                ret = "BELEGSTAPEL";
            }
            return ret;
        }

        // NeueKladdenZeile of class "(global)"
        private craftsMgt.Database.IKladdenZeile NeueKladdenZeile(craftsMgt.Database.IBelege recAmvz, craftsMgt.Database.IBelPos recPos)
        {
            // Returns an unsaved journal line with its running number and document data filled in;
            // the caller completes it and inserts it. Because the number is the last stored number
            // under this code plus 1 (41 gives 42, an empty code gives 1), each line must be
            // inserted before the next one is built.
            int Lfd = 0;
            craftsMgt.Database.IKladdenZeile retKladdenZeile = Create_KladdenZeile();
            retKladdenZeile.CurrentKey = 0;
            // The code is padded to 20 characters so the prefix search matches only lines of
            // exactly this code.
            if (retKladdenZeile.FindLast(KeyStr(GetKladdenCode(recAmvz), 20), 20)) {
                Lfd = retKladdenZeile.m_LfdNr + 1;
            } else {
                Lfd = 1;
            }
            retKladdenZeile.SeekTo(0);
            retKladdenZeile.o_Code = GetKladdenCode(recAmvz);
            retKladdenZeile.o_LfdNr = Lfd;
            retKladdenZeile.o_PrjNr = recAmvz.m_PRJNR;
            retKladdenZeile.o_BelArt = recAmvz.m_BELEGART;
            retKladdenZeile.o_BelNr = recAmvz.m_BELEGNR;
            retKladdenZeile.o_Kst = recPos.m_Kst;
            retKladdenZeile.o_Ktr = recPos.m_Ktr;
            retKladdenZeile.o_BuText = recAmvz.m_BELARTTEXT + " " + LTrim(recAmvz.m_BELEGNR);
            retKladdenZeile.o_VkzExport = 1;
            retKladdenZeile.o_Purpose = 1;
            // The booking date and the document date are both the document's own date.
            retKladdenZeile.o_BuchDatum = BSH.DateStr(recAmvz.m_TAG + "." + recAmvz.m_MONAT + "." + recAmvz.m_JAHR);
            retKladdenZeile.o_BelegDatum = retKladdenZeile.m_BuchDatum;
            return retKladdenZeile;
        }

        // FindDefaultMwstKennzeichen of class "(global)"
        private bool FindDefaultMwstKennzeichen(craftsMgt.Database.IBelege recAmvz, string bsKategorie) {
            string bsBuchDatum = "";
            string BuchGrp = "";
            bsBuchDatum = recAmvz.m_JAHR + recAmvz.m_MONAT + recAmvz.m_TAG;
            if (SYSTEM.IsEmpty(recMwstKennzeichen)) {
                recMwstKennzeichen = Create_MwstKennzeichen();
            }
            // Erste zulässige Gültigkeit zum Amvz-Datum suchen
            recMwstKennzeichen.CurrentKey = 1;
            if (recMwstKennzeichen.FindLast(KeyStr(bsKategorie, 3), 3)) {
                while (recMwstKennzeichen.Recno != 0 && recMwstKennzeichen.m_MWStKateg == bsKategorie) {
                    if (StringCompare(recMwstKennzeichen.m_AbYMD, bsBuchDatum) <= 0) {
                        return true;
                    }
                    recMwstKennzeichen.GoPrev();
                }
            }
            // Erste verfügbare Gültigkeit finden
            recMwstKennzeichen.CurrentKey = 2;
            if (!recMwstKennzeichen.FindFirst(KeyStr(bsKategorie, 3), 3))
                return false;
            BuchGrp = recMwstKennzeichen.m_BuchGrp;
            // Letzte unzulässige Gültigkeit suchen
            recMwstKennzeichen.FindLast(KeyStr(bsKategorie, 3) + KeyStr(BuchGrp, 10), 13);
            // This loop checks only the category, not the booking group, so it can continue back
            // into entries of other groups in index 2.
            while (recMwstKennzeichen.Recno != 0 && recMwstKennzeichen.m_MWStKateg == bsKategorie) {
                if (StringCompare(recMwstKennzeichen.m_AbYMD, bsBuchDatum) <= 0) {
                    // zulässige gefunden
                    return true;
                }
                recMwstKennzeichen.GoPrev();
            }
            return false;
        }

        // FindMwstKennzeichen of class "(global)"
        private craftsMgt.Database.IMwstKennzeichen FindMwstKennzeichen(string bsBelegKey, string KzMwst, string BuchGrp)
        {
            craftsMgt.Database.IMwstKennzeichen recFoundKennzeichen;
            if (SYSTEM.IsEmpty(recMwstKennzeichen)) {
                recMwstKennzeichen = Create_MwstKennzeichen();
            }
            if (SYSTEM.IsEmpty(recBelegMwstKennzeichen)) {
                recBelegMwstKennzeichen = Create_BelegMwstKennzeichen(false);
            }
            recBelegMwstKennzeichen.CurrentKey = 0;
            if (!recBelegMwstKennzeichen.FindFirst(bsBelegKey + KeyStr(KzMwst, 3) + KeyStr(BuchGrp, 10), 31))
                return null;
            recFoundKennzeichen = recMwstKennzeichen.CreateNewInstance();
            recFoundKennzeichen.CurrentKey = 0;
            if (!recFoundKennzeichen.FindFirst(KeyStr(KzMwst, 3) + KeyStr(BuchGrp, 10) + KeyStr(recBelegMwstKennzeichen.m_AbYMD, 8), 21))
                return null;
            return recFoundKennzeichen;
        }

        // GetAufteilungsKonto of class "(global)"
        private string GetAufteilungsKonto() {
            string ret = "";
            // The string option 6104 wins. Only when it is empty is the numeric option 6104 used,
            // zero-padded and cut to its last 4 characters: 12 gives "0012" and 12345 gives
            // "2345".
            ret = BSH.GetFs99OptString(6104);
            if (ret == "") {
                ret = Right("0000" + LTrim(SYSTEM.FormatLong(BSH.GetFs99OptLong(6104), 4)), 4);
            }
            return ret;
        }

        // FindDefBuchGrp of class "(global)"
        private string FindDefBuchGrp(craftsMgt.Database.IBelege recAmvz, craftsMgt.Database.IBelPos recRoot) {
            string ret = "";
            craftsMgt.Database.IBelPos recMwstPos;
            if (recRoot.m_BuchGrp != "") {
                return recRoot.m_BuchGrp;
            }
            ret = "";
            if (Right(KeyStr(recAmvz.m_RES4NG2, 4), 3) == "13B")
            {
                ret = BSH.Main.FindBuchGrp13b();
            }
            else {
                recMwstPos = GetMwstPos(recAmvz, recRoot);
                if (SYSTEM.IsEmpty(recMwstPos)) {
                    // Falls gar keine Mwst erzeugt worden ist, dann wird steuerfrei angenommen.
                    ret = BSH.Main.FindBuchGrpSteuerfrei();
                }
                else if (recMwstPos.m_AufMat == 0) {
                    ret = BSH.Main.FindBuchGrpSteuerNull();
                }
                else {
                    ret = BSH.Main.FindBuchGrpStandard();
                }
            }
            return ret;
        }

        /// <summary>
        /// Same unwrapping as the other shims: both untyped arguments are rewrapped around their
        /// inner records, and non-IsaRecord objects throw on the cast.
        /// </summary>
        public craftsMgt.Database.IBelPos GetMwstPos(object recAmvz, object recRoot) { // shim
            return private_GetMwstPos(recAmvz == null ? null : new craftsMgt.Database.CBelege(((IsaRecord)recAmvz).innerRecord), recRoot == null ? null : new craftsMgt.Database.CBelPos(((IsaRecord)recRoot).innerRecord));
        }
        // GetMwstPos of class "(global)"
        private craftsMgt.Database.IBelPos private_GetMwstPos(craftsMgt.Database.IBelege recAmvz, craftsMgt.Database.IBelPos recRoot) // zwecks priv. Portierung wieder public gemacht
        {
            craftsMgt.Database.IBelPos recMwstPos;
            recMwstPos = recRoot.CreateNewInstance();
            recMwstPos.SeekTo(recRoot.Recno);
            while (!SYSTEM.IsEmpty(recMwstPos)) {
                if (recMwstPos.m_SatzArt == BSA_MWST) {
                    return recMwstPos;
                }
                recMwstPos = GetNextSibling(recAmvz, recMwstPos);
            }
            return null;
        }

        public craftsMgt.Database.IBelPos GetNextSibling(object recAmvz, object oRec) { // shim
            return private_GetNextSibling(recAmvz == null ? null : new craftsMgt.Database.CBelege(((IsaRecord)recAmvz).innerRecord), oRec == null ? null : new craftsMgt.Database.CBelPos(((IsaRecord)oRec).innerRecord));
        }
        // GetNextSibling of class "(global)"
        private craftsMgt.Database.IBelPos private_GetNextSibling(craftsMgt.Database.IBelege recAmvz, craftsMgt.Database.IBelPos oRec) // zwecks priv. Portierung wieder public gemacht
        {
            craftsMgt.Database.IBelPos ret;
            craftsMgt.Database.IBelPos recBP = oRec.CreateNewInstance();
            recBP.CurrentKey = 5;
            recBP.SeekTo(oRec.Recno);
            recBP.GoNext();
            if (GehoertZuAmvz(recAmvz, recBP) && recBP.m_ParentRef == oRec.m_ParentRef) {
                ret = recBP;
            } else {
                ret = null;
            }
            return ret;
        }

        public craftsMgt.Database.IFileRef GetAttachmentFileRef(object recAmvz) { // shim
            return private_GetAttachmentFileRef(recAmvz == null ? null : new craftsMgt.Database.CBelege(((IsaRecord)recAmvz).innerRecord));
        }
        // GetAttachmentFileRef of class "(global)"
        private craftsMgt.Database.IFileRef private_GetAttachmentFileRef(craftsMgt.Database.IBelege recAmvz) // zwecks priv. Portierung wieder public gemacht
        {
            string FStampXml = "";
            FStampXml = "";
            var recKopfExt = Create_BelKopfExt();
            if (recKopfExt.FindFirst(KeyStr(recAmvz.m_PRJNR, 8) + KeyStr(recAmvz.m_BELEGART, 2) + KeyStr(recAmvz.m_BELEGNR, 8), 18)) {
                FStampXml = recKopfExt.m_StampXml;
            }
            if (FStampXml == "") {
                var recAnhang = BSH.Main.GetFirstBelegAnhangByType(recAmvz.m_PRJNR, recAmvz.m_BELEGART, recAmvz.m_BELEGNR, 1);
                if (!SYSTEM.IsEmpty(recAnhang)) {
                    FStampXml = recAnhang.m_Stamp;
                }
            }
            if (FStampXml != "") {
                var recFileRef = Create_FileRef();
                recFileRef.CurrentKey = 1;
                if (recFileRef.FindFirst(FStampXml, Len(FStampXml))) {
                    return recFileRef;
                }
            }
            return null;
        }

        // T3FibuExport of class "(global)"
        public bool T3FibuExport(string bsKladdenCode) {
            bool ret = false;
            bool bExtFlag = false;
            bExtFlag = 6 == m_FibuType;
            if (bExtFlag || GetFS_Bool(6171)) {
                FbsIntern(bExtFlag);
            }
            if (bExtFlag) {
                ret = true;
            } else {
                ret = LocalFibuExport(bsKladdenCode);
            }
            Confirm("", "Verarbeitung beendet.");
            return ret;
        }

        // LocalFibuExport of class "(global)"
        private bool LocalFibuExport(string bsKladdenCode) {
            bool ret = false;
            switch (m_FibuType) {
                case 0:
                    ret = FbsHWP24(bsKladdenCode) != "";
                    break;
                case 1:
                    ret = OutWinFib(bsKladdenCode, FbsHWP24(bsKladdenCode));
                    break;
                case 3:
                    ret = FbsZahlungsUW(bsKladdenCode);
                    break;
                case 8:
                    ret = FbsDatev(bsKladdenCode);
                    break;
                default:
                    // Erstmal keine externen Fibu-Systeme mehr verfügbar
                    Confirm("", "Nicht unterstützte Schnittstelle");
                    ret = false;
                    break;
            }
            return ret;
        }

        // FbsHWP24 of class "(global)"
        private string FbsHWP24(string bsKladdenCode) {
            fbsHWP24 myFbsObj = new fbsHWP24(FormModule);

            if (SYSTEM.IsEmpty(myFbsObj)) {
                return "";
            }
            myFbsObj.OnExecute(bsKladdenCode);
            return myFbsObj.GetHwpFbsName();
        }

        // OutWinFib of class "(global)"
        private bool OutWinFib(string bsKladdenCode, string bsHwp24Name) {
            fbsWinFib myFbsObj;
            if (bsHwp24Name == "") {
                return false;
            }
            myFbsObj = new fbsWinFib(FormModule);

            if (SYSTEM.IsEmpty(myFbsObj)) {
                return false;
            }
            myFbsObj.OnExecute(bsKladdenCode, bsHwp24Name);
            return true;
        }

        // FbsDatev of class "(global)"
        private bool FbsDatev(string bsKladdenCode) {
            IfbsDatev myFbsObj;
            switch (BSH.GetFs99OptLong(6167)) {
                case 0:
                    myFbsObj = new fbsDatev2018(FormModule);
                    break;
                case 2:
                    myFbsObj = new fbsDatev2025(FormModule); //neuer fbsDatev2025
                    break;
                default:
                    // Alter Ascii-Export
                    myFbsObj = new fbsDatevAscii(FormModule);
                    break;
            }
            if (SYSTEM.IsEmpty(myFbsObj)) {
                return false;
            }
            myFbsObj.OnExecute(bsKladdenCode);
            return true;
        }

        // FbsIntern of class "(global)"
        private bool FbsIntern(bool bExtFlag)
        {
            return false;
        }

        // FbsZahlungsUW of class "(global)"
        private bool FbsZahlungsUW(string bsKladdenCode) {
            craftsMgt.Database.IKladdenZeile recKla;
            craftsMgt.Database.IKladdenZeile recKlaU;
            recKla = Create_KladdenZeile();
            recKlaU = recKla.CreateNewInstance();
            recKla.CurrentKey = 3;
            // The index-3 key starts with the export flag, so "1" plus the code, padded to 21,
            // finds the still-unexported lines of this code.
            recKla.FindFirst(KeyStr("1" + bsKladdenCode, 21), 21);
            while (recKla.Recno != 0 && recKla.m_VkzExport == 1 && recKla.m_Code == bsKladdenCode) {
                // The line is changed through the second instance after recKla has already stepped
                // forward, so changing the flag, which is part of this index key, does not disturb
                // the walk.
                recKlaU.SeekTo(recKla.Recno);
                recKla.GoNext();
                recKlaU.o_VkzExport = 2;
                recKlaU.Update();
            }
            return true;
        }

        // GetAdressenAnDatevFileName of class "(global)"
        private string GetAdressenAnDatevFileName() {
            string bsFileName = "";
            string bsStamp = "";
            int nPos = 0;
            int nP2 = 0;
            bsFileName = BSH.GetFs99OptString(6107);
            if (bsFileName == "") {
                bsFileName = BSH.Main.GetExportPath() + "EXTF_*.csv";
            }
            nPos = InStrRev(bsFileName, "/");
            nP2 = InStrRev(bsFileName, "\\");
            if (nP2 > nPos) {
                nPos = nP2;
            }
            nP2 = InStrRev(bsFileName, ":");
            if (nP2 > nPos) {
                nPos = nP2;
            }
            if (nPos > 0) {
                bsFileName = Left(bsFileName, nPos);
            } else {
                bsFileName = "";
            }
            bsStamp = BSH.DateStr("S");
            // Reorders characters 7–10, 4–5 and 1–2 of the stamp, joined by dashes, to form the
            // file-name suffix.
            bsStamp = SubStr(bsStamp, 7, 4) + "-" + SubStr(bsStamp, 4, 2) + "-" + SubStr(bsStamp, 1, 2);
            bsFileName = bsFileName + "EXTF_Debitoren_" + bsStamp + ".csv";
            return BSH.AskSaveFileName(FormModule, bsFileName, "csv");
        }

        // AdressenAnDatev of class "(global)"
        public void AdressenAnDatev() {
            string bsMsg = "";
            string bsFile = "";
            string bsStamp = "";
            string bsBerater = "";
            string bsMandant = "";
            IsaTextFile myTextFile;
            string bsLine = "";

            bsFile = GetAdressenAnDatevFileName();
            if (bsFile == "") {
                return;
            }
            bsStamp = BSH.DateStr("S");
            bsStamp = SubStr(bsStamp, 7, 4) + SubStr(bsStamp, 4, 2) + SubStr(bsStamp, 1, 2);
            // The two header values come from options 6101 and 6102 and fall back to the given
            // strings.
            bsBerater = GetFS_String2(6101, "1001");

            bsMandant = GetFS_String2(6102, "1");

            myTextFile = Create_TextFile();
            myTextFile.FileName = bsFile;
            myTextFile.OEMCode = false;
            // Opening for reading succeeds only for an existing file, so that is the overwrite
            // check. The file is closed again before the question is asked.
            if (myTextFile.Open(false)) {
                myTextFile.Close();
                bsMsg = "Die Zieldatei existiert bereits." + CHR(13) + CHR(10) + "Wollen Sie die vorhandenen Daten überschreiben ?";
                if ("Yes" != Confirm("NoYes", bsMsg)) {
                    return;
                }
            }
            myTextFile.FileName = bsFile;
            myTextFile.OEMCode = false;
            if (!myTextFile.Open(true)) {
                Confirm("", "Fehler beim Erstellen der Ausgabedatei.");
                return;
            }
            bsLine = "\"EXTF\";510;16;\"Debitoren/Kreditoren\";4;" + bsStamp + "000000000;;\"RS\";\"\";\"\";" + bsBerater + ";" + bsMandant + ";;4;;;\"\";\"\";;;;\"\";;\"\";;\"\";;;\"\";\"\";";
            myTextFile.NextLine = bsLine;
            bsLine = "Konto;Name (Adressattyp Unternehmen);Unternehmensgegenstand;Name (Adressattyp natürl. Person);Vorname (Adressattyp natürl. Person);";
            bsLine += "Name (Adressattyp keine Angabe);Adressattyp;Kurzbezeichnung;EU-Land;EU-UStID;Anrede;Titel/Akad. Grad;Adelstitel;Namensvorsatz;";
            bsLine += "Adressart;Straße;Postfach;Postleitzahl;Ort;Land;Versandzusatz;Adresszusatz;Abweichende Anrede;Abw. Zustellbezeichnung 1;";
            bsLine += "Abw. Zustellbezeichnung 2;Kennz. Korrespondenzadresse;Adresse Gültig von;Adresse Gültig bis;Telefon;Bemerkung (Telefon);";
            bsLine += "Telefon GL;Bemerkung (Telefon GL);E-Mail;Bemerkung (E-Mail);Internet;Bemerkung (Internet);Fax;Bemerkung (Fax);Sonstige;";
            bsLine += "Bemerkung (Sonstige);Bankleitzahl 1;Bankbezeichnung 1;Bank-Kontonummer 1;Länderkennzeichen 1;IBAN-Nr. 1;IBAN1 korrekt;SWIFT-Code 1;";
            bsLine += "Abw. Kontoinhaber 1;Kennz. Hauptbankverb. 1;Bankverb 1 Gültig von;Bankverb 1 Gültig bis;Bankleitzahl 2;Bankbezeichnung 2;Bank-Kontonummer 2;";
            bsLine += "Länderkennzeichen 2;IBAN-Nr. 2;IBAN2 korrekt;SWIFT-Code 2;Abw. Kontoinhaber 2;Kennz. Hauptbankverb. 2;Bankverb 2 Gültig von;";
            bsLine += "Bankverb 2 Gültig bis;Bankleitzahl 3;Bankbezeichnung 3;Bank-Kontonummer 3;Länderkennzeichen 3;IBAN-Nr. 3;IBAN3 korrekt;SWIFT-Code 3;";
            bsLine += "Abw. Kontoinhaber 3;Kennz. Hauptbankverb. 3;Bankverb 3 Gültig von;Bankverb 3 Gültig bis;Bankleitzahl 4;Bankbezeichnung 4;Bank-Kontonummer 4;";
            bsLine += "Länderkennzeichen 4;IBAN-Nr. 4;IBAN4 korrekt;SWIFT-Code 4;Abw. Kontoinhaber 4;Kennz. Hauptbankverb. 4;Bankverb 4 Gültig von;Bankverb 4 Gültig bis;";
            bsLine += "Bankleitzahl 5;Bankbezeichnung 5;Bank-Kontonummer 5;Länderkennzeichen 5;IBAN-Nr. 5;IBAN5 korrekt;SWIFT-Code 5;Abw. Kontoinhaber 5;";
            bsLine += "Kennz. Hauptbankverb. 5;Bankverb 5 Gültig von;Bankverb 5 Gültig bis;Leerfeld;Briefanrede;Grußformel;Kundennummer;Steuernummer;Sprache;";
            bsLine += "Ansprechpartner;Vertreter;Sachbearbeiter;Diverse-Konto;Ausgabeziel;Währungssteuerung;Kreditlimit (Debitor);Zahlungsbedingung;Fälligkeit in Tagen (Debitor);";
            bsLine += "Skonto in Prozent (Debitor);Kreditoren-Ziel 1 Tg.;Kreditoren-Skonto 1 %;Kreditoren-Ziel 2 Tg.;Kreditoren-Skonto 2 %;Kreditoren-Ziel 3 Brutto Tg.;";
            bsLine += "Kreditoren-Ziel 4 Tg.;Kreditoren-Skonto 4 %;Kreditoren-Ziel 5 Tg.;Kreditoren-Skonto 5 %;Mahnung;Kontoauszug;Mahntext 1;Mahntext 2;Mahntext 3;";
            bsLine += "Kontoauszugstext;Mahnlimit Betrag;Mahnlimit %;Zinsberechnung;Mahnzinssatz 1;Mahnzinssatz 2;Mahnzinssatz 3;Lastschrift;Verfahren;Mandantenbank;";
            bsLine += "Zahlungsträger;Indiv. Feld 1;Indiv. Feld 2;Indiv. Feld 3;Indiv. Feld 4;Indiv. Feld 5;Indiv. Feld 6;Indiv. Feld 7;Indiv. Feld 8;Indiv. Feld 9;";
            bsLine += "Indiv. Feld 10;Indiv. Feld 11;Indiv. Feld 12;Indiv. Feld 13;Indiv. Feld 14;Indiv. Feld 15;Abweichende Anrede (Rechnungsadresse);";
            bsLine += "Adressart (Rechnungsadresse);Straße (Rechnungsadresse);Postfach (Rechnungsadresse);Postleitzahl (Rechnungsadresse);Ort (Rechnungsadresse);";
            bsLine += "Land (Rechnungsadresse);Versandzusatz (Rechnungsadresse);Adresszusatz (Rechnungsadresse);Abw. Zustellbezeichnung 1 (Rechnungsadresse);";
            bsLine += "Abw. Zustellbezeichnung 2 (Rechnungsadresse);Adresse Gültig von (Rechnungsadresse);Adresse Gültig bis (Rechnungsadresse);Bankleitzahl 6;";
            bsLine += "Bankbezeichnung 6;Bank-Kontonummer 6;Länderkennzeichen 6;IBAN-Nr. 6;IBAN6 korrekt;SWIFT-Code 6;Abw. Kontoinhaber 6;Kennz. Hauptbankverb. 6;";
            bsLine += "Bankverb 6 Gültig von;Bankverb 6 Gültig bis;Bankleitzahl 7;Bankbezeichnung 7;Bank-Kontonummer 7;Länderkennzeichen 7;IBAN-Nr. 7;IBAN7 korrekt;SWIFT-Code 7;";
            bsLine += "Abw. Kontoinhaber 7;Kennz. Hauptbankverb. 7;Bankverb 7 Gültig von;Bankverb 7 Gültig bis;Bankleitzahl 8;Bankbezeichnung 8;Bank-Kontonummer 8;Länderkennzeichen 8;";
            bsLine += "IBAN-Nr. 8;IBAN8 korrekt;SWIFT-Code 8;Abw. Kontoinhaber 8;Kennz. Hauptbankverb. 8;Bankverb 8 Gültig von;Bankverb 8 Gültig bis;Bankleitzahl 9;";
            bsLine += "Bankbezeichnung 9;Bank-Kontonummer 9;Länderkennzeichen 9;IBAN-Nr. 9;IBAN9 korrekt;SWIFT-Code 9;Abw. Kontoinhaber 9;Kennz. Hauptbankverb. 9;";
            bsLine += "Bankverb 9 Gültig von;Bankverb 9 Gültig bis;Bankleitzahl 10;Bankbezeichnung 10;Bank-Kontonummer 10;Länderkennzeichen 10;IBAN-Nr. 10;IBAN10 korrekt;";
            bsLine += "SWIFT-Code 10;Abw. Kontoinhaber 10;Kennz. Hauptbankverb. 10;Bankverb 10 Gültig von;Bankverb 10 Gültig bis;Nummer Fremdsystem;Insolvent;Mandatsreferenz 1;";
            bsLine += "Mandatsreferenz 2;Mandatsreferenz 3;Mandatsreferenz 4;Mandatsreferenz 5;Mandatsreferenz 6;Mandatsreferenz 7;Mandatsreferenz 8;Mandatsreferenz 9;";
            bsLine += "Mandatsreferenz 10;Verknüpftes OPOS-Konto;Mahnsperre bis;Lastschriftsperre bis;Zahlungssperre bis;Gebührenberechnung;Mahngebühr 1;Mahngebühr 2;";
            bsLine += "Mahngebühr 3;Pauschalenberechnung;Verzugspauschale 1;Verzugspauschale 2;Verzugspauschale 3";
            myTextFile.NextLine = bsLine;
            craftsMgt.Database.IKontenplan recKonto = Create_Kontenplan();
            craftsMgt.Database.IAdressen recAdresse = Create_Adressen();
            recKonto.FindFirst("P", 1);
            while (recKonto.Recno != 0 && recKonto.m_Typ == "P") {
                // VkzDatev 1 is set by Beleg_Kontieren, so only accounts booked since the last
                // export are written.
                if (recKonto.m_KzKasse == "" && recKonto.m_VkzDatev == 1) {
                    if (recKonto.m_Name == "") {
                        // An account without a name takes Name1 from the address found by account
                        // number in index 8. The name is written into the account buffer and saved
                        // by the Update below.
                        recAdresse.CurrentKey = 8;
                        recAdresse.FindFirst(KeyStr(recKonto.m_Konto, 8), 8);
                        recKonto.o_Name = recAdresse.m_Name1;
                    }
                    // Double quotes are removed from the name because it is written inside quotes.
                    // Every other column is left empty by the trailing separators.
                    bsLine = recKonto.m_Konto + ";\"" + Replace(recKonto.m_Name, "\"", "") + "\";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;";
                    bsLine += ";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;";
                    bsLine += ";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;";
                    bsLine += ";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;";
                    bsLine += ";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;";
                    myTextFile.NextLine = bsLine;
                    recKonto.o_VkzDatev = 2;
                    recKonto.Update();
                }
                recKonto.GoNext();
            }
            myTextFile.Close();
        }

        /// <summary>
        /// Clearing the shared cursors makes the next posting create them again on first use.
        /// </summary>
        public override void OnInit() {
            recMwstSummen = null;
            recMwstKennzeichen = null;
            recBelegMwstKennzeichen = null;
            oMwstCalc = null;
        }
        public override void OnDestroy() {
            recMwstSummen = null;
            recMwstKennzeichen = null;
            recBelegMwstKennzeichen = null;
        }

        // DoInitialize of class "(global)"
        private void DoInitialize() {
            m_FibuType = BSH.GetFs99OptLong(6100);
            m_IsDatevFibu = m_FibuType == 8;
            m_IsObdedexFibu = m_FibuType == 6;
            m_IsIstVersteuerer = BSH.GetFs99OptLong(6201) == 1;
            m_IsImmerDirect = m_IsIstVersteuerer || m_IsObdedexFibu;
            m_IsMitVerdichtung = BSH.GetFs99OptLong(6202) == 1;
            m_IsVerbExtern = m_FibuType == 2 || m_FibuType == 3 || m_FibuType == 6;
        }

        // GetExternalFibuName of class "(global)"
        public string GetExternalFibuName() {
            string ret = "";
            switch (m_FibuType) {
                case 0:
                    ret = "OBDEDEX HWP-color 2.4 ASCII-Format";
                    break;
                case 1:
                    ret = "Addison (Taylorix) WINFIB";
                    break;
                case 2:
                    ret = "NULL-Device (Ausgabedaten verwerfen)";
                    break;
                case 3:
                    ret = "nur Zahlungsüberwachung im TALBETO Handwerk";
                    break;
                case 4:
                    ret = "HMD Software";
                    break;
                case 5:
                    ret = "Navision Kopplung über SQL-Tabelle";
                    break;
                case 6:
                    ret = "telvovia Projektbuchführung";
                    break;
                case 7:
                    ret = "Textausgabe im ANSI-Zeichensatz";
                    break;
                case 8:
                    // Only for type 8 does the label depend on option 6167: any non-zero value
                    // reports the older format.
                    if (BSH.GetFs99OptLong(6167) != 0) {
                        ret = "DATEV ASCII-Format (veraltet)";
                    } else {
                        ret = "DATEV Schnittstelle";
                    }
                    break;
                case 9:
                    ret = "Textausgabe im XML-Format";
                    break;
                default:
                    ret = "undefiniert";
                    break;
            }
            return ret;
        }

        // IsDatevFibu of class "(global)"
        public bool IsDatevFibu() {
            return m_IsDatevFibu;
        }

        // IsObdedexFibu of class "(global)"
        public bool IsObdedexFibu() {
            return m_IsObdedexFibu;
        }

        // The interface names the in-house bookkeeping (type 6) "Bedav"; this class keeps it in
        // m_IsObdedexFibu, so both names read and write the same flag.
        public bool m_IsBedavFibu {
            get { return m_IsObdedexFibu; }
            set { m_IsObdedexFibu = value; }
        }

        public bool IsBedavFibu() {
            return m_IsObdedexFibu;
        }

        // IsIstVersteuerer of class "(global)"
        public bool IsIstVersteuerer() {
            return m_IsIstVersteuerer;
        }

        // IsImmerDirect of class "(global)"
        public bool IsImmerDirect() {
            return m_IsImmerDirect;
        }

        // IsMitVerdichtung of class "(global)"
        public bool IsMitVerdichtung() {
            return m_IsMitVerdichtung;
        }

        // InKladdeVerbuchen of class "(global)"
        public bool InKladdeVerbuchen(int Recno, bool bDirektHW, bool bSperren) {
            return InKladdeVerbuchenEx(Recno, bDirektHW, bSperren, false);
        }

        /// <summary>
        /// Returns true only when the document was posted, or with bZwachOnly once its
        /// payment-tracking row has been refreshed. It returns false for record number 0, a type
        /// that is not an invoice, a document not marked for posting or already posted, a phase not
        /// starting with "0", a failed VAT calculation, or when no journal line was built.
        /// </summary>
        public bool InKladdeVerbuchenEx(int Recno, bool bDirektHW, bool bSperren, bool bZwachOnly) {
            craftsMgt.Database.IBelege recAmvz;
            recAmvz = Create_Belege();
            if (Recno == 0) {
                return false;
            }
            recAmvz.SeekTo(Recno);
            if (!BSH.Main.IsRechnungsBeleg(recAmvz.m_BELEGART)) {
                return false;
            }
            if (!recAmvz.m_ZUVERBUCH) {
                return false;
            }
            if (recAmvz.m_VERBUCHT) {
                return false;
            }
            // Runs with (false, false), so a closed tracking row is not reopened and no dialog
            // appears; the result is not checked.
            MahnwesenAktualisieren(recAmvz, false, false);
            if (bZwachOnly) {
                return true;
            }
            // The appended blank makes an empty phase yield " " rather than "0", so a document
            // without a phase is not posted.
            if (SavedLeft(recAmvz.m_PHASE + " ", 1) != "0") {
                return false;
            }
            if (SYSTEM.IsEmpty(recMwstSummen)) {
                recMwstSummen = Create_BelegMwstSummen(false);
            }
            if (SYSTEM.IsEmpty(oMwstCalc)) {
                oMwstCalc = new BelegMwstSummenCalc(FormModule);
            }
            // The VAT sums must be calculated first, because Debitor_Kontieren reads the
            // BelegMwstSummen rows written for this document.
            if (!oMwstCalc.CalculateMwst(recAmvz)) {
                return false;
            }

            craftsMgt.Database.IKladdenZeile recKladdenZeile = Beleg_Kontieren(recAmvz);
            if (SYSTEM.IsEmpty(recKladdenZeile)) {
                return false;
            }
            recAmvz.o_VERBUCHT = true;
            recAmvz.o_ZUVERBUCH = false;
            // Locking sets the first phase character to "1": "0" becomes "1" and "05" becomes
            // "15". Phases longer than two characters are left as they are.
            if (bSperren) {
                if (Len(recAmvz.m_PHASE) < 2) {
                    recAmvz.o_PHASE = "1";
                }
                if (Len(recAmvz.m_PHASE) == 2) {
                    recAmvz.o_PHASE = "1" + SavedRight(recAmvz.m_PHASE, 1);
                }
            }
            recAmvz.Update();
            // Direct posting passes the first debtor line, the one the other lines of the document
            // are joined to, together with the compression flag.
            if (bDirektHW) {
                BSH.Main.KladdenZeileBuchen(recKladdenZeile, IsMitVerdichtung());
            }
            BSH.Main.BelegInHistorySpeichern(recAmvz, "In Kladde verbucht");
            return true;
        }

        // GehoertZuAmvz of class "(global)"
        public bool GehoertZuAmvz(craftsMgt.Database.IBelege recAmvz, IsaRecord recDetail)
        {
            return recDetail.Recno != 0 && (string)recDetail.Get("PrjNr") == recAmvz.m_PRJNR && (string)recDetail.Get("BelArt") == recAmvz.m_BELEGART && (string)recDetail.Get("BelNr") == recAmvz.m_BELEGNR;
        }
    }
}
