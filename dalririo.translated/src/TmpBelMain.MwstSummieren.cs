/*
 * Accumulates VAT splits and totals for a document's position tree. Positions add their labour,
 * material, outside-work, discount and other amounts into split rows keyed by document, RefKey,
 * area, VAT code and booking group; the private_*SetAnteil methods either add to a matching row or
 * insert a new one. RootSumme_01230200 resets a root's splits and the header totals in mVorlauf
 * and mVorlaufEx, then walks the root record and its siblings by record type, so that VAT lines,
 * amount lines and partial invoices build on the totals collected before them.
 * RootSumme_01230200_MWStSummen folds the split rows into summary rows per area and VAT category,
 * and the VAT line reads the area G VAT from those rows.
 */
namespace dalririo.translated
{
  using saRecordLib;
  using System;
  using System.Diagnostics.CodeAnalysis;
  
  using craftsBase.Modules;
using craftsMgt.Database;
using db = System.Data;  // Namespace alias to avoid conflict  

  public partial class TmpBelMain : CDalriRio, ITmpBelMain
  {

    /// <summary>
    /// Adds one child position's shares to the parent's area C splits. For a non-title child, its
    /// own amounts are added. For a title child, every split row already stored under the child's
    /// RefKey is copied up, so subtotals pass upward without being recomputed.
    /// </summary>
    private void private_PosMwstSummieren( craftsMgt.Database.IBelPos recData, craftsMgt.Database.IBelPos recData2, craftsMgt.Database.IBelPosMwstSplit recMwst, craftsMgt.Database.IBelPosMwstSplit recMwst2, double tmpMat, double tmpLohn, double tmpFremd )
    {
      string sKzMwst = "";
      string sBuchGrp = "";
      if (recData2.m_SatzArt != BSA_TITEL)
      {
        // Builds a three-digit VAT code by left-padding and keeping the last three characters: 7
        // gives "007" and 12 gives "0012", which becomes "012". A code of 0 or less falls back to
        // "001".
        sKzMwst = IIF(( recData2.m_KzMwst > 0 ), craftsBase.Modules.CVbsBase.Right( "00" + craftsBase.Modules.CVbsBase.CStr(recData2.m_KzMwst), 3 ), "001" );
        // An empty booking group on the child is replaced by the parent's group.
        sBuchGrp = IIF(recData2.m_BuchGrp != "", recData2.m_BuchGrp, recData.m_BuchGrp);
        PosMwstSummieren_SetAnteil(recData, recMwst, "C", sKzMwst, sBuchGrp, tmpLohn, tmpMat, tmpFremd, 0.0, 0.0);
      }
      else
      {
        // The key is the document key plus the RefKey padded to 6, compared over 24 characters.
        // The loop stops when it leaves the document or when the RefKey changes.
        recMwst2.FindFirst(mBelegKey + craftsBase.Modules.CVbsBase.KeyStr( recData2.m_RefKey, 6 ), 24);
        while (GehoertZuBelegPamXX( recMwst2 ) && recMwst2.m_RefKey == recData2.m_RefKey)
        {
          PosMwstSummieren_SetAnteil(recData, recMwst, "C", recMwst2.m_KzMwst, recMwst2.m_BuchGrp,
                              recMwst2.m_Lohn, recMwst2.m_Mat, recMwst2.m_Fremd, recMwst2.m_Rabatt, recMwst2.m_Sonst);
          recMwst2.GoNext();
        }
      }
    }
    public void PosMwstSummieren_SetAnteil( object recData, object recMwst, string bsBereich, string bsKzMwst, string bsBuchGrp, double dLohn, double dMat, double dFremd, double dRabatt, double dSonst )
    {
      // Both untyped records must implement IsaRecord. They are wrapped around their inner record,
      // and null passes through as null.
      craftsMgt.Database.IBelPos l_recData = recData == null ? null : new craftsMgt.Database.CBelPos( ((IsaRecord) recData).innerRecord );
      craftsMgt.Database.IBelPosMwstSplit l_recMwst = recMwst == null ? null : new craftsMgt.Database.CBelPosMwstSplit( ((IsaRecord) recMwst).innerRecord );
      private_PosMwstSummieren_SetAnteil( ( l_recData == null ? (craftsMgt.Database.IBelPos) null : new craftsMgt.Database.CBelPos( l_recData.innerRecord ) ), ( l_recMwst == null ? (craftsMgt.Database.IBelPosMwstSplit) null : new craftsMgt.Database.CBelPosMwstSplit( l_recMwst.innerRecord ) ), bsBereich, bsKzMwst,
                                          bsBuchGrp, dLohn, dMat, dFremd, dRabatt, dSonst );
    }
    private void private_PosMwstSummieren_SetAnteil( craftsMgt.Database.IBelPos recData, craftsMgt.Database.IBelPosMwstSplit recMwst, string bsBereich, string bsKzMwst, string bsBuchGrp, double dLohn, double dMat, double dFremd, double dRabatt, double dSonst )
    {
      string sKey = "";
      // The key is document key + RefKey(6) + area + VAT code + booking group(10), and FindFirst
      // matches it over 38 characters. One split row therefore exists per combination. recData
      // must not be null, because its RefKey builds the key.
      sKey = this.mBelegKey + craftsBase.Modules.CVbsBase.KeyStr( recData.m_RefKey, 6 ) + bsBereich + bsKzMwst + craftsBase.Modules.CVbsBase.KeyStr( bsBuchGrp, 10 );
      // Index 0 is selected before the search because the key layout above belongs to that index.
      recMwst.CurrentKey = 0;
      if (recMwst.FindFirst(sKey, 38))
      {
        recMwst.o_Lohn = recMwst.m_Lohn + dLohn;
        recMwst.o_Mat = recMwst.m_Mat + dMat;
        recMwst.o_Fremd = recMwst.m_Fremd + dFremd;
        recMwst.o_Rabatt = recMwst.m_Rabatt + dRabatt;
        recMwst.o_Sonst = recMwst.m_Sonst + dSonst;
        // Betrag takes labour, material, discount and other amounts. Outside work (Fremd) is kept
        // only in its own column.
        recMwst.o_Betrag = recMwst.m_Betrag + dLohn + dMat + dRabatt + dSonst;
        recMwst.Update();
      }
      else
      {
        recMwst.o_PrjNr = recData.m_PrjNr;
        recMwst.o_BelArt = recData.m_BelArt;
        recMwst.o_BelNr = recData.m_BelNr;
        recMwst.o_RefKey = recData.m_RefKey;
        recMwst.o_Bereich = bsBereich;
        recMwst.o_KzMwst = bsKzMwst;
        // The booking group is stored padded to 10 characters, in the same form as in the search
        // key, so the next call for this combination finds the row.
        recMwst.o_BuchGrp = craftsBase.Modules.CVbsBase.KeyStr( bsBuchGrp, 10 );
        recMwst.o_Lohn = dLohn;
        recMwst.o_Mat = dMat;
        recMwst.o_Fremd = dFremd;
        recMwst.o_Rabatt = dRabatt;
        recMwst.o_Sonst = dSonst;
        // VAT and gross start at zero here. For areas G and O they are computed later in the
        // summary rows from the accumulated net.
        recMwst.o_MWSt = 0.0;
        recMwst.o_Brutto = 0.0;
        recMwst.o_Betrag = dLohn + dMat + dRabatt + dSonst;
        recMwst.Insert();
      }
    }
    public void TRMwstSummieren_SetAnteil( object recData, object recMwst, string bsBereich, string bsKzMwst, string bsBuchGrp, double dSonst, double dBrutto )
    {
      craftsMgt.Database.IBelPos l_recData = recData == null ? null : new craftsMgt.Database.CBelPos( ((IsaRecord) recData).innerRecord );
      craftsMgt.Database.IBelPosMwstSplit l_recMwst = recMwst == null ? null : new craftsMgt.Database.CBelPosMwstSplit( ((IsaRecord) recMwst).innerRecord );
      private_TRMwstSummieren_SetAnteil( ( l_recData == null ? (craftsMgt.Database.IBelPos) null : new craftsMgt.Database.CBelPos( l_recData.innerRecord ) ), ( l_recMwst == null ? (craftsMgt.Database.IBelPosMwstSplit) null : new craftsMgt.Database.CBelPosMwstSplit( l_recMwst.innerRecord ) ), bsBereich,
                                         bsKzMwst, bsBuchGrp, dSonst, dBrutto );
    }
    /// <summary>
    /// Variant for partial-invoice shares. It adds a net amount and a gross amount to the same kind
    /// of split row, and the VAT is their difference.
    /// </summary>
    private void private_TRMwstSummieren_SetAnteil( craftsMgt.Database.IBelPos recData, craftsMgt.Database.IBelPosMwstSplit recMwst, string bsBereich, string bsKzMwst, string bsBuchGrp, double dSonst, double dBrutto )
    {
      string sKey = "";
      sKey = this.mBelegKey + craftsBase.Modules.CVbsBase.KeyStr( recData.m_RefKey, 6 ) + bsBereich + bsKzMwst + craftsBase.Modules.CVbsBase.KeyStr( bsBuchGrp, 10 );
      recMwst.CurrentKey = 0;
      if (recMwst.FindFirst(sKey, 38))
      {
        recMwst.o_Sonst = recMwst.m_Sonst + dSonst;
        // VAT is gross minus net. For example, dBrutto 119 and dSonst 100 add 19 to MWSt, 119 to
        // Brutto and 100 to Betrag.
        recMwst.o_MWSt = recMwst.m_MWSt + (dBrutto - dSonst);
        recMwst.o_Brutto = recMwst.m_Brutto + dBrutto;
        recMwst.o_Betrag = recMwst.m_Betrag + dSonst;
        recMwst.Update();
      }
      else
      {
        recMwst.o_PrjNr = recData.m_PrjNr;
        recMwst.o_BelArt = recData.m_BelArt;
        recMwst.o_BelNr = recData.m_BelNr;
        recMwst.o_RefKey = recData.m_RefKey;
        recMwst.o_Bereich = bsBereich;
        recMwst.o_KzMwst = bsKzMwst;
        recMwst.o_BuchGrp = craftsBase.Modules.CVbsBase.KeyStr( bsBuchGrp, 10 );
        recMwst.o_Lohn = 0.0;
        recMwst.o_Mat = 0.0;
        recMwst.o_Fremd = 0.0;
        recMwst.o_Rabatt = 0.0;
        recMwst.o_Sonst = dSonst;
        recMwst.o_MWSt = dBrutto - dSonst;
        recMwst.o_Brutto = dBrutto;
        recMwst.o_Betrag = dSonst;
        recMwst.Insert();
      }
    }
    /// <summary>
    /// Derives a net amount from a gross amount and a rate in percent, so that net plus the VAT
    /// computed from it does not pass the gross amount. Each value is rounded commercially to
    /// cents. For example, gross 100 at 19 gives 84.03 net and 15.97 VAT, exactly 100.00, so
    /// nothing changes.
    /// </summary>
    public double ErmittleNettoAusBrutto( double dBrutto, double dSatz )
    {
      double dNetto = 0.0;
      double dMwst = 0.0;
      // Optimalen Nettobetrag berechnen
      dNetto = this.SYSTEM.RoundKfm( dBrutto / ( dSatz / 100.0 + 1.0 ), 2 );
      dMwst = this.SYSTEM.RoundKfm( dNetto * dSatz / 100.0, 2 );
    
      // Corrects at most one cent, away from the gross amount. For example, gross 0.03 at 19 gives
      // net 0.03 and VAT 0.01; the sum 0.04 exceeds 0.03, so net becomes 0.02. For negative
      // amounts the check and the step are mirrored.
      if (dBrutto < 0.0)
      {
        if (( dNetto + dMwst < dBrutto ))
        {
          dNetto = dNetto + 0.01;
        }
      }
      else
      {
        if (( dNetto + dMwst > dBrutto ))
        {
          dNetto = dNetto - 0.01;
        }
      }
      return dNetto;
    }
    /// <summary>
    /// Recomputes all totals under a root position and writes them to the header records. It
    /// returns false only when recRoot is empty, and otherwise returns true.
    /// </summary>
    private bool RootSumme_01230200( craftsMgt.Database.IBelPos recRoot, craftsMgt.Database.IBelPosMwstSplit recMWSt, craftsMgt.Database.IBelegMwstSummen recBelegMwstSummen )
    {
      craftsMgt.Database.IBelPos rData;          // Global Recordset
      string sKzMwst = "";
      bool bNettoPos = false;
      bool bMwstNeedsUpdate = false;
      if (this.SYSTEM.IsEmpty(recRoot))
      {
        return false;
      }
      // A separate instance positioned at the root's record number walks the siblings. recRoot
      // keeps its position and stays usable for its RefKey and for the split calls below.
      rData = recRoot.CreateNewInstance();
      rData.SeekTo(recRoot.Recno);
      rData.CurrentKey = 0;
    
      // When RWegRoot is below 2, every split row of the root is reset, and the root's own labour
      // and material are then re-added to area C. The discount is added as a negative amount.
      if (mVorlaufEx.m_RWegRoot < 2)
      {
        // DfA, DFA-OPT, DfP
        recMWSt.CurrentKey = 0;
        recMWSt.FindFirst(mBelegKey + craftsBase.Modules.CVbsBase.KeyStr( recRoot.m_RefKey, 6 ), 24);
        while (GehoertZuBelegPamXX( recMWSt ) && recMWSt.m_RefKey == recRoot.m_RefKey)
        {
          ResetBelPosMwstSplit(recMWSt);
          recMWSt.Update();
          recMWSt.GoNext();
        }
    
        sKzMwst = IIF(( recRoot.m_KzMwst > 0 ), craftsBase.Modules.CVbsBase.Right( "00" + craftsBase.Modules.CVbsBase.CStr(recRoot.m_KzMwst), 3 ), "001" );
        PosMwstSummieren_SetAnteil(recRoot, recMWSt, "C", sKzMwst, recRoot.m_BuchGrp,
                            recRoot.m_VkLohn, recRoot.m_VkMat, 0.0, -recRoot.m_RabattDM, 0.0);
      }
      else
      {
        recMWSt.CurrentKey = 0;
        // Otherwise the loop walks backward from the last split row of the root and resets only
        // rows whose area sorts at or above "G". Rows in lower areas such as C keep their values.
        recMWSt.FindLast(mBelegKey + craftsBase.Modules.CVbsBase.KeyStr( recRoot.m_RefKey, 6 ), 24);
        while (GehoertZuBelegPamXX( recMWSt ) && recMWSt.m_RefKey == recRoot.m_RefKey && StringCompare(recMWSt.m_Bereich, "G") >= 0)
        {
          ResetBelPosMwstSplit(recMWSt);
          recMWSt.Update();
          recMWSt.GoPrev();
        }
      }
      // Every header total is cleared here, because the record-type handlers below only add to
      // them, apart from the root record, which sets them.
      mVorlauf.o_SUMMEMAT = 0.0;
      mVorlauf.o_SUMMELOHN = 0.0;
      mVorlauf.o_SUMMEFREMD = 0.0;
      mVorlauf.o_SUMMEZEIT = 0.0;
      mVorlauf.o_SUMMEEKFR = 0.0;
      mVorlauf.o_SUMMEEKM = 0.0;
      mVorlauf.o_NETTO = 0.0;
      mVorlauf.o_MWST = 0.0;
      mVorlauf.o_BRUTTO = 0.0;
      mVorlauf.o_NETTO1 = 0.0;
      mVorlauf.o_NETTO2 = 0.0;
      mVorlauf.o_UST1 = 0.0;
      mVorlauf.o_UST2 = 0.0;
      mVorlauf.o_USTVH2 = 0.0;
      mVorlaufEx.o_Sum_Netto = 0.0;
      mVorlaufEx.o_Sum_Gesamt = 0.0;
      mVorlaufEx.o_Sum_Mwst = 0.0;
      mVorlaufEx.o_Sum_NettoB = 0.0;
      mVorlaufEx.o_ZUAB_BRUTTO = 0.0;
      mVorlaufEx.o_LVNETTO = 0.0;
      mVorlaufEx.o_LVMWST = 0.0;
      mVorlaufEx.o_LVBRUTTO = 0.0;
      mVorlaufEx.o_TRNet = 0.0;
      mVorlaufEx.o_TRMws = 0.0;
      mVorlaufEx.o_TRBru = 0.0;
      mVorlaufEx.o_TRNet_BEZ = 0.0;
      mVorlaufEx.o_TRMws_BEZ = 0.0;
      mVorlaufEx.o_TRBru_BEZ = 0.0;
      mVorlaufEx.o_SkontoBasis = 0.0;
      bNettoPos = false;
      // The summary rows must be rebuilt at the end unless a VAT line rebuilds them. An amount or
      // partial-invoice line after the VAT line sets the flag again, because it adds area O shares
      // after that rebuild.
      bMwstNeedsUpdate = true;
      while (!this.SYSTEM.IsEmpty(rData))
      {
        switch( rData.m_SatzArt )
        {
          case 1 :
            RootSumme_Root_01230200(recRoot, rData, recMWSt);
            break;
          case 12 :
            // The summaries are rebuilt before the VAT line is handled, because in RWegRoot 2 and
            // above that handler sums the area G VAT from these rows.
            RootSumme_01230200_MWStSummen(recRoot, recMWSt, recBelegMwstSummen);
            bMwstNeedsUpdate = false;
            RootSumme_MWSt_01230200(recRoot, rData, recMWSt, recBelegMwstSummen);
            // From here on, amount and partial-invoice lines are treated as coming after VAT, and
            // are booked as gross amounts.
            bNettoPos = true;
            CreatMWStSplitPositions(rData, recBelegMwstSummen);
            break;
          case 13 :
            RootSumme_Betrag_01230200(recRoot, rData, recMWSt, bNettoPos);
            bMwstNeedsUpdate = bMwstNeedsUpdate | bNettoPos;
            break;
          case 15 :
            RootSumme_Teilrech_01230200(recRoot, rData, recMWSt, bNettoPos);
            bMwstNeedsUpdate = bMwstNeedsUpdate | bNettoPos;
            break;
        }
        rData = GetNextSibling( rData );
      }
      // Picks the discount base for modes 0 to 3. Mode 3 is header net plus VAT, rounded to cents.
      // Modes 4 and 5 are set by the root and VAT handlers; any other mode keeps the zero set
      // above.
      switch( mVorlaufEx.m_RwegSkonto )
      {
        case 0 :
          mVorlaufEx.o_SkontoBasis = mVorlaufEx.m_Sum_Gesamt;
          break;
        case 1 :
          mVorlaufEx.o_SkontoBasis = mVorlaufEx.m_LVBRUTTO;
          break;
        case 2 :
          mVorlaufEx.o_SkontoBasis = mVorlaufEx.m_TRBru_BEZ;
          break;
        case 3 :
          mVorlaufEx.o_SkontoBasis = this.SYSTEM.Round( mVorlauf.m_NETTO + mVorlauf.m_MWST, 2 );
          break;
      }
      UpdateVorlauf();
      UpdateVorlaufEx();
      // The summary rows are rebuilt only after the header records are saved.
      if (bMwstNeedsUpdate)
      {
        RootSumme_01230200_MWStSummen(recRoot, recMWSt, recBelegMwstSummen);
      }
      return true;
    }
    /// <summary>
    /// Zeroes every VAT summary row of the document, then adds each split row of the root into the
    /// row for its area and VAT category. A row that does not exist yet is inserted. Existing rows
    /// are only zeroed and never deleted.
    /// </summary>
    private void RootSumme_01230200_MWStSummen( craftsMgt.Database.IBelPos recRoot, craftsMgt.Database.IBelPosMwstSplit recMWSt, craftsMgt.Database.IBelegMwstSummen recBelegMwstSummen )
    {
      string sMwStKateg = "";
      string bsBereich = "";
      recBelegMwstSummen.CurrentKey = 0;
      recBelegMwstSummen.FindFirst(mBelegKey, 18);
      while (GehoertZuBelegPamXX( recBelegMwstSummen ))
      {
        recBelegMwstSummen.o_Netto = 0;
        recBelegMwstSummen.o_MWSt = 0;
        recBelegMwstSummen.o_Brutto = 0;
        recBelegMwstSummen.Update();
        recBelegMwstSummen.GoNext();
      }
      recMWSt.CurrentKey = 0;
      recMWSt.FindFirst(mBelegKey + craftsBase.Modules.CVbsBase.KeyStr( recRoot.m_RefKey, 6 ), 24);
      while (GehoertZuBelegPamXX( recMWSt ) && recMWSt.m_RefKey == recRoot.m_RefKey)
      {
        bsBereich = recMWSt.m_Bereich;
        // Areas that sort below "G", such as C, are summed as G.
        if (StringCompare(bsBereich, "G") < 0)
        {
          bsBereich = "G";
        }
        // The VAT code is looked up with the split's booking group, or with g_DefBuchGrp when that
        // group is empty. The category comes from that lookup, so different codes with the same
        // category share one summary row.
        luBelegMwstKennzeichen(recMWSt.m_KzMwst, IIF(recMWSt.m_BuchGrp != "", recMWSt.m_BuchGrp, g_DefBuchGrp));
        sMwStKateg = craftsBase.Modules.CVbsBase.KeyStr( recLuBelegMwstKennzeichen.m_MWStKateg, 3 );
        // The key is document key + area + category(3), compared over 22 characters.
        if (!recBelegMwstSummen.FindFirst(mBelegKey + bsBereich + sMwStKateg, 22))
        {
          luBuchGrp(recLuBelegMwstKennzeichen.m_BuchGrp);
          recBelegMwstSummen.o_PrjNr = mVorlauf.m_PRJNR;
          recBelegMwstSummen.o_BelArt = mVorlauf.m_BELEGART;
          recBelegMwstSummen.o_BelNr = mVorlauf.m_BELEGNR;
          recBelegMwstSummen.o_Bereich = bsBereich;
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
        // For areas G and O, VAT is recomputed from the accumulated net rather than summed per
        // split, so it is rounded only once per category. For example, 100 + 50.50 at 19 gives
        // 28.595, which becomes 28.60.
        if (bsBereich == "G" || bsBereich == "O")
        {
          recBelegMwstSummen.o_Netto = recBelegMwstSummen.m_Netto + recMWSt.m_Betrag;
          recBelegMwstSummen.o_MWSt = this.SYSTEM.RoundKfm( recBelegMwstSummen.m_Netto * recBelegMwstSummen.m_Satz / 100.0, 2 );
          // Runs after the Netto and MWSt assignments and uses their new values.
          recBelegMwstSummen.o_Brutto = recBelegMwstSummen.m_Netto + recBelegMwstSummen.m_MWSt;
        }
        else
        {
          // Other areas add the VAT and gross amounts already stored on the split, as written by
          // the partial-invoice variant.
          recBelegMwstSummen.o_Netto = recBelegMwstSummen.m_Netto + recMWSt.m_Betrag;
          recBelegMwstSummen.o_MWSt = recBelegMwstSummen.m_MWSt + recMWSt.m_MWSt;
          recBelegMwstSummen.o_Brutto = recBelegMwstSummen.m_Brutto + recMWSt.m_Brutto;
        }
        recBelegMwstSummen.Update();
        recMWSt.GoNext();
      }
    }
    /// <summary>
    /// Sets the header totals from the root record. Net is material plus labour minus the discount
    /// amount, and gross starts equal to net until a VAT line adds to it.
    /// </summary>
    private void RootSumme_Root_01230200( craftsMgt.Database.IBelPos recRoot, craftsMgt.Database.IBelPos rData, craftsMgt.Database.IBelPosMwstSplit recMwst )
    {
      mVorlauf.o_SUMMEMAT = rData.m_VkMat;
      mVorlauf.o_SUMMELOHN = rData.m_VkLohn;
      mVorlauf.o_SUMMEFREMD = rData.m_VkFremd;
      mVorlauf.o_SUMMEZEIT = rData.m_Zeit;
      mVorlauf.o_SUMMEEKFR = rData.m_EkFremd;
      mVorlauf.o_SUMMEEKM = rData.m_EkMat;
      mVorlauf.o_NETTO = mVorlauf.m_SUMMEMAT + mVorlauf.m_SUMMELOHN - rData.m_RabattDM;
      mVorlauf.o_BRUTTO = mVorlauf.m_NETTO;
      mVorlaufEx.o_Sum_Netto = mVorlauf.m_NETTO;
      mVorlaufEx.o_Sum_Gesamt = mVorlauf.m_NETTO;
      mVorlaufEx.o_Sum_NettoB = mVorlauf.m_NETTO;
      mVorlaufEx.o_LVNETTO = mVorlauf.m_NETTO;
      mVorlaufEx.o_LVBRUTTO = mVorlauf.m_BRUTTO;
      // Discount modes 4 and 5 start from a net base: material minus outside work, or labour only.
      // The VAT line later grosses it up.
      switch( mVorlaufEx.m_RwegSkonto )
      {
        case 4 :
          mVorlaufEx.o_SkontoBasis = rData.m_VkMat - rData.m_VkFremd;
          break;
        case 5 :
          mVorlaufEx.o_SkontoBasis = rData.m_VkLohn;
          break;
      }
    }
    /// <summary>
    /// Turns the VAT line into a material-only position. The net total collected so far is the
    /// purchase value, the rate is the quantity, and the computed VAT is the sale value.
    /// </summary>
    private void RootSumme_MWSt_01230200( craftsMgt.Database.IBelPos recRoot, craftsMgt.Database.IBelPos rData, craftsMgt.Database.IBelPosMwstSplit recMwst, craftsMgt.Database.IBelegMwstSummen recBelegMwstSummen )
    {
      double dMWST = 0.0;
      rData.o_LohnJN = false;
      rData.o_MatJN = true;
      rData.o_EkMat = mVorlauf.m_NETTO;
      rData.o_VkMat = CalcUstKfm(rData.m_EkMat, rData.m_AufMat);
      rData.o_VkLohn = 0.0;
      rData.o_Menge = rData.m_AufMat;
      rData.o_EPPos = rData.m_EkMat;
      rData.o_GPPos = rData.m_VkMat;
      rData.o_AbsMenge = rData.m_Menge;
      rData.o_AbsGP = rData.m_GPPos;
      // When RWegRoot is 2 or above, the VAT is the sum of the area G summary rows with nonzero
      // net. That sum replaces the computed VAT on the position.
      if (mVorlaufEx.m_RWegRoot < 2)
      {
        dMWST = rData.m_VkMat;
      }
      else
      {
        dMWST = 0.0;
        recBelegMwstSummen.CurrentKey = 0;
        recBelegMwstSummen.FindFirst(mBelegKey + "G", 19);
        while (GehoertZuBelegPamXX( recBelegMwstSummen ) && recBelegMwstSummen.m_Bereich == "G")
        {
          if (recBelegMwstSummen.m_Netto != 0.0)
          {
            dMWST = dMWST + recBelegMwstSummen.m_MWSt;
          }
          recBelegMwstSummen.GoNext();
        }
        rData.o_VkMat = dMWST;
      }
      rData.o_Saved = false;
      rData.Update();
      // The VAT is added to every gross-type total of the header.
      mVorlaufEx.o_Sum_Mwst = mVorlaufEx.m_Sum_Mwst + dMWST;
      mVorlaufEx.o_Sum_Gesamt = mVorlaufEx.m_Sum_Gesamt + dMWST;
      mVorlaufEx.o_LVMWST = mVorlaufEx.m_LVMWST + dMWST;
      mVorlaufEx.o_LVBRUTTO = mVorlaufEx.m_LVBRUTTO + dMWST;
      mVorlauf.o_MWST = mVorlauf.m_MWST + dMWST;
      mVorlauf.o_BRUTTO = mVorlauf.m_BRUTTO + dMWST;
      mVorlauf.o_MWSTSATZ = rData.m_AufMat;
      if (mVorlaufEx.m_RwegSkonto == 4 || mVorlaufEx.m_RwegSkonto == 5)
      {
        // Grosses up a discount base from modes 4 and 5, for example 1000 at 19 to 1190.00.
        mVorlaufEx.o_SkontoBasis = this.SYSTEM.Round( mVorlaufEx.m_SkontoBasis * ( 1.0 + rData.m_AufMat / 100.0 ), 2 );
      }
    }
    /// <summary>
    /// Prices a surcharge or amount line against the totals collected so far and books it either as
    /// net (area G) or after VAT (area O).
    /// </summary>
    private void RootSumme_Betrag_01230200( craftsMgt.Database.IBelPos recRoot, craftsMgt.Database.IBelPos rData, craftsMgt.Database.IBelPosMwstSplit recMwst, bool bNachMwst )
    {
      double dBrutto = 0.0;
      string sKzMwst = "";
      rData.o_EkMat = mVorlaufEx.m_Sum_Gesamt;
      // The labour percentage applies to the full gross only after a VAT line and with flag bit 5
      // set. Otherwise it applies to Sum_NettoB.
      rData.o_EkLohn = IIF(bNachMwst && this.SYSTEM.bTstBit(rData.m_Flags, 5), mVorlaufEx.m_LVBRUTTO, mVorlaufEx.m_Sum_NettoB);
      // A percentage of zero leaves the stored sale value unchanged, so fixed amounts remain. For
      // example, Sum_Gesamt 1000 with AufMat 3 gives VkMat 30.
      if (rData.m_AufMat != 0.0)
      {
        rData.o_VkMat = ( rData.m_EkMat * rData.m_AufMat / 100.0 );
      }
      if (rData.m_AufLohn != 0.0)
      {
        rData.o_VkLohn = ( rData.m_EkLohn * rData.m_AufLohn / 100.0 );
      }
      // When only one part is priced, quantity and unit price show that part's percentage and
      // base. When both are priced, the quantity is 0 and both are summed.
      if (rData.m_VkMat != 0.0 && rData.m_VkLohn != 0.0)
      {
        rData.o_Menge = 0.0;
        rData.o_EPPos = rData.m_EkMat + rData.m_EkLohn;
        rData.o_GPPos = rData.m_VkMat + rData.m_VkLohn;
      }
      else if (rData.m_VkMat != 0.0)
      {
        rData.o_Menge = rData.m_AufMat;
        rData.o_EPPos = rData.m_EkMat;
        rData.o_GPPos = rData.m_VkMat;
      }
      else if (rData.m_VkLohn != 0.0)
      {
        rData.o_Menge = rData.m_AufLohn;
        rData.o_EPPos = rData.m_EkLohn;
        rData.o_GPPos = rData.m_VkLohn;
      }
      else
      {
        rData.o_Menge = 0.0;
        rData.o_EPPos = rData.m_EkMat;
        rData.o_GPPos = 0.0;
      }
      rData.o_AbsMenge = rData.m_Menge;
      rData.o_AbsGP = rData.m_GPPos;
      rData.o_Saved = false;
      rData.Update();
      mVorlaufEx.o_Sum_Gesamt = this.SYSTEM.Round( mVorlaufEx.m_Sum_Gesamt + rData.m_VkMat + rData.m_VkLohn, 2 );
      mVorlauf.o_BRUTTO = this.SYSTEM.Round( mVorlauf.m_BRUTTO + rData.m_VkMat + rData.m_VkLohn, 2 );
      sKzMwst = IIF(( rData.m_KzMwst > 0 ), craftsBase.Modules.CVbsBase.Right( "00" + craftsBase.Modules.CVbsBase.CStr(rData.m_KzMwst), 3 ), "001" );
      // After VAT the amount is gross. Its net part is derived with the code's rate and booked as
      // an other amount in area O. For example, 30 at 19 gives 25.21.
      if (bNachMwst)
      {
        luBelegMwstKennzeichen(sKzMwst, IIF(rData.m_BuchGrp != "", rData.m_BuchGrp, g_DefBuchGrp));
        dBrutto = ErmittleNettoAusBrutto(rData.m_VkMat + rData.m_VkLohn, recLuBelegMwstKennzeichen.m_Satz);
        PosMwstSummieren_SetAnteil(recRoot, recMwst, "O", sKzMwst, rData.m_BuchGrp, 0.0, 0.0, 0.0, 0.0, dBrutto);
      }
      else
      {
        // Before VAT the amount is net. It raises the net totals and is booked in area G, where
        // the summary row later adds its VAT.
        mVorlauf.o_NETTO = mVorlauf.m_NETTO + rData.m_VkMat + rData.m_VkLohn;
        mVorlaufEx.o_LVNETTO = mVorlaufEx.m_LVNETTO + rData.m_VkMat + rData.m_VkLohn;
        mVorlaufEx.o_LVBRUTTO = mVorlaufEx.m_LVBRUTTO + rData.m_VkMat + rData.m_VkLohn;
        mVorlaufEx.o_Sum_Netto = mVorlaufEx.m_Sum_Netto + rData.m_VkMat + rData.m_VkLohn;
        PosMwstSummieren_SetAnteil(recRoot, recMwst, "G", sKzMwst, rData.m_BuchGrp, 0.0, 0.0, 0.0, 0.0, rData.m_VkMat + rData.m_VkLohn );
      }
    }
  
  }
}
