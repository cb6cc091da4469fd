using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Xunit;

using craftsBase.Message;
using craftsBase.Modules;
using craftsClientBase;
using craftsMgt;
using craftsMgt.Database;
using dalririo.translated;
using DemoCompany;
using saRecordLib;
using saXmlHtmlParser.Json;
using zennoTro.Hybrid;

namespace craftsTests
{
  // The jobs a new user does on the demo company as DemoCompany sets it up: an invoice at 19 % and
  // 7 % posted and paid, a repair order with its technician and a time line, the document history,
  // a grid layout of this computer, the quick search of suppliers and stock articles.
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

    // typing in a search box: the form's timer posts the search, the host hands it on
    static void Tippen(FormRun Run, string bsControl, string bsText)
    {
      Run.Send(FormRun.Msg("onChange", bsControl, ",\"text\":\"" + bsText + "\""));
      JsonStructure msg = null;
      for (int i = 0; i < 200 && (msg = VbsMessageStack.GetAppMessage(Run.Id)) == null; i++)
        Thread.Sleep(10);
      if (msg != null)
        Run.Send(msg.AsJson());
    }

    // An invoice of customer 10001 as the document editor saves it: 500,00 at 19 % (code 001) and
    // 250,00 at 7 % (code 002) of the default booking group, and the VAT position.
    CBelege Rechnung()
    {
      CBelege rec = m_Db.Belege();
      rec.SeekTo(0);
      rec.m_PRJNR = "P1";
      rec.m_BELEGART = " 1";
      rec.m_BELEGNR = "       1";
      rec.m_KDNR = "10001";
      rec.m_NAME1 = "Bauherr Müller";
      rec.m_BELARTTEXT = "Rechnung";
      rec.m_PHASE = "0 ";
      rec.m_ZUVERBUCH = true;
      rec.m_MAHNENJN = true;
      rec.m_DEBKONTO = "10001";
      rec.m_FAELLTAGE = 14;
      rec.m_TAG = DateTime.Today.ToString("dd");
      rec.m_MONAT = DateTime.Today.ToString("MM");
      rec.m_JAHR = DateTime.Today.ToString("yyyy");
      rec.Insert();
      CBelKopfExt recExt = m_Db.BelKopfExt();
      recExt.SeekTo(0);
      recExt.m_PrjNr = rec.m_PRJNR;
      recExt.m_BelArt = rec.m_BELEGART;
      recExt.m_BelNr = rec.m_BELEGNR;
      recExt.m_RWegRoot = 2;
      recExt.Insert();
      foreach (int nSatzArt in new[] { 1, 12 })
      {
        CBelPos recPos = m_Db.BelPos();
        recPos.SeekTo(0);
        recPos.m_PrjNr = rec.m_PRJNR;
        recPos.m_BelArt = rec.m_BELEGART;
        recPos.m_BelNr = rec.m_BELEGNR;
        recPos.m_RefKey = recPos.m_LfdNr = nSatzArt == 1 ? "000001" : "000002";
        recPos.m_ParentRef = "000000";
        recPos.m_SatzArt = nSatzArt;
        recPos.m_VkMat = nSatzArt == 1 ? 750 : 0;
        recPos.Insert();
      }
      foreach (var Anteil in new[] { Tuple.Create("001", 500.0), Tuple.Create("002", 250.0) })
      {
        CBelPosMwstSplit recSplit = m_Db.BelPosMwstSplit();
        recSplit.SeekTo(0);
        recSplit.m_PrjNr = rec.m_PRJNR;
        recSplit.m_BelArt = rec.m_BELEGART;
        recSplit.m_BelNr = rec.m_BELEGNR;
        recSplit.m_RefKey = "000001";
        recSplit.m_Bereich = "C";
        recSplit.m_KzMwst = Anteil.Item1;
        recSplit.m_Betrag = Anteil.Item2;
        recSplit.Insert();
      }
      return rec;
    }

