/*
 * Creates new document records in the Belege table: either a project header record (CreateProjekt)
 * or a document of a given type under an existing project. The fixed-type Create methods each pass
 * a constant type code to CreateBelegA or CreateBelegR. CreateBelegX instead looks the code up in
 * Belegarten and picks the path from its m_Rechnung flag. Both private creators find the project
 * and customer records, let InitStandard fill a fresh instance, optionally replace the number, and
 * insert only when TestBelegNummer accepts the project/type/number triple. CreateBelegR also
 * numbers type-3 documents through a per-project counter in Statusfelder.
 */
namespace dalririo.translated
{
    using craftsBase.Modules;
    using craftsMgt.Database;
    using saRecordLib;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach the class only through IBelegInit, and the
    /// fixed Guid identifies it to them.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF80000602F1")]
    public class BelegInit : CDalriRio, IBelegInit
    {
        /// <summary>
        /// Only forwards the form module to the base class; the class keeps no fields of its own.
        /// </summary>
        public BelegInit(CVbsFormModule param_Form)
            : base(param_Form)
        {
        }

        /// <summary>
        /// This and the OnInit and OnDestroy overrides below are empty; all work happens in the
        /// Create methods when a caller invokes them.
        /// </summary>
        public override void DalriRioMain()
        {
        }

        private BelegInit ThisObject()
        {
            return this;
        }

        public override void OnInit()
        {
        }

        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Each wrapper below hands a constant type code to a shared creator. InitStandard turns
        /// that code into the two-character BELEGART key with KeyStrR and uses it to pick the
        /// number range and type text.
        /// </summary>
        public IBelege CreateAngebot(int mNummer, string PrjNr, string KdNr)
        {
            return this.CreateBelegA(mNummer, PrjNr, KdNr, 8);
        }

        public IBelege CreateAuftrag(int mNummer, string PrjNr, string KdNr)
        {
            return this.CreateBelegA(mNummer, PrjNr, KdNr, 7);
        }

        public IBelege CreateMaterialschein(int mNummer, string PrjNr, string KdNr)
        {
            return this.CreateBelegA(mNummer, PrjNr, KdNr, 5);
        }

        public IBelege CreateLieferschein(int mNummer, string PrjNr, string KdNr)
        {
            return this.CreateBelegA(mNummer, PrjNr, KdNr, 6);
        }

        public IBelege CreateReservebeleg(int mNummer, string PrjNr, string KdNr)
        {
            return this.CreateBelegA(mNummer, PrjNr, KdNr, 9);
        }

        public IBelege CreateMahnung(int mNummer, string PrjNr, string KdNr)
        {
            return this.CreateBelegA(mNummer, PrjNr, KdNr, 22);
        }

        /// <summary>
        /// The codes 1 to 4 go through CreateBelegR rather than CreateBelegA. Of these, only code 3
        /// (CreateTeilrechnung) triggers the extra counter step there.
        /// </summary>
        public IBelege CreateRechnung(int mNummer, string PrjNr, string KdNr)
        {
            return this.CreateBelegR(mNummer, PrjNr, KdNr, 1);
        }

        public IBelege CreateGutschrift(int mNummer, string PrjNr, string KdNr)
        {
            return this.CreateBelegR(mNummer, PrjNr, KdNr, 2);
        }

        public IBelege CreateTeilrechnung(int mNummer, string PrjNr, string KdNr)
        {
            return this.CreateBelegR(mNummer, PrjNr, KdNr, 3);
        }

        public IBelege CreateSchlussrechnung(int mNummer, string PrjNr, string KdNr)
        {
            return this.CreateBelegR(mNummer, PrjNr, KdNr, 4);
        }

        /// <summary>
        /// Use this method when the type code is only known at run time. A code with no Belegarten
        /// row yields null instead of a record.
        /// </summary>
        public IBelege CreateBelegX(int mNummer, string PrjNr, string KdNr, int nArt)
        {
            // If the Belegarten table is missing, the method returns null without touching Belege.
            if (this.BSH.TestTable("Belegarten"))
            {
                IBelegarten belegarten = this.Create_Belegarten();
                // The lookup key is the code formatted by FormatLong to width 2, searched on index
                // 2. InitStandard repeats the same lookup.
                if (((IsaRecord)belegarten).FindFirst(this.SYSTEM.FormatLong((long)nArt, 2), 2))
                {
                    // Types flagged m_Rechnung take the CreateBelegR path, so a flagged code 3
                    // also gets its counter prefix; all other found types use CreateBelegA.
                    if (belegarten.m_Rechnung)
                    {
                        return this.CreateBelegR(mNummer, PrjNr, KdNr, nArt);
                    }
                    return this.CreateBelegA(mNummer, PrjNr, KdNr, nArt);
                }
            }
            return null;
        }

