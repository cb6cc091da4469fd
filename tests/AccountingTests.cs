using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

using craftsBase.Modules;
using craftsClientBase;
using craftsMgt.Database;
using dalririo.translated;

namespace craftsTests
{
  // The accounting forms of 001 run as the hosts run them: invoice register 72,
  // open items 890 with the distribution 891, chart of accounts 2114. The session names the data
  // folder, so the grids get the program's default layouts (GridColumn.tsv).
  [Collection("ClassicDatabase")]
  public class AccountingTests : FormTestBase
  {
    readonly FormBsh m_Acct;
    readonly DateTime m_dtHeute = DateTime.Today;

    public AccountingTests()
    {
      m_Acct = new FormBsh(m_Db, m_bsWork, m_bsConnect);
      AddUser("Kassenbuch");
      m_Acct.SetFs99OptString(6204, "1200");     // bank
      m_Acct.SetFs99OptString(6206, "8736");     // discount
      MwstKz("001", "STD", "S", 19, "8400", "1776");
      foreach (string bsKonto in new[] { "S1200", "S8400", "P10001" })
      {
        CKontenplan recKto = m_Db.Kontenplan();
        recKto.SeekTo(0);
        recKto.m_Typ = bsKonto.Substring(0, 1);
        recKto.m_Konto = bsKonto.Substring(1);
        recKto.Insert();
      }
    }

    // An invoice of customer 10001 at 19 % as the document editor saves it (positions, VAT split,
    // totals), due in 14 days with 2 % discount.
    CBelege Rechnung(string bsNr, DateTime dtDatum, double nNetto, string bsBetreff)
    {
      CBelege rec = Rechnung(m_Db, "P1", bsNr, dtDatum, nNetto, 0, 19, Tuple.Create("001", "STD", nNetto));
      rec.m_BETREFF1 = bsBetreff;
      rec.m_SKONTOSATZ = 2;
      rec.m_NETTO = nNetto;
      rec.m_MWST = Math.Round(nNetto * 0.19, 2);
      rec.m_BRUTTO = nNetto + rec.m_MWST;
      rec.Update();
      return rec;
    }

    // what the form sent to the page, the scripts' JSON unescaped
    static string Seite(FormRun Run)
    {
      return Run.PageMessages.ToString().Replace("\\\"", "\"");
    }

    static string Cmd(string bsEvent)
    {
      return "{\"msg\":\"PostMessage\",\"EventName\":\"" + bsEvent + "\"}";
    }

    // the invoices taken into the payment tracking, as posting does
    void InsMahnwesen(FormRun Run, params CBelege[] arBelege)
    {
      foreach (CBelege recBel in arBelege)
        Assert.True(new BelBuch(Run.Module).MahnwesenAktualisieren(recBel, false, false));
    }

    CZahlBelege ZahlBeleg(string bsNr)
    {
      CZahlBelege rec = m_Db.ZahlBelege();
      Assert.True(rec.FindFirst("P1       1" + bsNr.PadLeft(8), 18));
      return rec;
    }

