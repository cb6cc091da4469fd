/*
 * Handles stock receipt documents: headers keyed by a type letter and a number formatted to width
 * 8, their positions, and the supplier invoices that feed them. Users edit positions through
 * OnValidate, which saves each field and then recomputes the position net with Calc_Netto and the
 * document totals with a stored procedure. Positions can also be filled from master articles, from
 * order lines, or from an imported UBL invoice. Incoming PDF or XML files are first stored as
 * unassigned pool attachments. CreateBelegFromAttachment then builds a new header from one,
 * classifies the file and passes the parsed invoice to ImportUblDocument, while posting,
 * transaction lookup and copying stock positions into a type "A" document finish the flow.
 * DalriRioMain and OnInit must run first, because the cached lookup records and the SQL helper
 * they create are used throughout.
 */
using System;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using saXmlHtmlParser;

namespace dalririo.translated
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("7435426d-10c0-4b3a-9ca3-bf8000050a51")]
    public class LagerEin : CDalriRio, ILagerEin
    {
        public LagerEin(CVbsFormModule param_Form)
            : base(param_Form)
        {
        }

        /// <summary>
        /// Created in OnInit. Calculation and BelegVerbuchen send their EXECUTE statements through
        /// it, so both need OnInit to have run first.
        /// </summary>
        public SqlHelper oSqlHelper { get; set; }

        /// <summary>
        /// Default purchase account, read in OnInit from option 6233. Every new blank position gets
        /// it as its account. It is also the fallback when LiefWaGru supplies no account for an
        /// article or order line.
        /// </summary>
        public string mEinkaufsKonto { get; set; }

        /// <summary>
        /// Shared status record behind luBelegStatus, setBelegStatusI, luDestStatus and
        /// setDestStatusC. It doubles as a cache: the lookups skip the search when its current
        /// fields already match the request.
        /// </summary>
        private IStatusfelder recLuBelegStatus { get; set; }

        /// <summary>
        /// Shared chart-of-accounts record that luKonto, luKonto2 and luUstSchl use as a cache.
        /// Callers receive this same instance, so a later lookup moves the record an earlier caller
        /// may still hold.
        /// </summary>
        public IKontenplan recLuKonto { get; set; }

        /// <summary>
        /// Creates both shared lookup records; every lu* helper reads them and would dereference
        /// null if called before this runs.
        /// </summary>
        public override void DalriRioMain()
        {
            recLuBelegStatus = Create_Statusfelder();
            recLuKonto = Create_Kontenplan();
        }

        private LagerEin ThisObject()
        {
            return this;
        }

        /// <summary>
        /// Returns the status row for a document and status id, searching only when the cached row
        /// differs in any of the four fields. Key 1 is a composite of the status padded to 10, the
        /// project to 8, the document type to 2 and the number to 8. That makes 10+8+2+8 = 28
        /// characters, matching the length passed to FindFirst. Callers treat Recno 0 as not found.
        /// </summary>
        private IStatusfelder luBelegStatus(string bsPrjNr, string bsBelArt, string bsBelNr, string bsStatus)
        {
            if (recLuBelegStatus.m_PrjNr != (bsPrjNr) ||
                recLuBelegStatus.m_BelArt != (bsBelArt) ||
                recLuBelegStatus.m_BelNr != (bsBelNr) ||
                recLuBelegStatus.m_StatId != (bsStatus))
            {
                ((IsaRecord)recLuBelegStatus).CurrentKey = 1;
                ((IsaRecord)recLuBelegStatus).FindFirst(
                        CVbsBase.KeyStr(bsStatus, 10) +
                        CVbsBase.KeyStr(bsPrjNr, 8) +
                        CVbsBase.KeyStr(bsBelArt, 2) +
                        CVbsBase.KeyStr(bsBelNr, 8),
                    28);
            }

            return recLuBelegStatus;
        }

        /// <summary>
        /// Same lookup, taking the project, document type and number from the x_ fields of the
        /// given document record.
        /// </summary>
        private IStatusfelder luBelegStatus2(IBelege recAmvz, string bsStatus)
        {
            return luBelegStatus(recAmvz.x_PRJNR,
                recAmvz.x_BELEGART,
                recAmvz.x_BELEGNR,
                bsStatus
            );
        }

        /// <summary>
        /// Writes an integer status value. An existing row is updated, even to zero, while a
        /// missing row is inserted only for a nonzero value, so writing 0 never creates a row. A
        /// new row's status id is padded to 10 characters, the same width as the search key.
        /// </summary>
        private void setBelegStatusI(IBelege recAmvz, string bsStatus, int nWert)
        {
            var recLoc_Status = luBelegStatus(recAmvz.m_PRJNR, recAmvz.m_BELEGART, recAmvz.m_BELEGNR, bsStatus);
            if (((IsaRecord)recLoc_Status).Recno != 0)
            {
                recLoc_Status.o_StWertI = SYSTEM.CastLong(nWert);
                ((IsaRecord)recLoc_Status).Update();
            }
            else
            {
                if (SYSTEM.CastLong(nWert) != 0)
                {
                    recLoc_Status.o_PrjNr = recAmvz.m_PRJNR;
                    recLoc_Status.o_BelArt = recAmvz.m_BELEGART;
                    recLoc_Status.o_BelNr = recAmvz.m_BELEGNR;
                    recLoc_Status.o_StatId = CVbsBase.KeyStr(bsStatus, 10);
                    recLoc_Status.o_StWertI = SYSTEM.CastLong(nWert);
                    ((IsaRecord)recLoc_Status).Insert();
                }
            }
        }

        /// <summary>
        /// Destination-level status lookup on key 0. The key is the customer number padded to 23
        /// plus the status id padded to 10, 33 characters in all. Rows at this level have an empty
        /// project number, so a cached row that carries a project number always forces a fresh
        /// search.
        /// </summary>
        private IStatusfelder luDestStatus(string bsKdNr, string bsStatus)
        {
            if ((recLuBelegStatus.m_PrjNr != "" ||
                recLuBelegStatus.m_KdNr != (bsKdNr) ||
                recLuBelegStatus.m_StatId != (bsStatus)))
            {
                ((IsaRecord)recLuBelegStatus).CurrentKey = 0;
                ((IsaRecord)recLuBelegStatus).FindFirst(CVbsBase.KeyStr(bsKdNr, 23) + CVbsBase.KeyStr(bsStatus, 10),
                    33);
            }

            return recLuBelegStatus;
        }

        /// <summary>
        /// Upserts a text status for a destination. When the lookup finds no row it inserts one
        /// with an empty project number; otherwise it overwrites only the text. ImportUblDocument
        /// reads the "RE-SCHEMA" value of this kind through luDestStatus.
        /// </summary>
        private void setDestStatusC(string bsKdNr, string bsStatus, string bsValue)
        {
            luDestStatus(bsKdNr, bsStatus);
            if (((IsaRecord)recLuBelegStatus).Recno == 0)
            {
                recLuBelegStatus.o_KdNr = bsKdNr;
                recLuBelegStatus.o_PrjNr = "";
                recLuBelegStatus.o_StatId = bsStatus;
                recLuBelegStatus.o_StText = bsValue;
                ((IsaRecord)recLuBelegStatus).Insert();
            }
            else
            {
                recLuBelegStatus.o_StText = bsValue;
                ((IsaRecord)recLuBelegStatus).Update();
            }
        }

        /// <summary>
        /// Looks up an account by type letter and number on key 0, using a 9-character key: one
        /// letter plus the number padded to 8. An empty type first tries "S" and then "P" and
        /// returns the first hit; if both miss, control falls through to the generic search with an
        /// empty prefix. For a non-empty type the search is skipped when the cached record already
        /// holds that type and number.
        /// </summary>
        public IKontenplan luKonto(string Art, string Kto)
        {
            if (Art == "")
            {
                ((IsaRecord)recLuKonto).CurrentKey = 0;
                if (((IsaRecord)recLuKonto).FindFirst("S" + CVbsBase.KeyStr(Kto, 8), 9))
                {
                    return recLuKonto;
                }
                else
                {
                    if (((IsaRecord)recLuKonto).FindFirst("P" + CVbsBase.KeyStr(Kto, 8), 9))
                    {
                        return recLuKonto;
                    }
                }
            }

            if (recLuKonto.m_Typ != (Art) || recLuKonto.m_Konto != (Kto))
            {
                ((IsaRecord)recLuKonto).CurrentKey = 0;
                ((IsaRecord)recLuKonto).FindFirst(Art + CVbsBase.KeyStr(Kto, 8), 9);
            }

            return recLuKonto;
        }

        /// <summary>
        /// Typed lookup with a fallback. When the typed search leaves no record and a type was
        /// given, it retries with an empty type, which tries "S" and then "P". The shared record is
        /// returned either way.
        /// </summary>
        public IKontenplan luKonto2(string Art, string Kto)
        {
            this.luKonto(Art, Kto);
            if (((IsaRecord)recLuKonto).Recno == 0 && Art != "")
            {
                this.luKonto("", Kto);
            }

            return recLuKonto;
        }

        /// <summary>
        /// Finds the account for a tax key on key 4, searching "SU" plus the key padded to 3, five
        /// characters in all. The cache check also requires type "S" and cash mark "U". A blank key
        /// does not search and instead moves the shared record to record 0.
        /// </summary>
        public IKontenplan luUstSchl(string bsSchl)
        {
            if (CVbsBase.RTrim(bsSchl) == "")
            {
                if (((IsaRecord)recLuKonto).Recno != 0)
                {
                    ((IsaRecord)recLuKonto).SeekTo(0);
                }
            }
            else
            {
                if (recLuKonto.m_Schl != (bsSchl) || recLuKonto.m_Typ != ("S") ||
                    recLuKonto.m_KzKasse != ("U"))
                {
                    ((IsaRecord)recLuKonto).CurrentKey = 4;
                    ((IsaRecord)recLuKonto).FindFirst("SU" + CVbsBase.KeyStr(bsSchl, 3), 5);
                }
            }

            return recLuKonto;
        }

        /// <summary>
        /// Must run before Calculation, BelegVerbuchen or any path that reads GetEinkaufsKonto,
        /// since it creates the SQL helper and loads the default account.
        /// </summary>
        public override void OnInit()
        {
            oSqlHelper = new SqlHelper(BSH);
            mEinkaufsKonto = GetFS_String(6233);
        }

        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Returns the value loaded by OnInit; it is unset until OnInit has run.
        /// </summary>
        public string GetEinkaufsKonto()
        {
            return mEinkaufsKonto;
        }

        /// <summary>
        /// Sums a surcharge over every NeZuschlaege row for the country code and article. Each
        /// row's m_NeKz selects a Nichteisen row, and rows without a match add nothing. A row adds
        /// 100 times weight times a price difference, divided by its Gebinde. Example: daily price
        /// 800 per KgJePreis 100 gives 8, base 500 per KgJeBasis 100 gives 5, so the difference is
        /// 3; weight 2 and Gebinde 100 then add 100*2*3/100 = 6. Returns 0 when the article has no
        /// rows.
        /// </summary>
        public double Ne_Artikel(string Lkz, string Artnr)
        {
            INeZuschlaege recAnt;
            INichteisen recNe;
            double Result = 0;
            double dTagesPreisKg = 0;

            recAnt = Create_NeZuschlaege();
            recNe = Create_Nichteisen();

            Result = 0;

            ((IsaRecord)recAnt).CurrentKey = 0;
            if (((IsaRecord)recAnt).FindFirst(CVbsBase.KeyStr(Lkz, 2) + CVbsBase.KeyStr(Artnr, 18), 20))
            {
                {
                    ((IsaRecord)recNe).CurrentKey = 0;
                    // The 20-character key prefix only positions the first row; the loop itself
                    // stops once a row belongs to another country code or article.
                    while (((IsaRecord)recAnt).Recno > 0 && (recAnt.m_Lkz == (Lkz) && recAnt.m_Artnr == (Artnr)))
                    {
                        if (((IsaRecord)recNe).FindFirst(CVbsBase.KeyStr(recAnt.m_NeKz, 2), 2))
                        {
                            dTagesPreisKg = 0;
                            // Both divisors must be nonzero. Otherwise the price difference stays
                            // 0 and the row contributes 0.
                            if (recAnt.m_KgJeBasis != 0 && recNe.m_KgJePreis != 0)
                            {
                                dTagesPreisKg = recNe.m_Tagespreis / recNe.m_KgJePreis - recAnt.m_BasisPreis / recAnt.m_KgJeBasis;
                            }

                            // A zero Gebinde skips the row instead of dividing by zero.
                            if (recAnt.m_Gebinde != 0)
                            {
                                Result += 100.0 * (recAnt.m_Gewicht * dTagesPreisKg) / recAnt.m_Gebinde;
                            }
                        }

                        ((IsaRecord)recAnt).GoNext();
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Copies supplier data into the "Z" header with the given number and returns the header's
        /// record number. It returns 0 when the header or the address is missing, and a missing
        /// address also shows a message. The address's m_SkontoTole is padded to 8 and split by
        /// position: characters 1–4 give SkontoSatz, 5–6 give SkontoTage and 7–8 give FaelligTage.
        /// </summary>
        public int Validate_Lieferant(int Belnr, string Adrnr)
        {
            int Result = 0;

            IAdressen recAdr;
            ILagerEinKopf recKopf;
            string tangeSkt = "";

            recAdr = Create_Adressen();
            recKopf = Create_LagerEinKopf();

            Result = 0;

            // Header key: the type letter plus the number formatted to width 8, 9 characters in
            // all. Every header lookup in this class uses this same pattern.
            if (((IsaRecord)recKopf).FindFirst("Z" + SYSTEM.FormatLong(Belnr, 8), 9))
            {
                if (((IsaRecord)recAdr).FindFirst(CVbsBase.KeyStr(Adrnr, 15), 15))
                {
                    tangeSkt = CVbsBase.KeyStr(recAdr.m_SkontoTole, 8);

                    // The header stores the address's DESTDEBNR as its AdrNr, not the Adrnr passed
                    // in.
                    recKopf.o_AdrNr = recAdr.m_DESTDEBNR;
                    recKopf.o_Name1 = recAdr.m_Name1;
                    recKopf.o_KredKto = recAdr.m_FibuKonto;
                    recKopf.o_SkontoSatz = SYSTEM.CastDouble(CVbsBase.SubStr(tangeSkt, 1, 4));
                    recKopf.o_SkontoTage = SYSTEM.CastLong(CVbsBase.SubStr(tangeSkt, 5, 2));
                    recKopf.o_FaelligTage = SYSTEM.CastLong(CVbsBase.SubStr(tangeSkt, 7, 2));
                    ((IsaRecord)recKopf).Update();
                    Result = ((IsaRecord)recKopf).Recno;
                }

                else
                {
                    Confirm("", "Adresse '" + CVbsBase.CStr(Adrnr) + "' ist nicht vorhanden !");
                }
            }

            return Result;
        }

        /// <summary>
        /// Wrapper for COM callers: re-wraps the passed record's innerRecord as a CKontenplan
        /// before delegating, and passes null through as null.
        /// </summary>
        public int Validate_SachkontoLieferant(int Belnr, object recKonto)
        {
            return private_Validate_SachkontoLieferant(Belnr,
                recKonto != null ? new CKontenplan(((IsaRecord)recKonto).innerRecord) : null);
        }

        /// <summary>
        /// Lets a ledger account stand in for the supplier. An account is refused with a message
        /// and a result of 0 if it has a tax key, an m_SchlDatev value, an AutoSatz above 0.001 or
        /// cash mark "U". Otherwise the header gets the account's name and number, an empty AdrNr
        /// and zeroed payment terms. The header's record number is returned, or 0 if the header
        /// does not exist.
        /// </summary>
        private int private_Validate_SachkontoLieferant(int Belnr, IKontenplan recKonto)
        {
            int Result = 0;

            Result = 0;

            ILagerEinKopf recKopf = Create_LagerEinKopf();

            if (recKonto.m_Schl != "" ||
                recKonto.m_SchlDatev != "" ||
                recKonto.m_AutoSatz > 0.001 ||
                recKonto.m_KzKasse == ("U")
               )
            {
                Confirm("", "Das Bezugskonto darf keine umsatzsteuerrelevanten Eigenschaften haben.");
            }
            else
            {
                if (((IsaRecord)recKopf).FindFirst("Z" + SYSTEM.FormatLong(Belnr, 8), 9))
                {
                    recKopf.o_AdrNr = "";
                    recKopf.o_Name1 = recKonto.m_Name;
                    recKopf.o_KredKto = recKonto.m_Konto;
                    recKopf.o_SkontoSatz = 0;
                    recKopf.o_SkontoTage = 0;
                    recKopf.o_FaelligTage = 0;
                    ((IsaRecord)recKopf).Update();
                    Result = ((IsaRecord)recKopf).Recno;
                }
            }

            return Result;
        }

        /// <summary>
        /// Returns m_Lagbest of the master article for the country code and number, or 0 when the
        /// article is absent. A missing article and zero stock therefore look the same to callers.
        /// </summary>
        public double GetLagerBest(string Lkz, string Artnr)
        {
            IStammpositionen recStamm = Create_Stammpositionen();

            ((IsaRecord)recStamm).CurrentKey = 0;
            if (((IsaRecord)recStamm).FindFirst(CVbsBase.KeyStr(Lkz, 2) + CVbsBase.KeyStr(Artnr, 18), 20))
            {
                return recStamm.m_Lagbest;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Wrapper for COM callers: wraps recPos as CLagerEinPos and forwards the field name and
        /// its text value.
        /// </summary>
        public void OnValidate(object recPos, string cBez, string cWert)
        {
            private_OnValidate(recPos != null ? new CLagerEinPos(((IsaRecord)recPos).innerRecord) : null, cBez,
                cWert);
        }

        /// <summary>
        /// Applies one edited field, named by cBez, to the position and saves it. Price-relevant
        /// fields set fRecalcNetto, which runs Calc_Netto and then Calculation for the whole
        /// document. Text fields, Kst and Projekt only save the position, and an unknown field name
        /// changes nothing.
        /// </summary>
        private void private_OnValidate(ILagerEinPos recPos, string cBez, string cWert)
        {
            IKontenplan recKonto;
            string cTemp = "";
            bool fRecalcNetto = false;
            bool fRecalcBilanz = false;
            bool fRecalcBest = false;

            fRecalcNetto = false;
            fRecalcBilanz = false;
            fRecalcBest = false;

            switch (cBez)
            {
                case "Projekt":
                    // The project is accepted only when a Belege row exists under the 18-character
                    // key project(8) + " 0" + project(8). Otherwise the position keeps its old
                    // project and no message is shown.
                    if (((IsaRecord)Create_Belege()).FindFirst(
                            CVbsBase.KeyStr(cWert, 8)
                            + " 0"
                            + CVbsBase.KeyStr(cWert, 8),
                            18
                    ))
                    {
                        recPos.o_PrjNr = cWert;
                        ((IsaRecord)recPos).Update();
                    }

                    break;

                case "Artikel":
                    // Splits the trimmed input into a two-character country code and the rest as
                    // the article number; for example, "AB12345" gives "AB" and "12345".
                    cTemp = CVbsBase.LTrim(CVbsBase.RTrim(cWert));

                    if (CVbsBase.Len(cWert) > 3)
                    {
                        // When the article exists, Validate_Artikel already saves the position and
                        // runs Calculation. The flag set afterwards recomputes the net and runs
                        // Calculation a second time.
                        Validate_Artikel(
                            recPos,
                            CVbsBase.Left(cTemp, 2),
                            CVbsBase.Right(cTemp, CVbsBase.Len(cTemp) - 2)
                        );

                        fRecalcNetto = true;
                    }

                    break;

                case "Bez1":
                    recPos.o_Bez1 = cWert;

                    ((IsaRecord)recPos).Update();
                    break;

                case "Bez2":
                    recPos.o_Bez2 = cWert;

                    ((IsaRecord)recPos).Update();
                    break;

                case "Merkmal":
                    recPos.o_Merkmal = cWert;

                    ((IsaRecord)recPos).Update();
                    break;

                case "Menge":
                    recPos.o_Menge = SYSTEM.CastDouble(cWert);

                    ((IsaRecord)recPos).Update();
                    fRecalcNetto = true;
                    break;

                case "PreisJe":
                    recPos.o_PreisJe = SYSTEM.CastDouble(cWert);

                    ((IsaRecord)recPos).Update();
                    fRecalcNetto = true;
                    break;

                case "BruttoEk":
                    recPos.o_BruttoEk = SYSTEM.CastDouble(cWert);

                    ((IsaRecord)recPos).Update();
                    fRecalcNetto = true;
                    break;

                case "Rabatt1":
                    recPos.o_Rabatt1 = SYSTEM.CastDouble(cWert);

                    ((IsaRecord)recPos).Update();
                    fRecalcNetto = true;
                    break;

                case "Rabatt2":
                    recPos.o_Rabatt2 = SYSTEM.CastDouble(cWert);

                    ((IsaRecord)recPos).Update();
                    fRecalcNetto = true;
                    break;

                case "Ne":
                    // The "Ne" field feeds NeJe100, the per-100 surcharge that Calc_Netto adds to
                    // the position total.
                    recPos.o_NeJe100 = SYSTEM.CastDouble(cWert);
                    ((IsaRecord)recPos).Update();
                    fRecalcNetto = true;
                    break;

                case "LagerKonto":
                    // Only type "S" accounts are accepted. The position takes the account's number
                    // and tax key, and takes its name only when Bez1 is still empty. An unknown
                    // account leaves the position unchanged and unsaved.
                    recKonto = luKonto("S", cWert);
                    if (((IsaRecord)recKonto).Recno != 0)
                    {
                        {
                            recPos.o_LgKto = recKonto.m_Konto;
                            recPos.o_UstSchl = recKonto.m_Schl;
                            if (recPos.m_Bez1 == "")
                            {
                                recPos.o_Bez1 = recKonto.m_Name;
                            }
                        }

                        ((IsaRecord)recPos).Update();
                        fRecalcNetto = true;
                    }

                    break;

                case "Kst":
                    recPos.o_Kst = cWert;
                    ((IsaRecord)recPos).Update();
                    break;

                default:
                    break;
            }

            // The flags cascade: any net recalculation also triggers a document recalculation, so
            // Calculation runs at most once from this point.
            if (fRecalcBest)
            {
                fRecalcNetto = false;
                fRecalcBilanz = true;
            }

            if (fRecalcNetto)
            {
                Calc_Netto(recPos);
                fRecalcBilanz = true;
            }

            if (fRecalcBilanz)
            {
                Calculation(recPos.m_BelNr);
            }
        }

        public void Validate_Artikel(object recPos, string Lkz, string Artnr)
        {
            private_Validate_Artikel(recPos != null ? new CLagerEinPos(((IsaRecord)recPos).innerRecord) : null, Lkz,
                Artnr);
        }

        /// <summary>
        /// Fills a position from the master article: texts, account, tax key, prices and discounts.
        /// It then computes NettoEk and NettoGes, saves the position and runs Calculation. Nothing
        /// changes when the article is not found.
        /// </summary>
        private void private_Validate_Artikel(ILagerEinPos recPos, string Lkz, string Artnr)
        {
            IStammpositionen recStamm;
            IPreiseinheiten recPreisEinheit;

            string cWaGruKto = "";

            double dZuFaktor = 0;
            double dZuAnteil = 0;
            double dNettoEk = 0;

            recStamm = Create_Stammpositionen();
            recPreisEinheit = Create_Preiseinheiten();

            LiefWaGru recLWG = new LiefWaGru(BSH);

            ((IsaRecord)recStamm).CurrentKey = 0;
            if (((IsaRecord)recStamm).FindFirst(CVbsBase.KeyStr(Lkz, 2) + CVbsBase.KeyStr(Artnr, 18), 20))
            {
                // The price-unit factor defaults to 1 when code m_Pe, formatted to width 2, has no
                // Preiseinheiten row. PreisJe later becomes this factor times the article's
                // Gebinde.
                dZuFaktor = 1;
                ((IsaRecord)recPreisEinheit).CurrentKey = 0;
                if (((IsaRecord)recPreisEinheit).FindFirst(SYSTEM.FormatLong(recStamm.m_Pe, 2), 2))
                {
                    dZuFaktor = recPreisEinheit.m_Faktor;
                }

                // Account choice: LiefWaGru.GetLiefWaKonto first, then the default purchase
                // account. The tax key is then taken from whichever account was chosen.
                cWaGruKto = recLWG.GetLiefWaKonto(recStamm.m_Lkz, recStamm.m_Artnr);
                if (cWaGruKto == "")
                {
                    cWaGruKto = GetEinkaufsKonto();
                }

                dZuAnteil = 0;
                if (recStamm.m_NeAnteil)
                {
                    dZuAnteil = Ne_Artikel(recStamm.m_Lkz, recStamm.m_Artnr);
                }

                // Discounts apply one after the other, each on the already reduced price. For
                // example, 100 with 10 and then 5 gives 90 and then 85.5, not 85.
                dNettoEk = recStamm.m_Bruttoek;
                if (recStamm.m_Rabatt1 != 0 || recStamm.m_Rabatt2 != 0)
                {
                    if (recStamm.m_Rabatt1 != 0)
                    {
                        dNettoEk -= dNettoEk * recStamm.m_Rabatt1 / 100.0;
                    }

                    if (recStamm.m_Rabatt2 != 0)
                    {
                        dNettoEk -= dNettoEk * recStamm.m_Rabatt2 / 100.0;
                    }
                }

                recPos.o_Lkz = recStamm.m_Lkz;
                recPos.o_Artnr = recStamm.m_Artnr;
                recPos.o_Bez1 = recStamm.m_Bez1;
                recPos.o_Bez2 = recStamm.m_Bez2;
                recPos.o_Merkmal = recStamm.m_Merkmal;
                recPos.o_LgKto = cWaGruKto;
                recPos.o_UstSchl = GetUstFromKonto(cWaGruKto);
                recPos.o_PreisJe = dZuFaktor * recStamm.m_Gebinde;
                recPos.o_BruttoEk = recStamm.m_Bruttoek;
                recPos.o_Rabatt1 = recStamm.m_Rabatt1;
                recPos.o_Rabatt2 = recStamm.m_Rabatt2;
                recPos.o_NeJe100 = dZuAnteil;
                recPos.o_NettoEk = dNettoEk;
                // This first NettoGes ignores PreisJe and is replaced below when PreisJe is
                // nonzero. With quantity 4, NettoEk 85.5, PreisJe 1 and NeJe100 2, the replacement
                // gives 4*85.5/1 + 4*2/100 = 342.08.
                recPos.o_NettoGes = recPos.m_Menge * recPos.m_NettoEk + recPos.m_Menge * recPos.m_NeJe100 / 100.0;

                if (recPos.m_PreisJe != 0)
                {
                    recPos.o_NettoGes = recPos.m_Menge * recPos.m_NettoEk / recPos.m_PreisJe +
                                        recPos.m_Menge * recPos.m_NeJe100 / 100.0;
                }

                ((IsaRecord)recPos).Update();
                Calculation(recPos.m_BelNr);
            }
        }

        /// <summary>
        /// Tax key of the "S" account with that number. When no such account exists, the value of
        /// option 9700 is returned instead.
        /// </summary>
        public string GetUstFromKonto(string Konto)
        {
            IKontenplan recKonto = Create_Kontenplan();

            ((IsaRecord)recKonto).CurrentKey = 0;
            if (((IsaRecord)recKonto).FindFirst("S" + CVbsBase.KeyStr(Konto, 8), 9))
            {
                return recKonto.m_Schl;
            }
            else
            {
                return BSH.GetFs99OptString(9700);
            }
        }

        /// <summary>
        /// Adds a blank position to the "Z" header with this number and returns the new position's
        /// record number, or 0 when the header is absent.
        /// </summary>
        public int Insert_Position(int Belnr, bool bAbgang)
        {
            ILagerEinKopf recKopf = Create_LagerEinKopf();

            if (((IsaRecord)recKopf).FindFirst("Z" + SYSTEM.FormatLong(Belnr, 8), 9))
            {
                return ((IsaRecord)Insert_Position2(recKopf, bAbgang)).Recno;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Wrapper for COM callers: re-wraps the header record as a CLagerEinKopf before
        /// delegating.
        /// </summary>
        public ILagerEinPos Insert_Position2(object recKopf, bool bAbgang)
        {
            return private_Insert_Position2(
                recKopf != null ? new CLagerEinKopf(((IsaRecord)recKopf).innerRecord) : null, bAbgang);
        }

        /// <summary>
        /// Creates a position numbered one past the last PosNr found under "Z" plus the document
        /// number. It starts with the default purchase account and its tax key, quantity 1 and
        /// PreisJe 1. With bAbgang, a second row is inserted as a copy of the first, marked "A"
        /// with UPosNr 1 and an empty tax key, sharing the same PosNr. The first row is returned,
        /// and ImportUblDocument fills and updates it.
        /// </summary>
        private ILagerEinPos private_Insert_Position2(ILagerEinKopf recKopf, bool bAbgang)
        {
            ILagerEinPos recPos, recMatch;
            int nPosNr = 0;

            recPos = Create_LagerEinPos();
            // A second instance of the same table, so the counterpart row can be loaded and
            // re-inserted without moving recPos.
            recMatch = recPos.CreateNewInstance();

            ((IsaRecord)recPos).FindLast("Z" + SYSTEM.FormatLong(recKopf.m_BelNr, 8), 9);
            // FindLast positions on the last row for this document, so its PosNr plus 1 becomes
            // the new number. The SeekTo(0) that follows leaves that row, so the fields set next
            // build a new row for Insert instead of overwriting the last one.
            nPosNr = SYSTEM.CastLong(recPos.m_PosNr) + 1;
            ((IsaRecord)recPos).SeekTo(0);

            recPos.o_PosNr = nPosNr;
            recPos.o_BelNr = recKopf.m_BelNr;
            recPos.o_BelTyp = recKopf.m_Typ;
            recPos.o_PrjNr = recKopf.m_PrjNr;
            recPos.o_ZuAb = "Z";
            recPos.o_LgKto = GetEinkaufsKonto();
            {
                recPos.o_UstSchl = GetUstFromKonto(recPos.m_LgKto);
            }

            recPos.o_PreisJe = 1;
            recPos.o_Menge = 1;

            ((IsaRecord)recPos).Insert();

            if (bAbgang && ((IsaRecord)recPos).Recno > 0)
            {
                ((IsaRecord)recMatch).SeekTo(((IsaRecord)recPos).Recno);

                // recMatch has just been loaded with the row inserted above. Changing these three
                // fields and inserting again copies every other field, including PosNr and the
                // amounts.
                recMatch.o_UPosNr = 1;
                recMatch.o_UstSchl = "";
                recMatch.o_ZuAb = "A";
                ((IsaRecord)recMatch).Insert();
            }

            return recPos;
        }

        /// <summary>
        /// Wrapper for COM callers: re-wraps the position record as a CLagerEinPos before
        /// delegating.
        /// </summary>
        public void Calc_Netto(object recPos)
        {
            private_Calc_Netto(recPos != null ? new CLagerEinPos(((IsaRecord)recPos).innerRecord) : null);
        }

        /// <summary>
        /// Recomputes NettoEk as BruttoEk less Rabatt1 and then Rabatt2, each taken from the
        /// already reduced value. NettoGes is quantity times NettoEk divided by PreisJe, plus
        /// quantity times NeJe100 divided by 100. When PreisJe or the net price is 0, NettoGes
        /// takes the net unit price unchanged. Saves the position; the document totals are left to
        /// Calculation.
        /// </summary>
        private void private_Calc_Netto(ILagerEinPos recPos)
        {
            double dTemp = 0;

            dTemp = recPos.m_BruttoEk;

            if (recPos.m_Rabatt1 != 0)
            {
                dTemp -= recPos.m_Rabatt1 * dTemp / 100;
            }

            if (recPos.m_Rabatt2 != 0)
            {
                dTemp -= recPos.m_Rabatt2 * dTemp / 100;
            }

            recPos.o_NettoEk = dTemp;

            if (recPos.m_PreisJe != 0 && dTemp != 0)
            {
                dTemp = recPos.m_Menge * dTemp / recPos.m_PreisJe + recPos.m_Menge * recPos.m_NeJe100 / 100.0;
            }

            recPos.o_NettoGes = dTemp;
            ((IsaRecord)recPos).Update();
        }

        /// <summary>
        /// Runs stored procedure itcproc_LagerEin_Calculate with the document number appended as
        /// text. It needs the oSqlHelper created in OnInit.
        /// </summary>
        public void Calculation(int Belnr)
        {
            string sqlAusf = "";

            sqlAusf = "EXECUTE [dbo].[itcproc_LagerEin_Calculate] " + CVbsBase.CStr(Belnr);

            oSqlHelper.ExecuteStatement(sqlAusf);
        }

        /// <summary>
        /// True when no position exists whose key starts with "Z" plus the document number.
        /// </summary>
        public bool Beleg_IsLeer(int Belnr)
        {
            CLagerEinPos recPos;
            recPos = Create_LagerEinPos();

            ((IsaRecord)recPos).CurrentKey = 0;
            if (((IsaRecord)recPos).FindFirst("Z" + SYSTEM.FormatLong(Belnr, 8), 9))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Treats a "Z" header as posted when it has a TransNo or a nonzero KladLfdNr. A missing
        /// header counts as not posted.
        /// </summary>
        public bool Beleg_IsVerbucht(int Belnr)
        {
            ILagerEinKopf recKopf;
            recKopf = Create_LagerEinKopf();

            ((IsaRecord)recKopf).CurrentKey = 0;
            if (((IsaRecord)recKopf).FindFirst("Z" + SYSTEM.FormatLong(Belnr, 8), 9))
            {
                if (recKopf.m_TransNo != "")
                {
                    return true;
                }

                if (recKopf.m_KladLfdNr != 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the transaction number for a "Z" header. It returns an empty string when the
        /// header is missing or no number can be resolved.
        /// </summary>
        public string FindFibuTransAction(int Belnr)
        {
            ILagerEinKopf recKopf;
            recKopf = Create_LagerEinKopf();

            ((IsaRecord)recKopf).CurrentKey = 0;
            if (((IsaRecord)recKopf).FindFirst("Z" + SYSTEM.FormatLong(Belnr, 8), 9))
            {
                return FindFibuTransAction2(recKopf);
            }
            else
            {
                return "";
            }
        }

        public string FindFibuTransAction2(object Kopf)
        {
            return private_FindFibuTransAction2(
                Kopf != null ? new CLagerEinKopf(((IsaRecord)Kopf).innerRecord) : null);
        }

        /// <summary>
        /// Uses the header's own TransNo first. Otherwise it looks up the KladdenZeile row by
        /// KladCode padded to 20 plus KladLfdNr formatted to width 8, 28 characters in all. When
        /// that row has a transaction number, it copies the number into the header and saves it, so
        /// later calls return it directly.
        /// </summary>
        private string private_FindFibuTransAction2(ILagerEinKopf Kopf)
        {
            if (Kopf.m_TransNo != "")
            {
                return Kopf.m_TransNo;
            }

            if (Kopf.m_KladLfdNr != 0)
            {
                IKladdenZeile recKLz = Create_KladdenZeile();

                ((IsaRecord)recKLz).CurrentKey = 0;
                if (((IsaRecord)recKLz).FindFirst(CVbsBase.KeyStr(Kopf.m_KladCode, 20) +
                                                  SYSTEM.FormatLong(Kopf.m_KladLfdNr, 8), 28))
                {
                    if (recKLz.m_TransNo != "")
                    {
                        Kopf.o_TransNo = recKLz.m_TransNo;
                        ((IsaRecord)Kopf).Update();
                        return Kopf.m_TransNo;
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// True when the first Buchungszeilen row on key 1 for the document's transaction number
        /// has a non-empty AusglTRN. The transaction number is padded to 8 for the search.
        /// </summary>
        public bool Beleg_IsAusgleich(int Belnr)
        {
            string sTrns = "";
            IBuchungszeilen recBuch;

            sTrns = FindFibuTransAction(Belnr);
            recBuch = Create_Buchungszeilen();
            ((IsaRecord)recBuch).CurrentKey = 1;

            if (((IsaRecord)recBuch).FindFirst(CVbsBase.KeyStr(sTrns, 8), 8))
            {
                if (recBuch.m_AusglTRN != "")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Posts a document through stored procedure itcproc_LagerEin_Kontieren, unless
        /// Beleg_IsVerbucht already reports it posted, in which case it returns false with no
        /// message. Success requires at least one result row whose "success" column reads "1". Any
        /// other value shows the row's "msg" column, and an empty result returns false silently.
        /// </summary>
        public bool BelegVerbuchen(int mBelegNr, bool bMitLager, string cBuchDatum)
        {
            string sqlAusf = "";
            bool result = false;

            result = false;

            if (!Beleg_IsVerbucht(mBelegNr))
            {
                sqlAusf = "EXECUTE [dbo].[itcproc_LagerEin_Kontieren] " + CVbsBase.CStr(mBelegNr);
                craftsMgt.IcraftsMgtSQLResult rs = oSqlHelper.ExecuteStatement(sqlAusf);
                if (!(SYSTEM.IsEmpty(rs)))
                {
                    if (rs.getRecordCount() > 0)
                    {
                        craftsMgt.IcraftsMgtSQLResultLine rsl = rs.getRecord(0);
                        if (CVbsBase.CStr(rsl.Get("success")) == "1")
                        {
                            result = true;
                        }
                        else
                        {
                            Confirm("", CStr(rsl.Get("msg")));
                        }
                    }
                }

            }

            // The confirmation appears only after a successful posting.
            if (result)
            {
                Confirm("", "Der Beleg wurde verbucht.");
            }

            return result;
        }

        /// <summary>
        /// Asks the main module whether the date lies inside the allowed posting period, and warns
        /// the user when it does not.
        /// </summary>
        public bool TestBuchPeriode(string bsDatum)
        {
            if (BSH.Main.TestBuchPeriode(bsDatum))
            {
                return true;
            }
            else
            {
                Confirm("", "Achtung das Buchungsdatum liegt außerhalb des Vorgabezeitraums.");
                return false;
            }
        }

        /// <summary>
        /// Casts the list to IsaLongList. Each entry is the record number of a Bestellpositionen
        /// row.
        /// </summary>
        public void Insert_Bestellung(object mList, int mBelnr, bool pAutomatisch)
        {
            private_Insert_Bestellung((craftsMgt.saScriptLib.IsaLongList)mList, mBelnr, pAutomatisch);
        }

        /// <summary>
        /// Appends one position per listed order line to the document, then runs Calculation once.
        /// The list is walked from its last entry to its first, so the last entry gets the lowest
        /// new PosNr. With pAutomatisch each inserted row also gets an "A" counterpart, as in
        /// Insert_Position2. WaitCount is raised for the whole run and lowered at the end, even
        /// when the header is not found.
        /// </summary>
        private void private_Insert_Bestellung(craftsMgt.saScriptLib.IsaLongList mList, int mBelnr, bool pAutomatisch)
        {
            IBestellpositionen recBest;
            ILagerEinKopf recKopf;
            ILagerEinPos recPos, recMatch;
            IPreiseinheiten recPreisEinheit;

            string cLiefWaKto = "";
            double dNettoEk = 0;
            double dZuFaktor = 0;

            int Zeile = 0;
            int mPos = 0;

            recBest = Create_Bestellpositionen();
            recKopf = Create_LagerEinKopf();
            recPos = Create_LagerEinPos();
            recMatch = recPos.CreateNewInstance();
            recPreisEinheit = Create_Preiseinheiten();

            ((IsaRecord)recBest).CurrentKey = 0;
            ((IsaRecord)recPreisEinheit).CurrentKey = 0;

            LiefWaGru liefWa = new LiefWaGru(BSH);

            WaitCount++;

            if (((IsaRecord)recKopf).FindFirst(SYSTEM.FormatLong(mBelnr, 8), 8))
            {
                ((IsaRecord)recPos).FindLast(SYSTEM.FormatLong(recKopf.m_BelNr, 8), 8);
                mPos = SYSTEM.CastLong(recPos.m_PosNr) + 1;

                for (Zeile = mList.Count - 1; Zeile >= 0; Zeile--)
                {
                    mList.CurrPos = Zeile;

                    ((IsaRecord)recBest).SeekTo(mList.Value);

                    // The country code is the first two characters of m_ARTNRHWP. The account
                    // comes from LiefWaGru, or falls back to the default purchase account.
                    cLiefWaKto = liefWa.GetLiefWaKonto(CVbsBase.Left(recBest.m_ARTNRHWP, 2), recBest.m_ARTNR);
                    if (cLiefWaKto == "")
                    {
                        cLiefWaKto = GetEinkaufsKonto();
                    }

                    dZuFaktor = 1;
                    // Price units are looked up with m_PE plus 1, formatted to width 2. Without a
                    // matching row the factor stays 1, and PreisJe is set to that factor.
                    if (((IsaRecord)recPreisEinheit).FindFirst(SYSTEM.FormatLong(recBest.m_PE + 1, 2), 2))
                    {
                        dZuFaktor = recPreisEinheit.m_Faktor;
                    }

                    ((IsaRecord)recPos).SeekTo(0);

                    recPos.o_NRHW = recBest.m_NRHW;
                    recPos.o_POSNRHW = recBest.m_POSNRHW;
                    recPos.o_PosNr = mPos;
                    recPos.o_UPosNr = 0;
                    recPos.o_BelNr = recKopf.m_BelNr;
                    recPos.o_PrjNr = recKopf.m_PrjNr;
                    recPos.o_Lkz = CVbsBase.Left(recBest.m_ARTNRHWP, 2);
                    recPos.o_Artnr = recBest.m_ARTNR;
                    recPos.o_Menge = recBest.m_MENGE;
                    recPos.o_Bez1 = recBest.m_TEXT1;
                    recPos.o_Bez2 = recBest.m_TEXT2;
                    recPos.o_BruttoEk = recBest.m_BRUTTO;
                    recPos.o_Rabatt1 = recBest.m_RAB1;
                    recPos.o_Rabatt2 = recBest.m_RAB2;
                    // The surcharge per 100 is recomputed from the current NeZuschlaege and
                    // Nichteisen rows via Ne_Artikel, not taken from the order line.
                    recPos.o_NeJe100 = Ne_Artikel(CVbsBase.Left(recBest.m_ARTNRHWP, 2), recBest.m_ARTNR);
                    recPos.o_LgKto = cLiefWaKto;
                    recPos.o_UstSchl = GetUstFromKonto(cLiefWaKto);
                    recPos.o_PreisJe = dZuFaktor;
                    recPos.o_ZuAb = "Z";

                    // Same sequential discounts and total formula as Calc_Netto. For example,
                    // gross 50 with discounts 20 and 10 gives 40 and then 36; with quantity 3,
                    // PreisJe 1 and NeJe100 0, the total is 108.
                    dNettoEk = recBest.m_BRUTTO;
                    if (recBest.m_RAB1 != 0 || recBest.m_RAB2 != 0)
                    {
                        if (recBest.m_RAB1 != 0)
                        {
                            dNettoEk -= dNettoEk * recBest.m_RAB1 / 100.0;
                        }

                        if (recBest.m_RAB2 != 0)
                        {
                            dNettoEk -= dNettoEk * recBest.m_RAB2 / 100.0;
                        }
                    }

                    recPos.o_NettoEk = dNettoEk;
                    if (recPos.m_PreisJe != 0 && dNettoEk != 0)
                    {
                        dNettoEk = recBest.m_MENGE * dNettoEk / recPos.m_PreisJe +
                                   recBest.m_MENGE * recPos.m_NeJe100 / 100.0;
                    }

                    recPos.o_NettoGes = dNettoEk;

                    ((IsaRecord)recPos).Insert();

                    if (pAutomatisch && ((IsaRecord)recPos).Recno > 0)
                    {
                        ((IsaRecord)recMatch).SeekTo(((IsaRecord)recPos).Recno);

                        recMatch.o_UPosNr = 1;
                        recMatch.o_UstSchl = "";
                        recMatch.o_ZuAb = "A";

                        ((IsaRecord)recMatch).Insert();
                    }

                    mPos++;
                }

                Calculation(recKopf.m_BelNr);
            }

            WaitCount--;
        }

        /// <summary>
        /// Wrapper for COM callers: re-wraps the attachment record as a CBelegAnhang before
        /// delegating.
        /// </summary>
        public saXmlHtmlParser.Ubl.InvoiceDocument
            AnhangUntersuchen(object recAnhang, bool fEnableProcess, bool bEnableMessages)
        {
            return private_AnhangUntersuchen(
                recAnhang != null ? new CBelegAnhang(((IsaRecord)recAnhang).innerRecord) : null, fEnableProcess,
                bEnableMessages);
        }

        /// <summary>
        /// Chooses the parser by the lower-cased stored extension. Only "pdf" and "xml" are
        /// handled; anything else returns null.
        /// </summary>
        private saXmlHtmlParser.Ubl.InvoiceDocument
            private_AnhangUntersuchen(IBelegAnhang recAnhang, bool fEnableProcess, bool bEnableMessages)
        {
            switch (CVbsBase.LCase(recAnhang.m_Extension))
            {
                case "pdf":
                    return AnhangUntersuchen_pdf(recAnhang, fEnableProcess, bEnableMessages);

                case "xml":
                    return AnhangUntersuchen_xml(recAnhang, fEnableProcess, bEnableMessages);

                default:
                    return null;
            }
        }

        public saXmlHtmlParser.Ubl.InvoiceDocument AnhangUntersuchen_pdf(object recAnhang, bool fEnableProcess,
            bool bEnableMessages)
        {
            return private_AnhangUntersuchen_pdf(
                recAnhang != null ? new CBelegAnhang(((IsaRecord)recAnhang).innerRecord) : null, fEnableProcess,
                bEnableMessages);
        }

        /// <summary>
        /// Looks for an embedded invoice file in a PDF attachment. The first embedded file named
        /// "zugferd-invoice.xml" or "factur-x.xml", compared case-insensitively, sets ContType to 1
        /// or 2. That ContType is saved even when fEnableProcess is false, so a folder scan can
        /// classify files without parsing them. With processing on, the XML is exported to a
        /// temporary file, imported into an InvoiceDocument and the temporary file deleted; any
        /// failure returns null.
        /// </summary>
        private saXmlHtmlParser.Ubl.InvoiceDocument private_AnhangUntersuchen_pdf(IBelegAnhang recAnhang,
            bool fEnableProcess, bool bEnableMessages)
        {
            string cFileName = "";
            saPdfLib.saPdfLibEnv saPdfLibEnv;
            saPdfLib.Interfaces.IsaPdfLib_Reader InvBoxReader;
            string cAttFile = "";
            string cAttName = "";
            int nAttCount = 0;
            int nIdx = 0;
            string cTempFile = "";

            // Resolves the stored file from the attachment's Stamp. An empty name means the file
            // cannot be located, and the check ends with null.
            cFileName = BSH.Main.GetFileRefExportName(FormModule, recAnhang.m_Stamp, true, true, false);
            if (cFileName == "")
            {
                return null;
            }

            saPdfLibEnv = new saPdfLib.saPdfLibEnv();
            InvBoxReader = saPdfLibEnv.CreatePdfReader();
            if (SYSTEM.IsEmpty(InvBoxReader))
            {
                // Bei fehlender saPdfLib nun einfach die Prüfung beenden
                return null;
            }

            if (!InvBoxReader.Open(cFileName))
            {
                return null;
            }

            cAttFile = "";
            nAttCount = InvBoxReader.GetEmbeddedFilesCount();
            // The loop condition stops at the first recognised name, so any later embedded files
            // are ignored.
            for (nIdx = 0; nIdx < nAttCount && cAttFile == ""; nIdx++)
            {
                cAttName = InvBoxReader.GetEmbeddedFileName(nIdx);

                switch (CVbsBase.LCase(cAttName))
                {
                    case "zugferd-invoice.xml":
                        cAttFile = cAttName;
                        recAnhang.o_ContType = 1;
                        break;

                    case "factur-x.xml":
                        cAttFile = cAttName;
                        recAnhang.o_ContType = 2;
                        break;

                    default:
                        break;
                }
            }

            if (cAttFile == "")
            {
                // Anlage konnte nicht ermittelt werden
                if (bEnableMessages)
                {
                    Confirm("", "Es wurden keine bekannten PDF-Anlagen gefunden.");
                }

                // Every exit after a successful Open closes the reader before returning.
                InvBoxReader.Close();

                return null;
            }

            ((IsaRecord)recAnhang).Update();

            if (!fEnableProcess)
            {
                InvBoxReader.Close();

                return null;
            }

            // Temporäre Datei für die Anlage ermitteln
            cTempFile = craftsMgt.craftsMgtTools.CreateTempFileName("", System.IO.Path.GetExtension(cAttFile));

            if (!InvBoxReader.ExportEmbeddedFile(cAttFile, cTempFile))
            {
                if (bEnableMessages)
                {
                    Confirm2("", "Der Anhang konnte leider nicht exportiert werden.", cTempFile);
                }

                InvBoxReader.Close();

                return null;
            }

            // The reader is closed before parsing. From here on, each exit deletes the temporary
            // file.
            InvBoxReader.Close();

            saXmlHtmlParser.Ubl.InvoiceDocument uBill;
            uBill = new saXmlHtmlParser.Ubl.InvoiceDocument();
            if (SYSTEM.IsEmpty(uBill))
            {
                craftsMgt.craftsMgtTools.DeleteFile(cTempFile);

                Confirm("", "Die erforderliche Komponente saXmlHtmlParser.Ubl.InvoiceDocument ist nicht installiert.");
                return null;
            }

            if (!(uBill.Import(cTempFile)))
            {
                // Import nicht erfolgreich
                craftsMgt.craftsMgtTools.DeleteFile(cTempFile);

                Confirm("", "Der Anhang konnte nicht verarbeitet werden.");
                return null;
            }

            craftsMgt.craftsMgtTools.DeleteFile(cTempFile);

            return uBill;
        }

        public saXmlHtmlParser.Ubl.InvoiceDocument AnhangUntersuchen_xml(object recAnhang, bool fEnableProcess,
            bool bEnableMessages)
        {
            return private_AnhangUntersuchen_xml(
                recAnhang != null ? new CBelegAnhang(((IsaRecord)recAnhang).innerRecord) : null, fEnableProcess,
                bEnableMessages);
        }

        /// <summary>
        /// Parses an XML attachment directly from its stored file. With fEnableProcess false it
        /// returns null without parsing or changing the record. Only a successful import sets
        /// ContType 2 and saves it. A failed import shows a message regardless of bEnableMessages.
        /// </summary>
        private saXmlHtmlParser.Ubl.InvoiceDocument private_AnhangUntersuchen_xml(IBelegAnhang recAnhang,
            bool fEnableProcess, bool bEnableMessages)
        {
            saXmlHtmlParser.Ubl.InvoiceDocument uBill;
            string cFileName = "";

            uBill = new saXmlHtmlParser.Ubl.InvoiceDocument();

            cFileName = BSH.Main.GetFileRefExportName(FormModule, recAnhang.m_Stamp, true, true, false);
            if (cFileName == "")
            {
                return null;
            }

            if (!fEnableProcess)
            {
                return null;
            }

            if (!(uBill.Import(cFileName)))
            {
                // Import nicht erfolgreich
                Confirm("", "Der Anhang konnte nicht verarbeitet werden.");
                return null;
            }

            recAnhang.o_ContType = 2;
            ((IsaRecord)recAnhang).Update();
            return uBill;
        }

        /// <summary>
        /// Re-wraps the header record and casts oUbl to InvoiceDocument before delegating.
        /// </summary>
        public bool ImportUblDocument(object recKopf, string bsSchemaCodeParam, object oUbl, bool bInteractive)
        {
            return private_ImportUblDocument(
                recKopf != null ? new CLagerEinKopf(((IsaRecord)recKopf).innerRecord) : null, bsSchemaCodeParam,
                (saXmlHtmlParser.Ubl.InvoiceDocument)oUbl, bInteractive);
        }

        /// <summary>
        /// Replaces a header's positions with those of a parsed invoice. First it resolves the
        /// seller, possibly switching creditor by VAT id, and picks the schema. It checks every
        /// item and charge tax code against that schema before changing anything. Then it deletes
        /// the old positions, updates the header, inserts items, charges and a prepayment line, and
        /// runs Calculation. It returns false on a user cancel or an unmapped tax code, true
        /// otherwise; all prompts and messages depend on bInteractive.
        /// </summary>
        private bool private_ImportUblDocument(ILagerEinKopf recKopf, string bsSchemaCodeParam,
            saXmlHtmlParser.Ubl.InvoiceDocument oUbl, bool bInteractive)
        {
            string bsSchemaCode = "";
            IRechnungsEingangsSchema recSchema;
            IStammpositionen recStammPos;
            IKontenplan recKonto;
            saXmlHtml.Interfaces.Ubl.IXmlInvoiceProperties ubProp;
            saXmlHtml.Interfaces.Ubl.IXmlInvoiceAddress ubSeller;
            saXmlHtml.Interfaces.Ubl.IXmlInvoiceItem ubItem;
            saXmlHtml.Interfaces.Ubl.IXmlInvoiceCharge ubCharge;
            string pAccount = "";
            string pTax = "";
            string sTemp = "";
            string dTemp = "";
            bool fLKto = false;
            bool fSwitchKred = false;
            IAdressen recSeller;
            ILagerEinPos recPos;
            int nMatch = 0;

            bsSchemaCode = bsSchemaCodeParam;

            recSchema = Create_RechnungsEingangsSchema();
            ((IsaRecord)recSchema).CurrentKey = 1;

            recStammPos = Create_Stammpositionen();
            ((IsaRecord)recStammPos).CurrentKey = 0;

            recKonto = Create_Kontenplan();

            ubProp = oUbl.Properties;
            ubSeller = oUbl.Seller;

            // The seller starts as the header's current address, looked up on key 0 with AdrNr
            // padded to 15.
            recSeller = Create_Adressen();
            ((IsaRecord)recSeller).CurrentKey = 0;
            ((IsaRecord)recSeller).FindFirst(CVbsBase.KeyStr(recKopf.m_AdrNr, 15), 15);

            fSwitchKred = false;
            // A non-empty VAT id that differs from the address's own triggers a creditor search.
            // Interactively, "Cancel" aborts with false, "No" keeps the current address, and any
            // other answer searches.
            if (ubSeller.VatId != "" && ubSeller.VatId != recSeller.m_UstId1)
            {
                fLKto = true;

                if (bInteractive)
                {
                    sTemp = "Kreditor mit USt.-ID " + ubSeller.VatId + " suchen?";
                    switch (Confirm("YesNoCancel", sTemp))
                    {
                        case "Cancel":
                            return false;

                        case "No":
                            fLKto = false;
                            break;

                        default:
                            break;
                    }
                }

                if (fLKto)
                {
                    // FindKreditorByVatId moves recSeller, so on a miss the header's address is
                    // read again to restore it.
                    if (FindKreditorByVatId(recSeller, ubSeller.VatId))
                    {
                        fSwitchKred = true;
                    }
                    else
                    {
                        ((IsaRecord)recSeller).CurrentKey = 0;
                        ((IsaRecord)recSeller).FindFirst(CVbsBase.KeyStr(recKopf.m_AdrNr, 15), 15);
                    }
                }
            }

            // Rechnungseingangsschema des Lieferanten ermitteln
            if (bsSchemaCode == "")
            {
                // Schema code precedence: the parameter first, then the seller's "RE-SCHEMA"
                // destination status text, then the first schema row on key 1.
                bsSchemaCode = luDestStatus(recSeller.m_DESTDEBNR, "RE-SCHEMA").m_StText;
                if (bsSchemaCode == "")
                {
                    ((IsaRecord)recSchema).GoTop();
                    bsSchemaCode = recSchema.m_Code;
                }
            }

            // 1. Durchlauf: Prüfen, ob alle benötigten Konten angelegt sind
            int nCount = 0;
            int i = 0;
            // Items and charges are fetched by zero-based index, while the loop counter runs from
            // 1.
            nCount = oUbl.GetItemCount();
            if (nCount > 0)
            {
                for (i = 1; i <= nCount; i++)
                {
                    ubItem = oUbl.GetItem(i - 1);
                    // Schema key: the schema code padded to 10 plus the tax code padded to 10, 20
                    // characters in all.
                    if (!(((IsaRecord)recSchema).FindFirst(CVbsBase.KeyStr(bsSchemaCode, 10) +
                                                           CVbsBase.KeyStr(ubItem.VatCode, 10), 20)))
                    {
                        if (bInteractive)
                        {
                            Confirm("", "Nicht gesteuerter Umsatsteuercode: " + bsSchemaCode + "/" + ubItem.VatCode);
                        }

                        return false;
                    }
                }
            }

            nCount = oUbl.GetChargeCount();
            if (nCount > 0)
            {
                for (i = 1; i <= nCount; i++)


                {
                    ubCharge = oUbl.GetCharge(i - 1);

                    if (!(((IsaRecord)recSchema).FindFirst(CVbsBase.KeyStr(bsSchemaCode, 10) +
                                                           CVbsBase.KeyStr(ubCharge.VatCode, 10), 20)))
                    {
                        if (bInteractive)
                        {
                            Confirm("",
                                "Nicht gesteuerter Umsatsteuercode: " + bsSchemaCode + "/" + ubCharge.VatCode);
                        }

                        return false;
                    }
                }
            }

            // Vorhandene Position entfernen ?
            recPos = Create_LagerEinPos();
            // Existing "Z" positions of this document are deleted one at a time, re-searching
            // after each Delete until none are left. Interactively, the user can decline; the
            // method then returns false before the header has been changed.
            if (((IsaRecord)recPos).FindFirst("Z" + SYSTEM.FormatLong(recKopf.m_BelNr, 8), 9))
            {
                if (bInteractive)
                {
                    if ("Yes" != Confirm("YesNo", "Bereits vorhandene Positionen werden gelöscht."))
                    {
                        return false;
                    }
                }

                while (true)
                {
                    ((IsaRecord)recPos).Delete();
                    if (!((IsaRecord)recPos).FindFirst("Z" + SYSTEM.FormatLong(recKopf.m_BelNr, 8), 9))
                    {
                        break;
                    }
                }
            }

            // A creditor found by VAT id replaces the header's address, account and name.
            if (fSwitchKred)
            {
                recKopf.o_AdrNr = recSeller.m_DESTDEBNR;
                recKopf.o_KredKto = recSeller.m_FibuKonto;
                recKopf.o_Name1 = recSeller.m_Name1;
                ((IsaRecord)recKopf).Update();
            }

            recKopf.o_SummeExt = ubProp.PayableAmount;
            recKopf.o_ExtBelnr = ubProp.DocNumber;
            // The invoice date is converted through BSH.DateStr. With option 6224 set, the
            // document date is overwritten with that invoice date.
            recKopf.o_ERDatum = BSH.DateStr(ubProp.bsDocDate);
            recKopf.o_FaelligTage = ubProp.DueDays;
            recKopf.o_SkontoTage = ubProp.PmntDiscDays;
            recKopf.o_SkontoSatz = ubProp.PmntDiscPercent;

            if (GetFS_Bool(6224))
            {
                // Beim Import das Rechnungsdatum = Belegdatum
                recKopf.o_Datum = recKopf.m_ERDatum;
            }

            ((IsaRecord)recKopf).Update();

            nCount = oUbl.GetItemCount();
            if (nCount > 0)
            {
                for (i = 1; i <= nCount; i++)
                {
                    ubItem = oUbl.GetItem(i - 1);

                    // Each item starts as a blank position from Insert_Position2, so it keeps the
                    // default account unless the schema supplies another.
                    recPos = Insert_Position2(recKopf, false);
                    recPos.o_Lkz = recSeller.m_LkzImport;
                    recPos.o_Artnr = ubItem.ProductNo;
                    recPos.o_Bez1 = ubItem.Description;
                    recPos.o_Menge = ubItem.Quantity;
                    // Unit text is the main module's validated text when one exists, otherwise the
                    // raw unit code from the invoice.
                    recPos.o_Einheit = BSH.Main.GetMeText(BSH.Main.ValidateMeText(ubItem.UnitCode));
                    if (recPos.m_Einheit == "")
                    {
                        recPos.o_Einheit = ubItem.UnitCode;
                    }

                    recPos.o_BruttoEk = ubItem.UnitPrice;
                    recPos.o_PreisJe = ubItem.UnitPricePerQuantity;
                    // NettoEk is the unit price and NettoGes the invoice's net line amount as
                    // delivered; Calc_Netto is not run here.
                    recPos.o_NettoEk = recPos.m_BruttoEk;
                    recPos.o_NettoGes = ubItem.NetAmount;

                    if (((IsaRecord)recSchema).FindFirst(
                            CVbsBase.KeyStr(bsSchemaCode, 10) + CVbsBase.KeyStr(ubItem.VatCode, 10), 20))
                    {
                        pAccount = recSchema.m_EKto;
                        pTax = recSchema.m_EKtoSchl;

                        // The schema's LKto and LKtoSchl replace the expense account only when
                        // LKto is set and the item matches an existing master article. That match
                        // uses the seller's LkzImport plus the product number.
                        if (recSchema.m_LKto != "" && recPos.m_Artnr != "" && ((IsaRecord)recStammPos).FindFirst(
                            CVbsBase.KeyStr(recPos.m_Lkz, 2) + CVbsBase.KeyStr(recPos.m_Artnr, 18), 20))
                        {
                            pAccount = recSchema.m_LKto;
                            pTax = recSchema.m_LKtoSchl;
                        }

                        // An empty account leaves the default purchase account and its tax key in
                        // place.
                        if (pAccount != "")
                        {
                            recPos.o_LgKto = pAccount;
                            recPos.o_UstSchl = pTax;
                        }
                    }

                    ((IsaRecord)recPos).Update();
                }
            }

            nCount = oUbl.GetChargeCount();
            if (nCount > 0)
            {
                for (i = 1; i <= nCount; i++)
                {
                    ubCharge = oUbl.GetCharge(i - 1);

                    // Each charge becomes a single flat position with unit "PSCH", quantity 1 and
                    // the charge's net amount. Charges use only the schema's EKto account.
                    recPos = Insert_Position2(recKopf, false);
                    recPos.o_Bez1 = ubCharge.Description;
                    recPos.o_Menge = 1;
                    recPos.o_Einheit = "PSCH";
                    recPos.o_BruttoEk = ubCharge.NetAmount;
                    recPos.o_NettoEk = recPos.m_BruttoEk;
                    recPos.o_NettoGes = ubCharge.NetAmount;
                    if (((IsaRecord)recSchema).FindFirst(
                            CVbsBase.KeyStr(bsSchemaCode, 10) + CVbsBase.KeyStr(ubCharge.VatCode, 10), 20))
                    {
                        pAccount = recSchema.m_EKto;
                        pTax = recSchema.m_EKtoSchl;

                        if (pAccount != "")
                        {
                            recPos.o_LgKto = pAccount;
                            recPos.o_UstSchl = pTax;
                        }
                    }

                    ((IsaRecord)recPos).Update();
                }
            }

            // A prepayment line is created when the amount, formatted with two decimals, is not
            // "0,00". The schema row for tax code "ANZ" is preferred; otherwise the first row for
            // the schema code is used.
            if (CVbsBase.LTrim(SYSTEM.FormatDouble(ubProp.PrepaidAmount, 14, 2)) != "0,00")
            {
                if (!(((IsaRecord)recSchema).FindFirst(CVbsBase.KeyStr(bsSchemaCode, 10) + CVbsBase.KeyStr("ANZ", 10),
                        20)))
                {
                    ((IsaRecord)recSchema).FindFirst(CVbsBase.KeyStr(bsSchemaCode, 10), 10);
                }

                // Without any schema row, no prepayment line is created.
                if (((IsaRecord)recSchema).Recno != 0)
                {
                    pAccount = recSchema.m_EKto;
                    pTax = recSchema.m_EKtoSchl;
                    dTemp = recSchema.m_EKtoUSt;

                    recPos = Insert_Position2(recKopf, false);
                    recPos.o_Bez1 = "Anzahlung(en)";
                    recPos.o_Menge = -1;
                    recPos.o_Einheit = "PSCH";
                    recPos.o_BruttoEk = ubProp.PrepaidAmount;

                    // When the schema names an EKtoUSt account with a nonzero AutoSatz, the
                    // prepaid gross amount is reduced to net. For example, 119 at rate 19 gives
                    // 119*100/119 = 100. With quantity -1, NettoGes then becomes -100.
                    if (dTemp != "")
                    {
                        ((IsaRecord)recKonto).CurrentKey = 0;
                        ((IsaRecord)recKonto).FindFirst("S" + CVbsBase.KeyStr(dTemp, 8), 9);
                        if (CVbsBase.LTrim(SYSTEM.FormatDouble(recKonto.m_AutoSatz, 10, 2)) != "0,00")
                        {
                            recPos.o_BruttoEk = recPos.m_BruttoEk * 100.0 / (recKonto.m_AutoSatz + 100.0);
                        }
                    }

                    recPos.o_NettoEk = recPos.m_BruttoEk;
                    recPos.o_NettoGes = recPos.m_Menge * recPos.m_NettoEk;

                    if (pAccount != "")
                    {
                        recPos.o_LgKto = pAccount;
                        recPos.o_UstSchl = pTax;
                    }

                    ((IsaRecord)recPos).Update();
                }
            }

            // Totals are recomputed after all inserts. The header is then switched to key 0 and
            // returned to the same record number, so recKopf stays on this header.
            Calculation(recKopf.m_BelNr);

            nMatch = ((IsaRecord)recKopf).Recno;
            ((IsaRecord)recKopf).CurrentKey = 0;
            ((IsaRecord)recKopf).GoTop();
            ((IsaRecord)recKopf).SeekTo(nMatch);

            return true;
        }

        /// <summary>
        /// Scans addresses on key 11 from the " 3" prefix while DESTTYP stays " 3". It returns true
        /// at the first address whose UstId1 equals the VAT id, leaving recDest on that row.
        /// </summary>
        private bool FindKreditorByVatId(IAdressen recDest, string bsVatId)
        {
            ((IsaRecord)recDest).CurrentKey = 11;
            ((IsaRecord)recDest).FindFirst(" 3", 2);
            while (((IsaRecord)recDest).Recno != 0 && recDest.m_DESTTYP == (" 3"))
            {
                if (recDest.m_UstId1 == (bsVatId))
                {
                    return true;
                }

                ((IsaRecord)recDest).GoNext();
            }

            return false;
        }

        /// <summary>
        /// Stores the file as a pool attachment, then builds a document from it. Returns the new
        /// header's record number, or 0 when the attachment cannot be created.
        /// </summary>
        public int CreateBelegFromFile(string bsFileName, bool bEnableMessages)
        {
            craftsMgt.Database.IBelegAnhang recAnhang = CreateUnassignedAttachment(bsFileName, bEnableMessages);
            if (SYSTEM.IsEmpty(recAnhang))
            {
                return 0;
            }

            WaitCount++;

            int result = CreateBelegFromAttachment(recAnhang, bEnableMessages);

            WaitCount--;
            return result;
        }

        public int CreateBelegFromAttachment(object recAnhang, bool bEnableMessages)
        {
            return private_CreateBelegFromAttachment(
                recAnhang != null ? new CBelegAnhang(((IsaRecord)recAnhang).innerRecord) : null, bEnableMessages);
        }

        /// <summary>
        /// Creates a "Z" header with the next number of series 41 and assigns the attachment to it.
        /// If a header already holds that number, 0 is returned before the number is recorded.
        /// Otherwise SetLastBelNr records the number before the header is inserted. Defaults
        /// include BSH.DateStr("H") as the document and invoice date, project " TAGLOHN", the
        /// current currency and rate, and ArtPosten from option 9702.
        /// </summary>
        private int private_CreateBelegFromAttachment(IBelegAnhang recAnhang, bool bEnableMessages)
        {
            ILagerEinKopf recKopf;
            int lBelegNr = 0;

            recKopf = Create_LagerEinKopf();

            lBelegNr = SYSTEM.CastLong(BSH.Main.NextBelNr(41, ""));
            if (((IsaRecord)recKopf).FindFirst("Z" + SYSTEM.FormatLong(lBelegNr, 8), 9))
            {
                if (bEnableMessages)
                {
                    Confirm("", "Fehler bei der Vergabe der nächsten Belegnummer(41)");
                }

                return 0;
            }

            BSH.Main.SetLastBelNr(41, lBelegNr, "");
            ((IsaRecord)recKopf).SeekTo(0);

            {
                recKopf.o_Typ = "Z";
                recKopf.o_BelNr = SYSTEM.CastLong(lBelegNr);
                recKopf.o_UZ = BSH.Main.GetUnserZeichen();
                recKopf.o_Waehrung = BSH.Waehrung;
                recKopf.o_Eurokurs = BSH.Eurokurs(BSH.Waehrung);
                recKopf.o_Datum = BSH.DateStr("H");
                recKopf.o_ArtPosten = (BSH.GetFs99OptLong(9702) != 0);
                recKopf.o_PrjNr = " TAGLOHN";
                recKopf.o_ERDatum = recKopf.m_Datum;
                recKopf.o_LogName = BSH.CurrentUserName;
                recKopf.o_Hinweis = "";
            }

            ((IsaRecord)recKopf).Insert();

            // Anhang dem Beleg zuordnen
            bool FirstCreateOnScan;
            // A pool attachment stays as a pool row marked processed, and a new copy is inserted
            // under the document's key. An attachment outside the pool is instead reassigned by
            // updating it in place.
            FirstCreateOnScan = recAnhang.m_PrjNr == "_DOCPOOL";

            recAnhang.o_Prozessed = true;
            ((IsaRecord)recAnhang).Update();

            recAnhang.o_PrjNr = recKopf.m_PrjNr;
            recAnhang.o_BelArt = "41";
            recAnhang.o_BelNr = SYSTEM.FormatLong(recKopf.m_BelNr, 8);
            recAnhang.o_LfdNr = 1;
            recAnhang.o_DocType = 1;

            if (FirstCreateOnScan)
            {
                ((IsaRecord)recAnhang).Insert();
            }
            else
            {
                ((IsaRecord)recAnhang).Update();
            }

            // Analysis and import run with processing on. If parsing fails, the attachment remains
            // on the new document and only a message is shown.
            saXmlHtmlParser.Ubl.InvoiceDocument recInv = AnhangUntersuchen(recAnhang, true, bEnableMessages);
            if (SYSTEM.IsEmpty(recInv))
            {
                // Der Anhang konnte nicht ausgewertet werden
                if (bEnableMessages)
                {
                    Confirm("", "Der Anhang konnte nicht automatisch verarbeitet werden, wurde aber trotzdem dem Beleg hinzugefügt.");
                }
            }
            else
            {
                ImportUblDocument(recKopf, "", recInv, bEnableMessages);
            }

            // Returns the header's record number even when the invoice could not be parsed.
            return ((IsaRecord)recKopf).Recno;
        }

        /// <summary>
        /// Inserts a pool attachment for a file, with project "_DOCPOOL", type "41", an empty
        /// document number and the next pool sequence number. Returns null, with an optional
        /// message, when no stamp can be computed or the sequence would exceed 99999999, the
        /// largest 8-digit value.
        /// </summary>
        public craftsMgt.Database.IBelegAnhang CreateUnassignedAttachment(string bsFileName, bool bEnableMessages)
        {
            // Einen nicht zugeordneten Anhang erstellen
            string stampMHD = "";

            IBelegAnhang recAnhang;
            int topDocPool = 0;
            string docExt = "";

            stampMHD = BSH.Main.GetFileRefStamp(bsFileName, true, true);
            if (stampMHD == "")
            {
                // Stamp konnte nicht ermittelt werden, Datei nicht vorhanden?
                if (bEnableMessages)
                {
                    Confirm2("", "Für die angegebene Datei konnte keine Prüfsumme ermittelt werden.", bsFileName);
                }

                return null;
            }

            recAnhang = Create_BelegAnhang();

            topDocPool = 1;
            // FindLast on the 10-character prefix "_DOCPOOL41" finds the highest pool sequence.
            // When none exists, numbering starts at 1.
            if (((IsaRecord)recAnhang).FindLast("_DOCPOOL41", 10))
            {
                topDocPool = recAnhang.m_LfdNr + 1;
                if (topDocPool > 99999999)
                {
                    if (bEnableMessages)
                    {
                        Confirm2("", "Es sind zu viele nicht zugeordnete Eingangsbelege vorhanden.", bsFileName);
                    }

                    return null;
                }
            }

            DocHelper docHlp;
            docHlp = new DocHelper(FormModule);
            docExt = docHlp.FileExtension(
                bsFileName);


            recAnhang.o_PrjNr = "_DOCPOOL";
            recAnhang.o_BelArt = "41";
            recAnhang.o_BelNr = "";
            recAnhang.o_LfdNr = topDocPool;
            recAnhang.o_DocType = 0;
            recAnhang.o_ContType = 0;
            recAnhang.o_Prozessed = false;
            recAnhang.o_Stamp = stampMHD;
            recAnhang.o_OrgName = bsFileName;
            recAnhang.o_Extension = docExt;
            recAnhang.o_Comment = "";
            recAnhang.o_DatumScan = BSH.DateStr("H");

            craftsMgt.craftsMgtFileFind fFind;
            fFind = new craftsMgt.craftsMgtFileFind();
            // DatumFile is set only when the file can be found; otherwise this code does not set
            // it.
            if (fFind.FindFirst(CVbsBase.CStr(bsFileName)))
            {
                recAnhang.o_DatumFile = fFind.LastWriteDate;
            }

            fFind.Close();

            ((IsaRecord)recAnhang).Insert();

            return recAnhang;
        }

        /// <summary>
        /// Imports every PDF in a folder that is not yet stored as a type "41" attachment. It first
        /// counts the matches for the progress display, then walks them again. bsPathName is joined
        /// directly to "*.pdf" and to each file name, so it must end with a path separator. Each
        /// new file becomes a pool attachment and is classified by AnhangUntersuchen without
        /// processing or messages. Returns true when at least one file was added.
        /// </summary>
        public bool OrdnerDurchsuchen(string bsPathName, bool bEnableMessages)
        {
            IBelegAnhang recAnhang;
            IBelegAnhang recTAnhang;
            craftsMgt.craftsMgtFileFind fFind;
            int nCount = 0;

            bool fFound = false;
            int nDone = 0;
            int nFound = 0;

            string stampMHD = "";
            string cFileName = "";
            bool chBreak = false;

            if (bEnableMessages)
            {
                // The progress dialog and WaitCount are used only when messages are enabled, and
                // they are closed at the end under the same condition.
                BSH.BreakStart(FormModule, false);
                BSH.BreakText = "Initialisierung...";
                WaitCount++;
            }

            recAnhang = Create_BelegAnhang();

            fFind = new craftsMgt.craftsMgtFileFind();

            if (bEnableMessages)
            {
                BSH.BreakText = "Dateien ermitteln...";
            }

            nCount = 0;
            fFound = fFind.FindFirst(CVbsBase.CStr(bsPathName + "*.pdf"));
            while (fFound)
            {
                nCount++;
                fFound = fFind.FindNext();
            }


            fFind.Close();

            if (bEnableMessages)
            {
                BSH.BreakText = "Untersuchen von " + CVbsBase.CStr(nCount) + " Dateien...";
            }

            nDone = 0;
            nFound = 0;
            chBreak = false;
            fFound = fFind.FindFirst(CVbsBase.CStr(bsPathName + "*.pdf"));
            while (fFound && !chBreak)
            {
                cFileName = bsPathName + fFind.Name;
                stampMHD = BSH.Main.GetFileRefStamp(cFileName, true, true);
                if (stampMHD != "")
                {
                    // Prüfen ob der Anhang schon vorhanden ist
                    ((IsaRecord)recAnhang).CurrentKey = 2;
                    // Duplicates are found by content stamp on key 2: the stamp padded to 32 plus
                    // "41", 34 characters in all. A renamed copy of an already imported file is
                    // therefore skipped.
                    if (!(((IsaRecord)recAnhang).FindFirst(CVbsBase.KeyStr(stampMHD, 32) + "41", 34)))
                    {
                        // Nicht vorhanden

                        recTAnhang = CreateUnassignedAttachment(cFileName, bEnableMessages);
                        // A failed attachment creation ends the whole scan, not just the current
                        // file.
                        chBreak = SYSTEM.IsEmpty(recTAnhang);
                        if (!chBreak)
                        {
                            AnhangUntersuchen(recTAnhang, false, false);
                            nFound++;
                        }
                        else if (bEnableMessages)
                        {
                            BSH.BreakText = "Fehler bei " + CVbsBase.CStr(fFind.Name);
                        }
                    }
                }

                nDone++;
                if (nCount > 0 & bEnableMessages)
                {
                    // The percentage uses integer math; for example, 3 of 8 files gives 300/8 =
                    // 37.
                    BSH.BreakPercent = 100 * nDone / nCount;
                }

                fFound = fFind.FindNext();
            }

            fFind.Close();

            if (bEnableMessages)
            {
                WaitCount--;
                BSH.BreakText = "Es wurden " + CVbsBase.CStr(nFound) + " Dateien importiert.";
                BSH.BreakPercent = 100;
                BSH.BreakExit(true);
            }

            return (nFound > 0);
        }

        /// <summary>
        /// Wrapper for COM callers: re-wraps the source header as a CLagerEinKopf before
        /// delegating.
        /// </summary>
        public bool SaveToAbgangsschein(object recSrcKopf, bool bOpen)
        {
            return private_SaveToAbgangsschein(
                recSrcKopf != null ? new CLagerEinKopf(((IsaRecord)recSrcKopf).innerRecord) : null, bOpen);
        }

        /// <summary>
        /// Copies the stock positions of a source header into a new type "A" document numbered from
        /// series 42 within the source project. Only main rows (UPosNr 0) not marked NonStock,
        /// whose master article has Kzlager "J", are copied. Each keeps its PosNr and amounts but
        /// takes the account from option 6213. Totals come from LagerAb.Calculation; the method
        /// returns false only when the new number already exists.
        /// </summary>
        private bool private_SaveToAbgangsschein(ILagerEinKopf recSrcKopf, bool bOpen)
        {
            string dLager = "";
            ILagerEinKopf recKopf;
            ILagerEinPos recSrcPos, recPos;
            IStammpositionen recStamm;
            int lBelegNr = 0;

            // Standard-Lagerkonto ermitteln
            dLager = GetFS_String(6213);

            LagerAb LAbgang = new LagerAb(FormModule);

            recKopf = Create_LagerEinKopf();
            recPos = Create_LagerEinPos();
            recSrcPos = recPos.CreateNewInstance();
            recStamm = Create_Stammpositionen();

            lBelegNr = SYSTEM.CastLong(BSH.Main.NextBelNr(42, recSrcKopf.m_PrjNr));
            // An existing "A" header with the new number aborts before the number is recorded or
            // anything is written.
            if (((IsaRecord)recKopf).FindFirst("A" + SYSTEM.FormatLong(lBelegNr, 8), 9))
            {
                // Doppelt, hier dürfte nichts mehr gefunden werden
                Confirm("", "Lagerschein " + SYSTEM.FormatLong(lBelegNr, 8) + " ist bereits vorhanden.");
                return false;
            }

            BSH.Main.SetLastBelNr(42, lBelegNr, recSrcKopf.m_PrjNr);

            WaitCount++;

            ((IsaRecord)recKopf).SeekTo(0);
            recKopf.o_BelNr = lBelegNr;
            recKopf.o_Typ = "A";
            recKopf.o_UZ = BSH.Main.GetUnserZeichen();
            recKopf.o_Waehrung = recSrcKopf.m_Waehrung;
            recKopf.o_Eurokurs = recSrcKopf.m_Eurokurs;
            recKopf.o_Datum = recSrcKopf.m_Datum;
            recKopf.o_ExtBelnr = recSrcKopf.m_ExtBelnr;
            recKopf.o_BuText = recSrcKopf.m_BuText;
            recKopf.o_ArtPosten = true;
            recKopf.o_PrjNr = recSrcKopf.m_PrjNr;
            recKopf.o_ERDatum = recSrcKopf.m_ERDatum;

            ((IsaRecord)recKopf).Insert();

            ((IsaRecord)recSrcPos).FindFirst(recSrcKopf.m_Typ + SYSTEM.FormatLong(recSrcKopf.m_BelNr, 8), 9);
            // Source rows are found by the source type letter plus number, and the loop runs while
            // BelNr and BelTyp still match the source header.
            while (((IsaRecord)recSrcPos).Recno != 0 &&
                   (recSrcPos.m_BelNr == recSrcKopf.m_BelNr && recSrcPos.m_BelTyp == recSrcKopf.m_Typ))
            {
                if (!(recSrcPos.m_NonStock) && recSrcPos.m_UPosNr == 0)
                {
                    ((IsaRecord)recStamm).CurrentKey = 0;
                    ((IsaRecord)recStamm).FindFirst(
                        CVbsBase.KeyStr(recSrcPos.m_Lkz, 2) + CVbsBase.KeyStr(recSrcPos.m_Artnr, 18), 20);
                    if (((IsaRecord)recStamm).Recno != 0 && recStamm.m_Kzlager == "J")
                    {
                        ((IsaRecord)recPos).SeekTo(0);
                        recPos.o_BelNr = recKopf.m_BelNr;
                        recPos.o_BelTyp = recKopf.m_Typ;
                        recPos.o_ZuAb = "A";
                        recPos.o_PosNr = recSrcPos.m_PosNr;
                        recPos.o_UPosNr = 0;
                        recPos.o_PrjNr = recSrcPos.m_PrjNr;
                        recPos.o_BelArt = recSrcPos.m_BelArt;
                        recPos.o_BelegNr = recSrcPos.m_BelegNr;
                        recPos.o_Lkz = recSrcPos.m_Lkz;
                        recPos.o_Artnr = recSrcPos.m_Artnr;
                        recPos.o_Bez1 = recSrcPos.m_Bez1;
                        recPos.o_Bez2 = recSrcPos.m_Bez2;
                        recPos.o_Merkmal = recSrcPos.m_Merkmal;
                        recPos.o_LgKto = dLager;
                        recPos.o_Kst = recSrcPos.m_Kst;
                        recPos.o_Menge = recSrcPos.m_Menge;
                        recPos.o_PreisJe = recSrcPos.m_PreisJe;
                        recPos.o_BruttoEk = recSrcPos.m_BruttoEk;
                        recPos.o_Rabatt1 = recSrcPos.m_Rabatt1;
                        recPos.o_Rabatt2 = recSrcPos.m_Rabatt2;
                        recPos.o_NeJe100 = recSrcPos.m_NeJe100;
                        recPos.o_NettoEk = recSrcPos.m_NettoEk;
                        recPos.o_NettoGes = recSrcPos.m_NettoGes;

                        ((IsaRecord)recPos).Insert();
                    }
                }

                ((IsaRecord)recSrcPos).GoNext();
            }

            // Totals for the new document are computed by LagerAb, not by this class's
            // Calculation.
            LAbgang.Calculation(recKopf.m_BelNr);
            ((IsaRecord)recKopf).GoTop();

            WaitCount--;

            bool result = true;

            // bOpen only controls the message that shows the new number.
            if (bOpen)
            {
                Confirm("", "Lagerschein Nummer ist: " + CVbsBase.CStr(lBelegNr));
            }

            return result;
        }
    }
}