        /// <summary>
        /// Builds and inserts the project header record, filling defaults from options and the
        /// customer address. It returns null if the header already exists or the insert gives no
        /// positive Recno.
        /// </summary>
        public IBelege CreateProjekt(string PrjNr, string KdNr)
        {
            IAdressen adressen = Create_Adressen();
            IBelege belege1 = Create_Belege();
            // The index-18 key is the padded project number, the type " 0", and the padded project
            // number again as document number. A hit means this header exists, so no duplicate is
            // inserted.
            if (((IsaRecord)belege1).FindFirst(CVbsBase.KeyStr(PrjNr, 8) + " 0" + CVbsBase.KeyStr(PrjNr, 8), 18))
            {
                return null;
            }
            // A project header always has type " 0", a document number equal to the project
            // number, and number range 0, so it never draws from NextBelNr.
            belege1.o_PRJNR = PrjNr;
            belege1.o_BELEGART = " 0";
            belege1.o_BELEGNR = PrjNr;
            belege1.o_NRKREIS = 0;
            // BelArtName reads m_BELEGART, so it only works after o_BELEGART has been set on the
            // line above.
            belege1.o_BELARTTEXT = BSH.Main.BelArtName(belege1.m_BELEGART);
            // These payment and tax defaults come from options and the standard rates. The
            // customer block below may override them.
            belege1.o_SKONTOSATZ = BSH.GetFs99OptDouble(5009);
            belege1.o_SKONTOTAGE = BSH.GetFs99OptLong(5008);
            belege1.o_FAELLTAGE = BSH.GetFs99OptLong(5010);
            belege1.o_MWSTSATZ = BSH.MwstSatz(1);
            belege1.o_USTVH2 = BSH.MwstSatz(2);
            belege1.o_EGRUMAT = 1;
            belege1.o_KDNR = KdNr;
            // The address fields are filled only when KdNr matches an Adressen record on index 15.
            // Otherwise the header keeps only the customer number.
            if (((IsaRecord)adressen).FindFirst(CVbsBase.KeyStr(KdNr, 15), 15))
            {
                DestSkontoHandler destSkontoHandler = new DestSkontoHandler(BSH, adressen);
                belege1.o_ANREDE = adressen.m_Anrede;
                belege1.o_VORNAME = adressen.m_VorName;
                belege1.o_NAME1 = adressen.m_Name1;
                belege1.o_NAME2 = adressen.m_Name2;
                belege1.o_ZUHAENDEN = adressen.m_zuHaenden;
                belege1.o_STRASSE = adressen.m_Strasse;
                belege1.o_LAND = adressen.m_Land;
                belege1.o_PLZ = adressen.m_Plz;
                belege1.o_ORT = adressen.m_Ort;
                belege1.o_DEBKONTO = adressen.m_FibuKonto;
                belege1.o_BRANREDE = adressen.m_BrAnrede;
                // Valid customer conditions replace the option-based cash-discount rate, discount
                // days and due days set above.
                if (destSkontoHandler.GetKonditionValid())
                {
                    belege1.o_SKONTOSATZ = destSkontoHandler.GetSkontoSatz();
                    belege1.o_SKONTOTAGE = destSkontoHandler.GetSkontoTage();
                    belege1.o_FAELLTAGE = destSkontoHandler.GetFaelligTage();
                }
                // In this case the main VAT rate becomes 0, the second rate takes the standard
                // rate 1, and EGRUMAT is set to 31. The EGRU fields copied from EGRUMAT further
                // down then follow it.
                if (destSkontoHandler.GetUStG13b())
                {
                    belege1.o_MWSTSATZ = 0.0;
                    belege1.o_USTVH2 = BSH.MwstSatz(1);
                    belege1.o_EGRUMAT = 31;
                    belege1.o_RES4NG2 = "§13b UStG.";
                }
            }
            // Each numeric option maps to a boolean flag: any nonzero value gives true, and 0
            // gives false.
            belege1.o_TITEL = BSH.GetFs99OptLong(5006) != 0;
            belege1.o_OZMASKE = BSH.GetFs99OptString(5011);
            belege1.o_DRKFFTITEL = BSH.GetFs99OptLong(5012) != 0;
            belege1.o_DRKAUFMASS = BSH.GetFs99OptLong(5025) != 0;
            belege1.o_DRKARTNR = BSH.GetFs99OptLong(5022) != 0;
            belege1.o_DRKVORTEXT = BSH.GetFs99OptLong(5023) != 0;
            belege1.o_DRKNACTEXT = BSH.GetFs99OptLong(5024) != 0;
            belege1.o_DRKLM = BSH.GetFs99OptLong(5014) != 0;
            belege1.o_DRKZUBEHOE = BSH.GetFs99OptLong(5015) != 0;
            belege1.o_DRKDMRAB = BSH.GetFs99OptLong(5026) != 0;
            belege1.o_DRKRABATT = BSH.GetFs99OptLong(5016) != 0;
            belege1.o_MITTLOHN = BSH.GetFs99OptDouble(7006);
            belege1.o_AUFLOHN = BSH.GetFs99OptDouble(7009);
            belege1.o_AUFMAT = BSH.GetFs99OptDouble(7010);
            belege1.o_AUFFREMD = BSH.GetFs99OptDouble(7011);
            belege1.o_KGRPS = BSH.GetFs99OptLong(5002) != 0;
            belege1.o_KZZUBEHOER = BSH.GetFs99OptLong(5003) != 0;
            belege1.o_LOHNANTEIL = BSH.GetFs99OptLong(5004) != 0;
            belege1.o_KZVK2 = BSH.GetFs99OptLong(5005) != 0;
            belege1.o_DRKTITSUMM = BSH.GetFs99OptLong(5019) != 0;
            belege1.o_DRKUPOSPR = BSH.GetFs99OptLong(5018) != 0;
            belege1.o_DRKUPOS = BSH.GetFs99OptLong(5017) != 0;
            belege1.o_MANUELL = BSH.GetFs99OptLong(5007) != 0;
            belege1.o_EDMENGEN = BSH.GetFs99OptLong(5031) != 0;
            belege1.o_EDARTNR = BSH.GetFs99OptLong(5032) != 0;
            belege1.o_EDLPOSNR = BSH.GetFs99OptLong(5033) != 0;
            belege1.o_EDFAKTOR = BSH.GetFs99OptLong(5034) != 0;
            belege1.o_DRKNETTO = BSH.GetFs99OptLong(5020) != 0;
            belege1.o_UEBERTRAG = BSH.GetFs99OptLong(5021) != 0;
            belege1.o_TITELZUS = BSH.GetFs99OptLong(5013) != 0;
            belege1.o_VERSION = 3;
            belege1.o_LFDNR = 1;
            belege1.o_ANZNACHTR = 0;
            belege1.o_ANZRAEUME = 0;
            belege1.o_ANZBAUPHA = 0;
            belege1.o_BAUPHAAKT = 0;
            belege1.o_BLNR = "";
            belege1.o_SUBMISSION = "00.00.0000";
            belege1.o_BAUBEGINN = BSH.DateStr("H");
            belege1.o_BAUFERTIG = BSH.DateStr("H");
            belege1.o_FERTIGJN = false;
            belege1.o_EIGANSCH = "01";
            belege1.o_PHASE = "0 ";
            belege1.o_DRKINCMWST = false;
            belege1.o_DRKNULLWER = false;
            belege1.o_EXACT = BSH.GetFs99OptLong(5001) != 0;
            // When GetInitDrkTextLike33 is false, DRKTEXT is 0. Otherwise it gets the compatible
            // print variant for the header type " 0".
            belege1.o_DRKTEXT = !BSH.Main.GetInitDrkTextLike33() ? (object)0 : BSH.Main.GetKompatibleDruckVariante(belege1.m_BELEGART);
            belege1.o_DRKBRANRE = false;
            belege1.o_UNSERZEI = BSH.Main.GetUnserZeichen();
            belege1.o_SICHBEHALT = 0;
            belege1.o_JOURNAL = 0;
            // ZUVERBUCH is the inverse of option 5283: if the option reads true, the record starts
            // as not to be posted.
            belege1.o_ZUVERBUCH = !GetFS_Bool(5283);
            belege1.o_VERBUCHT = false;
            belege1.o_NETTO = 0;
            belege1.o_MWST = 0;
            belege1.o_BRUTTO = 0;
            belege1.o_VERBUCHTDM = 0;
            belege1.o_SUMMEMAT = 0;
            belege1.o_SUMMELOHN = 0;
            belege1.o_SUMMEFREMD = 0;
            belege1.o_SUMMEZEIT = 0;
            belege1.o_SUMMEEKFR = 0;
            belege1.o_SUMMEEKM = 0;
            belege1.o_GEMEINK = 0;
            belege1.o_GEMEINKVH = 0;
            belege1.o_MAHNENJN = true;
            belege1.o_MAHNSTUFE = 0;
            belege1.o_BEZAHLT = 0;
            belege1.o_ZULETZTBEZ = 0;
            belege1.o_ZAHLDATUM = "00.00.0000";
            belege1.o_WAEHRUNG = BSH.Waehrung;
            belege1.o_KURSZUEURO = BSH.Eurokurs(BSH.Waehrung);
            belege1.o_DRKBANK = false;
            // These copies come after the customer block, so they match the EGRUMAT in effect,
            // either 1 or 31.
            belege1.o_EGRULOHN = belege1.m_EGRUMAT;
            belege1.o_EGRUFREMD = belege1.m_EGRUMAT;
            belege1.o_EGRUGEMEIN = belege1.m_EGRUMAT;
            belege1.o_KST = "";
            // The cost-unit field takes the project number only when option 6165 is nonzero;
            // otherwise it stays empty.
            belege1.o_KTR = IIF(BSH.GetFs99OptLong(6165) != 0, belege1.m_PRJNR, "");
            belege1.o_NERECHNEN = true;
            belege1.o_NEAUSCHLAG = true;
            belege1.o_NETRENNEN = true;
            belege1.o_FREMDPROJ = false;
            belege1.o_GAEBJN = false;
            belege1.o_NETTO1 = 0;
            belege1.o_NETTO2 = 0;
            belege1.o_UST1 = 0;
            belege1.o_UST2 = 0;
            belege1.o_RES4NG2 = "";
            belege1.o_NUMRECS = 0;
            belege1.o_TAGDUMMY = ".";
            belege1.o_MONDUMMY = ".";
            // These slices assume DateStr("H") has the DD.MM.YYYY layout of the "00.00.0000"
            // placeholders. Left 2 gives DD; Right 7 gives "MM.YYYY", whose Left 2 is MM; Right 4
            // gives YYYY.
            belege1.o_TAG = CVbsBase.Left(BSH.DateStr("H"), 2);
            belege1.o_MONAT = CVbsBase.Left(CVbsBase.Right(BSH.DateStr("H"), 7), 2);
            belege1.o_JAHR = CVbsBase.Right(BSH.DateStr("H"), 4);
            ((IsaRecord)belege1).Insert();
            // A non-positive Recno after Insert means nothing was stored, so the caller gets null.
            return ((IsaRecord)belege1).Recno <= 0L ? (IBelege)null : belege1;
        }

