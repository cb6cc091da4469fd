using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

using craftsBase.Modules;
using craftsClientBase;
using craftsMgt;
using craftsMgt.Database;
using dalririo.translated;
using DemoCompany;
using saRecordLib;
using zennoTro.Hybrid;

namespace craftsTests
{
  // The jobs a new user does on the demo company as DemoCompany sets it up: an invoice at 19 % and
  // 7 % posted on its accounts, a repair order with its technician, the document history switched
  // off, the quick search of suppliers and stock articles.
  [Collection("craftsConfig")]
  public class DemoCompanyTests : IDisposable
  {
    readonly DemoUmgebung m_Demo = new DemoUmgebung();
    readonly ClassicDatabase m_Db = new ClassicDatabase();
    readonly FormBsh m_Bsh;

    public DemoCompanyTests()
    {
      craftsMgtConfigData cfg = new craftsMgtConfigData();
      cfg.Init(DemoFirma.Instanz);
      m_Db.OnCreateEnv += () => new HybridDbEnv();
      Assert.True(m_Db.Open(cfg));
      craftsMgtTools.GUI_enabled = false;
      m_Bsh = new FormBsh(m_Db, cfg.workDir, cfg.sqlConnectString);
      Assert.True(new calriDex.Revised.telvoViaStartup(m_Bsh).OnStartMandant(false));
      // the session's user (MEIER) with the rights of the demo user
      CTalbeto_Benutzer recUser = m_Db.Talbeto_Benutzer();
      Assert.True(recUser.FindFirst(CVbsBase.KeyStr(DemoFirma.Benutzer, 20), 20));
      recUser.m_LogName = "MEIER";
      recUser.Insert();
      Kunde("10001", " 0", "Bauherr Müller", "10001");
    }

    public void Dispose()
    {
      m_Db.Close();
      m_Demo.Dispose();
    }

    CAdressen Kunde(string bsNr, string bsTyp, string bsName, string bsKonto)
    {
      CAdressen rec = m_Db.Adressen();
      rec.SeekTo(0);
      rec.m_DESTDEBNR = bsNr;
      rec.m_DESTTYP = bsTyp;
      rec.m_Name1 = bsName;
      rec.m_FibuKonto = bsKonto;
      rec.Insert();
      return rec;
    }

    [Fact]
    public void Invoice19And7_PostedWithRevenueAndVatAccounts()
    {
      // 500,00 at 19 % (code 001) and 250,00 at 7 % (code 002) of the default booking group, saved with its totals
      CBelege recBel = FormTestBase.Rechnung(m_Db, "P1", "1", DateTime.Today, 750, 0, 0,
        Tuple.Create("001", "", 500.0), Tuple.Create("002", "", 250.0));
      FormRun Run = new FormRun(m_Bsh, 72, null);
      BelegMwstSummenCalc oCalc = new BelegMwstSummenCalc(Run.Module);
      Assert.True(oCalc.CalculateMwst(recBel), oCalc.GetErrorMessage());

      // posted from the document list: per rate the debtor against the revenue and VAT account of the
      // demo company's VAT code, each in its chart of accounts
      Run.SelectRow(recBel.Recno);
      m_Bsh.m_MenuChoices.Enqueue(302);
      Run.Send(FormRun.Msg("Properties", "DATA"));
      recBel.Refresh();
      Assert.True(recBel.m_VERBUCHT, string.Join(" | ", m_Bsh.m_Questions));
      CBuchungszeilen recBuch = m_Db.Buchungszeilen();
      List<string> arBuch = new List<string>();
      CKontenplan recKto = m_Db.Kontenplan();
      for (recBuch.GoTop(); recBuch.Recno != 0; recBuch.GoNext())
      {
        arBuch.Add(recBuch.m_Typ + recBuch.m_Konto.Trim() + " " + recBuch.m_Soll + " " + recBuch.m_Haben);
        Assert.True(recKto.FindFirst(recBuch.m_Typ + CVbsBase.KeyStr(recBuch.m_Konto, 8), 9), recBuch.m_Konto);
      }
      Assert.Equal(new[] { "P10001 267.5 0", "P10001 595 0", "S1771 0 17.5", "S1776 0 95", "S8300 0 250", "S8400 0 500" },
        arBuch.Select(x => x.Replace(',', '.')).OrderBy(x => x));
      Run.Close();
    }