    [Fact]
    public void Invoice19And7_VatPerRate_PostedWithRevenueAndVatAccounts_PaidToTheBank()
    {
      CBelege recBel = Rechnung();
      FormRun Run = new FormRun(m_Bsh, 72, null);
      BelegMwstSummenCalc oCalc = new BelegMwstSummenCalc(Run.Module);
      Assert.True(oCalc.CalculateMwst(recBel), oCalc.GetErrorMessage());
      Assert.Equal(112.5, recBel.m_MWST, 2);          // 95,00 + 17,50
      Assert.Equal(862.5, recBel.m_BRUTTO, 2);

      // posted from the document list: per rate the debtor against revenue and VAT
      Run.SelectRow(recBel.Recno);
      m_Bsh.m_MenuChoices.Enqueue(302);
      Run.Send(FormRun.Msg("Properties", "DATA"));
      recBel.Refresh();
      Assert.True(recBel.m_VERBUCHT, string.Join(" | ", m_Bsh.m_Questions));
      CBuchungszeilen recBuch = m_Db.Buchungszeilen();
      List<string> arBuch = new List<string>();
      double nSoll = 0, nHaben = 0;
      CKontenplan recKto = m_Db.Kontenplan();
      for (recBuch.GoTop(); recBuch.Recno != 0; recBuch.GoNext())
      {
        arBuch.Add(recBuch.m_Typ + recBuch.m_Konto.Trim() + " " + recBuch.m_Soll + " " + recBuch.m_Haben);
        nSoll += recBuch.m_Soll;
        nHaben += recBuch.m_Haben;
        Assert.True(recKto.FindFirst(recBuch.m_Typ + CVbsBase.KeyStr(recBuch.m_Konto, 8), 9), recBuch.m_Konto);
      }
      Assert.Equal(new[] { "P10001 267.5 0", "P10001 595 0", "S1771 0 17.5", "S1776 0 95", "S8300 0 250", "S8400 0 500" },
        arBuch.Select(x => x.Replace(',', '.')).OrderBy(x => x));
      Assert.Equal(nSoll, nHaben, 2);
      Run.Close();

      // the payment of the open item in form 890 on its bank account (option 6204)
      Run = new FormRun(m_Bsh, 890, null);
      Assert.True(new BelBuch(Run.Module).MahnwesenAktualisieren(recBel, false, false));
      CZahlBelege recZahl = m_Db.ZahlBelege();
      Assert.True(recZahl.FindFirst("P1       1       1", 18));
      Run.Send(FormRun.Msg("NeedRows", "DATA", ",\"direction\":\"top\",\"count\":\"0\""));
      Run.SelectRow(recZahl.Recno);
      Run.Send(FormRun.Msg("onValidate", "SubForm_C2003", ",\"text\":\"862,50\""));
      Run.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdSave\"}");
      Assert.DoesNotContain(m_Bsh.m_Questions, x => x.Contains("existiert nicht"));
      recZahl.Refresh();
      Assert.Equal(862.5, recZahl.m_BezahltSum, 2);
      CZahlOp recOp = m_Db.ZahlOp();
      recOp.CurrentKey = 3;
      Assert.True(recOp.FindFirst("P1       1       1", 18));
      Assert.Equal("1200 862.50", recOp.m_FibuKtoVon.Trim() + " " + recOp.m_Betrag.ToString("0.00", CultureInfo.InvariantCulture));
      Run.Close();
    }

    [Fact]
    public void RepairOrder_TechnicianSet_TimeLineOnHisTimeSheet()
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

      // a time line of the order as form 2710's page Zeit books it: the technician's time sheet,
      // his wage rate, the wage type's percentage
      CZeitKladdenKopf recKopf = m_Db.ZeitKladdenKopf();
      recKopf.CurrentKey = 2;
      Assert.True(recKopf.FindFirst(CVbsBase.KeyStr(recAuftrag.m_Monteur, 4), 4));
      ZeitKladdenHelper oZeit = new ZeitKladdenHelper(Run.Module);
      IZeitKladdenZeile recZeile = oZeit.InsertZeitKladdenZeile(recKopf, null);
      Assert.True(oZeit.ValidateField(recKopf, recZeile, "Loa", "002"));
      Assert.True(oZeit.ValidateField(recKopf, recZeile, "Stunden", "2"));
      recZeile.Update();
      Assert.Equal("1001", recZeile.m_Annr);
      Assert.Equal(120.0, recZeile.m_Betrag, 2);      // 2 h x 48,00 x 125 %
      Run.Close();
    }

    [Fact]
    public void History_KeptOnSaveAsForm104ShowsIt_NotWhenSwitchedOff()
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
      IBelegArchiv recArchiv = new CBelegArchiv(m_Db.CreateRecord("BelegArchiv"));
      recArchiv.CurrentKey = 0;
      foreach (bool bBlob in new[] { true, false })
      {
        // option 5240, "Archiv als Blob speichern" of form 104: 0 (the default) keeps the history
        m_Bsh.SetFs99OptLong(5240, bBlob ? 0 : 1);
        TmpBelMain oBel = new TmpBelMain(Run.Module);
        oBel.bUIEnabled = false;
        Assert.True(oBel.BelegLadenExEx(bsKey, null, "", false, false));
        IBelPos rPos = oBel.CreateChildPosition(oBel.LVRoot());
        oBel.SetPosText(rPos, "Wartung");
        oBel.AllesNeuSummieren();
        oBel.BelegSpeichernEx(null, true, false);
        Assert.True(recArchiv.FindLast(bsKey, 18));
        Assert.Equal(1, recArchiv.m_LfdNr);
      }
      Run.Close();
    }

    [Fact]
    public void GridLayout_OfThisComputer_AsForm47StoresIt_IsTheGridsLayout()
    {
      // a column of form 52's grid in scope 3 under the computer name that form 47 keys it by
      CGridColumn rec = m_Db.GridColumn();
      rec.SeekTo(0);
      rec.x_FormName = "FM000052";
      rec.x_GridName = "ADRESSEN";
      rec.x_Scope = "3";
      rec.x_ScopeName = m_Bsh.Main.ComputerName.ToLowerInvariant();
      rec.x_Position = 1;
      rec.x_ColumnId = 1003;
      rec.x_Activated = true;
      rec.x_Width = 80;
      rec.x_Label = "Name dieses PCs";
      rec.Insert();
      craftsGridColumnList cols = new craftsGridColumnList();
      Assert.True(cols.Load(m_Bsh, "FM000052", "ADRESSEN", "ADRESSEN", 4));
      Assert.Equal("Name dieses PCs", Assert.Single(cols).label);
    }

    [Fact]
    public void QuickSearch_FindsSuppliersInForm52_StockArticlesInForm68()
    {
      Kunde("70001", " 0", "Elektro Huber Kunde", "");
      CAdressen recLieferant = Kunde("70002", " 3", "Elektro Huber Großhandel", "");
      CVbsDialogParameters Params = new CVbsDialogParameters { m_Type = " 3", m_TypeToInsert = " 3", m_Data = m_Db.Adressen() };
      FormRun Lieferanten = new FormRun(m_Bsh, 52, Params);
      List<int> Marked = (List<int>)Lieferanten.Form.DATA.MarkedList;
      Tippen(Lieferanten, "Toolbar_C2001", "huber");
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
      Tippen(Artikel, "Toolbar_C2001", "kabel");
      Assert.Equal(new[] { nLager }, Marked.ToArray());
      Artikel.Close();
    }
  }
}