        /// <summary>
        /// Creates a document of type nArt under project PrjNr, in the same way as CreateBelegA. It
        /// adds a running-counter prefix to the type text for type 3.
        /// </summary>
        private IBelege CreateBelegR(int mNummer, string PrjNr, string KdNr, int nArt)
        {
            IAdressen adressen = Create_Adressen();
            IBelege Belege = Create_Belege();
            IStatusfelder statusfelder = Create_Statusfelder();
            // The new record is a separate instance, so Belege can stay positioned on the project
            // record that InitStandard copies from.
            IBelege Vorlauf = Belege.CreateNewInstance();
            // The project is searched by its 8-character key on index 8. If none matches, the
            // record keyed " TAGLOHN" is used as the template instead.
            if (!((IsaRecord)Belege).FindFirst(CVbsBase.KeyStr(PrjNr, 8), 8))
            {
                ((IsaRecord)Belege).FindFirst(" TAGLOHN", 8);
            }
            // If KdNr finds no address, the customer number stored on the project record is tried
            // instead.
            if (!((IsaRecord)adressen).FindFirst(CVbsBase.KeyStr(KdNr, 15), 15))
            {
                ((IsaRecord)adressen).FindFirst(CVbsBase.KeyStr(Belege.m_KDNR, 15), 15);
            }
            this.InitStandard(Vorlauf, Belege, adressen, nArt);
            // A positive mNummer replaces the number from NextBelNr with mNummer formatted to
            // width 8. A value of 0 or below keeps the generated number.
            if (mNummer > 0)
            {
                Vorlauf.o_BELEGNR = (object)this.SYSTEM.FormatLong((long)mNummer, 8);
            }
            // When the project/type/number triple is rejected, nothing is inserted, and the Recno
            // check at the end returns null.
            if (this.TestBelegNummer(Vorlauf.m_PRJNR, Vorlauf.m_BELEGART, Vorlauf.m_BELEGNR))
            {
                ((IsaRecord)Vorlauf).Insert();
                // The range counter advances only when the stored number equals the next free one.
                // A manual number that differs from it leaves the counter alone.
                if (Vorlauf.m_BELEGNR == this.BSH.Main.NextBelNr(Vorlauf.m_NRKREIS, Vorlauf.m_PRJNR))
                {
                    this.BSH.Main.SetLastBelNr(Vorlauf.m_NRKREIS, Vorlauf.m_BELEGNR, Vorlauf.m_PRJNR);
                }
                // Type 3 counts its documents per project in the Statusfelder record keyed
                // "TEILRECHNR" plus the project number, searched on index 1.
                if (nArt == 3)
                {
                    ((IsaRecord)statusfelder).CurrentKey = 1;
                    if (((IsaRecord)statusfelder).FindFirst("TEILRECHNR" + CVbsBase.KeyStr(Vorlauf.m_PRJNR, 8), 18))
                    {
                        // The counter goes up before it is used. For example, StWertI 2 becomes 3,
                        // and the type text becomes "3. " followed by the old text. If no counter
                        // record exists, no prefix is added.
                        statusfelder.o_StWertI = (object)(statusfelder.m_StWertI + 1);
                        ((IsaRecord)statusfelder).Update();
                        // Update on Vorlauf works only because the record was inserted above. The
                        // prefix is written as a second step.
                        Vorlauf.o_BELARTTEXT = (object)(CVbsBase.LTrim(this.SYSTEM.FormatLong(statusfelder.m_StWertI, 4)) + ". " + Vorlauf.m_BELARTTEXT);
                        ((IsaRecord)Vorlauf).Update();
                    }
                }
            }
            return ((IsaRecord)Vorlauf).Recno <= 0L ? (IBelege)null : Vorlauf;
        }

