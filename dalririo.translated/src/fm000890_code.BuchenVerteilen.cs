/*
 * Runs a form over payment documents: it computes the document grid's display columns, works out
 * each document's reminder status, and books an incoming amount either onto the selected document
 * or spread across several documents through a temporary distribution table. Both the grid columns
 * and the booking read document values from Data's own fields, or from the records that luBeleg
 * and luAdresse load when option 9802 is 1. OnBuchen is the entry point for a payment and may hand
 * off to OnVerteilen. Both pass the IDs returned by oMahnwesen's booking calls to
 * BuchKladdeSchreiben, then recompute paid sums and reposition DATA. SelectDataKey, OnSearchData
 * and MarkColumnByKey share the filter fields, bFreieSuche and DATA's current key to choose
 * between a marked free-text match and a key search.
 */
using craftsBase;
using craftsMgt;
using CBase = craftsBase.Modules.CVbsBase;

namespace dalririo.translated
{
  public partial class fm000890_code : craftsBase.Modules.CVbsFormModule, Ifm000890_code
  {
    /// <summary>
    /// Returns the text for one computed grid column of the current Data row, chosen by nColId. A
    /// column id not listed in the switch yields "". For most columns, option 9802 set to 1
    /// switches the source from Data's x_ fields to the records returned by luBeleg or luAdresse
    /// for cBelKey.
    /// </summary>
    public override string Grid_CalcUserCol(saRecordLib.IsaGridRecord oCtl, int nColId)
    {
      string result = "";
      string cWert = "";
      string cKey = "";
      string cBelKey = "";
      double nBetrag = 0;
      double nProz = 0;
      // The key has parts of width 8, 2 and 8, 18 characters in total. This matches the length
      // passed to FindFirst here and in luBeleg, so every lookup in this method uses the same
      // document key.
      cBelKey = CBase.KeyStr(this.Data.x_PRJNR, 8) + CBase.KeyStr(this.Data.x_BELART, 2) + CBase.KeyStr(this.Data.x_BELNR, 8);
      switch(nColId)
      {
        case 2003:
          cWert = this.BSH.Main.CalcBelArtPicture(this.Data.x_BELART);
          break;
        case 2004:
          // Column 2004 is "1" when the temporary table named by mTempMahnTableName holds a record
          // whose first 18 key characters match this document, and "0" otherwise.
          craftsMgt.Database.CtmpMahn recMahn = new craftsMgt.Database.CtmpMahn(this.BSH.CreateRecord(this.mTempMahnTableName));
          cWert = "0";
          if(recMahn.FindFirst(CBase.KeyStr(this.Data.x_PRJNR, 8) + CBase.KeyStr(this.Data.x_BELART, 2) + CBase.KeyStr(this.Data.x_BELNR, 8), 18))
          {
            cWert = "1";
          }
          break;
        case 2005:
          cWert = this.oMahnwesen.CalcMahnBelStatusPicture(GetBelegStatus(this.Data));
          break;
        case 2006:
          // Due date. With option 9802 it is built from the lookup record's day, month and year
          // plus m_FAELLTAGE. Otherwise it is x_BELDATUM plus x_Faelligkeit.
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            cWert = this.BSH.DateStr(this.luBeleg(cBelKey).m_TAG + "." + this.luBeleg(cBelKey).m_MONAT + "." + this.luBeleg(cBelKey).m_JAHR);
            cWert = this.BSH.DateCalc(cWert, this.luBeleg(cBelKey).m_FAELLTAGE);
          }
          else
          {
            cWert = this.BSH.DateCalc(this.BSH.DateStr(this.Data.x_BELDATUM), this.Data.x_Faelligkeit);
          }
          // Shortens a 10-character date to two year digits: "dd.mm.yyyy" becomes Left 6 "dd.mm."
          // plus Right 2 "yy", giving "dd.mm.yy". A result of any other length is shown unchanged.
          if(CBase.Len(cWert) == 10)
          {
            cWert = CBase.Left(cWert, 6) + CBase.Right(cWert, 2);
          }
          break;
        case 2007:
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            cWert = this.luAdresse(cBelKey).m_Name1;
          }
          else
          {
            cWert = this.Data.x_Name1;
          }
          break;
        case 2008:
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            cWert = this.luAdresse(cBelKey).m_FibuKonto;
          }
          else
          {
            cWert = this.Data.x_DebKonto;
          }
          break;
        case 2009:
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            nBetrag = this.luBeleg(cBelKey).m_BRUTTO;
            // In the lookup path the gross amount is negated for document type 2. This gives
            // credit notes a negative gross, which the Data path is used as-is without.
            if(SYSTEM.CastLong(this.Data.x_BELART) == 2)
            {
              nBetrag = 0 - nBetrag;
            }
          }
          else
          {
            nBetrag = this.Data.x_Brutto;
          }
          cWert = CBase.LTrim((SYSTEM.FormatDouble(nBetrag, 14, 2)));
          break;
        case 2010:
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            cWert = this.luBeleg(cBelKey).m_BETREFF1;
          }
          else
          {
            cWert = this.Data.x_Betreff1;
          }
          break;
        case 2011:
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            nBetrag = this.luBeleg(cBelKey).m_BRUTTO;
            if(SYSTEM.CastLong(this.Data.x_BELART) == 2)
            {
              nBetrag = 0 - nBetrag;
            }
          }
          else
          {
            nBetrag = this.Data.x_Brutto;
          }
          // Open amount is gross minus x_BezahltSum. For example, gross 500 with 120 paid shows
          // "380" followed by the two decimals.
          cWert = CBase.LTrim((SYSTEM.FormatDouble(nBetrag - this.Data.x_BezahltSum, 14, 2)));
          break;
        case 2012:
          cWert = this.IIF(this.Data.x_Status == "G", "1", "0");
          break;
        case 2013:
          // Column 2013 shows x_FDatum only when it differs from the computed due date and is not
          // the zero date "00.00.0000". Otherwise it shows "", so only an overriding date is
          // visible.
          cWert = this.BSH.DateStr(this.Data.x_FDatum);
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            cKey = this.BSH.DateStr(this.luBeleg(cBelKey).m_TAG + "." + this.luBeleg(cBelKey).m_MONAT + "." + this.luBeleg(cBelKey).m_JAHR);
            cKey = this.BSH.DateCalc(cKey, this.luBeleg(cBelKey).m_FAELLTAGE);
          }
          else
          {
            cKey = this.BSH.DateCalc(this.BSH.DateStr(this.Data.x_BELDATUM), this.Data.x_Faelligkeit);
          }
          if((cWert == cKey) || (cWert == "00.00.0000"))
          {
            cWert = "";
          }
          if(CBase.Len(cWert) == 10)
          {
            cWert = CBase.Left(cWert, 6) + CBase.Right(cWert, 2);
          }
          break;
        case 2014:
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            nBetrag = this.luBeleg(cBelKey).m_BRUTTO;
            if(SYSTEM.CastLong(this.Data.x_BELART) == 2)
            {
              nBetrag = 0 - nBetrag;
            }
          }
          else
          {
            nBetrag = this.Data.x_Brutto;
          }
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            nProz = this.luBeleg(cBelKey).m_SKONTOSATZ;
          }
          else
          {
            nProz = this.Data.x_SkontoSatz;
          }
          // Discount amount is gross times rate divided by 100. For example, gross 200 at rate 2
          // gives 4.
          nBetrag = nBetrag * nProz / 100;
          cWert = CBase.LTrim((SYSTEM.FormatDouble(nBetrag, 14, 2)));
          break;
        case 2015:
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            cWert = this.luAdresse(cBelKey).m_DestDebNr;
          }
          else
          {
            cWert = this.Data.x_ADRESSNR;
          }
          break;
        case 2016:
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            cWert = CBase.LTrim((SYSTEM.FormatDouble(this.luBeleg(cBelKey).m_SKONTOSATZ, 14, 2)));
          }
          else
          {
            cWert = CBase.LTrim((SYSTEM.FormatDouble(this.Data.x_SkontoSatz, 14, 2)));
          }
          break;
        case 2017:
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            cWert = this.BSH.DateStr(this.luBeleg(cBelKey).m_TAG + "." + this.luBeleg(cBelKey).m_MONAT + "." + this.luBeleg(cBelKey).m_JAHR);
            cWert = this.BSH.DateCalc(cWert, this.luBeleg(cBelKey).m_SKONTOTAGE);
          }
          else
          {
            cWert = this.BSH.DateCalc(this.BSH.DateStr(this.Data.x_BELDATUM), this.Data.x_SkontoTage);
          }
          // A zero date computed for the discount date is blanked before the shortening step
          // below.
          if((cWert == "00.00.0000"))
          {
            cWert = "";
          }
          if(CBase.Len(cWert) == 10)
          {
            cWert = CBase.Left(cWert, 6) + CBase.Right(cWert, 2);
          }
          break;
        case 2018:
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            cWert = CBase.LTrim((SYSTEM.FormatLong(this.luBeleg(cBelKey).m_FAELLTAGE, 8)));
          }
          else
          {
            cWert = CBase.LTrim((SYSTEM.FormatLong(this.Data.x_Faelligkeit, 8)));
          }
          break;
        case 2019:
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            cWert = this.BSH.DateStr(this.luBeleg(cBelKey).m_TAG + "." + this.luBeleg(cBelKey).m_MONAT + "." + this.luBeleg(cBelKey).m_JAHR);
          }
          else
          {
            cWert = this.BSH.DateStr(this.Data.x_BELDATUM);
          }
          if(CBase.Len(cWert) == 10)
          {
            cWert = CBase.Left(cWert, 6) + CBase.Right(cWert, 2);
          }
          break;
        case 2020:
          if(this.BSH.GetFs99OptLong(9802) == 1)
          {
            cWert = this.luBeleg(cBelKey).m_WAEHRUNG;
          }
          else
          {
            cWert = this.Data.x_Waehrung;
          }
          break;
        case 2021:
          // Columns 2021 to 2023 always read the luBeleg record, whatever the value of option
          // 9802.
          cWert = this.luBeleg(cBelKey).m_BETREFF1;
          break;
        case 2022:
          cWert = this.luBeleg(cBelKey).m_BETREFF2;
          break;
        case 2023:
          cWert = this.luBeleg(cBelKey).m_BETREFF3;
          break;
      }
      // A result exactly equal to the formatted-zero text "0,00" is returned as "", so zero
      // amounts show as empty cells.
      if(cWert == "0,00")
      {
        result = "";
      }
      else
      {
        result = cWert;
      }
      return result;
    }
    /// <summary>
    /// Wraps the passed record as a CZahlBelege and returns the status code from
    /// InternalGetBelegStatus. Grid column 2005 turns that code into a picture.
    /// </summary>
    public int GetBelegStatus(object xRec)
    {
      return InternalGetBelegStatus(xRec != null ? new craftsMgt.Database.CZahlBelege(((saRecordLib.IsaRecord)xRec).innerRecord) : null);
    }

    /// <summary>
    /// Returns 0, 1 or 2. It returns 0 when there is no reminder plan entry for the document's
    /// x_MahnStufe, when nothing is open, or when cSystemDatum is not past the due date. It returns
    /// 1 when an open amount is overdue. It returns 2 when the document is overdue but cMahnDatum,
    /// the due date plus the plan's m_WarteTage, has not yet passed.
    /// </summary>
    private int InternalGetBelegStatus(craftsMgt.Database.IZahlBelege xRec)
    {
      int Result = 0;
      double OffenerBetrag = 0;
      int WarteTage = 0;
      string cSystemDatum = "";
      string cBelDatum = "";
      string cMahnDatum = "";
      string cBelKey = "";
      cBelKey = CBase.KeyStr(xRec.x_PRJNR, 8) + CBase.KeyStr(xRec.x_BELART, 2) + CBase.KeyStr(xRec.x_BELNR, 8);
      Result = 0;
      OffenerBetrag = xRec.x_Brutto - xRec.x_BezahltSum;
      WarteTage = 0;
      // Selects key 0 before searching. The plan key is "00" followed by the level formatted to
      // two places, 4 characters in total, matching the search length.
      recPlan.CurrentKey = 0;
      if(this.recPlan.FindFirst("00" + SYSTEM.FormatLong(xRec.x_MahnStufe, 2), 4))
      {
        WarteTage = this.recPlan.m_WarteTage;
      }
      else
      {
        return Result;
      }
      cSystemDatum = this.BSH.DateStr("H");
      cBelDatum = this.BSH.DateStr(xRec.x_FDatum);
      // If x_FDatum is empty, "00.00.0000" or "01.01.1900", the due date is computed from the
      // document date plus the due days. The same option-9802 source choice as in the grid columns
      // applies.
      if(cBelDatum == "00.00.0000" || cBelDatum == "01.01.1900")
      {
        if(this.BSH.GetFs99OptLong(9802) == 1)
        {
          cBelDatum = this.BSH.DateStr(this.luBeleg(cBelKey).m_TAG + "." + this.luBeleg(cBelKey).m_MONAT + "." + this.luBeleg(cBelKey).m_JAHR);
          cBelDatum = this.BSH.DateCalc(cBelDatum, this.luBeleg(cBelKey).m_FAELLTAGE);
        }
        else
        {
          cBelDatum = this.BSH.DateStr(xRec.x_BELDATUM);
          cBelDatum = this.BSH.DateCalc(cBelDatum, xRec.x_Faelligkeit);
        }
      }
      cMahnDatum = this.BSH.DateCalc(this.BSH.DateStr(cBelDatum), WarteTage);
      // Something is open only when the open amount has the same sign as the gross. This covers
      // both invoices with a positive remainder and credit notes with a negative remainder.
      if(((xRec.x_Brutto > 0) && (OffenerBetrag > 0)) || ((xRec.x_Brutto < 0) && (OffenerBetrag < 0)))
      {
        if(this.Taganzahl(cSystemDatum) > this.Taganzahl(cBelDatum))
        {
          Result = 1;
          // Example: due on day N with 10 waiting days and today N+5. Then cMahnDatum N+10 is on
          // or after today, giving 2. At N+15 the result stays 1.
          if(this.Taganzahl(cMahnDatum) >= this.Taganzahl(cSystemDatum))
          {
            Result = 2;
          }
        }
      }
      return Result;
    }
    /// <summary>
    /// Keeps lookupBeleg positioned on the requested document. It searches again only when the
    /// 18-character key differs from the record already loaded, so the many luBeleg calls in one
    /// grid cell cost at most one search.
    /// </summary>
    public craftsMgt.Database.IBelege luBeleg(string cBelKey)
    {
      string cLastBelKey = "";
      cLastBelKey = CBase.KeyStr(this.lookupBeleg.m_PRJNR, 8) + CBase.KeyStr(this.lookupBeleg.m_BELEGART, 2) + CBase.KeyStr(this.lookupBeleg.m_BELEGNR, 8);
      if((CBase.KeyStr(cBelKey, 18) != CBase.KeyStr(cLastBelKey, 18)))
      {
        this.lookupBeleg.CurrentKey = 0;
        this.lookupBeleg.FindFirst(CBase.KeyStr(cBelKey, 18), 18);
      }
      return this.lookupBeleg;
    }
    public craftsMgt.Database.IBelAdresse luAdresse(string cBelKey)
    {
      string cLastBelKey = "";
      cLastBelKey = CBase.KeyStr(this.lookupBelAdr.m_PrjNr, 8) + CBase.KeyStr(this.lookupBelAdr.m_BelArt, 2) + CBase.KeyStr(this.lookupBelAdr.m_BelNr, 8);
      if((CBase.KeyStr(cBelKey, 18) != CBase.KeyStr(cLastBelKey, 18)))
      {
        this.lookupBelAdr.CurrentKey = 0;
        // Searches with the document key plus "0", 19 characters, so only the address entry whose
        // 19th key character is "0" is selected.
        this.lookupBelAdr.FindFirst(CBase.KeyStr(cBelKey, 18) + "0", 19);
      }
      return this.lookupBelAdr;
    }
    /// <summary>
    /// Sets DATA's current key, the marked column and KeyFilterLen from the filter fields, then
    /// moves to the current or first record and refreshes the toolbar.
    /// </summary>
    public bool SelectDataKey(bool blInverted)
    {
      bool Result = false;
      this.DATA.MarkedOnly = false;
      this.mToSearch = "";
      if((this.mFilterStatus != ""))
      {
        this.DATA.MarkColumn(1002, true);
        this.DATA.CurrentKey = 6;
        this.FORM.KeyFilterLen = 1;
        // When several extra filters are set, each later block overwrites the key and filter
        // length of the earlier ones. mFilterKonto is checked last, so it takes priority over the
        // others.
        if(((this.mFilterArt != "") || (this.mFilterKunde != "") || (this.mFilterProjekt != "") || (this.mFilterStufe != "") || (this.mFilterKonto != "")))
        {
          this.bFreieSuche = true;
          if((this.mFilterArt != ""))
          {
            this.DATA.MarkColumn(1002, true);
            this.DATA.CurrentKey = 10;
            this.FORM.KeyFilterLen = 3;
          }
          if((this.mFilterKunde != ""))
          {
            this.DATA.MarkColumn(1002, true);
            this.DATA.CurrentKey = 2;
            this.FORM.KeyFilterLen = 16;
          }
          if((this.mFilterProjekt != ""))
          {
            this.DATA.MarkColumn(1002, true);
            this.DATA.CurrentKey = 9;
            this.FORM.KeyFilterLen = 9;
          }
          if((this.mFilterStufe != ""))
          {
            this.DATA.MarkColumn(1002, true);
            this.DATA.CurrentKey = 11;
            this.FORM.KeyFilterLen = 3;
          }
          if((this.mFilterKonto != ""))
          {
            this.DATA.MarkColumn(1002, true);
            this.DATA.CurrentKey = 5;
            this.FORM.KeyFilterLen = 9;
          }
        }
      }
      else
      {
        this.bFreieSuche = true;
        this.DATA.MarkColumn(2003, true);
        this.DATA.CurrentKey = 1;
        this.FORM.KeyFilterLen = 0;
      }
      // With blInverted and a current record, the cursor stays on that record. Otherwise DATA
      // moves to the top.
      if((blInverted) && (this.DATA.Recno > 0))
      {
        this.DATA.SeekTo(this.DATA.Recno);
      }
      else
      {
        this.DATA.GoTop();
      }
      this.Toolbar.UpdateControls();
      return Result;
    }
    /// <summary>
    /// Books oEingabe.nBetrag onto the selected document. It may offer to spread an overpayment or
    /// a credit note through OnVerteilen, and it may offer to book a small remainder as discount.
    /// It returns false when nothing is selected, when the amount is zero on a document that is not
    /// a credit note, or when the user declines.
    /// </summary>
    public bool OnBuchen()
    {
      double nRuecklage = 0;
      double nBetrag = 0;
      double nRestMax = 0;
      double nRestProz = 0;
      double nRestBetrag = 0;
      double nSkonto = 0;
      double nSkontoMax = 0;
      double nWaehrungsKurs = 0;
      int nId1 = 0;
      int nId2 = 0;
      int nCnt = 0;
      bool bGutschr = false;
      string cMsg = "";
      string cBelKey = "";
      #region Prozedur-Beginn
      if(this.DATA.Recno == 0)
      {
        return false;
      }
      if((this.oEingabe.nBetrag == 0) && (SYSTEM.CastLong(this.Data.m_BELART) != 2))
      {
        return false;
      }
      cBelKey = CBase.KeyStr(this.Data.m_PRJNR, 8) + CBase.KeyStr(this.Data.m_BELART, 2) + CBase.KeyStr(this.Data.m_BELNR, 8);
      bGutschr = false;
      if((SYSTEM.CastLong(this.Data.m_BELART) == 2))
      {
        bGutschr = true;
      }
      var LogList = this.Create_LongList();
      var recWae = this.Create_Waehrungen();
      cMsg = "Betrag verteilen ?" + CBase.CHR(13) + CBase.CHR(10) + CBase.CHR(13) + CBase.CHR(10) + "Ja --> verteilen" + CBase.CHR(13) + CBase.CHR(10) + "Nein --> einzahlen";
      recWae.CurrentKey = 1;
      // The currency whose code comes from option 7008 supplies the rate used to convert the
      // entered amount. If that currency is not found, the rate is 1.
      if(recWae.FindFirst(CBase.KeyStr(this.BSH.GetFs99OptString(7008), 10), 10))
      {
        nWaehrungsKurs = recWae.m_Eurokurs;
      }
      else
      {
        nWaehrungsKurs = 1;
      }
      nRestBetrag = 0;
      nRestProz = 0;
      nSkontoMax = this.Data.m_SkontoSatz;
      nBetrag = this.Data.m_Brutto;
      if((this.BSH.GetFs99OptLong(9802) == 1))
      {
        nSkontoMax = this.luBeleg(cBelKey).m_SKONTOSATZ;
        nBetrag = this.luBeleg(cBelKey).m_BRUTTO;
        if((bGutschr))
        {
          nBetrag = 0 - nBetrag;
        }
      }
      // nRuecklage is what stays open after this payment: gross minus already paid minus the
      // converted entry. With equal rates, gross 1000, paid 0 and entry 970 give 30. nRestMax is 5
      // percent of the gross, 50 in that case, and nRestProz is 3.
      nRuecklage = nBetrag - this.Data.m_BezahltSum - this.BetragInBasis(this.oEingabe.nBetrag, this.Data.m_Eurokurs, nWaehrungsKurs);
      nSkonto = nBetrag * nSkontoMax / 100;
      nRestMax = nBetrag * 5 / 100;
      if(nBetrag != 0)
      {
        nRestProz = nRuecklage / nBetrag * 100;
      }
      // The distribute prompt appears for an overpayment, where entry 1200 on gross 1000 gives
      // nRuecklage -200, or for a credit note with no entered amount. Yes hands over to
      // OnVerteilen, Cancel aborts, and No falls through to a normal single payment.
      if((((this.oEingabe.nBetrag > 0) && (nBetrag >= 0) && (nRuecklage < 0)) || ((this.oEingabe.nBetrag == 0) && (bGutschr))))
      {
        switch (this.Confirm("YesNoCancel", cMsg))
        {
          case "Yes":
            return this.OnVerteilen(bGutschr);
          case "Cancel":
            return false;
        }
      }
      else
      {
        if(this.Confirm("YesNo", "Betrag einzahlen ?") != "Yes")
        {
          return false;
        }
      }
      cMsg = "Rest als Skonto verbuchen?" + CBase.CHR(13) + CBase.CHR(10) + "Restbetrag :  " + CBase.LTrim((SYSTEM.FormatDouble(nRuecklage, 14, 2))) + "  ( " + CBase.LTrim((SYSTEM.FormatDouble(nRestProz, 14, 2))) + "% ) " + CBase.CHR(13) + CBase.CHR(10) + "Skonto-mgl.:  " + CBase.LTrim((SYSTEM.FormatDouble(nSkonto, 14, 2))) + "  ( " + CBase.LTrim((SYSTEM.FormatDouble(nSkontoMax, 14, 2))) + "% ) ";
      // The discount offer appears only for an invoice with a positive remainder no larger than 5
      // percent of the gross. Answering Yes books the whole remainder through SkontoEinzahlen.
      if(((!bGutschr) && (nBetrag > 0) && (this.oEingabe.nBetrag > 0) && (nRuecklage > 0) && (nRuecklage <= nRestMax)))
      {
        switch (this.Confirm("YesNoCancel", cMsg))
        {
          case "Yes":
            nRestBetrag = nRuecklage;
            break;
          case "Cancel":
            return false;
        }
      }
      // Both calls are made even when nRestBetrag is 0. A returned ID of 0 is kept out of LogList,
      // so only real bookings reach the journal.
      nId1 = this.oMahnwesen.BetragEinzahlen(this.Data.m_PRJNR, this.Data.m_BELART, this.Data.m_BELNR, this.oEingabe, this.oEingabe.nBetrag);
      nId2 = this.oMahnwesen.SkontoEinzahlen(this.Data.m_PRJNR, this.Data.m_BELART, this.Data.m_BELNR, this.oEingabe, nRestBetrag);
      if (nId1 != 0)
      {
        LogList.Append(nId1);
      }
      if (nId2 != 0)
      {
        LogList.Append(nId2);
      }
      // The journal is written only with the "Buchblatt" right, option 9800 set to 1 and at least
      // one booking ID.
      if((this.BSH.Main.TestRight("Buchblatt")) && (this.BSH.GetFs99OptLong(9800) == 1) && (LogList.Count != 0))
      {
        this.oMahnwesen.BuchKladdeSchreiben(LogList, this.oEingabe, this.mBuchDatum);
      }
      this.bBuchblatt = false;
      if((nId1 != 0))
      {
        // When BezahlteSummeBerechnen returns true the view is refreshed in place. Otherwise the
        // cursor moves to the next record, and that record number is sought again from the top.
        if((this.oMahnwesen.BezahlteSummeBerechnen(this.Data.m_PRJNR, this.Data.m_BELART, this.Data.m_BELNR)))
        {
          this.DATA.Refresh();
        }
        else
        {
          this.DATA.GoNext();
          nCnt = this.DATA.Recno;
          this.DATA.GoTop();
          this.DATA.SeekTo(nCnt);
        }
        this.Grid_OnRecordChange();
      }
      if((this.FORM.ParamExists))
      {
        this.Confirm("", "FM000890::OnBuchen()");
      }
      return true;
      #endregion
    }
    /// <summary>
    /// Spreads an amount over other documents of the same address through the temporary
    /// distribution table, then books each row. For a credit note, the credit note itself is booked
    /// and added to the table. Paid sums are recomputed for every row afterwards.
    /// </summary>
    public bool OnVerteilen(bool bGutschrift)
    {
      var LogList = this.Create_LongList();
      craftsMgt.Database.ItmpVert recVert;
      int nCnt1 = 0;
      int nId1 = 0;
      int nId2 = 0;
      double nBetrag = 0;
      double nGutschriftBetrag = 0;
      string cBelKey = "";
      if(this.DATA.Recno == 0)
      {
        return false;
      }
      cBelKey = CBase.KeyStr(this.Data.m_PRJNR, 8) + CBase.KeyStr(this.Data.m_BELART, 2) + CBase.KeyStr(this.Data.m_BELNR, 8);
      // Empties any existing distribution table by deleting the first record until no current
      // record remains, so BetragVerteilen starts from an empty table.
      if((this.BSH.TestTable(this.mTempVertTableName)))
      {
        recVert = new craftsMgt.Database.CtmpVert(this.BSH.CreateRecord(this.mTempVertTableName));
        recVert.GoTop();
        while((recVert.Recno > 0))
        {
          recVert.Delete();
          recVert.GoTop();
        }
      }
      nBetrag = this.oEingabe.nBetrag;
      // For a credit note the amount to spread is the negated open credit. With the lookup option,
      // a gross of 100 and nothing paid give nGutschriftBetrag -100, so nBetrag is 100.
      // cGutschrift marks the bookings with this credit note's number.
      if((bGutschrift))
      {
        this.oEingabe.cGutschrift = this.Data.m_BELNR;
        nGutschriftBetrag = this.Data.m_Brutto - this.Data.m_BezahltSum;
        if((this.BSH.GetFs99OptLong(9802) == 1))
        {
          nGutschriftBetrag = 0 - this.luBeleg(cBelKey).m_BRUTTO - this.Data.m_BezahltSum;
        }
        nBetrag = 0 - nGutschriftBetrag;
      }
      if(nBetrag > 0)
      {
        if(this.BetragVerteilen(this.Data.m_ADRESSNR, nBetrag, this.mTempVertTableName))
        {
          if(this.BSH.TestTable(this.mTempVertTableName))
          {
            recVert = new craftsMgt.Database.CtmpVert(this.BSH.CreateRecord(this.mTempVertTableName));
            recVert.GoTop();
            nCnt1 = 0;
            // The loop ends when Recno is 0 or when GoNext leaves Recno unchanged, which stops it
            // on the last row instead of repeating that row.
            while((recVert.Recno > 0 && nCnt1 != recVert.Recno))
            {
              nCnt1 = recVert.Recno;
              nId1 = this.oMahnwesen.BetragEinzahlen(recVert.m_PRJNR, recVert.m_BELART, recVert.m_BELNR, this.oEingabe, recVert.m_Betrag);
              nId2 = this.oMahnwesen.SkontoEinzahlen(recVert.m_PRJNR, recVert.m_BELART, recVert.m_BELNR, this.oEingabe, recVert.m_Skonto);
              if (nId1 != 0)
              {
                LogList.Append(nId1);
              }
              if (nId2 != 0)
              {
                LogList.Append(nId2);
              }
              recVert.GoNext();
            }
            // After the rows are booked, cGutschrift is cleared and the credit note itself is
            // booked with its own negative amount. It is then inserted as a table row so the
            // paid-sum loop below also recalculates it.
            if((bGutschrift))
            {
              this.oEingabe.cGutschrift = "";
              nId1 = this.oMahnwesen.BetragEinzahlen(this.Data.m_PRJNR, this.Data.m_BELART, this.Data.m_BELNR, this.oEingabe, nGutschriftBetrag);
              if (nId1 != 0)
              {
                LogList.Append(nId1);
              }
              recVert.SeekTo(0);
              recVert.o_PRJNR = this.Data.m_PRJNR;
              recVert.o_BELART = this.Data.m_BELART;
              recVert.o_BELNR = this.Data.m_BELNR;
              recVert.o_Betrag = nGutschriftBetrag;
              recVert.Insert();
            }
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        this.Confirm("", "Es gibt nichts zu verteilen.");
        return false;
      }
      if((this.BSH.Main.TestRight("Buchblatt")) && (this.BSH.GetFs99OptLong(9800) == 1) && (LogList.Count != 0))
      {
        this.oMahnwesen.BuchKladdeSchreiben(LogList, this.oEingabe, this.mBuchDatum);
      }
      // Recomputes the paid sum of every document in the distribution table, using the same loop
      // guard as the booking loop.
      if((this.BSH.TestTable(this.mTempVertTableName)))
      {
        recVert = new craftsMgt.Database.CtmpVert(this.BSH.CreateRecord(this.mTempVertTableName));
        recVert.GoTop();
        nCnt1 = 0;
        while((recVert.Recno > 0 && nCnt1 != recVert.Recno))
        {
          nCnt1 = recVert.Recno;
          this.oMahnwesen.BezahlteSummeBerechnen(recVert.m_PRJNR, recVert.m_BELART, recVert.m_BELNR);
          recVert.GoNext();
        }
      }
      this.bBuchblatt = false;
      // Seeks the current record number again from the top, which reloads it after the bookings.
      // When the form was opened with parameters, it closes.
      nCnt1 = this.DATA.Recno;
      this.DATA.GoTop();
      this.DATA.SeekTo(nCnt1);
      Grid_OnRecordChange();
      if((this.FORM.ParamExists))
      {
        this.FORM.Close();
      }
      return true;
    }
    /// <summary>
    /// Converts an amount with the rate ratio. For example, amount 100 with document rate 2 and
    /// base rate 1 gives 200. If either rate is 0 or negative, the amount is returned unchanged.
    /// </summary>
    public double BetragInBasis(double nWert, double nKursBeleg, double nKursStamm)
    {
      double result = 0;
      if(nKursStamm > 0 && nKursBeleg > 0)
      {
        result = nWert * (nKursBeleg / nKursStamm);
      }
      else
      {
        result = nWert;
      }
      return result;
    }
    /// <summary>
    /// Handles search text from the toolbar. Empty text clears marking and returns 9999. In
    /// free-search mode it marks all matches and returns their count. Otherwise it seeks the first
    /// record for the active key and returns 0, whether or not a record is found.
    /// </summary>
    public int OnSearchData(string szText)
    {
      int Result = 0;
      int nSuchLen = 0;
      int nCnt = 0;
      string cBefore = "";
      string cSuchKey = "";
      string cSuchWert = "";
      if(CBase.Len(szText) == 0)
      {
        this.FORM.KeyFilterLen = 0;
        if(this.mFilterStatus != "")
        {
          this.FORM.KeyFilterLen = 1;
        }
        this.DATA.MarkedOnly = false;
        if(this.DATA.Recno > 0)
        {
          this.DATA.SeekTo(this.DATA.Recno);
        }
        else
        {
          this.DATA.GoTop();
        }
        this.FORM.Toolbar.SetControlText(2002, "Alle");
        Result = 9999;
        return Result;
      }
      if((this.bFreieSuche))
      {
        this.WaitCount++;
        this.mFilterArt = "";
        this.mFilterKunde = "";
        this.mFilterKonto = "";
        this.mFilterProjekt = "";
        this.mFilterStufe = "";
        this.mFilterFaellig = false;
        cBefore = "";
        // A status filter of " " or "G" is put in front of the search text as "OOO " or "GGG ", so
        // matching is restricted to that status.
        if((this.mFilterStatus == " "))
        {
          cBefore = "OOO ";
        }
        if((this.mFilterStatus == "G"))
        {
          cBefore = "GGG ";
        }
        nCnt = this.oQfwHelper.MatchQfw(this.DATA, cBefore + szText, 0, false);
        if((0 < nCnt))
        {
          if((this.mFilterStatus == ""))
          {
            this.DATA.CurrentKey = 1;
          }
          else
          {
            this.DATA.CurrentKey = 6;
          }
          this.MarkColumnByKey(this.DATA.CurrentKey);
          this.DATA.MarkedOnly = true;
          this.DATA.GoTop();
          this.FORM.Toolbar.SetControlText(2002, CBase.LTrim((SYSTEM.FormatLong(nCnt, 4))));
          this.WaitCount--;
          Result = nCnt;
          return Result;
        }
        this.FORM.Beep();
        this.FORM.Toolbar.SetControlText(2002, "-0-");
        this.WaitCount--;
        Result = 0;
        return Result;
      }
      if((this.DATA.CurrentKey == 7 || this.DATA.CurrentKey == 3 || this.DATA.CurrentKey == 4))
      {
        // For date keys 7, 3 and 4, the parsed date is reordered as its last four characters, then
        // two characters from position 4, then its first two characters, so it lines up with how
        // that key stores dates.
        cSuchWert = this.BSH.DateStr(szText);
        cSuchWert = CBase.Right(cSuchWert, 4) + CBase.SubStr(cSuchWert, 4, 2) + CBase.Left(cSuchWert, 2);
      }
      if((this.DATA.CurrentKey == 6))
      {
        cSuchWert = CBase.KeyStrR(szText, 8);
      }
      if((this.DATA.CurrentKey == 5 || this.DATA.CurrentKey == 9))
      {
        cSuchWert = CBase.KeyStr(szText, 8);
      }
      if((this.DATA.CurrentKey == 2))
      {
        cSuchWert = CBase.KeyStr(szText, 15);
      }
      if((this.DATA.CurrentKey == 8))
      {
        cSuchWert = CBase.KeyStr(szText, 40);
      }
      if((this.DATA.CurrentKey == 11))
      {
        cSuchWert = CBase.KeyStrR(szText, 2);
      }
      // For keys with no branch above, such as 1 or 10, cSuchWert stays "" and the search uses the
      // generated key prefix alone.
      this.mRecSearch.CurrentKey = this.DATA.CurrentKey;
      cSuchKey = this.Grid_GenKeyPrefix() + cSuchWert;
      nSuchLen = CBase.Len(cSuchKey);
      this.FORM.StatusText = CBase.CStr(cSuchKey);
      this.WaitCount++;
      if((this.mRecSearch.FindFirst(cSuchKey, nSuchLen)))
      {
        this.DATA.SeekTo(this.mRecSearch.Recno);
        this.FORM.Toolbar.SetControlText(2002, "OK");
      }
      else
      {
        this.FORM.Toolbar.SetControlText(2002, "???");
      }
      this.WaitCount--;
      return Result;
    }
    /// <summary>
    /// Converts a date string into a day count. Dates can then be compared as integers, as
    /// GetBelegStatus does.
    /// </summary>
    public int Taganzahl(string pDatum)
    {
      return craftsMgt.craftsMgtTools.DateToTagzahl(craftsMgt.craftsMgtTools.DateFromString(this.BSH.DateStr(pDatum)));
    }
    /// <summary>
    /// Marks the grid columns belonging to an index key, usually a data column together with its
    /// computed column. Keys not listed, such as 1, mark nothing. The method always returns true.
    /// </summary>
    public bool MarkColumnByKey(int nKey)
    {
      switch (nKey)
      {
        case 2:
          this.DATA.MarkColumn(1003, true);
          this.DATA.MarkColumn(2015, true);
          break;
        case 3:
          this.DATA.MarkColumn(1021, true);
          this.DATA.MarkColumn(2013, true);
          break;
        case 4:
          this.DATA.MarkColumn(1022, true);
          this.DATA.MarkColumn(2017, true);
          break;
        case 5:
          this.DATA.MarkColumn(1024, true);
          this.DATA.MarkColumn(2008, true);
          break;
        case 6:
          this.DATA.MarkColumn(1002, true);
          break;
        case 7:
          this.DATA.MarkColumn(1004, true);
          this.DATA.MarkColumn(2019, true);
          break;
        case 8:
          this.DATA.MarkColumn(1016, true);
          this.DATA.MarkColumn(2007, true);
          break;
        case 9:
          this.DATA.MarkColumn(1005, true);
          break;
        case 10:
          this.DATA.MarkColumn(2003, true);
          break;
        case 11:
          this.DATA.MarkColumn(1013, true);
          break;
      }
      return true;
    }
    public craftsMgt.Database.IAdressen luKunde(string cDESTDEBNR)
    {
      // Searches again only when the cached customer number differs from the requested one, using
      // a 15-character key.
      if((this.lookupKunde.m_DESTDEBNR != cDESTDEBNR))
      {
        this.lookupKunde.CurrentKey = 0;
        this.lookupKunde.FindFirst(CBase.KeyStr(cDESTDEBNR, 15), 15);
      }
      return this.lookupKunde;
    }
    public string FillKundenUmsatzTable(string cKdNr)
    {
      return "";
    }
    public string CalcKundenMonatsFilter(object oCtl)
    {
      return "";
    }
    public string CalcUserCol_Page1003_C2001(object oCtl, int nColID)
    {
      return this.Internal_CalcUserCol_Page1003_C2001(oCtl != null ? new craftsMgt.Database.CZahlBelege(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
    }

    private string Internal_CalcUserCol_Page1003_C2001(craftsMgt.Database.IZahlBelege oCtl, int nColID)
    {
      string result = "";
      switch (nColID)
      {
        case 2003:
          // Column 2003 of this page is the open amount, gross minus paid, and column 2004 is the
          // document-type picture. Any other column yields "".
          result = CBase.LTrim((SYSTEM.FormatDouble(oCtl.x_Brutto - oCtl.x_BezahltSum, 14, 2)));
          break;
        case 2004:
          result = this.BSH.Main.CalcBelArtPicture(oCtl.x_BELART);
          break;
      }
      return result;
    }
    public string BTrim(string cBS)
    {
      return CBase.LTrim(CBase.RTrim(cBS));
    }
    public string CalcUserCol_Page1001_C2001(object oCtl, int nColID)
    {
      return this.Internal_CalcUserCol_Page1001_C2001(oCtl != null ? new craftsMgt.Database.CZahlOp(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
    }

    private string Internal_CalcUserCol_Page1001_C2001(craftsMgt.Database.IZahlOp oCtl, int nColID)
    {
      return "Column " + SYSTEM.FormatLong(nColID, 4);
    }
    public void OnSelect_Toolbar()
    {
      this.FORM.SetSubForm("Toolbar", 0, 0);
      this.UpdateSubform();
    }
    public object Source_Toolbar_C2005()
    {
      return this.bFreieSuche;
    }
    /// <summary>
    /// The toolbar control 2005 is enabled only when a status filter is active and the type,
    /// customer, project and level filters are all empty.
    /// </summary>
    public bool Enable_Toolbar_C2005()
    {
      return ((this.mFilterStatus != "") && (this.mFilterArt == "") && (this.mFilterKunde == "") && (this.mFilterProjekt == "") && (this.mFilterStufe == ""));
    }
  }
}
