/*
 * Drives the maintenance forms the way a host does: each FormRun opens a form on the shared host
 * m_Bsh, and Send delivers the same JSON messages a client sends. Prompts for a new number read
 * the next string queued in m_Bsh.m_Inputs. Modal forms that open during a step run the handler
 * registered in m_Bsh.m_User under their form number. Options are set on the host before the step
 * that reads them. Results are checked by opening fresh records on the same tables through Create
 * and finding them by key.
 */
using System;
using System.IO;
using Xunit;

using craftsBase.Modules;
using craftsClientBase;
using craftsMgt.Database;
using dalririo.translated;
using saRecordLib;

namespace craftsTests
{
  // Maintenance of 001 (WartStamm, WartVertragMgt, forms 2700-2713), run as the hosts run it.
  [Collection("ClassicDatabase")]
  public class MaintenanceTests : FormTestBase
  {
    /// <summary>
    /// Today as dd.MM.yyyy, so the month starts at index 3: Substring(3) is "MM.yyyy", Substring(3,
    /// 3) is "MM." and Substring(3, 2) is "MM".
    /// </summary>
    static string Heute { get { return DateTime.Today.ToString("dd.MM.yyyy"); } }

    [Fact]
    public void Installation_OfObjectAndType_HasItsNextDate_ServiceOrderListed()
    {
      AddUser("Wartung");
      AddKunde("10001", "Huber GmbH");

      // form 2701: a new maintenance type, its number asked for
      FormRun Typen = new FormRun(m_Bsh, 2701, null);
      // The input is queued before the Insert because the Insert itself asks for the type's number
      // and takes it from the queue.
      m_Bsh.m_Inputs.Enqueue("HEIZUNG");
      Typen.Send("{\"msg\":\"Insert\",\"control\":\"DATA\"}");
      // The wrapper reads the form's own DATA record, so it shows whatever the form has just
      // written.
      IWartungsTypen recTyp = new CWartungsTypen(Typen.Form.DATA);
      Assert.Equal("HEIZUNG", recTyp.m_Nr);
      // The test expects a new type to start with a schedule of 12, a yearly service.
      Assert.Equal(12, recTyp.m_Turnus);

      // form 2700: a new object for the customer, then an installation of that type
      FormRun Objekte = new FormRun(m_Bsh, 2700, null);
      m_Bsh.m_Inputs.Enqueue("OBJ-1");
      Objekte.Send("{\"msg\":\"Insert\",\"control\":\"DATA\"}");
      IWartungsObjekte recObjekt = new CWartungsObjekte(Objekte.Form.DATA);
      Assert.Equal("OBJ-1", recObjekt.m_Nr);
      // Validating column 1006 with the customer number is what links the object to that customer.
      Objekte.Send("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1006\",\"data\":\"10001\"}");
      Assert.Equal("10001", recObjekt.m_KdNr);

      // The record number is copied into a local so that the handler, run later, seeks to this
      // type when form 2701 opens modally as the installation's type is asked for, and then
      // accepts it.
      int nTypRecno = recTyp.Recno;
      m_Bsh.m_User[2701] = Run => { Run.Form.DATA.SeekTo(nTypRecno); Run.Module.OnCmdAccept(); };
      // The tab is clicked first, so that the page's subform exists when the Insert is sent to it.
      Objekte.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Anlagen\"}");
      Objekte.Send("{\"msg\":\"Insert\",\"control\":\"SubForm_C2001\"}");
      // A separate record on the table, not the form's grid, so the test checks what was actually
      // stored.
      IWartungsAnlagen recAnlage = Create<CWartungsAnlagen>("WartungsAnlagen");
      recAnlage.CurrentKey = 2;
      // Key 2 starts with the object's ident as an 8-character right-aligned number; FindFirst
      // compares those 8 characters only.
      Assert.True(recAnlage.FindFirst(SystemLong(recObjekt.m_Ident), 8));
      // a yearly service in this month: due on the first of it
      Assert.Equal("01." + Heute.Substring(3), recAnlage.m_Naechste);