        /// <summary>
        /// Same sequence as CreateBelegR (find the project, with " TAGLOHN" as fallback; find the
        /// customer; InitStandard; optional number; test; insert; advance the counter), without any
        /// type-specific counter.
        /// </summary>
        private IBelege CreateBelegA(int mNummer, string PrjNr, string KdNr, int nArt)
        {
            IAdressen adressen = Create_Adressen();
            IBelege Belege = Create_Belege();
            IBelege Vorlauf = Belege.CreateNewInstance();
            if (!((IsaRecord)Belege).FindFirst(CVbsBase.KeyStr(PrjNr, 8), 8))
            {
                ((IsaRecord)Belege).FindFirst(" TAGLOHN", 8);
            }
            if (!((IsaRecord)adressen).FindFirst(CVbsBase.KeyStr(KdNr, 15), 15))
            {
                ((IsaRecord)adressen).FindFirst(CVbsBase.KeyStr(Belege.m_KDNR, 15), 15);
            }
            this.InitStandard(Vorlauf, Belege, adressen, nArt);
            if (mNummer > 0)
            {
                Vorlauf.o_BELEGNR = (object)this.SYSTEM.FormatLong((long)mNummer, 8);
            }
            if (this.TestBelegNummer(Vorlauf.m_PRJNR, Vorlauf.m_BELEGART, Vorlauf.m_BELEGNR))
            {
                ((IsaRecord)Vorlauf).Insert();
                if (Vorlauf.m_BELEGNR == this.BSH.Main.NextBelNr(Vorlauf.m_NRKREIS, Vorlauf.m_PRJNR))
                {
                    this.BSH.Main.SetLastBelNr(Vorlauf.m_NRKREIS, Vorlauf.m_BELEGNR, Vorlauf.m_PRJNR);
                }
            }
            return ((IsaRecord)Vorlauf).Recno <= 0L ? (IBelege)null : Vorlauf;
        }

