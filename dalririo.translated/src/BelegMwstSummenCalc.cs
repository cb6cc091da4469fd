/*
 * Recalculates the tax sums of one document. CalculateMwst first checks that the header record is
 * open, then builds the 18-character key of project, document type and document number, and finds
 * the extension record. It clears the document's summary and code rows, then walks the top-level
 * positions below the root position and dispatches on each one's SatzArt. Along the way it updates
 * the header totals, the split rows kept per position reference and the per-category summary rows.
 * The key mBelegKey and the records mVorlauf, mVorlaufEx, recLuBelegMwstKennzeichen and
 * g_DefBuchGrp are shared by all the steps, so OnInit and then InitMwstSplit must run before any
 * lookup.
 */
using craftsBase;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using static craftsBase.Modules.CVbsBase;
namespace dalririo.translated
{
    /// <summary>
    /// COM-visible with ClassInterfaceType.None, so COM clients reach this class only through the
    /// IBelegMwstSummenCalc interface it implements.
    /// </summary>
    [ComVisible( true )]
    [Guid( "7435426D-10C0-4B3A-9CA3-BF800012FB01" )]
    [ClassInterface( ClassInterfaceType.None )]
    public class BelegMwstSummenCalc
        : CDalriRio
        , IBelegMwstSummenCalc
    {
        public BelegMwstSummenCalc( CVbsFormModule param_Form )
            : base( param_Form )
        {
        }
        /// <summary>
        /// Prefix for every key search in this class: 8 characters of project, 2 of document type
        /// and 8 of document number, 18 in all. Search lengths of 18, 19, 22, 24, 31 and 38 are
        /// this prefix plus further key parts.
        /// </summary>
        public string mBelegKey { get; set; }
        /// <summary>
        /// Header record of the current document, positioned by private_CalculateMwst. Running
        /// totals are written through o_ fields and read back through m_ fields in the same pass,
        /// and Update is called once, at the end of RootSumme_01230200.
        /// </summary>
        public IBelege mVorlauf { get; set; }
        /// <summary>
        /// Extension record found with the same 18-character key. Its RWegRoot, RwegSkonto and
        /// RWegMwst values choose which calculation paths are taken.
        /// </summary>
        public IBelKopfExt mVorlaufEx { get; set; }
        public IBelPos recBelPos { get; set; }
        /// <summary>
        /// Split rows are keyed by mBelegKey, then a 6-character RefKey, a 1-character area, a
        /// 3-character tax code and a 10-character group, 38 characters in all. A search of length
        /// 24 selects all split rows of one position.
        /// </summary>
        public IBelPosMwstSplit recBelPosMwstSplit { get; set; }
        /// <summary>
        /// Summary rows are keyed by mBelegKey, then a 1-character area and a 3-character category,
        /// 22 characters in all. A search of length 19 with area "G" selects one area.
        /// </summary>
        public IBelegMwstSummen recBelegMwstSummen { get; set; }
        /// <summary>
        /// Cleared at the start of each CalculateMwst call and returned by GetErrorMessage.
        /// </summary>
        public string mErrorMsg { get; set; }
        public IBuchungsGruppe recLuBuchGrp { get; set; }
        /// <summary>
        /// Fallback group for split rows and positions whose own BuchGrp is empty. It is set by
        /// InitMwstSplit.
        /// </summary>
        public string g_DefBuchGrp { get; set; }
        /// <summary>
        /// Cached lookup record, null until InitMwstSplit creates it. luBelegMwstKennzeichen
        /// dereferences it, so InitMwstSplit must have run first.
        /// </summary>
        public IBelegMwstKennzeichen recLuBelegMwstKennzeichen { get; set; }
        public override void DalriRioMain()
        {
            mBelegKey = KeyStr( "", 18 );
            // Created here so that luBuchGrp can compare the cached m_BuchGrp on its very first
            // call.
            recLuBuchGrp = Create_BuchungsGruppe();
            g_DefBuchGrp = "";
            recLuBelegMwstKennzeichen = null;
        }
        private BelegMwstSummenCalc ThisObject()
        {
            return this;
        }
        /// <summary>
        /// Re-searches with a 10-character key only when the requested group differs from the one
        /// already loaded. It always returns the same shared record, so a caller must read the
        /// fields it needs before the next call.
        /// </summary>
        public IBuchungsGruppe luBuchGrp( string Grp )
        {
            if ( recLuBuchGrp.m_BuchGrp != Grp )
            {
                recLuBuchGrp.CurrentKey = 0;
                recLuBuchGrp.FindFirst( KeyStr( Grp, 10 ), 10 );
            }
            return recLuBuchGrp;
        }
        /// <summary>
        /// Zeroes only the amount fields. The key fields stay, so the row is kept and later
        /// SetAnteil calls can add to it again. The caller must call Update.
        /// </summary>
        private void ResetBelPosMwstSplit( IBelPosMwstSplit recMwst )
        {
            recMwst.o_Lohn = 0;
            recMwst.o_Mat = 0;
            recMwst.o_Fremd = 0;
            recMwst.o_Rabatt = 0;
            recMwst.o_Sonst = 0;
            recMwst.o_Betrag = 0;
            recMwst.o_MWSt = 0;
            recMwst.o_Brutto = 0;
        }
        /// <summary>
        /// COM entry point. It wraps each passed record's innerRecord in a typed CBelPos or
        /// CBelPosMwstSplit and passes null through as null.
        /// </summary>
        public void PosMwstSummieren( object recData, object recData2, object recMwst, object recMwst2, double tmpMat, double tmpLohn, double tmpFremd )
        {
            private_PosMwstSummieren( recData == null ? null : new CBelPos( ( (IsaRecord)recData ).innerRecord ), recData2 == null ? null : new CBelPos( ( (IsaRecord)recData2 ).innerRecord ), recMwst == null ? null : new CBelPosMwstSplit( ( (IsaRecord)recMwst ).innerRecord ), recMwst2 == null ? null : new CBelPosMwstSplit( ( (IsaRecord)recMwst2 ).innerRecord ), tmpMat, tmpLohn, tmpFremd );
        }
        /// <summary>
        /// Adds the split amounts of position recData2 onto the split rows of recData. A non-title
        /// position adds its Lohn, Mat and Fremd values under area "C". A title position copies
        /// every split row it already has.
        /// </summary>
        private void private_PosMwstSummieren( IBelPos recData, IBelPos recData2, IBelPosMwstSplit recMwst, IBelPosMwstSplit recMwst2, double tmpMat, double tmpLohn, double tmpFremd )
        {
            string KzMwst = "";
            string BuchGrp = "";
            if ( recData2.m_SatzArt != BSA_TITEL )
            {
                // Pads the tax code to three digits: 7 gives "007" and 12 gives "012" from "0012".
                // Zero or a negative code gives "001". Codes above 999 keep only their last three
                // digits.
                KzMwst = IIF( ( recData2.m_KzMwst > 0 ), Right( ( "00" + CStr( recData2.m_KzMwst ) ), 3 ), "001" );
                // The child's group wins, and the parent position's group is used when the child's
                // is empty.
                BuchGrp = IIF( ( recData2.m_BuchGrp != "" ), recData2.m_BuchGrp, recData.m_BuchGrp );
                PosMwstSummieren_SetAnteil( recData, recMwst, "C", KzMwst, BuchGrp, tmpLohn, tmpMat, tmpFremd, 0, 0 );
            }
            else
            {
                // This search uses mBelegKey, so recData2 must belong to the current document. The
                // loop ends at the first row of another document or another RefKey.
                recMwst2.FindFirst( ( mBelegKey + KeyStr( recData2.m_RefKey, 6 ) ), 24 );
                while ( ( GehoertZuBelegPamXX( recMwst2 ) ) && ( recMwst2.m_RefKey == recData2.m_RefKey ) )
                {
                    PosMwstSummieren_SetAnteil( recData, recMwst, "C", recMwst2.m_KzMwst, recMwst2.m_BuchGrp, recMwst2.m_Lohn, recMwst2.m_Mat, recMwst2.m_Fremd, recMwst2.m_Rabatt, recMwst2.m_Sonst );
                    recMwst2.GoNext();
                }
            }
        }
        public void PosMwstSummieren_SetAnteil( object recData, object recMwst, string bsBereich, string bsKzMwst, string bsBuchGrp, double dLohn, double dMat, double dFremd, double dRabatt, double dSonst )
        {
            private_PosMwstSummieren_SetAnteil( recData == null ? null : new CBelPos( ( (IsaRecord)recData ).innerRecord ), recMwst == null ? null : new CBelPosMwstSplit( ( (IsaRecord)recMwst ).innerRecord ), bsBereich, bsKzMwst, bsBuchGrp, dLohn, dMat, dFremd, dRabatt, dSonst );
        }
        /// <summary>
        /// Finds the split row for this position, area, tax code and group by its 38-character key.
        /// If none exists, it inserts one with the given amounts. If one exists, it adds the
        /// amounts to it. Betrag leaves Fremd out: Lohn 100, Mat 50, Fremd 30, Rabatt -10 gives
        /// Betrag 140, while Fremd is kept in its own field.
        /// </summary>
        private void private_PosMwstSummieren_SetAnteil( IBelPos recData, IBelPosMwstSplit recMwst, string bsBereich, string bsKzMwst, string bsBuchGrp, double dLohn, double dMat, double dFremd, double dRabatt, double dSonst )
        {
            string sSql = "";
            sSql = ( mBelegKey + KeyStr( recData.m_RefKey, 6 ) + bsBereich + bsKzMwst + KeyStr( bsBuchGrp, 10 ) );
            // Selects index 0, the one the 38-character key is built for. It must be set before
            // FindFirst.
            recMwst.CurrentKey = 0;
            if ( !recMwst.FindFirst( sSql, 38 ) )
            {
                recMwst.o_PrjNr = recData.m_PrjNr;
                recMwst.o_BelArt = recData.m_BelArt;
                recMwst.o_BelNr = recData.m_BelNr;
                recMwst.o_RefKey = recData.m_RefKey;
                recMwst.o_Bereich = bsBereich;
                recMwst.o_KzMwst = bsKzMwst;
                recMwst.o_BuchGrp = KeyStr( bsBuchGrp, 10 );
                recMwst.o_Lohn = dLohn;
                recMwst.o_Mat = dMat;
                recMwst.o_Fremd = dFremd;
                recMwst.o_Rabatt = dRabatt;
                recMwst.o_Sonst = dSonst;
                recMwst.o_MWSt = 0;
                recMwst.o_Brutto = 0;
                recMwst.o_Betrag = ( dLohn + dMat + dRabatt + dSonst );
                recMwst.Insert();
            }
            else
            {
                // Existing row: each amount is added to its stored value, and MWSt and Brutto stay
                // as they are.
                recMwst.o_Lohn = ( recMwst.m_Lohn + dLohn );
                recMwst.o_Mat = ( recMwst.m_Mat + dMat );
                recMwst.o_Fremd = ( recMwst.m_Fremd + dFremd );
                recMwst.o_Rabatt = ( recMwst.m_Rabatt + dRabatt );
                recMwst.o_Sonst = ( recMwst.m_Sonst + dSonst );
                recMwst.o_Betrag = ( ( ( ( recMwst.m_Betrag + dLohn ) + dMat ) + dRabatt ) + dSonst );
                recMwst.Update();
            }
        }

        public void TRMwstSummieren_SetAnteil( object recData, object recMwst, string bsBereich, string bsKzMwst, string bsBuchGrp, double dSonst, double dBrutto )
        {
            private_TRMwstSummieren_SetAnteil( recData == null ? null : new CBelPos( ( (IsaRecord)recData ).innerRecord ), recMwst == null ? null : new CBelPosMwstSplit( ( (IsaRecord)recMwst ).innerRecord ), bsBereich, bsKzMwst, bsBuchGrp, dSonst, dBrutto );
        }
        /// <summary>
        /// Same find-or-insert as private_PosMwstSummieren_SetAnteil, but dSonst is taken as net
        /// and dBrutto as gross, and the tax is their difference. dSonst 100 and dBrutto 119 store
        /// Sonst 100, MWSt 19, Brutto 119 and Betrag 100. Lohn, Mat, Fremd and Rabatt are zeroed on
        /// insert and left alone on update.
        /// </summary>
        private void private_TRMwstSummieren_SetAnteil( IBelPos recData, IBelPosMwstSplit recMwst, string bsBereich, string bsKzMwst, string bsBuchGrp, double dSonst, double dBrutto )
        {
            string sSql = "";
            sSql = ( mBelegKey + KeyStr( recData.m_RefKey, 6 ) + bsBereich + bsKzMwst + KeyStr( bsBuchGrp, 10 ) );
            recMwst.CurrentKey = 0;
            if ( !recMwst.FindFirst( sSql, 38 ) )
            {
                recMwst.o_PrjNr = recData.m_PrjNr;
                recMwst.o_BelArt = recData.m_BelArt;
                recMwst.o_BelNr = recData.m_BelNr;
                recMwst.o_RefKey = recData.m_RefKey;
                recMwst.o_Bereich = bsBereich;
                recMwst.o_KzMwst = bsKzMwst;
                recMwst.o_BuchGrp = KeyStr( bsBuchGrp, 10 );
                recMwst.o_Lohn = 0;
                recMwst.o_Mat = 0;
                recMwst.o_Fremd = 0;
                recMwst.o_Rabatt = 0;
                recMwst.o_Sonst = dSonst;
                recMwst.o_MWSt = ( dBrutto - dSonst );
                recMwst.o_Brutto = dBrutto;
                recMwst.o_Betrag = dSonst;
                recMwst.Insert();
            }
            else
            {
                recMwst.o_Sonst = ( recMwst.m_Sonst + dSonst );
                recMwst.o_MWSt = ( recMwst.m_MWSt + ( dBrutto - dSonst ) );
                recMwst.o_Brutto = ( recMwst.m_Brutto + dBrutto );
                recMwst.o_Betrag = ( recMwst.m_Betrag + dSonst );
                recMwst.Update();
            }
        }
        /// <summary>
        /// Splits a gross amount at a percentage rate. The net is the gross divided by 1 plus
        /// rate/100, rounded to 2 places, and the tax is the net times the rate, also rounded. For
        /// 119.00 at 19 this gives net 100.00 and tax 19.00, and their sum matches, so nothing
        /// changes. When both roundings go up so that net plus tax passes the gross, the net is
        /// moved back by one cent, toward zero for positive amounts and upward for negative ones.
        /// </summary>
        public double ErmittleNettoAusBrutto( double dBrutto, double dSatz )
        {
            double retVal = 0;
            double MwstBetrag = 0;

            retVal = SYSTEM.RoundKfm( ( dBrutto / ( ( dSatz / 100 ) + 1 ) ), 2 );
            MwstBetrag = SYSTEM.RoundKfm( ( retVal * dSatz / 100 ), 2 );
            if ( dBrutto < 0 )
            {
                if ( ( retVal + MwstBetrag ) < dBrutto )
                {
                    retVal += 0.01;
                }
            }
            else
            {
                if ( ( retVal + MwstBetrag ) > dBrutto )
                {
                    retVal -= 0.01;
                }
            }

            return retVal;
        }
        /// <summary>
        /// Main pass over one document's root position. It clears the split rows, zeroes the header
        /// totals, and lets each top-level position add its share in key order. It then sets the
        /// discount base, writes the header and, when needed, rebuilds the summary rows. It returns
        /// false only when there is no root.
        /// </summary>
        private bool RootSumme_01230200( IBelPos recRoot, IBelPosMwstSplit recMWSt, IBelegMwstSummen recBelegMwstSummen )
        {
            IBelPos rData;
            string cBereich = "";
            bool bMwSt = false;
            bool bRecSumme = false;
            if ( SYSTEM.IsEmpty( recRoot ) )
                return false;
            // A separate instance walks the positions, so recRoot keeps its own position for the
            // split-row calls that take it.
            rData = recRoot.CreateNewInstance();
            rData.SeekTo( recRoot.Recno );
            rData.CurrentKey = 0;
            // private_CalculateMwst rejects RWegRoot 0, so this branch runs for RWegRoot 1. It
            // clears every split row of the root and rebuilds area "C" from the root's own
            // amounts.
            if ( mVorlaufEx.m_RWegRoot < 2 )
            {
                recMWSt.CurrentKey = 0;
                recMWSt.FindFirst( ( mBelegKey + KeyStr( recRoot.m_RefKey, 6 ) ), 24 );
                while ( GehoertZuBelegPamXX( recMWSt ) && ( recMWSt.m_RefKey == recRoot.m_RefKey ) )
                {
                    ResetBelPosMwstSplit( recMWSt );
                    recMWSt.Update();
                    recMWSt.GoNext();
                }
                cBereich = IIF( ( recRoot.m_KzMwst > 0 ), Right( "00" + CStr( recRoot.m_KzMwst ), 3 ), "001" );
                // The discount goes in negated, so RabattDM 20 lowers the row's Betrag by 20.
                PosMwstSummieren_SetAnteil( recRoot, recMWSt, "C",
                                cBereich, recRoot.m_BuchGrp, recRoot.m_VkLohn, recRoot.m_VkMat, 0, ( 0 - recRoot.m_RabattDM ), 0 );
            }
            else
            {
                recMWSt.CurrentKey = 0;
                // For RWegRoot 2 and above, it walks backward from the last split row of the root
                // and zeroes only rows whose area compares at or above "G". It stops at the first
                // lower area, so rows such as area "C" keep their amounts.
                recMWSt.FindLast( ( mBelegKey + KeyStr( recRoot.m_RefKey, 6 ) ), 24 );
                while ( GehoertZuBelegPamXX( recMWSt ) && ( ( recMWSt.m_RefKey == recRoot.m_RefKey ) && ( StringCompare( recMWSt.m_Bereich, "G" ) >= 0 ) ) )
                {
                    ResetBelPosMwstSplit( recMWSt );
                    recMWSt.Update();
                    recMWSt.GoPrev();
                }
            }
            // All totals start at zero because the SatzArt handlers below only add to the current
            // m_ values.
            mVorlauf.o_SUMMEMAT = 0;
            mVorlauf.o_SUMMELOHN = 0;
            mVorlauf.o_SUMMEFREMD = 0;
            mVorlauf.o_SUMMEZEIT = 0;
            mVorlauf.o_SUMMEEKFR = 0;
            mVorlauf.o_SUMMEEKM = 0;
            mVorlauf.o_NETTO = 0;
            mVorlauf.o_MWST = 0;
            mVorlauf.o_BRUTTO = 0;
            mVorlauf.o_NETTO1 = 0;
            mVorlauf.o_NETTO2 = 0;
            mVorlauf.o_UST1 = 0;
            mVorlauf.o_UST2 = 0;
            mVorlauf.o_USTVH2 = 0;
            mVorlaufEx.o_Sum_Netto = 0;
            mVorlaufEx.o_Sum_Gesamt = 0;
            mVorlaufEx.o_Sum_Mwst = 0;
            mVorlaufEx.o_Sum_NettoB = 0;
            mVorlaufEx.o_ZUAB_BRUTTO = 0;
            mVorlaufEx.o_LVNETTO = 0;
            mVorlaufEx.o_LVMWST = 0;
            mVorlaufEx.o_LVBRUTTO = 0;
            mVorlaufEx.o_TRNet = 0;
            mVorlaufEx.o_TRMws = 0;
            mVorlaufEx.o_TRBru = 0;
            mVorlaufEx.o_TRNet_BEZ = 0;
            mVorlaufEx.o_TRMws_BEZ = 0;
            mVorlaufEx.o_TRBru_BEZ = 0;
            mVorlaufEx.o_SkontoBasis = 0;
            bMwSt = false;
            // This flag ends up true when there is no SatzArt 12 position, or when a SatzArt 13 or
            // 15 position follows one. In either case the summary rows built at the tax position
            // are stale and are rebuilt after the loop.
            bRecSumme = true;
            // The walk starts at the root itself and then follows records that share its
            // ParentRef, in the order of index 5.
            while ( !SYSTEM.IsEmpty( rData ) )
            {
                switch ( rData.m_SatzArt )
                {
                    case 14 :
                        break;
                    case 1:
                        RootSumme_Root_01230200( recRoot, rData, recMWSt );
                        break;
                    // The summary rows are built before RootSumme_MWSt_01230200 runs, because for
                    // RWegRoot 2 and above that method reads the area "G" tax sums from them.
                    case 12:
                        RootSumme_01230200_MWStSummen( recRoot, recMWSt, recBelegMwstSummen );
                        bRecSumme = false;
                        RootSumme_MWSt_01230200( recRoot, rData, recMWSt, recBelegMwstSummen );
                        bMwSt = true;
                        CreatMWStSplitPositions( rData, recBelegMwstSummen );
                        break;
                    case 13:
                        RootSumme_Betrag_01230200( recRoot, rData, recMWSt, bMwSt );
                        bRecSumme = ( bRecSumme || bMwSt );
                        break;
                    case 15:
                        RootSumme_Teilrech_01230200( recRoot, rData, recMWSt, bMwSt );
                        bRecSumme = ( bRecSumme || bMwSt );
                        break;
                    default:
                        break;
                }
                rData = GetNextSibling( rData );
            }
            // Values 0 to 3 set the discount base here from the finished totals. Values 4 and 5
            // were already set during the walk by the root and tax handlers. Any other value
            // leaves the base at the zero set above.
            switch ( mVorlaufEx.m_RwegSkonto )
            {
                case 0:
                    mVorlaufEx.o_SkontoBasis = mVorlaufEx.m_Sum_Gesamt;
                    break;

                case 1:
                    mVorlaufEx.o_SkontoBasis = mVorlaufEx.m_LVBRUTTO;
                    break;

                case 2:
                    mVorlaufEx.o_SkontoBasis = mVorlaufEx.m_TRBru_BEZ;
                    break;

                case 3:
                    // Example: NETTO 750.00 and MWST 142.50 give a base of 892.50.
                    mVorlaufEx.o_SkontoBasis = SYSTEM.Round( ( mVorlauf.m_NETTO + mVorlauf.m_MWST ), 2 );
                    break;
            }
            // The header and the extension are written only here, after all handlers have added
            // their shares.
            UpdateVorlauf();
            UpdateVorlaufEx();
            if ( bRecSumme )
            {
                RootSumme_01230200_MWStSummen( recRoot, recMWSt, recBelegMwstSummen );
            }
            return true;
        }
        /// <summary>
        /// Rebuilds the per-category sums from the root's split rows. Every existing summary row of
        /// the document is first zeroed but kept. Then each split row is added to the row for its
        /// area and category, and missing rows are created.
        /// </summary>
        private void RootSumme_01230200_MWStSummen( IBelPos recRoot, IBelPosMwstSplit recMWSt, IBelegMwstSummen recBelegMwstSummen )
        {
            string sMwStKateg = "";
            string cBereich = "";
            recBelegMwstSummen.CurrentKey = 0;
            recBelegMwstSummen.FindFirst( mBelegKey, 18 );
            while ( GehoertZuBelegPamXX( recBelegMwstSummen ) )
            {
                recBelegMwstSummen.o_Netto = 0;
                recBelegMwstSummen.o_MWSt = 0;
                recBelegMwstSummen.o_Brutto = 0;
                recBelegMwstSummen.Update();
                recBelegMwstSummen.GoNext();
            }
            recMWSt.CurrentKey = 0;
            recMWSt.FindFirst( ( mBelegKey + KeyStr( recRoot.m_RefKey, 6 ) ), 24 );
            while ( GehoertZuBelegPamXX( recMWSt ) && ( recMWSt.m_RefKey == recRoot.m_RefKey ) )
            {
                cBereich = recMWSt.m_Bereich;
                // Areas that compare below "G", such as the "C" rows from the root and from child
                // positions, are counted as area "G".
                if ( StringCompare( cBereich, "G" ) < 0 )
                    cBereich = "G";
                // The category comes from the code record for the split row's tax code and group,
                // with g_DefBuchGrp used when the row's group is empty.
                luBelegMwstKennzeichen( recMWSt.m_KzMwst, IIF( recMWSt.m_BuchGrp != "", recMWSt.m_BuchGrp, g_DefBuchGrp ) );
                sMwStKateg = KeyStr( recLuBelegMwstKennzeichen.m_MWStKateg, 3 );
                if ( !recBelegMwstSummen.FindFirst( ( mBelegKey + cBereich + sMwStKateg ), 22 ) )
                {
                    // Only a new row needs the group lookup, for its two text fields. Rate and
                    // DrkNull come from the code record.
                    luBuchGrp( recLuBelegMwstKennzeichen.m_BuchGrp );
                    recBelegMwstSummen.o_PrjNr = mVorlauf.m_PRJNR;
                    recBelegMwstSummen.o_BelArt = mVorlauf.m_BELEGART;
                    recBelegMwstSummen.o_BelNr = mVorlauf.m_BELEGNR;
                    recBelegMwstSummen.o_Bereich = cBereich;
                    recBelegMwstSummen.o_MWStKateg = sMwStKateg;
                    recBelegMwstSummen.o_Bez1 = recLuBuchGrp.m_Bez1;
                    recBelegMwstSummen.o_Bez2 = recLuBuchGrp.m_Bez2;
                    recBelegMwstSummen.o_Satz = recLuBelegMwstKennzeichen.m_Satz;
                    recBelegMwstSummen.o_DrkNull = recLuBelegMwstKennzeichen.m_DrkNull;
                    recBelegMwstSummen.o_Netto = 0;
                    recBelegMwstSummen.o_MWSt = 0;
                    recBelegMwstSummen.o_Brutto = 0;
                    recBelegMwstSummen.Insert();
                }
                // For areas "G" and "O" the tax is recomputed from the accumulated net rather than
                // summed row by row. Two nets of 0.03 at 19 percent give 0.06 net and 0.01 tax,
                // where per-row rounding would give 0.02.
                if ( ( cBereich == "G" ) || ( cBereich == "O" ) )
                {
                    recBelegMwstSummen.o_Netto = ( recBelegMwstSummen.m_Netto + recMWSt.m_Betrag );
                    recBelegMwstSummen.o_MWSt = SYSTEM.RoundKfm( ( ( recBelegMwstSummen.m_Netto * recBelegMwstSummen.m_Satz ) / 100 ), 2 );
                    recBelegMwstSummen.o_Brutto = ( recBelegMwstSummen.m_Netto + recBelegMwstSummen.m_MWSt );
                }
                else
                {
                    // Other areas, such as U, P, Q, R, J, K and L, carry their own tax and gross
                    // from TRMwstSummieren_SetAnteil, so those amounts are added as stored.
                    recBelegMwstSummen.o_Netto = ( recBelegMwstSummen.m_Netto + recMWSt.m_Betrag );
                    recBelegMwstSummen.o_MWSt = ( recBelegMwstSummen.m_MWSt + recMWSt.m_MWSt );
                    recBelegMwstSummen.o_Brutto = ( recBelegMwstSummen.m_Brutto + recMWSt.m_Brutto );
                }
                recBelegMwstSummen.Update();
                recMWSt.GoNext();
            }
        }

        /// <summary>
        /// Copies the root position's sums into the header and starts all net, gross and LV totals
        /// from the same net. Tax is added later by the SatzArt 12 handler.
        /// </summary>
        private void RootSumme_Root_01230200( IBelPos recRoot, IBelPos rData, IBelPosMwstSplit recMwst )
        {
            mVorlauf.o_SUMMEMAT = rData.m_VkMat;
            mVorlauf.o_SUMMELOHN = rData.m_VkLohn;
            mVorlauf.o_SUMMEFREMD = rData.m_VkFremd;
            mVorlauf.o_SUMMEZEIT = rData.m_Zeit;
            mVorlauf.o_SUMMEEKFR = rData.m_EkFremd;
            mVorlauf.o_SUMMEEKM = rData.m_EkMat;
            // Fremd is not part of the net. Mat 500, Lohn 300 and RabattDM 50 give NETTO 750.
            mVorlauf.o_NETTO = ( ( mVorlauf.m_SUMMEMAT + mVorlauf.m_SUMMELOHN ) - rData.m_RabattDM );
            mVorlauf.o_BRUTTO = mVorlauf.m_NETTO;
            mVorlaufEx.o_Sum_Netto = mVorlauf.m_NETTO;
            mVorlaufEx.o_Sum_Gesamt = mVorlauf.m_NETTO;
            mVorlaufEx.o_Sum_NettoB = mVorlauf.m_NETTO;
            mVorlaufEx.o_LVNETTO = mVorlauf.m_NETTO;
            mVorlaufEx.o_LVBRUTTO = mVorlauf.m_BRUTTO;
            switch ( mVorlaufEx.m_RwegSkonto )
            {
                case 4:
                    mVorlaufEx.o_SkontoBasis = ( rData.m_VkMat - rData.m_VkFremd );
                    break;

                case 5:
                    mVorlaufEx.o_SkontoBasis = rData.m_VkLohn;
                    break;
            }
        }
        /// <summary>
        /// Rewrites the tax position itself. EkMat receives the header net as its base, AufMat
        /// holds the rate, and VkMat the tax. The tax is then added to every tax and gross total,
        /// and the rate is stored in the header.
        /// </summary>
        private void RootSumme_MWSt_01230200( IBelPos recRoot, IBelPos rData, IBelPosMwstSplit recMwst, IBelegMwstSummen recBelegMwstSummen )
        {
            double MWSt = 0;
            rData.o_LohnJN = false;
            rData.o_MatJN = true;
            rData.o_EkMat = mVorlauf.m_NETTO;
            // NETTO 750.00 at AufMat 19 gives VkMat 142.50.
            rData.o_VkMat = CalcUstKfm( rData.m_EkMat, rData.m_AufMat );
            rData.o_VkLohn = 0;
            rData.o_Menge = rData.m_AufMat;
            rData.o_EPPos = rData.m_EkMat;
            rData.o_GPPos = rData.m_VkMat;
            rData.o_AbsMenge = rData.m_Menge;
            rData.o_AbsGP = rData.m_GPPos;
            if ( mVorlaufEx.m_RWegRoot < 2 )
            {
                MWSt = rData.m_VkMat;
            }
            else
            {
                // For RWegRoot 2 and above, the tax is instead the sum of the area "G" summary
                // rows that have a nonzero net. These rows were rebuilt just before this call.
                MWSt = 0;
                recBelegMwstSummen.CurrentKey = 0;
                recBelegMwstSummen.FindFirst( ( mBelegKey + "G" ), 19 );
                while ( GehoertZuBelegPamXX( recBelegMwstSummen ) && ( recBelegMwstSummen.m_Bereich == "G" ) )
                {
                    if ( recBelegMwstSummen.m_Netto != 0 )
                        MWSt += recBelegMwstSummen.m_MWSt;
                    recBelegMwstSummen.GoNext();
                }
                rData.o_VkMat = MWSt;
            }
            rData.o_Saved = false;
            rData.Update();
            mVorlaufEx.o_Sum_Mwst = ( mVorlaufEx.m_Sum_Mwst + MWSt );
            mVorlaufEx.o_Sum_Gesamt = ( mVorlaufEx.m_Sum_Gesamt + MWSt );
            mVorlaufEx.o_LVMWST = ( mVorlaufEx.m_LVMWST + MWSt );
            mVorlaufEx.o_LVBRUTTO = ( mVorlaufEx.m_LVBRUTTO + MWSt );
            mVorlauf.o_MWST = ( mVorlauf.m_MWST + MWSt );
            mVorlauf.o_BRUTTO = ( mVorlauf.m_BRUTTO + MWSt );
            mVorlauf.o_MWSTSATZ = rData.m_AufMat;
            if ( ( mVorlaufEx.m_RwegSkonto == 4 ) || ( mVorlaufEx.m_RwegSkonto == 5 ) )
            {
                // Bases from RwegSkonto 4 or 5 were net values and are raised by the rate: 400.00
                // at 19 becomes 476.00.
                mVorlaufEx.o_SkontoBasis = SYSTEM.Round( ( mVorlaufEx.m_SkontoBasis * ( 1 + ( rData.m_AufMat / 100 ) ) ), 2 );
            }
        }
        /// <summary>
        /// Handles a SatzArt 13 position, an amount derived from the running totals. EkMat takes
        /// the current Gesamt as its base. EkLohn takes either the LV gross, when the position
        /// follows the tax position and flag bit 5 is set, or the net base NettoB.
        /// </summary>
        private void RootSumme_Betrag_01230200( IBelPos recRoot, IBelPos rData, IBelPosMwstSplit recMwst, bool bNachMwst )
        {
            double MWSt = 0;
            string cBereich = "";
            rData.o_EkMat = mVorlaufEx.m_Sum_Gesamt;
            rData.o_EkLohn = IIF( ( bNachMwst && SYSTEM.bTstBit( rData.m_Flags, 5 ) ),
                                mVorlaufEx.m_LVBRUTTO,
                                mVorlaufEx.m_Sum_NettoB );

            // A percentage is applied only when AufMat or AufLohn is nonzero. Otherwise VkMat or
            // VkLohn keeps its stored value as a fixed amount. Gesamt 892.50 with AufMat -2 gives
            // VkMat -17.85.
            if ( rData.m_AufMat != 0 )
            {
                rData.o_VkMat = ( rData.m_EkMat * rData.m_AufMat / 100 );
            }
            if ( rData.m_AufLohn != 0 )
            {
                rData.o_VkLohn = ( rData.m_EkLohn * rData.m_AufLohn / 100 );
            }
            // Menge, EPPos and GPPos describe whichever side is nonzero. When both sides are
            // nonzero, Menge is 0 and the prices are the sums.
            if ( ( rData.m_VkMat != 0 ) && ( rData.m_VkLohn != 0 ) )
            {
                rData.o_Menge = 0;
                rData.o_EPPos = ( rData.m_EkMat + rData.m_EkLohn );
                rData.o_GPPos = ( rData.m_VkMat + rData.m_VkLohn );
            }
            else if ( rData.m_VkMat != 0 )
            {
                rData.o_Menge = rData.m_AufMat;
                rData.o_EPPos = rData.m_EkMat;
                rData.o_GPPos = rData.m_VkMat;
            }
            else if ( rData.m_VkLohn != 0 )
            {
                rData.o_Menge = rData.m_AufLohn;
                rData.o_EPPos = rData.m_EkLohn;
                rData.o_GPPos = rData.m_VkLohn;
            }
            else
            {
                rData.o_Menge = 0;
                rData.o_EPPos = rData.m_EkMat;
                rData.o_GPPos = 0;
            }
            rData.o_AbsMenge = rData.m_Menge;
            rData.o_AbsGP = rData.m_GPPos;
            rData.o_Saved = false;
            rData.Update();
            mVorlaufEx.o_Sum_Gesamt = SYSTEM.RoundKfm( ( ( mVorlaufEx.m_Sum_Gesamt + rData.m_VkMat ) + rData.m_VkLohn ), 2 );
            mVorlauf.o_BRUTTO = SYSTEM.RoundKfm( ( ( mVorlauf.m_BRUTTO + rData.m_VkMat ) + rData.m_VkLohn ), 2 );
            // Despite its name, this holds the padded 3-digit tax code that is passed as the code
            // argument. The area is the literal "O" or "G".
            cBereich = IIF( ( rData.m_KzMwst > 0 ), Right( ( "00" + CStr( rData.m_KzMwst ) ), 3 ), "001" );
            // After the tax position, the amount is gross. Its net share goes into area "O" as
            // Sonst, and the header net is not changed. Before the tax position, the amount raises
            // the header net and goes into area "G", so the category tax is later computed on it.
            if ( bNachMwst )
            {
                luBelegMwstKennzeichen( cBereich, IIF( ( rData.m_BuchGrp != "" ), rData.m_BuchGrp, g_DefBuchGrp ) );
                MWSt = ErmittleNettoAusBrutto( ( rData.m_VkMat + rData.m_VkLohn ), recLuBelegMwstKennzeichen.m_Satz );
                PosMwstSummieren_SetAnteil( recRoot, recMwst, "O", cBereich, rData.m_BuchGrp, 0, 0, 0, 0, MWSt );
            }
            else
            {
                mVorlauf.o_NETTO = ( mVorlauf.m_NETTO + rData.m_VkMat + rData.m_VkLohn );
                mVorlaufEx.o_LVNETTO = ( mVorlaufEx.m_LVNETTO + rData.m_VkMat + rData.m_VkLohn );
                mVorlaufEx.o_LVBRUTTO = ( mVorlaufEx.m_LVBRUTTO + rData.m_VkMat + rData.m_VkLohn );
                mVorlaufEx.o_Sum_Netto = ( mVorlaufEx.m_Sum_Netto + rData.m_VkMat + rData.m_VkLohn );
                PosMwstSummieren_SetAnteil( recRoot, recMwst, "G", cBereich, rData.m_BuchGrp, 0, 0, 0, 0, ( rData.m_VkMat + rData.m_VkLohn ) );
            }
        }
        /// <summary>
        /// Handles a SatzArt 15 position. The Lohn fields hold a net and gross pair, and the Mat
        /// and Fremd fields hold further pairs. Remainders, negated shares and header adjustments
        /// are derived from them.
        /// </summary>
        private void RootSumme_Teilrech_01230200( IBelPos recRoot, IBelPos rData, IBelPosMwstSplit recMwst, bool bNachMwst )
        {
            string cBereich = "";
            double EKSumme = 0;
            double VKSumme = 0;
            rData.o_LohnJN = false;
            rData.o_MatJN = true;
            rData.o_GPPos = ( 0 - rData.m_VkLohn );
            rData.o_AbsGP = rData.m_GPPos;
            rData.o_Saved = false;
            rData.Update();
            cBereich = IIF( ( rData.m_KzMwst > 0 ), Right( ( "00" + CStr( rData.m_KzMwst ) ), 3 ), "001" );
            // The remainder of the Lohn pair after Mat and Fremd is recorded in area "U". For
            // example, EkLohn 1000, EkMat 300 and EkFremd 200 give a net remainder of 500.
            EKSumme = ( rData.m_EkLohn - ( rData.m_EkMat + rData.m_EkFremd ) );
            VKSumme = ( rData.m_VkLohn - ( rData.m_VkMat + rData.m_VkFremd ) );
            if ( ( VKSumme != 0 ) || ( EKSumme != 0 ) )
            {
                TRMwstSummieren_SetAnteil( recRoot, recMwst, "U", cBereich, rData.m_BuchGrp, EKSumme, VKSumme );
            }
            // After the tax position, the negated pairs go into areas P, Q and R with their own
            // tax. Before it, they go into J, K and L, and the negated Lohn net also enters area
            // "G" so that the category tax is recomputed on it.
            if ( bNachMwst )
            {
                if ( ( rData.m_VkLohn != 0 ) || ( rData.m_EkLohn != 0 ) )
                {
                    TRMwstSummieren_SetAnteil( recRoot, recMwst, "P", cBereich, rData.m_BuchGrp, ( 0 - rData.m_EkLohn ), ( 0 - rData.m_VkLohn ) );
                }
                if ( ( rData.m_VkMat != 0 ) || ( rData.m_EkMat != 0 ) )
                {
                    TRMwstSummieren_SetAnteil( recRoot, recMwst, "Q", cBereich, rData.m_BuchGrp, ( 0 - rData.m_EkMat ), ( 0 - rData.m_VkMat ) );
                }
                if ( ( rData.m_VkFremd != 0 ) || ( rData.m_EkFremd != 0 ) )
                {
                    TRMwstSummieren_SetAnteil( recRoot, recMwst, "R", cBereich, rData.m_BuchGrp, ( 0 - rData.m_EkFremd ), ( 0 - rData.m_VkFremd ) );
                }
            }
            else
            {
                if ( rData.m_EkLohn != 0 )
                {
                    PosMwstSummieren_SetAnteil( recRoot, recMwst, "G", cBereich, rData.m_BuchGrp, 0, 0, 0, 0, ( 0 - rData.m_EkLohn ) );
                }
                if ( ( rData.m_VkLohn != 0 ) || ( rData.m_EkLohn != 0 ) )
                {
                    TRMwstSummieren_SetAnteil( recRoot, recMwst, "J", cBereich, rData.m_BuchGrp, ( 0 - rData.m_EkLohn ), ( 0 - rData.m_VkLohn ) );
                }
                if ( ( rData.m_VkMat != 0 ) || ( rData.m_EkMat != 0 ) )
                {
                    TRMwstSummieren_SetAnteil( recRoot, recMwst, "K", cBereich, rData.m_BuchGrp, ( 0 - rData.m_EkMat ), ( 0 - rData.m_VkMat ) );
                }
                if ( ( rData.m_VkFremd != 0 ) || ( rData.m_EkFremd != 0 ) )
                {
                    TRMwstSummieren_SetAnteil( recRoot, recMwst, "L", cBereich, rData.m_BuchGrp, ( 0 - rData.m_EkFremd ), ( 0 - rData.m_VkFremd ) );
                }
            }
            // EkLohn 1000 and VkLohn 1190 add 1000 to TRNet, 1190 to TRBru and 190 to TRMws.
            mVorlaufEx.o_TRNet = ( mVorlaufEx.m_TRNet + rData.m_EkLohn );
            mVorlaufEx.o_TRBru = ( mVorlaufEx.m_TRBru + rData.m_VkLohn );
            mVorlaufEx.o_TRMws = ( mVorlaufEx.m_TRMws + ( rData.m_VkLohn - rData.m_EkLohn ) );
            // The _BEZ totals take both the Mat and the Fremd pairs, in two steps, while the
            // extension's net, tax and gross totals drop by those same pairs.
            mVorlaufEx.o_TRNet_BEZ = ( mVorlaufEx.m_TRNet_BEZ + rData.m_EkMat );
            mVorlaufEx.o_TRBru_BEZ = ( mVorlaufEx.m_TRBru_BEZ + rData.m_VkMat );
            mVorlaufEx.o_TRMws_BEZ = ( mVorlaufEx.m_TRMws_BEZ + ( rData.m_VkMat - rData.m_EkMat ) );
            mVorlaufEx.o_TRNet_BEZ = ( mVorlaufEx.m_TRNet_BEZ + rData.m_EkFremd );
            mVorlaufEx.o_TRBru_BEZ = ( mVorlaufEx.m_TRBru_BEZ + rData.m_VkFremd );
            mVorlaufEx.o_TRMws_BEZ = ( mVorlaufEx.m_TRMws_BEZ + ( rData.m_VkFremd - rData.m_EkFremd ) );
            mVorlaufEx.o_Sum_Netto = ( mVorlaufEx.m_Sum_Netto - rData.m_EkMat );
            mVorlaufEx.o_Sum_Netto = ( mVorlaufEx.m_Sum_Netto - rData.m_EkFremd );
            mVorlaufEx.o_Sum_Mwst = ( mVorlaufEx.m_Sum_Mwst - ( rData.m_VkMat - rData.m_EkMat ) );
            mVorlaufEx.o_Sum_Mwst = ( mVorlaufEx.m_Sum_Mwst - ( rData.m_VkFremd - rData.m_EkFremd ) );
            mVorlaufEx.o_Sum_Gesamt = ( mVorlaufEx.m_Sum_Gesamt - rData.m_VkMat );
            mVorlaufEx.o_Sum_Gesamt = ( mVorlaufEx.m_Sum_Gesamt - rData.m_VkFremd );
            // After the tax position, the header's net, tax and gross drop by the Lohn pair.
            // Before it, only the net is taken off, so net and gross both drop by EkLohn while the
            // Lohn pair's tax is added to the extension totals.
            if ( bNachMwst )
            {
                mVorlauf.o_NETTO = ( mVorlauf.m_NETTO - rData.m_EkLohn );
                mVorlauf.o_MWST = ( mVorlauf.m_MWST - ( rData.m_VkLohn - rData.m_EkLohn ) );
                mVorlauf.o_BRUTTO = ( mVorlauf.m_BRUTTO - rData.m_VkLohn );
            }
            else
            {
                mVorlaufEx.o_Sum_Mwst = ( mVorlaufEx.m_Sum_Mwst + ( rData.m_VkLohn - rData.m_EkLohn ) );
                mVorlaufEx.o_Sum_Gesamt = ( mVorlaufEx.m_Sum_Gesamt + ( rData.m_VkLohn - rData.m_EkLohn ) );
                mVorlaufEx.o_LVMWST = ( mVorlaufEx.m_LVMWST + ( rData.m_VkLohn - rData.m_EkLohn ) );
                mVorlaufEx.o_LVBRUTTO = ( mVorlaufEx.m_LVBRUTTO + ( rData.m_VkLohn - rData.m_EkLohn ) );
                mVorlauf.o_NETTO = ( mVorlauf.m_NETTO - rData.m_EkLohn );
                mVorlauf.o_BRUTTO = ( mVorlauf.m_BRUTTO - rData.m_EkLohn );
            }
        }
        /// <summary>
        /// Percentage of a base to 2 places. RWegMwst chooses the rounding: nonzero uses RoundKfm,
        /// and 0 uses SYSTEM.Round.
        /// </summary>
        public double CalcUstKfm( double dBasis, double dSatz )
        {
            double retVal = 0;
            if ( mVorlaufEx.m_RWegMwst != 0 )
            {
                retVal = SYSTEM.RoundKfm( dBasis * dSatz / 100, 2 );
            }
            else
            {
                retVal = SYSTEM.Round( dBasis * dSatz / 100, 2 );
            }

            return retVal;
        }
        /// <summary>
        /// Pads RES4NG2 to 4 characters and compares its last 3 with "13B". The C# string
        /// comparison is ordinal and case-sensitive.
        /// </summary>
        public bool IsNetto13b()
        {
            bool retVal = false;

            if ( Right( KeyStr( mVorlauf.m_RES4NG2, 4 ), 3 ) == "13B" )
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Returns the first top-level position whose SatzArt is BSA_MWST, or null when the walk
        /// from the root finds none.
        /// </summary>
        public IBelPos GetMwstPos()
        {
            IBelPos rData;
            rData = GetRootPos();
            while ( !SYSTEM.IsEmpty( rData ) )
            {
                if ( rData.m_SatzArt == BSA_MWST )
                {
                    return rData;
                }
                rData = GetNextSibling( rData );
            }

            return null;
        }
        public string GetDefBuchGrp()
        {
            return g_DefBuchGrp;
        }
        /// <summary>
        /// Prepares a calculation. It creates the code record, picks the default group, and with
        /// bResetAll deletes all summary and code rows of the document. mBelegKey must already be
        /// set, because GetRootPos and the deletions search with it.
        /// </summary>
        public void InitMwstSplit( bool bResetAll, bool bTempTables, string bsDefBuchGrp )
        {
            recLuBelegMwstKennzeichen = Create_BelegMwstKennzeichen( bTempTables );
            IBelPos rData = null;
            IBelPos mwstData = null;
            rData = GetRootPos();
            if ( !SYSTEM.IsEmpty( rData ) )
            {
                g_DefBuchGrp = rData.m_BuchGrp;
            }
            else
            {
                g_DefBuchGrp = bsDefBuchGrp;
            }
            // With no group from the root or the caller, the fallback is chosen in order: the 13b
            // group, then the tax-free group when there is no tax position, then the zero-rate
            // group when the tax position's AufMat is 0, and otherwise the standard group.
            if ( g_DefBuchGrp == "" )
            {
                if ( IsNetto13b() )
                {
                    g_DefBuchGrp = BSH.Main.FindBuchGrp13b();
                }
                else
                {
                    mwstData = GetMwstPos();
                    if ( SYSTEM.IsEmpty( mwstData ) )
                    {
                        g_DefBuchGrp = BSH.Main.FindBuchGrpSteuerfrei();
                    }
                    else if ( mwstData.m_AufMat == 0 )
                    {
                        g_DefBuchGrp = BSH.Main.FindBuchGrpSteuerNull();
                    }
                    else
                    {
                        g_DefBuchGrp = BSH.Main.FindBuchGrpStandard();
                    }
                }
            }
            if ( bResetAll )
            {
                IBelegMwstSummen recMwSt = Create_BelegMwstSummen( bTempTables );
                recMwSt.CurrentKey = 0;
                // FindFirst is repeated after each Delete, so the loop ends only when no row with
                // this 18-character prefix is left.
                while ( recMwSt.FindFirst( mBelegKey, 18 ) )
                {
                    recMwSt.Delete();
                }
                IBelegMwstKennzeichen recMwSt2 = Create_BelegMwstKennzeichen( bTempTables );
                recMwSt2.CurrentKey = 0;
                while ( recMwSt2.FindFirst( mBelegKey, 18 ) )
                {
                    recMwSt2.Delete();
                }
            }
        }
        /// <summary>
        /// Keeps the shared code record loaded for the given tax code and group. It searches the
        /// 31-character key only when either value changed. When the document has no such row yet,
        /// it copies one from the master table.
        /// </summary>
        private IBelegMwstKennzeichen luBelegMwstKennzeichen( string KzMwst, string BuchGrp )
        {
            if ( ( recLuBelegMwstKennzeichen.m_KzMwst != KzMwst ) || recLuBelegMwstKennzeichen.m_BuchGrp != BuchGrp )
            {
                recLuBelegMwstKennzeichen.CurrentKey = 0;
                if ( !recLuBelegMwstKennzeichen.FindFirst( ( mBelegKey + KeyStr( KzMwst, 3 ) + KeyStr( BuchGrp, 10 ) ), 31 ) )
                {
                    addBelegMwstKennzeichen( recLuBelegMwstKennzeichen, KzMwst, BuchGrp );
                }
            }
            return recLuBelegMwstKennzeichen;
        }
        /// <summary>
        /// Walks the master entries for this code and group backward from the last one and copies
        /// the first whose valid-from value is at or before the document date. With two entries A
        /// &lt; B and a document date between them, B is skipped and A is used. Both values must
        /// have the same digit layout so that string order matches date order. If no entry
        /// qualifies, nothing is inserted and a message is shown.
        /// </summary>
        private void addBelegMwstKennzeichen( IBelegMwstKennzeichen rec, string KzMwst, string BuchGrp )
        {
            IMwstKennzeichen recMwStKz;
            string sText = "";
            recMwStKz = Create_MwstKennzeichen();
            recMwStKz.CurrentKey = 0;
            recMwStKz.FindLast( ( KeyStr( KzMwst, 3 ) + KeyStr( BuchGrp, 10 ) ), 13 );
            while ( ( recMwStKz.Recno != 0 )
                        && ( KeyStr( recMwStKz.m_KzMwst, 3 ) == KeyStr( KzMwst, 3 ) )
                        && ( KeyStr( recMwStKz.m_BuchGrp, 10 ) == KeyStr( BuchGrp, 10 ) ) )
            {
                if ( StringCompare( recMwStKz.m_AbYMD, ( mVorlauf.m_JAHR + mVorlauf.m_MONAT + mVorlauf.m_TAG ) ) <= 0 )
                {
                    rec.o_PrjNr = mVorlauf.m_PRJNR;
                    rec.o_BelArt = mVorlauf.m_BELEGART;
                    rec.o_BelNr = mVorlauf.m_BELEGNR;
                    rec.o_BuchGrp = recMwStKz.m_BuchGrp;
                    rec.o_KzMwst = recMwStKz.m_KzMwst;
                    rec.o_AbYMD = recMwStKz.m_AbYMD;
                    rec.o_Satz = recMwStKz.m_Satz;
                    rec.o_DrkNull = recMwStKz.m_DrkNull;
                    rec.o_MWStKateg = recMwStKz.m_MWStKateg;
                    rec.Insert();
                    return;
                }
                recMwStKz.GoPrev();
            }
            sText = ( "Kein Mehrwertsteuerkennzeichen " + "für KzMwst=" + KzMwst + " und BuchGrp=" + BuchGrp + " definiert." );
            Confirm( "", sText );
        }
        /// <summary>
        /// Creates the shared records. The false arguments match the bTempTables value that
        /// private_CalculateMwst passes to InitMwstSplit.
        /// </summary>
        public override void OnInit()
        {
            mVorlauf = Create_Belege();
            mVorlaufEx = Create_BelKopfExt();
            recBelPosMwstSplit = Create_BelPosMwstSplit( false );
            recBelegMwstSummen = Create_BelegMwstSummen( false );
            recBelPos = Create_BelPos( false );
        }
        public override void OnDestroy()
        {
        }
        public bool CalculateMwst( object recAmvz )
        {
            return private_CalculateMwst( recAmvz == null ? null : new CBelege( ( (IsaRecord)recAmvz ).innerRecord ) );
        }
        /// <summary>
        /// Only documents whose PHASE starts with "0", that have a record number and that are not
        /// booked are calculated. Each rejection returns false with mErrorMsg set.
        /// </summary>
        private bool private_CalculateMwst( IBelege recAmvz )
        {

            mErrorMsg = "";
            if ( ( ( "0" != SubStr( recAmvz.m_PHASE, 1, 1 ) ) || recAmvz.Recno == 0 ) || recAmvz.m_VERBUCHT )
            {
                mErrorMsg = ( "Beleg Nr. " + recAmvz.m_BELEGNR + " ist gesperrt" );
                return false;
            }
            mVorlauf.SeekTo( recAmvz.Recno );
            mBelegKey = ( KeyStr( mVorlauf.m_PRJNR, 8 ) + KeyStr( mVorlauf.m_BELEGART, 2 ) + KeyStr( mVorlauf.m_BELEGNR, 8 ) );
            mVorlaufEx.CurrentKey = 0;
            if ( !mVorlaufEx.FindFirst( mBelegKey, 18 ) )
            {
                mErrorMsg = ( "Vorlauferweiterung zu Beleg Nr. " + recAmvz.m_BELEGNR + " nicht gefunden" );
                return false;
            }
            // RWegRoot 0 is rejected as unsupported. For 2 and above, a booked header returns true
            // without any recalculation.
            switch ( mVorlaufEx.m_RWegRoot )
            {
                case 0:
                    mErrorMsg = ( "nicht unterstützter Rechenweg: " + CStr( mVorlaufEx.m_RWegRoot ) );
                    return false;

                case 1:
                    break;

                default:
                    if (mVorlauf.m_VERBUCHT)
                    {
                        return true;
                    }
                    break;
            }
            InitMwstSplit( true, false, "" );
            bool b = RootSumme_01230200( GetRootPos(), recBelPosMwstSplit, recBelegMwstSummen );
            // The caller's record is refreshed so it sees the totals written through mVorlauf.
            recAmvz.Refresh();
            return b;
        }
        public string GetErrorMessage()
        {
            return mErrorMsg;
        }
        /// <summary>
        /// True while the record is positioned and its first three fields, read as strings, equal
        /// the header's project, document type and number. Every key scan here uses it as its end
        /// condition, so each table must lead with those three fields.
        /// </summary>
        private bool GehoertZuBelegPamXX( IsaRecord oRec )
        {
            bool retVal = false;
            if ( ( ( ( ( 0 != oRec.Recno )
                        && ( CStr( oRec.GetI( 1 ) ) == mVorlauf.m_PRJNR ) )
                        && ( CStr( oRec.GetI( 2 ) ) == mVorlauf.m_BELEGART ) )
                        && ( CStr( oRec.GetI( 3 ) ) == mVorlauf.m_BELEGNR ) ) )
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }
        public IBelPos GetNextSibling( object oRec )
        {
            return private_GetNextSibling( oRec == null ? null : new CBelPos( ( (IsaRecord)oRec ).innerRecord ) );
        }
        /// <summary>
        /// Steps one record forward from oRec in its own instance on index 5, which orders by
        /// document and ParentRef. It returns that record while it is in the same document with the
        /// same ParentRef, and null otherwise. The caller's record does not move.
        /// </summary>
        private IBelPos private_GetNextSibling( IBelPos oRec )
        {
            IBelPos rNextSib;
            rNextSib = oRec.CreateNewInstance();
            rNextSib.CurrentKey = 5;
            rNextSib.SeekTo( oRec.Recno );
            rNextSib.GoNext();

            if ( ( GehoertZuBelegPamXX( rNextSib ) && ( rNextSib.m_ParentRef == oRec.m_ParentRef ) ) )
            {
                return rNextSib;
            }
            else
            {
                return null;
            }
        }
        private void CreatMWStSplitPositions( IsaRecord recMWSt, IsaRecord recBelegMwstSummen )
        {
        }
        /// <summary>
        /// Searches index 5 for this document with ParentRef "000000" and returns the first such
        /// record whose SatzArt is BSA_LVROOT. It returns null when there is none.
        /// </summary>
        public IBelPos GetRootPos()
        {
            IBelPos recRoot = recBelPos.CreateNewInstance();
            recRoot.CurrentKey = 5;
            recRoot.FindFirst( ( mBelegKey + "000000" ), 24 );
            while ( GehoertZuBelegPamXX( recRoot ) && ( recRoot.m_ParentRef == "000000" ) )
            {
                if ( recRoot.m_SatzArt == BSA_LVROOT )
                {
                    return recRoot;
                }
                recRoot.GoNext();
            }

            return null;
        }
        private void UpdateVorlauf()
        {
            mVorlauf.Update();
        }
        private void UpdateVorlaufEx()
        {
            mVorlaufEx.Update();
        }
    }
}