    [Fact]
    public void Form72_ListsTheInvoice_PostsItIntoTheJournal()
    {
      CBelege recBel = Rechnung("1", m_dtHeute, 1500, "Heizungswartung");
      FormRun Run = new FormRun(m_Acct, 72, null);
      Assert.Contains("Heizungswartung", Run.PageMessages.ToString());
      Run.SelectRow(recBel.Recno);

      // before the bookkeeping setup is confirmed posting is refused
      m_Acct.m_MenuChoices.Enqueue(302);
      Run.Send(FormRun.Msg("Properties", "DATA"));
      Assert.Contains(m_Acct.m_Questions, x => x.StartsWith("Bitte erst die Fibu-Einrichtungsdaten"));
      m_Acct.SetFs99OptLong(6170, 1);
      m_Acct.m_MenuChoices.Enqueue(302);
      Run.Send(FormRun.Msg("Properties", "DATA"));
      Assert.Contains(m_Acct.m_Questions, x => x.StartsWith("Beleg verbuchen"));
      recBel.Refresh();
      Assert.True(recBel.m_VERBUCHT);

      // one transaction in the ledger, recorded for the document
      CBuchungszeilen recBuch = m_Db.Buchungszeilen();
      string[] arBuch = Enumerable.Range(0, 3).Select(i => { if (i == 0) recBuch.GoTop(); else recBuch.GoNext(); return recBuch.m_TransNo + " " + recBuch.m_Typ + recBuch.m_Konto + " " + recBuch.m_Soll + " " + recBuch.m_Haben; }).ToArray();
      Assert.Equal(new[] { "00000001 P10001 1785 0", "00000001 S1776 0 285", "00000001 S8400 0 1500" }, arBuch.OrderBy(x => x));
      CBelTransaction recTrn = m_Db.BelTransaction();
      Assert.True(recTrn.FindFirst("P1       1       100000001", 26));
      Assert.Equal("0", recTrn.m_Status);

      // the pages show the transaction and the journal line of the document
      Run.PageMessages.Clear();
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Gebucht\"}");
      Assert.Contains("00000001", Run.PageMessages.ToString());
      Run.PageMessages.Clear();
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Kladdenzeilen\"}");
      Assert.Contains("BELEGSTAPEL", Run.PageMessages.ToString());
      Run.Close();
    }

    // Form 72: the build phase menu of the phase column, cancelled, keeps the document's phase
    [Fact]
    public void Form72_PhaseColumnMenuCancelled_PhaseKept()
    {
      CBelege recBel = Rechnung("1", m_dtHeute, 1500, "Heizungswartung");
      recBel.m_BAUPHAAKT = 3;
      recBel.Update();
      FormRun Run = new FormRun(m_Acct, 72, null);
      Run.SelectRow(recBel.Recno);
      Run.Send("{\"msg\":\"onColumnChange\",\"control\":\"DATA\",\"column\":\"2013\"}");
      m_Acct.m_MenuChoices.Enqueue(100);      // "Abbrechen" in the phase menu
      Run.Send(FormRun.Msg("Properties", "DATA"));
      Run.Close();
      Assert.Single(m_Acct.m_Menus);
      recBel.Refresh();
      Assert.Equal(3, recBel.m_BAUPHAAKT);
    }

    [Fact]
    public void InvoiceLists_Form72AndPageRechnungenOf71_LeaveOutTheOffer()
    {
      // the day-wage project (form 72's project filter) holds an offer, invoice 1 of today, invoice 2 of two days
      // ago and credit note 3 of yesterday; project P1 holds invoice 4 of three days ago
      Rechnung("4", m_dtHeute.AddDays(-3), 1500, "Heizungswartung");
      Rechnung(m_Db, " TAGLOHN", "1", m_dtHeute, 100, 0, 19);
      Rechnung(m_Db, " TAGLOHN", "2", m_dtHeute.AddDays(-2), 100, 0, 19);
      foreach (var Beleg in new[] { Tuple.Create(" 8", "Angebot Dach"), Tuple.Create(" 2", "Gutschrift Dach") })
      {
        CBelege rec = m_Db.Belege();
        rec.SeekTo(0);
        rec.m_PRJNR = " TAGLOHN";
        rec.m_BELEGART = Beleg.Item1;
        rec.m_BELEGNR = "       3";
        rec.m_BETREFF1 = Beleg.Item2;
        rec.m_TAG = m_dtHeute.AddDays(-1).ToString("dd");
        rec.m_MONAT = m_dtHeute.AddDays(-1).ToString("MM");
        rec.m_JAHR = m_dtHeute.AddDays(-1).ToString("yyyy");
        rec.Insert();
      }

      // the filter menu's choices (3001 nur Projekt, 1002 nur Gutschriften, 1001 nur Rechnungen), then the rows
      // sorted by number (column 1003) and by date (2003) from the top; the check box clears the filters
      FormRun Run = new FormRun(m_Acct, 72, null);
      CBelege recZeile = m_Db.Belege();
      foreach (var Filter in new[] {
        Tuple.Create(new int[0], "TAGLOHN 1/1,TAGLOHN 1/2,P1 1/4,TAGLOHN 2/3", "P1 1/4,TAGLOHN 1/2,TAGLOHN 2/3,TAGLOHN 1/1"),
        Tuple.Create(new[] { 3001 }, "TAGLOHN 1/1,TAGLOHN 1/2,TAGLOHN 2/3", "TAGLOHN 1/2,TAGLOHN 1/1,TAGLOHN 2/3"),
        Tuple.Create(new[] { 1002 }, "TAGLOHN 2/3", "TAGLOHN 2/3"),
        Tuple.Create(new[] { 3001, 1001 }, "TAGLOHN 1/1,TAGLOHN 1/2", "TAGLOHN 1/2,TAGLOHN 1/1") })
      {
        foreach (int nWahl in Filter.Item1)
        {
          m_Acct.m_MenuChoices.Enqueue(nWahl);
          Run.Send(Cmd("OnCmdFilter"));
        }
        foreach (var Sortierung in new[] { Tuple.Create("1003", Filter.Item2), Tuple.Create("2003", Filter.Item3) })
        {
          Run.Send(FormRun.Msg("onHdrClick", "DATA", ",\"column\":\"" + Sortierung.Item1 + "\""));
          Run.Send(FormRun.Msg("NeedRows", "DATA", ",\"direction\":\"top\",\"count\":\"0\""));
          Assert.Equal(Sortierung.Item2, string.Join(",", ((craftsGrid)Run.Module.DATA).Rows.Select(r => { recZeile.SeekTo(r.RecId); return recZeile.m_PRJNR.Trim() + recZeile.m_BELEGART + "/" + recZeile.m_BELEGNR.Trim(); })));
        }
        Run.Send(FormRun.Msg("onClick", "Toolbar_C2004"));
      }
      Run.Close();

      Run = new FormRun(m_Acct, 71, null);
      Assert.True(recZeile.FindFirst(" TAGLOHN 0", 10));
      Run.SelectRow(recZeile.Recno);
      Run.PageMessages.Clear();
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Rechnungen\"}");
      Assert.Contains("Gutschrift Dach", Run.PageMessages.ToString());
      Assert.DoesNotContain("Angebot Dach", Run.PageMessages.ToString());
      Run.Close();
    }

    [Fact]
    public void Form890_ShowsTheOpenItems_Form891_DistributesAPaymentWithDiscount()
    {
      CBelege rec2 = Rechnung("2", m_dtHeute.AddDays(-20), 400, "Reparatur");
      CBelege rec3 = Rechnung("3", m_dtHeute.AddDays(-10), 200, "Anfahrt");
      FormRun Run = new FormRun(m_Acct, 890, null);
      InsMahnwesen(Run, rec2, rec3);
      Run.Send(FormRun.Msg("NeedRows", "DATA", ",\"direction\":\"top\",\"count\":\"0\""));
      Assert.Contains("\"C2011\":\"476,00\"", Seite(Run));      // open amounts
      Assert.Contains("\"C2011\":\"238,00\"", Seite(Run));

      // 699,72 for invoice 3 are more than it owes: distributed over both with 2 % discount
      m_Acct.m_User[891] = Vert =>
      {
        Assert.Equal(2, ((craftsGrid)Vert.Module.DATA).Rows.Count);
        foreach (var Anteil in new[] { Tuple.Create(ZahlBeleg("2").Recno, "466,48", "9,52"), Tuple.Create(ZahlBeleg("3").Recno, "233,24", "4,76") })
        {
          Vert.SelectRow(Anteil.Item1);
          string bsRow = Vert.Row(Anteil.Item1);
          Vert.Send(FormRun.Msg("onValidate", "DATA", bsRow + ",\"column\":\"2004\",\"data\":\"" + Anteil.Item2 + "\""));
          Vert.Send(FormRun.Msg("onValidate", "DATA", bsRow + ",\"column\":\"2011\",\"data\":\"" + Anteil.Item3 + "\""));
        }
        Vert.Send(Cmd("OnCmdAccept"));
      };
      Run.SelectRow(ZahlBeleg("3").Recno);
      Run.Send(FormRun.Msg("onValidate", "SubForm_C2003", ",\"text\":\"699,72\""));
      Run.Send(Cmd("OnCmdSave"));
      Assert.Contains(m_Acct.m_Questions, x => x.StartsWith("Betrag verteilen ?"));
      Assert.Contains(m_Acct.m_Questions, x => x.StartsWith("Verteilen ausführen ?"));
      Assert.Equal(476, ZahlBeleg("2").m_BezahltSum);
      Assert.Equal(238, ZahlBeleg("3").m_BezahltSum);

      // payment and discount items of invoice 2: from the bank and the discount account, dated today
      CZahlOp recOp = m_Db.ZahlOp();
      recOp.CurrentKey = 3;
      List<string> arOps = new List<string>();
      for (bool b = recOp.FindFirst("P1       1       2", 18); b && recOp.Recno != 0 && recOp.m_BelNr.Trim() == "2"; recOp.GoNext())
        arOps.Add(recOp.m_FibuKtoVon + " " + recOp.m_Betrag.ToString("0.00", CultureInfo.InvariantCulture) + " " + recOp.m_Datum);
      string bsHeute = m_dtHeute.ToString("dd.MM.yyyy");
      Assert.Equal(new[] { "1200 466.48 " + bsHeute, "8736 9.52 " + bsHeute }, arOps.OrderBy(x => x));
      Run.Close();
    }

    // Form 890: a payment is converted at the base currency's own rate
    [Fact]
    public void Form890_PaymentInTheBaseCurrencyAtItsRate_RestBookedAsDiscount()
    {
      // the base currency (option 7008) at a rate other than 1; the invoice carries that rate as the editor sets it
      CWaehrungen recWae = m_Db.Waehrungen();
      recWae.SeekTo(0);
      recWae.m_Kuerzel = "CHF";
      recWae.m_Eurokurs = 0.95;
      recWae.Insert();
      m_Acct.SetFs99OptString(7008, "CHF");
      CBelege rec2 = Rechnung("2", m_dtHeute.AddDays(-5), 400, "Reparatur");
      rec2.m_KURSZUEURO = m_Acct.Eurokurs(m_Acct.Waehrung);
      rec2.Update();
      FormRun Run = new FormRun(m_Acct, 890, null);
      InsMahnwesen(Run, rec2);
      Run.Send(FormRun.Msg("NeedRows", "DATA", ",\"direction\":\"top\",\"count\":\"0\""));

      // 466,48 of 476,00 paid: the rest of 9,52 is booked as discount
      Run.SelectRow(ZahlBeleg("2").Recno);
      Run.Send(FormRun.Msg("onValidate", "SubForm_C2003", ",\"text\":\"466,48\""));
      Run.Send(Cmd("OnCmdSave"));
      Assert.Contains(m_Acct.m_Questions, x => x.StartsWith("Rest als Skonto verbuchen?") && x.Contains("Restbetrag :  9,52"));
      Assert.Equal(476, ZahlBeleg("2").m_BezahltSum);
      Run.Close();
    }

    [Fact]
    public void Form890_DunningRun_OverdueInvoiceGetsAReminder()
    {
      CBelege rec2 = Rechnung("2", m_dtHeute.AddDays(-60), 400, "Reparatur");
      CBelege rec3 = Rechnung("3", m_dtHeute.AddDays(-3), 200, "Anfahrt");
      FormRun Run = new FormRun(m_Acct, 890, null);
      InsMahnwesen(Run, rec2, rec3);

      // the header of the first column lists the due items, the export menu dunns them
      Run.Send(FormRun.Msg("onHdrClick", "DATA", ",\"column\":\"2002\""));
      m_Acct.m_MenuChoices.Enqueue(1001);
      Run.Send(Cmd("OnCmdExport"));
      Assert.Contains(m_Acct.m_Questions, x => x.StartsWith("Mahnliste Bauherr Müller: 2 ") && x.Contains("476,00"));
      CBelege recMahn = m_Db.Belege();
      recMahn.CurrentKey = 2;
      Assert.True(recMahn.FindFirst("22", 2));
      Assert.Equal("1. Mahnung zu Rechnung 2 vom " + m_dtHeute.AddDays(-60).ToString("dd.MM.yyyy"), recMahn.m_BETREFF1);
      recMahn.GoNext();
      Assert.False(recMahn.Recno != 0 && recMahn.m_BELEGART == "22");     // none for the invoice not yet due
      Assert.Equal(2, ZahlBeleg("2").m_MahnStufe);
      Assert.Contains(21, m_Acct.m_Opened);
      Run.Close();
    }

    [Fact]
    public void Form2114_ShowsTheBalanceOfTheAccounts()
    {
      m_Acct.SetFs99OptLong(6170, 1);
      CBelege rec1 = Rechnung("1", m_dtHeute, 1000, "Wartung");
      CBelege rec2 = Rechnung("2", m_dtHeute.AddDays(1), 500, "Morgen");
      FormRun Run72 = new FormRun(m_Acct, 72, null);
      foreach (CBelege rec in new[] { rec1, rec2 })
        Assert.True(new BelBuch(Run72.Module).InKladdeVerbuchen(rec.Recno, true, false));
      Run72.Close();

      // the balance up to the closing day (today): tomorrow's invoice does not count yet
      FormRun Run = new FormRun(m_Acct, 2114, null);
      string bsSeite = Seite(Run);
      Assert.Contains("\"C1002\":\"10001\"", bsSeite);
      Assert.Contains("\"C2017\":\"1190,00\"", bsSeite);
      Assert.Contains("\"C2017\":\"-1000,00\"", bsSeite);
      Assert.Contains("\"C2017\":\"0,00\"", bsSeite);       // the bank has no postings
      Run.Close();
    }

    [Fact]
    public void Form2114_KindFilters_ListTheAccountsOfThatKind()
    {
      // accounts with their kind (KzKasse) as the properties of form 2114 set it
      foreach (string bsKonto in new[] { "S1800B", "S1776U", "S8300N", "P70001L" })
      {
        CKontenplan recKto = m_Db.Kontenplan();
        recKto.SeekTo(0);
        recKto.m_Typ = bsKonto.Substring(0, 1);
        recKto.m_Konto = bsKonto.Substring(1, bsKonto.Length - 2);
        recKto.m_KzKasse = bsKonto.Substring(bsKonto.Length - 1);
        recKto.Insert();
      }
      FormRun Run = new FormRun(m_Acct, 2114, null);
      foreach (var Filter in new[] { Tuple.Create("Banken", "1800"), Tuple.Create("Umsatzsteuer", "1776"), Tuple.Create("Sachkonten N", "8300"), Tuple.Create("Kreditoren", "70001") })
      {
        Run.Send(FormRun.Msg("onChange", "Toolbar_C2003", ",\"text\":\"" + Filter.Item1 + "\""));
        CKontenplan recKto = m_Db.Kontenplan();
        Assert.Equal(new[] { Filter.Item2 }, ((craftsGrid)Run.Module.DATA).Rows.Select(r => { recKto.SeekTo(r.RecId); return recKto.m_Konto.Trim(); }));
      }
      Run.Close();
    }
  }
}