        /// <summary>
        /// Fills every field of the new record Vorlauf. Print and calculation settings come from
        /// Projekt, constants and options; address and terms come from Kunde; type, range, text and
        /// next number come from nArt. It writes nothing to the database itself.
        /// </summary>
        private void InitStandard(
          IBelege Vorlauf,
          IBelege Projekt,
          IAdressen Kunde,
          int nArt)
        {
            // The Belegarten lookup result is not checked. Its m_Anschrift and m_Rechnung are read
            // further down.
            IBelegarten belegarten = Create_Belegarten();
            ((IsaRecord)belegarten).FindFirst(this.SYSTEM.FormatLong((long)nArt, 2), 2);
            Vorlauf.o_VERSION = (object)3;
            Vorlauf.o_LFDNR = (object)1;
            Vorlauf.o_ANZNACHTR = (object)0;
            Vorlauf.o_ANZRAEUME = (object)0;
            Vorlauf.o_ANZBAUPHA = (object)0;
            Vorlauf.o_BAUPHAAKT = (object)0;
            Vorlauf.o_BLNR = (object)Projekt.m_BLNR;
            Vorlauf.o_SUBMISSION = (object)"00.00.0000";
            Vorlauf.o_BAUBEGINN = (object)this.BSH.DateStr("H");
            Vorlauf.o_BAUFERTIG = (object)this.BSH.DateStr("H");
            Vorlauf.o_FERTIGJN = (object)false;
            // A non-empty address setting on the type overrides the project's EIGANSCH.
            Vorlauf.o_EIGANSCH = belegarten.m_Anschrift != "" ? (object)belegarten.m_Anschrift : (object)Projekt.m_EIGANSCH;
            Vorlauf.o_PHASE = (object)"0 ";
            Vorlauf.o_DRKFFTITEL = (object)Projekt.m_DRKFFTITEL;
            Vorlauf.o_DRKINCMWST = (object)Projekt.m_DRKINCMWST;
            Vorlauf.o_DRKAUFMASS = (object)Projekt.m_DRKAUFMASS;
            Vorlauf.o_DRKLM = (object)Projekt.m_DRKLM;
            Vorlauf.o_DRKZUBEHOE = (object)Projekt.m_DRKZUBEHOE;
            Vorlauf.o_DRKDMRAB = (object)Projekt.m_DRKDMRAB;
            Vorlauf.o_DRKRABATT = (object)Projekt.m_DRKRABATT;
            Vorlauf.o_DRKNULLWER = (object)Projekt.m_DRKNULLWER;
            Vorlauf.o_EXACT = (object)(this.BSH.GetFs99OptLong(5001) != 0);
            Vorlauf.o_KZZUBEHOER = (object)Projekt.m_KZZUBEHOER;
            Vorlauf.o_TITEL = (object)Projekt.m_TITEL;
            Vorlauf.o_OZMASKE = (object)Projekt.m_OZMASKE;
            Vorlauf.o_EDMENGEN = (object)Projekt.m_EDMENGEN;
            Vorlauf.o_EDARTNR = (object)Projekt.m_EDARTNR;
            Vorlauf.o_EDLPOSNR = (object)Projekt.m_EDLPOSNR;
            Vorlauf.o_UEBERTRAG = (object)Projekt.m_UEBERTRAG;
            Vorlauf.o_TITELZUS = (object)Projekt.m_TITELZUS;
            // Type 22 always gets DRKNETTO false; every other type inherits the project's setting.
            if (nArt == 22)
                Vorlauf.o_DRKNETTO = false;
            else
                Vorlauf.o_DRKNETTO = (object)Projekt.m_DRKNETTO;
            // When GetInitDrkTextLike33 is true, the print variant comes from the type code
            // formatted to width 2. Otherwise it is copied from the project.
            Vorlauf.o_DRKTEXT = !this.BSH.Main.GetInitDrkTextLike33() ? (object)Projekt.m_DRKTEXT : (object)this.BSH.Main.GetKompatibleDruckVariante(this.SYSTEM.FormatLong((long)nArt, 2));
            Vorlauf.o_DRKUPOS = (object)Projekt.m_DRKUPOS;
            Vorlauf.o_DRKUPOSPR = (object)Projekt.m_DRKUPOSPR;
            Vorlauf.o_EDFAKTOR = (object)true;
            Vorlauf.o_DRKARTNR = (object)Projekt.m_DRKARTNR;
            Vorlauf.o_DRKBRANRE = (object)Projekt.m_DRKBRANRE;
            Vorlauf.o_UNSERZEI = (object)this.BSH.Main.GetUnserZeichen();
            Vorlauf.o_SICHBEHALT = (object)0;
            Vorlauf.o_DRKVORTEXT = (object)Projekt.m_DRKVORTEXT;
            Vorlauf.o_DRKNACTEXT = (object)Projekt.m_DRKNACTEXT;
            Vorlauf.o_DRKTITSUMM = (object)Projekt.m_DRKTITSUMM;
            Vorlauf.o_JOURNAL = (object)0;
            Vorlauf.o_ZUVERBUCH = (object)(!this.GetFS_Bool(5283));
            Vorlauf.o_VERBUCHT = (object)false;
            Vorlauf.o_NETTO = (object)0;
            Vorlauf.o_MWST = (object)0;
            Vorlauf.o_MWSTSATZ = (object)this.BSH.MwstSatz(1);
            Vorlauf.o_BRUTTO = (object)0;
            Vorlauf.o_VERBUCHTDM = (object)0;
            Vorlauf.o_SUMMEMAT = (object)0;
            Vorlauf.o_SUMMELOHN = (object)0;
            Vorlauf.o_SUMMEFREMD = (object)0;
            Vorlauf.o_SUMMEZEIT = (object)0;
            Vorlauf.o_SUMMEEKFR = (object)0;
            Vorlauf.o_SUMMEEKM = (object)0;
            Vorlauf.o_GEMEINK = (object)0;
            Vorlauf.o_GEMEINKVH = (object)0;
            Vorlauf.o_MAHNENJN = (object)true;
            Vorlauf.o_MAHNSTUFE = (object)0;
            Vorlauf.o_BEZAHLT = (object)0;
            Vorlauf.o_ZULETZTBEZ = (object)0;
            Vorlauf.o_ZAHLDATUM = (object)"00.00.0000";
            Vorlauf.o_WAEHRUNG = (object)this.BSH.Waehrung;
            Vorlauf.o_KURSZUEURO = (object)this.BSH.Eurokurs(this.BSH.Waehrung);
            Vorlauf.o_DRKBANK = (object)false;
            Vorlauf.o_EGRUMAT = (object)Projekt.m_EGRUMAT;
            Vorlauf.o_KST = (object)Projekt.m_KST;
            Vorlauf.o_KTR = (object)Projekt.m_KTR;
            Vorlauf.o_NERECHNEN = (object)true;
            Vorlauf.o_NEAUSCHLAG = (object)true;
            Vorlauf.o_NETRENNEN = (object)true;
            Vorlauf.o_FREMDPROJ = (object)false;
            Vorlauf.o_GAEBJN = (object)false;
            Vorlauf.o_NETTO1 = (object)0;
            Vorlauf.o_NETTO2 = (object)0;
            Vorlauf.o_UST1 = (object)0;
            Vorlauf.o_UST2 = (object)0;
            Vorlauf.o_USTVH2 = (object)this.BSH.MwstSatz(2);
            Vorlauf.o_RES4NG2 = (object)"";
            Vorlauf.o_NUMRECS = (object)0;
            Vorlauf.o_TAGDUMMY = (object)".";
            Vorlauf.o_MONDUMMY = (object)".";
            Vorlauf.o_TAG = (object)CVbsBase.Left(this.BSH.DateStr("H"), 2);
            Vorlauf.o_MONAT = (object)CVbsBase.Left(CVbsBase.Right(this.BSH.DateStr("H"), 7), 2);
            Vorlauf.o_JAHR = (object)CVbsBase.Right(this.BSH.DateStr("H"), 4);
            // The order matters: BELEGART must be set before NrKreis and BelArtName read it, and
            // NRKREIS before NextBelNr uses it.
            Vorlauf.o_PRJNR = (object)Projekt.m_PRJNR;
            Vorlauf.o_BELEGART = (object)CVbsBase.KeyStrR(CVbsBase.CStr((object)nArt), 2);
            Vorlauf.o_NRKREIS = (object)this.BSH.Main.NrKreis(Vorlauf.m_BELEGART);
            Vorlauf.o_BELARTTEXT = (object)this.BSH.Main.BelArtName(Vorlauf.m_BELEGART);
            Vorlauf.o_BELEGNR = (object)this.BSH.Main.NextBelNr(Vorlauf.m_NRKREIS, Vorlauf.m_PRJNR);
            // The customer number comes from Kunde.m_DESTDEBNR, not from the KdNr the caller
            // passed in.
            if (!this.SYSTEM.IsEmpty((object)Kunde))
            {
                Vorlauf.o_KDNR = (object)Kunde.m_DESTDEBNR;
                Vorlauf.o_ANREDE = (object)Kunde.m_Anrede;
                Vorlauf.o_VORNAME = (object)Kunde.m_VorName;
                Vorlauf.o_NAME1 = (object)Kunde.m_Name1;
                Vorlauf.o_NAME2 = (object)Kunde.m_Name2;
                Vorlauf.o_ZUHAENDEN = (object)Kunde.m_zuHaenden;
                Vorlauf.o_STRASSE = (object)Kunde.m_Strasse;
                Vorlauf.o_LAND = (object)Kunde.m_Land;
                Vorlauf.o_PLZ = (object)Kunde.m_Plz;
                Vorlauf.o_ORT = (object)Kunde.m_Ort;
                Vorlauf.o_DEBKONTO = (object)Kunde.m_FibuKonto;
                Vorlauf.o_BRANREDE = (object)Kunde.m_BrAnrede;
            }
            // The payment terms start from the project record. Valid customer conditions in the
            // block below replace all three.
            Vorlauf.o_SKONTOSATZ = (object)Projekt.m_SKONTOSATZ;
            Vorlauf.o_SKONTOTAGE = (object)Projekt.m_SKONTOTAGE;
            Vorlauf.o_FAELLTAGE = (object)Projekt.m_FAELLTAGE;
            // Conditions are applied only when Kunde holds a positioned record (Recno not 0).
            if (!this.SYSTEM.IsEmpty((object)Kunde) && ((IsaRecord)Kunde).Recno != 0L)
            {
                DestSkontoHandler destSkontoHandler = new DestSkontoHandler(this.BSH, Kunde);
                if (destSkontoHandler.GetKonditionValid())
                {
                    Vorlauf.o_SKONTOSATZ = (object)destSkontoHandler.GetSkontoSatz();
                    Vorlauf.o_SKONTOTAGE = (object)destSkontoHandler.GetSkontoTage();
                    Vorlauf.o_FAELLTAGE = (object)destSkontoHandler.GetFaelligTage();
                }
                if (destSkontoHandler.GetUStG13b())
                {
                    Vorlauf.o_MWSTSATZ = (object)0.0;
                    Vorlauf.o_USTVH2 = (object)this.BSH.MwstSatz(1);
                    Vorlauf.o_EGRUMAT = (object)31;
                    Vorlauf.o_RES4NG2 = (object)"§13b UStG.";
                }
                // EDocType is copied from the customer only for types whose Belegarten row has
                // m_Rechnung set.
                if (belegarten.m_Rechnung)
                {
                    Vorlauf.o_EDocType = (object)Kunde.m_EDocType;
                }
            }
            // As in CreateProjekt, the other EGRU fields follow the final EGRUMAT. That is 31 when
            // the special tax case applied, else the project's value.
            Vorlauf.o_EGRULOHN = (object)Vorlauf.m_EGRUMAT;
            Vorlauf.o_EGRUFREMD = (object)Vorlauf.m_EGRUMAT;
            Vorlauf.o_EGRUGEMEIN = (object)Vorlauf.m_EGRUMAT;
            Vorlauf.o_AUFLOHN = (object)Projekt.m_AUFLOHN;
            Vorlauf.o_AUFMAT = (object)Projekt.m_AUFMAT;
            Vorlauf.o_AUFFREMD = (object)Projekt.m_AUFFREMD;
            Vorlauf.o_MITTLOHN = (object)Projekt.m_MITTLOHN;
            Vorlauf.o_KZVK2 = (object)Projekt.m_KZVK2;
            Vorlauf.o_MANUELL = (object)Projekt.m_MANUELL;
            Vorlauf.o_VORHABEN = (object)Projekt.m_VORHABEN;
            Vorlauf.o_KGRPS = (object)Projekt.m_KGRPS;
            Vorlauf.o_LOHNANTEIL = (object)Projekt.m_LOHNANTEIL;
            Vorlauf.o_BETREFF1 = (object)Projekt.m_BETREFF1;
            Vorlauf.o_BETREFF2 = (object)Projekt.m_BETREFF2;
            Vorlauf.o_BETREFF3 = (object)Projekt.m_BETREFF3;
        }

        /// <summary>
        /// Delegates to the main module. CreateBelegA and CreateBelegR call it before inserting and
        /// skip the insert when it returns false.
        /// </summary>
        public bool TestBelegNummer(string pPRJNR, string pBELEGART, string pBELEGNR)
        {
            return this.BSH.Main.TestBelegNummer(pPRJNR, pBELEGART, pBELEGNR);
        }
    }
}