      // form 2706 opens on the installation (as form 2700 opens it); with option 9907 a changed
      // schedule moves the next date: every two years from next year on
      Assert.True(new WartStamm(Objekte.Module).ObjektBearbeitenEx(recObjekt.m_Ident, recAnlage.m_Ident));
      FormRun Anlage = new FormRun(m_Bsh, 2706, m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1]);
      IWartungsAnlagen Data = new CWartungsAnlagen(Anlage.Form.DATA);
      Assert.Equal(recAnlage.m_Ident, Data.m_Ident);
      // The option must be set before the validations below, since they read it when the schedule
      // changes.
      m_Bsh.SetFs99OptLong(9907, 1);
      Anlage.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Wartung\"}");
      IsaGridRecord Turnus = Anlage.Module.GetSubFormGrid(2001);
      // The grid is put on its first schedule row so that the following validations change that
      // row.
      Turnus.GoTop();
      // Column 1004 is the interval in months (24) and column 1003 the starting year (next year),
      // so the next date keeps this month but moves to next year's first.
      Anlage.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1004\",\"data\":\"24\"}");
      Anlage.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1003\",\"data\":\"" + (DateTime.Today.Year + 1) + "\"}");
      Assert.Equal("01." + Heute.Substring(3, 3) + (DateTime.Today.Year + 1), Data.m_Naechste);

      // the service order of the customer, in the order list of form 2713
      int nRecno = new WartStamm(Objekte.Module).ServiceErrichten("10001");
      IWartungsAuftraege recAuftrag = Create<CWartungsAuftraege>("WartungsAuftraege");
      Assert.True(recAuftrag.SeekTo(nRecno));
      Assert.Equal(2, recAuftrag.m_Art);
      FormRun Auftraege = new FormRun(m_Bsh, 2713, null);
      // NeedRows from the top makes the list send its first rows, and they are collected in
      // PageMessages.
      Auftraege.Send("{\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"top\"}");
      Assert.Contains(recAuftrag.m_Nr, Auftraege.PageMessages.ToString());
      Assert.Empty(Shown);
    }

    // form 2706, page Wartung, with option 9907: the yearly service moved to next month is due on the first of it
    [Fact]
    public void Form2706_ServiceMovedToNextMonth_DueOnItsFirst()
    {
      AddKunde("10001", "Huber GmbH");
      FormRun Liste = new FormRun(m_Bsh, 2713, null);
      WartStamm oWartung = new WartStamm(Liste.Module);
      IWartungsAnlagen recAnlage = AddAnlage(oWartung);
      Assert.True(oWartung.ObjektBearbeitenEx(recAnlage.m_ObjektId, recAnlage.m_Ident));
      FormRun Anlage = new FormRun(m_Bsh, 2706, m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1]);
      m_Bsh.SetFs99OptLong(9907, 1);
      Anlage.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Wartung\"}");
      Anlage.Module.GetSubFormGrid(2001).GoTop();
      // The first of this month plus one month; in December, AddMonths moves to January of the
      // next year, so the year comes from the date and not from Today.
      DateTime dtNaechste = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);
      // Column 2003 takes the month as a bare number, without a leading zero.
      Anlage.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"2003\",\"data\":\"" + dtNaechste.Month + "\"}");
      Assert.Equal(dtNaechste.ToString("dd.MM.yyyy"), new CWartungsAnlagen(Anlage.Form.DATA).m_Naechste);
    }

    // form 2706, page Meldungen: the text of a new report, typed in two lines, is kept line by line
    [Fact]
    public void Form2706_ReportTextOfTwoLines_BothLinesKept()
    {
      AddKunde("10001", "Huber GmbH");
      FormRun Liste = new FormRun(m_Bsh, 2713, null);
      WartStamm oWartung = new WartStamm(Liste.Module);
      IWartungsAnlagen recAnlage = AddAnlage(oWartung);
      Assert.True(oWartung.ObjektBearbeitenEx(recAnlage.m_ObjektId, recAnlage.m_Ident));
      FormRun Anlage = new FormRun(m_Bsh, 2706, m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1]);
      Anlage.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Meldungen\"}");
      Anlage.Send("{\"msg\":\"Insert\",\"control\":\"SubForm_C2001\"}");
      // The JSON escape gives the control a real CR LF between the two lines, and changed=1 makes
      // the focus loss count as an edit.
      Anlage.Send("{\"msg\":\"onKillFocus\",\"control\":\"SubForm_C2003\",\"changed\":\"1\",\"text\":\"Brenner verrußt\\r\\nDüse getauscht\"}");
      IWartungsMeldungen recMeldung = new CWartungsMeldungen(Anlage.Module.GetSubFormGrid(2001));
      // GetMeldungsZeilen joins the stored lines back with CR LF, so the result must equal the
      // typed text.
      Assert.Equal("Brenner verrußt\r\nDüse getauscht", oWartung.GetMeldungsZeilen(recMeldung));
    }

    [Fact]
    public void TimePage_LineOfTheFitter_GetsItsWageAmount()
    {
      AddUser("Wartung");
      AddKunde("10001", "Huber GmbH");
      IAdressen recMonteur = AddKunde("40001", "Franz Monteur", " 4");
      // The personnel number 1001 links the fitter to the time sheet below, and his gross wage of
      // 30 becomes the wage rate of a new line.
      recMonteur.m_Annr = "1001";
      recMonteur.m_BruttoLohn = 30;
      recMonteur.Update();
      // The sheet header with code KW01-1001 belongs to employee 1001, so a line made for this
      // fitter's order lands on it.
      IZeitKladdenKopf recBlatt = Create<CZeitKladdenKopf>("ZeitKladdenKopf");
      recBlatt.SeekTo(0);
      recBlatt.m_Code = "KW01-1001";
      recBlatt.m_Annr = "1001";
      recBlatt.Insert();
      // Wage type 120 pays 125 % of the rate.
      ILohnarten recLoa = Create<CLohnarten>("Lohnarten");
      recLoa.SeekTo(0);
      recLoa.m_lohnart = "120";
      recLoa.m_lohnarttxt = "Überstunden";
      recLoa.m_Prozent = 125;
      recLoa.Insert();

      // the service order for the fitter, opened in form 2710 as Main opens it
      FormRun Liste = new FormRun(m_Bsh, 2713, null);
      int nRecno = new WartStamm(Liste.Module).ServiceErrichten("10001");
      IWartungsAuftraege recAuftrag = Create<CWartungsAuftraege>("WartungsAuftraege");
      recAuftrag.SeekTo(nRecno);
      // The fitter has to be on the order before form 2710 opens, because the time page looks up
      // his sheet.
      recAuftrag.m_Monteur = "1001";
      recAuftrag.Update();
      m_Bsh.Main.WAuftragEdit(nRecno);
      FormRun Auftrag = new FormRun(m_Bsh, 2710, m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1]);

      // time page: a new line on the fitter's sheet, 2.5 hours of overtime
      Auftrag.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Zeit\"}");
      Auftrag.Send("{\"msg\":\"Insert\",\"control\":\"SubForm_C2001\"}");
      IZeitKladdenZeile recZeile = new CZeitKladdenZeile(Auftrag.Module.GetSubFormGrid(2001));
      Assert.Equal("KW01-1001", recZeile.m_Code);
      Assert.Equal(recAuftrag.m_Nr, recZeile.m_ServiceBer);
      Assert.Equal(30, recZeile.m_Lohnsatz);
      // Column 1004 takes the wage type and column 1008 the hours; the amount is worked out again
      // after each of them.
      Auftrag.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1004\",\"data\":\"120\"}");
      Auftrag.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1008\",\"data\":\"2,5\"}");
      // Refresh is needed because the form changed the row behind this wrapper.
      recZeile.Refresh();
      Assert.Equal(93.75, recZeile.m_Betrag);     // 2.5 h x 30.00 x 125 %

      // the line's own percentage goes before the wage type's; a locked line takes no input
      Auftrag.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1016\",\"data\":\"100\"}");
      recZeile.Refresh();
      Assert.Equal(75, recZeile.m_Betrag);
      recZeile.m_Gesperrt = true;
      recZeile.Update();
      // A locked line refuses the change: the hours stay 2.5 and the refusal is asked as a
      // question the host records.
      Auftrag.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1008\",\"data\":\"8\"}");
      recZeile.Refresh();
      Assert.Equal(2.5, recZeile.m_Stunden);
      Assert.Contains(m_Bsh.m_Questions, q => q.StartsWith("Die Zeile ist gesperrt."));
    }

    // form 2710: an item with 10 % discount; a new labour price or quantity, in the grid or on page Page1001,
    // gives the discount amount of the new total
    [Fact]
    public void ServiceOrderItem_NewLabourPrice_DiscountOfTheNewTotal()
    {
      AddKunde("10001", "Huber GmbH");
      FormRun Liste = new FormRun(m_Bsh, 2713, null);
      m_Bsh.Main.WAuftragEdit(new WartStamm(Liste.Module).ServiceErrichten("10001"));
      FormRun Auftrag = new FormRun(m_Bsh, 2710, m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1]);
      Auftrag.Send("{\"msg\":\"Insert\",\"control\":\"DATA\"}");
      IWartungsPosten recPosten = new CWartungsPosten(Auftrag.Form.DATA);
      // Column 1020 sets a 10 % discount and column 1016 a labour price of 250, so the discount is
      // 250 × 1 × 10 % = 25.
      Auftrag.Send("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1020\",\"data\":\"10\"}");
      Auftrag.Send("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1016\",\"data\":\"250\"}");
      recPosten.Refresh();
      Assert.Equal(25, recPosten.m_RabattEUR);
      // With a quantity of 2 in column 1007 the total is 500, so the discount becomes 50.
      Auftrag.Send("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1007\",\"data\":\"2\"}");
      recPosten.Refresh();
      Assert.Equal(50, recPosten.m_RabattEUR);
      Auftrag.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1001\"}");
      // The price typed on page Page1001 gives 300 × 2 × 10 % = 60, the same rule as in the grid.
      Auftrag.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2015\",\"text\":\"300\"}");
      recPosten.Refresh();
      Assert.Equal(60, recPosten.m_RabattEUR);
    }

    // "Neu" of form 2713: a repair order of the customer chosen in form 52; form 2710 shows the customer in its
    // toolbar and on its page Kunde; form 2700 lists, in each of its sorts, the numbered object only, not the order's
    // object without number
    [Fact]
    public void Form2713_NewRepairOrder_Form2710ShowsItsCustomer_Form2700ListsNumberedObjectsOnly()
    {
      int nKunde = AddKunde("10001", "Huber GmbH").Recno;
      // When form 52 opens modally during the Insert, this handler picks the customer and accepts.
      m_Bsh.m_User[52] = Suche => { Suche.Form.DATA.SeekTo(nKunde); Suche.Module.OnCmdAccept(); };
      FormRun Liste = new FormRun(m_Bsh, 2713, null);
      Liste.Send("{\"msg\":\"Insert\",\"control\":\"DATA\"}");
      FormRun Auftrag = new FormRun(m_Bsh, 2710, m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1]);
      Assert.Contains("10001 Huber GmbH", Auftrag.PageMessages.ToString());
      // Cleared so that the next check sees only what page Kunde sends.
      Auftrag.PageMessages.Clear();
      Auftrag.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Kunde\"}");
      Assert.Contains("Huber GmbH", Auftrag.PageMessages.ToString());
      // Both forms are closed before form 2700 is opened.
      Auftrag.Close();
      Liste.Close();
      FormRun Objekte = new FormRun(m_Bsh, 2700, null);
      m_Bsh.m_Inputs.Enqueue("OBJ-1");
      Objekte.Send("{\"msg\":\"Insert\",\"control\":\"DATA\"}");
      // Each header click switches the list to another sort; after every switch the list from the
      // top must hold the numbered object only.
      foreach (string bsSpalte in new[] { "1002", "1006", "1008" })
      {
        Objekte.Send("{\"msg\":\"onHdrClick\",\"control\":\"DATA\",\"column\":\"" + bsSpalte + "\"}");
        Objekte.Send("{\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"top\"}");
        // The grid is cast to craftsGrid to reach the rows it was sent.
        Assert.Single(((craftsGrid)Objekte.Module.DATA).Rows);
      }
    }

    [Fact]
    public void ContractBillingRun_DueContract_GetsItsInvoice()
    {
      AddKunde("10001", "Huber GmbH");
      AddLayout();
      FormRun Liste = new FormRun(m_Bsh, 2713, null);
      WartVertragMgt oMgt = new WartVertragMgt(Liste.Module);

      // a contract for the customer since January, 60.00 a month billed quarterly, nothing billed yet
      IWartungsVertraege recVertrag = Create<CWartungsVertraege>("WartungsVertraege");
      recVertrag.SeekTo(0);
      // InitVertragsRecord presets a new contract for the customer, and each field is then
      // validated as if typed; every field must be accepted.
      oMgt.InitVertragsRecord(recVertrag, "10001");
      foreach (string[] ar in new[] { new[] { "Nr", "V-1" }, new[] { "VertrArt", "H" }, new[] { "Beginn", "01.01." + DateTime.Today.Year },
                                      new[] { "AbrPeriode", "3" }, new[] { "PrPeriode", "12" }, new[] { "Menge", "1" }, new[] { "VkLohn", "60" } })
        Assert.True(oMgt.ValidateVertragsRecord(recVertrag, ar[0], ar[1], false));
      recVertrag.m_Aktiv = true;
      recVertrag.Insert();
      // An unknown billing unit such as "X" is refused.
      Assert.False(oMgt.ValidateVertragsRecord(recVertrag, "AbrUnit", "X", false));

      // the row the selection puts into the billing table for the contract (the selection itself
      // is T-SQL, which the stand-in answers empty)
      string bsStichtag = "15.02." + DateTime.Today.Year;
      // The table is emptied so that the run bills only the row written here.
      oMgt.Clear_tempWartungsAbrechnung();
      ItempWartungsAbrechnung recWA = Create<CtempWartungsAbrechnung>("tempWartungsAbrechnung");
      recWA.SeekTo(0);
      recWA.m_Ident = recVertrag.m_Ident;
      recWA.m_Nr = recVertrag.m_Nr;
      recWA.m_KdNr = recVertrag.m_KdNr;
      recWA.m_RechnAn = recVertrag.m_KdNr;
      recWA.m_Periode = recVertrag.m_AbrUnit;
      // With a start on 01.01, quarterly billing and a reference date of 15.02, the contract is
      // billed for 3 periods, from its start up to 31.03.
      recWA.m_Perioden = oMgt.Calc_AbzurPerioden(recVertrag, bsStichtag);
      recWA.m_VonDatum = oMgt.Calc_AbzurAb(recVertrag, bsStichtag);
      recWA.m_BisDatum = oMgt.Calc_AbzurBis(recVertrag, bsStichtag);
      recWA.m_Menge = recVertrag.m_Menge;
      recWA.m_VkLohn = recVertrag.m_VkLohn;
      recWA.m_Ktxt = "Wartung Heizung";
      recWA.Insert();
      Assert.Equal(3, recWA.m_Perioden);
      Assert.Equal("31.03." + DateTime.Today.Year, recWA.m_BisDatum);

      // The run makes an invoice for each row and sets the contract's billed-up-to date; 3 months
      // × 60.00 gives a net of 180.
      oMgt.Run_tempWartungsAbrechnung(bsStichtag);
      IBelege recRechnung = Create<CBelege>("Belegverzeichnis");
      recRechnung.CurrentKey = 5;
      // Key 5 is the customer number padded to 15 characters followed by the document kind " 1",
      // 17 characters in all.
      Assert.True(recRechnung.FindFirst("10001          " + " 1", 17));
      Assert.Equal(180.0, recRechnung.m_NETTO);      // a quarter at 60.00 a month
      recVertrag.Refresh();
      Assert.Equal("31.03." + DateTime.Today.Year, recVertrag.m_AbgerBis);
      Assert.Empty(Shown);
    }

    // object of the customer with one installation of a yearly service this month; returns it
    IWartungsAnlagen AddAnlage(WartStamm oWartung)
    {
      // Each answer is queued just before the call that asks for that number: first the object's,
      // then the type's.
      m_Bsh.m_Inputs.Enqueue("OBJ-1");
      IWartungsObjekte recObjekt = Create<CWartungsObjekte>("WartungsObjekte");
      // Each Init method returns the record number of the record it makes; SeekTo is asserted so
      // that a 0 or a missing record fails here.
      Assert.True(recObjekt.SeekTo(oWartung.InitNewObjektRec("10001", true)));
      IWartungsTypen recTyp = Create<CWartungsTypen>("WartungsTypen");
      m_Bsh.m_Inputs.Enqueue("HEIZUNG");
      Assert.True(recTyp.SeekTo(oWartung.InitNewTypenRec(true)));
      IWartungsAnlagen recAnlage = Create<CWartungsAnlagen>("WartungsAnlagen");
      Assert.True(recAnlage.SeekTo(oWartung.InitNewAnlagenRec(recObjekt.m_Ident, recTyp)));
      return recAnlage;
    }

    [Fact]
    public void ServiceOrder_OneOpenPerInstallation_DoneAndClosed_NextServiceAYearOn()
    {
      AddKunde("10001", "Huber GmbH");
      FormRun Liste = new FormRun(m_Bsh, 2713, null);
      WartStamm oWartung = new WartStamm(Liste.Module);
      IWartungsAnlagen recAnlage = AddAnlage(oWartung);

      // a maintenance order from a new report; a second one is refused while the first is open
      IWartungsAuftraege recAuftrag = Create<CWartungsAuftraege>("WartungsAuftraege");
      // The 1 passed here is asserted to give an order with status 1; a second order for the same
      // installation returns 0 while the first is open.
      Assert.True(recAuftrag.SeekTo(oWartung.AuftragErrichtenEinzel(recAnlage.m_Ident, 1)));
      Assert.Equal(1, recAuftrag.m_Status);
      Assert.Equal(0, oWartung.AuftragErrichtenEinzel(recAnlage.m_Ident, 2));
      Assert.Contains(m_Bsh.m_Questions, q => q.StartsWith("Für diese Anlage besteht bereits der offene Auftrag " + recAuftrag.m_Nr));
      recAnlage.Refresh();
      // The installation is marked as having an open order.
      Assert.True(recAnlage.m_Vorgemerkt);

      // done, then closed: the report is finished, the installation free and due again in a year
      Assert.True(oWartung.AuftragErledigt(recAuftrag.m_Ident));
      // Closing works only once; the second call returns false.
      Assert.True(oWartung.AuftragAbschlissen(recAuftrag.m_Ident));
      Assert.False(oWartung.AuftragAbschlissen(recAuftrag.m_Ident));
      recAuftrag.Refresh();
      recAnlage.Refresh();
      IWartungsMeldungen recMeldung = Create<CWartungsMeldungen>("WartungsMeldungen");
      recMeldung.CurrentKey = 3;
      // Key 3 starts with the order's ident as 8 characters, and it finds the report that the
      // order came from.
      Assert.True(recMeldung.FindFirst(SystemLong(recAuftrag.m_Ident), 8));
      Assert.Equal(3, recAuftrag.m_Status);
      Assert.Equal(5, recMeldung.m_Status);
      Assert.False(recAnlage.m_Vorgemerkt);
      Assert.Equal(Heute, recAnlage.m_Letzte);
      // After the order is closed, the last service is today and the next one is the first of this
      // month a year on.
      Assert.Equal("01." + Heute.Substring(3, 3) + (DateTime.Today.Year + 1), recAnlage.m_Naechste);
    }

    [Fact]
    public void FlatRateBilling_OfAReport_InvoicesTheFeeForThePeriodUntilTheNextBilling()
    {
      AddKunde("10001", "Huber GmbH");
      AddLayout();
      FormRun Liste = new FormRun(m_Bsh, 2713, null);
      WartStamm oWartung = new WartStamm(Liste.Module);
      IWartungsAnlagen recAnlage = AddAnlage(oWartung);
      // this month's row bills 120.00 every six months
      IWartungsTurnus recTurnus = Create<CWartungsTurnus>("WartungsTurnus");
      // This key is the installation's ident (8 characters) followed by the month "MM", 10
      // characters, so it finds this month's schedule row.
      Assert.True(recTurnus.FindFirst(SystemLong(recAnlage.m_Ident) + Heute.Substring(3, 2), 10));
      recTurnus.m_Pauschal = true;
      recTurnus.m_Pauschale = 120;
      recTurnus.m_Turnus = 6;
      recTurnus.Update();
      IWartungsMeldungen recMeldung = Create<CWartungsMeldungen>("WartungsMeldungen");
      // MeldungenErrichten returns the record number of the new report for today.
      Assert.True(recMeldung.SeekTo(oWartung.MeldungenErrichten(recAnlage.m_Ident, Heute, "")));

      craftsMgt.craftsMgtLongList oListe = new craftsMgt.craftsMgtLongList();
      // The batch takes a list of report record numbers.
      oListe.Append(recMeldung.Recno);
      m_Bsh.SetFs99OptLong(5337, 1);      // billing documents not printed when made
      oWartung.BelegErrichtenStapel(1, oListe);
      recMeldung.Refresh();
      Assert.Equal(5, recMeldung.m_Status);
      IBelege recRechnung = Create<CBelege>("Belegverzeichnis");
      recRechnung.CurrentKey = 5;
      Assert.True(recRechnung.FindFirst("10001          " + " 1", 17));
      // one line of the invoice bills the fee
      IBelPos recPos = new CBelPos(m_Bsh.CreateRecord("BELEGPOSITIONEN"));
      // Positions are keyed by the project padded to 8, the document kind and the number padded to
      // 8, 18 characters in all; the loop then walks to position 1 or runs past the end.
      Assert.True(recPos.FindFirst(recRechnung.m_PRJNR.PadRight(8) + recRechnung.m_BELEGART + recRechnung.m_BELEGNR.PadRight(8), 18));
      while (recPos.Recno > 0 && recPos.m_PosNr != "1")
        recPos.GoNext();
      Assert.Equal(120.0, recPos.m_Vk2Lohn);
      Assert.Equal(1.0, recPos.m_Menge);
      recAnlage.Refresh();
      // The next billing date is the first of this month plus the six-month interval, and the last
      // billing date is today.
      DateTime dtNaechste = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(6);
      Assert.Equal(dtNaechste.ToString("dd.MM.yyyy"), recAnlage.m_RechDatum);
      Assert.Equal(Heute, recAnlage.m_LRechDatum);
    }

    // Maintenance planning (2709): the filter dialog 2712 takes a latest next date; the list then shows only the
    // installations due by then.
    [Fact]
    public void Form2709_FilterFrom2712_InstallationsDueByTheDate()
    {
      int[] arRecno = new int[2];
      for (int i = 0; i < 2; i++)
      {
        IWartungsAnlagen rec = Create<CWartungsAnlagen>("WartungsAnlagen");
        rec.SeekTo(0);
        rec.m_Ident = i + 1;
        rec.m_Nr = "A" + (i + 1);
        // The first installation is due in 2 months and the second in 24; with a limit of one year
        // from today, only the first passes.
        rec.m_Naechste = DateTime.Today.AddMonths(i == 0 ? 2 : 24).ToString("dd.MM.yyyy");
        rec.Insert();
        arRecno[i] = rec.Recno;
      }
      m_Bsh.m_User[2712] = Filter =>
      {
        ItmpFilt recFilt = new CtmpFilt(Filter.Form.DATA);
        // The loop walks the filter rows until the one with ident 2 (or the end), so that the
        // validation below changes that row.
        for (Filter.Form.DATA.GoTop(); Filter.Form.DATA.Recno != 0 && recFilt.m_Ident != 2; Filter.Form.DATA.GoNext()) { }
        Filter.Send("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1003\",\"data\":\"" + DateTime.Today.AddYears(1).ToString("dd.MM.yyyy") + "\"}");
        // Accepting through PostMessage closes the dialog, and the list applies the filter by
        // marking rows.
        Filter.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdAccept\"}");
      };
      FormRun Run = new FormRun(m_Bsh, 2709, null);
      Run.Send("{\"msg\":\"onClick\",\"control\":\"Toolbar_C2003\"}");
      Assert.True(Run.Module.DATA.MarkedOnly);
      craftsMgt.saScriptLib.IsaLongList Marked = (craftsMgt.saScriptLib.IsaLongList)Run.Module.DATA.MarkedList;
      Assert.Equal(1, Marked.Count);
      Marked.CurrPos = 0;
      // The one marked row must be the first installation.
      Assert.Equal(arRecno[0], Marked.Value);
      Run.Close();
    }

    // Maintenance options (2711): the project of the maintenance documents, as typed.
    [Fact]
    public void Form2711_ProjectOfTheMaintenanceDocuments()
    {
      FormRun Run = new FormRun(m_Bsh, 2711, null);
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Eigenschaften\"}");
      Run.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"text\":\"WARTUNG\"}");
      // The value is read after Close and is expected as option 9900.
      Run.Close();
      Assert.Equal("WARTUNG", m_Bsh.GetFs99OptString(9900));
    }

    // the company's print layout, which documents are printed (spooled) with
    void AddLayout()
    {
      IBelFormHeader recLayout = Create<CBelFormHeader>("BelFormHeader");
      recLayout.SeekTo(0);
      recLayout.m_FormNr = 1;
      // Form number 1 with a page length of 60 lines.
      recLayout.m_PageLen = 60;
      recLayout.Insert();
    }

    T Create<T>(string bsTable)
    {
      // T must have a constructor that takes the record CreateRecord returns; otherwise Activator
      // throws MissingMethodException.
      return (T)Activator.CreateInstance(typeof(T), m_Bsh.CreateRecord(bsTable));
    }

    /// <summary>
    /// Right-aligns the number to 8 characters as the keys above expect, e.g. 42 becomes six spaces
    /// and "42"; longer numbers are not cut.
    /// </summary>
    static string SystemLong(int n) { return n.ToString().PadLeft(8); }
  }
}