    [Fact]
    public void RepairOrder_TechnicianSet_FaultReportFound()
    {
      FormRun Run = new FormRun(m_Bsh, 2713, null);
      WartStamm oWartung = new WartStamm(Run.Module);
      // "Neu" of form 2713: a repair order of the customer, with its fault report
      int nRecno = oWartung.ServiceErrichten("10001");
      CWartungsAuftraege recAuftrag = m_Db.WartungsAuftraege();
      Assert.True(recAuftrag.SeekTo(nRecno));
      Assert.True(oWartung.WAuftrag_ValidateMonteur(recAuftrag, "1001"), string.Join(" | ", m_Bsh.m_Questions));
      Assert.Equal("1001", recAuftrag.m_Monteur);
      Assert.DoesNotContain(m_Bsh.m_Questions, x => x.StartsWith("Störungsmeldung nicht gefunden"));
      Run.Close();
    }

    [Fact]
    public void History_NotKeptWhenSwitchedOffInForm104()
    {
      IBelege rec = new CBelege(m_Db.CreateRecord("Belegverzeichnis"));
      rec.SeekTo(0);
      rec.o_PRJNR = "P1";
      rec.o_BELEGART = " 8";
      rec.o_BELEGNR = "1";
      rec.o_KDNR = "10001";
      rec.o_TAG = "01";
      rec.o_MONAT = "03";
      rec.o_JAHR = "2025";
      rec.o_PHASE = "0 ";
      rec.Insert();
      string bsKey = CVbsBase.KeyStr("P1", 8) + CVbsBase.KeyStr(" 8", 2) + CVbsBase.KeyStr("1", 8);
      FormRun Run = new FormRun(m_Bsh, 72, null);
      // option 5240, "Archiv als Blob speichern" of form 104: 0 (the default) keeps the history
      // (DocumentCoreTests), 1 keeps none
      m_Bsh.SetFs99OptLong(5240, 1);
      TmpBelMain oBel = new TmpBelMain(Run.Module);
      oBel.bUIEnabled = false;
      Assert.True(oBel.BelegLadenExEx(bsKey, null, "", false, false));
      IBelPos rPos = oBel.CreateChildPosition(oBel.LVRoot());
      oBel.SetPosText(rPos, "Wartung");
      oBel.AllesNeuSummieren();
      oBel.BelegSpeichernEx(null, true, false);
      IBelegArchiv recArchiv = new CBelegArchiv(m_Db.CreateRecord("BelegArchiv"));
      recArchiv.CurrentKey = 0;
      Assert.False(recArchiv.FindFirst(bsKey, 18));
      Run.Close();
    }

    [Fact]
    public void QuickSearch_FindsSuppliersInForm52_StockArticlesInForm68()
    {
      Kunde("70001", " 0", "Elektro Huber Kunde", "");
      CAdressen recLieferant = Kunde("70002", " 3", "Elektro Huber Großhandel", "");
      CVbsDialogParameters Params = new CVbsDialogParameters { m_Type = " 3", m_TypeToInsert = " 3", m_Data = m_Db.Adressen() };
      FormRun Lieferanten = new FormRun(m_Bsh, 52, Params);
      List<int> Marked = (List<int>)Lieferanten.Form.DATA.MarkedList;
      SearchTests.Tippen(Lieferanten, "huber");
      Assert.Equal(new[] { recLieferant.Recno }, Marked.ToArray());
      Lieferanten.Close();

      CStammpositionen recArt = m_Db.Stammpositionen();
      int nLager = 0;
      foreach (string bsLager in new[] { "N", "J" })
      {
        recArt.SeekTo(0);
        recArt.m_Artnr = "KABEL-" + bsLager;
        recArt.m_Bez1 = "Kabel NYM";
        recArt.m_Kzlager = bsLager;
        recArt.Insert();
        nLager = recArt.Recno;
      }
      FormRun Artikel = new FormRun(m_Bsh, 68, null);
      Artikel.Send("{\"msg\":\"onClick\",\"control\":\"Toolbar_C2005\"}");    // only stock articles
      Marked = (List<int>)Artikel.Form.DATA.MarkedList;
      SearchTests.Tippen(Artikel, "kabel");
      Assert.Equal(new[] { nLager }, Marked.ToArray());
      Artikel.Close();
    }
  }
}
