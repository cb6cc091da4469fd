/*
 * Each test builds a ConfirmBsh host over the data folder's database, makes form 85 the module
 * that the service classes receive, and collects ErrorDisplay info texts in the host's message
 * list. Rows are seeded directly through the record classes (addresses, VAT codes, invoices,
 * articles, layouts), one service class is called, and then records or written files are read
 * back. The constructor registers the three VAT codes for every test, and Dispose unhooks the
 * handler before the base class tears the folder down. The helpers Rechnung, Summen and Kladde
 * turn records into strings that are compared with expected lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

using calriDex;
using craftsBase.Client;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsClientBase;
using craftsMgt.Database;
using dalririo.translated;
using saRecordLib;
using zennoTro.Hybrid;

namespace craftsTests
{
  // The service modules of part 001 through their own classes, on a fresh data
  // folder: VAT totals, new documents, booking and journal export, dunning, DATANORM, goods
  // receipt from an e-invoice, print layouts.
  [Collection("ClassicDatabase")]
  public class ServicesTests : DataFolderTest
  {
    /// <summary>
    /// The host given to form 85; tests read its m_Messages and set its options through
    /// SetFs99OptLong.
    /// </summary>
    readonly ConfirmBsh m_Bsh;
    /// <summary>
    /// The module instance passed to every service class constructor in this file.
    /// </summary>
    readonly CVbsFormModule m_Form;
    /// <summary>
    /// Read once per test instance, so the dates written and the dd.MM.yyyy strings compared later
    /// all refer to the same day.
    /// </summary>
    readonly DateTime m_dtHeute = DateTime.Today;

    // The host answers every question with m_bsAnswer and keeps the messages.
    class ConfirmBsh : TestBsh
    {
      public readonly List<string> m_Messages = new List<string>();
      public string m_bsAnswer = "Yes";
      public ConfirmBsh(IsaDb22Env db, string bsWork) : base(db, bsWork) { }
      /// <summary>
      /// Only CVbsConfirmParameters get an answer; any other parameter object goes straight to the
      /// base host unchanged.
      /// </summary>
      public override void RunModalPage(CVbsFormModule ParentForm, int FormNumber, object Parameters)
      {
        CVbsConfirmParameters oConfirm = Parameters as CVbsConfirmParameters;
        if (oConfirm != null)
        {
          // Message and info are joined with a space, so an assertion can match on either part.
          m_Messages.Add(oConfirm.m_Message + " " + oConfirm.m_Info);
          oConfirm.m_Result = m_bsAnswer;
        }
        // The base host still runs after m_Result has been set, for confirm dialogs as well as for
        // any other page.
        base.RunModalPage(ParentForm, FormNumber, Parameters);
      }
    }

    // The form the modules run in has a page host without a page, for its wait count.
    class Site : ICraftsFormSite
    {
      public ICraftsForm AppForm { get { return null; } }
      public void ClosePage() { }
      public void CloseModalPage() { }
    }

    /// <summary>
    /// The headline is dropped and the text joins the confirm texts in the same list, so a Contains
    /// check on m_Messages finds either kind.
    /// </summary>
    void OnShowInfo(string bsMsg, string bsHeadLine) { m_Bsh.m_Messages.Add(bsMsg); }

    public ServicesTests()
    {
      // The host must exist before the form instance, which is created with it.
      m_Bsh = new ConfirmBsh(m_Db, m_bsWork);
      m_Form = FormInstance.CreateInstance(85, m_Bsh);
      // The helper object is not kept; only m_Form is used afterwards.
      new CraftsFormHelper(m_Form, null, new Site(), "services", "Test");
      // Hooked only after m_Bsh is assigned, because the handler writes into its message list.
      ErrorDisplay.ShowInfoHandler += OnShowInfo;

      // VAT codes: 19 % and 7 % in the standard group, reverse charge (§13b) in its own group
      MwstKz("001", "STD", "S", 19, "8400", "1776");
      // The fifth and sixth arguments reappear in the journal as revenue account 8300 and VAT
      // account 1771 for the 7 % line (see Kladde in the booking test).
      MwstKz("002", "STD", "AA", 7, "8300", "1771");
      // Same code "001" as the 19 % rate but in group 13B, with rate 0 and no VAT account; a
      // reverse-charge invoice totals in category AE.
      MwstKz("001", "13B", "AE", 0, "8337", "");
    }

    public override void Dispose()
    {
      // The event is static, so it is unhooked first; otherwise later tests would keep adding
      // texts to this disposed host.
      ErrorDisplay.ShowInfoHandler -= OnShowInfo;
      base.Dispose();
    }

    /// <summary>
    /// bsTyp " 0" is used for customers and " 3" for suppliers here. In the BelegInit test, the
    /// terms string "3.00142101" yields a discount rate of 3, 14 discount days and 21 days net.
    /// </summary>
    void Adresse(string bsNr, string bsTyp, string bsName, string bsKonto, string bsSkontoTole, string bsLkz = "", string bsUstId = "")
    {
      CAdressen rec = m_Db.Adressen();
      // Every insert in this file starts from SeekTo(0) before its fields are set.
      rec.SeekTo(0);
      rec.m_DESTDEBNR = bsNr;
      rec.m_DESTTYP = bsTyp;
      rec.m_Name1 = bsName;
      rec.m_FibuKonto = bsKonto;
      rec.m_SkontoTole = bsSkontoTole;
      rec.m_LkzImport = bsLkz;
      rec.m_UstId1 = bsUstId;
      rec.Insert();
    }

    // An invoice of customer K1 dated dtDatum: root position with material 1000 and labour 500,
    // of which 1000 at 19 % and 500 at 7 %, and the VAT position after it; with b13b the customer
    // is liable for the tax and the amounts carry no booking group.
    CBelege Rechnung(string bsPrjNr, string bsNr, DateTime dtDatum, bool b13b = false)
    {
      // For reverse charge the amounts carry no booking group, so the calculation falls to the 13B
      // group.
      string bsGrp = b13b ? "" : "STD";
      // The amounts are 1000 under code 001 and 500 under code 002, at a rate of 19. With b13b
      // both amounts go under code 001 and the rate is 0.
      CBelege rec = FormTestBase.Rechnung(m_Db, bsPrjNr, bsNr, dtDatum, 1000, 500, b13b ? 0 : 19,
        Tuple.Create("001", bsGrp, 1000.0), Tuple.Create(b13b ? "001" : "002", bsGrp, 500.0));
      rec.m_KDNR = "K1";
      // This is the same text that BelegInit writes for a reverse-charge customer.
      rec.m_RES4NG2 = b13b ? "§13b UStG." : "";
      // KDNR and RES4NG2 are set after FormTestBase.Rechnung returned the record, so they must be
      // written back.
      rec.Update();
      return rec;
    }

    // The VAT summaries of a document: area and category with net and VAT.
    List<string> Summen(CBelege recBel)
    {
      List<string> arSummen = new List<string>();
      CBelegMwstSummen rec = m_Db.BelegMwstSummen();
      rec.CurrentKey = 0;
      // The key is the project padded to 8, a 2-character type and an 8-character number, for
      // example "P1      " + " 1" + "       1", which is 18 characters, the length passed to
      // FindFirst.
      string bsKey = recBel.m_PRJNR.PadRight(8) + recBel.m_BELEGART + recBel.m_BELEGNR;
      // FindFirst matches on a prefix, so the loop also checks project and number. b is reset from
      // Recno after each GoNext, so the loop ends on the last row.
      for (bool b = rec.FindFirst(bsKey, 18); b && rec.m_BelNr == recBel.m_BELEGNR && rec.m_PrjNr == recBel.m_PRJNR; rec.GoNext(), b = rec.Recno != 0)
        arSummen.Add(rec.m_Bereich + "/" + rec.m_MWStKateg.Trim() + " " + rec.m_Netto + " " + rec.m_MWSt);
      return arSummen;
    }

    [Fact]
    public void MwstSummen_TwoRatesAndReverseCharge()
    {
      CBelege recBel = Rechnung("P1", "1", m_dtHeute);
      BelegMwstSummenCalc oCalc = new BelegMwstSummenCalc(m_Form);
      Assert.True(oCalc.CalculateMwst(recBel), oCalc.GetErrorMessage());
      // 500 at 7 % gives 35 and 1000 at 19 % gives 190, so the net is 1500, the VAT 225 and the
      // gross 1725.
      Assert.Equal(new[] { "G/AA 500 35", "G/S 1000 190" }, Summen(recBel));
      Assert.Equal(1500, recBel.m_NETTO);
      Assert.Equal(225, recBel.m_MWST);
      Assert.Equal(1725, recBel.m_BRUTTO);

      // §13b: without a booking group the reverse-charge group applies, no VAT is charged
      CBelege rec13b = Rechnung("P1", "2", m_dtHeute, true);
      Assert.True(oCalc.CalculateMwst(rec13b));
      // Both amounts land in one AE summary: net 1500, VAT 0, and the gross equals the net.
      Assert.Equal(new[] { "G/AE 1500 0" }, Summen(rec13b));
      Assert.Equal(1500, rec13b.m_BRUTTO);

      // a booked document is locked
      rec13b.m_VERBUCHT = true;
      rec13b.Update();
      // After m_VERBUCHT is set, the calculation is refused and its error text contains
      // "gesperrt".
      Assert.False(oCalc.CalculateMwst(rec13b));
      Assert.Contains("gesperrt", oCalc.GetErrorMessage());
    }

    [Fact]
    public void BelegInit_ProjectAndInvoiceFromCustomerTerms()
    {
      Adresse("K1", " 0", "Bauherr Müller", "10001", "3.001421" + "0" + "1");
      Adresse("K2", " 0", "Bau GmbH", "10002", "0.000030" + "1" + "1");
      BelegInit oInit = new BelegInit(m_Form);

      IBelege recPrj = oInit.CreateProjekt("P7", "K1");
      Assert.Equal(" 0", recPrj.m_BELEGART);
      Assert.Equal("P7", recPrj.m_BELEGNR);
      Assert.Equal("Bauherr Müller", recPrj.m_NAME1);
      Assert.Equal(3, recPrj.m_SKONTOSATZ);
      Assert.Equal(14, recPrj.m_SKONTOTAGE);
      Assert.Equal(21, recPrj.m_FAELLTAGE);
      // A second header with the same project number is refused with null.
      Assert.Null(oInit.CreateProjekt("P7", "K1"));            // one header per project

      // invoices count on in their number range; a reverse-charge customer gets no VAT rate
      IBelege recRe1 = oInit.CreateRechnung(0, "P7", "K1");
      IBelege recRe2 = oInit.CreateRechnung(0, "P7", "K2");
      Assert.Equal("       1", recRe1.m_BELEGNR);
      Assert.Equal("       2", recRe2.m_BELEGNR);
      Assert.Equal("Rechnung", recRe1.m_BELARTTEXT);
      Assert.Equal("10001", recRe1.m_DEBKONTO);
      Assert.Equal("§13b UStG.", recRe2.m_RES4NG2);
      Assert.Equal(0, recRe2.m_MWSTSATZ);
      Assert.Equal(31, recRe2.m_EGRUMAT);

      // a number that is taken is refused, in any project for invoices
      Assert.Null(oInit.CreateRechnung(2, "P7", "K1"));
      Assert.False(oInit.TestBelegNummer("P8", " 1", "1"));
      Assert.True(oInit.TestBelegNummer("P8", " 8", "1"));
      IBelege recMahn = oInit.CreateMahnung(0, "P7", "K1");
      // Dunning letters get document type "22".
      Assert.Equal("22", recMahn.m_BELEGART);
    }

    // The journal lines of a code: account, amount, VAT, VAT account, counter-account, joined,
    // export flag.
    List<string> Kladde(string bsCode)
    {
      List<string> arZeilen = new List<string>();
      CKladdenZeile rec = m_Db.KladdenZeile();
      rec.CurrentKey = 0;
      // The code is padded to the 20-character key. A line reads account, amount, VAT, VAT
      // account, counter-account, joined and export flag.
      for (bool b = rec.FindFirst(bsCode.PadRight(20), 20); b && rec.Recno != 0 && rec.m_Code == bsCode; rec.GoNext())
        arZeilen.Add(rec.m_Kto + " " + rec.m_Betrag + " " + rec.m_MWSt + " " + rec.m_KtoUSt + " " + rec.m_GK_Kto + " " + rec.m_Joined + " " + rec.m_VkzExport);
      return arZeilen;
    }

    [Fact]
    public void InKladdeVerbuchen_PostedToLedger_ExportedAsAscii_DatevRefused()
    {
      CBelege recBel = Rechnung("P1", "1", m_dtHeute);
      // Booking needs the document's VAT totals, which the calculation stores.
      Assert.True(new BelegMwstSummenCalc(m_Form).CalculateMwst(recBel));     // saved with its totals
      BelBuch oBuch = new BelBuch(m_Form);
      Assert.True(oBuch.InKladdeVerbuchen(recBel.Recno, true, true));
      recBel.Refresh();
      Assert.True(recBel.m_VERBUCHT);
      Assert.Equal("1", recBel.m_PHASE);
      // The second call returns false because the document is now marked booked.
      Assert.False(oBuch.InKladdeVerbuchen(recBel.Recno, true, true));   // booked once only

      // one line per VAT rate, revenue against the debtor; the second joined to the first
      Assert.Equal(new[] { "8300 -535 -35 1771 10001 False 1", "8400 -1190 -190 1776 10001 True 1" }, Kladde("BELEGSTAPEL"));
      // posted directly: one transaction, debit and credit even
      CBuchungszeilen recBuch = m_Db.Buchungszeilen();
      List<string> arBuch = new List<string>();
      for (recBuch.GoTop(); recBuch.Recno != 0; recBuch.GoNext())
        arBuch.Add(recBuch.m_TransNo + " " + recBuch.m_Typ + recBuch.m_Konto + " " + recBuch.m_Soll + " " + recBuch.m_Haben);
      // Sorted before comparing. Debtor debits 1190 + 535 and credits 35 + 190 + 500 + 1000 both
      // sum to 1725, all in transaction 00000001.
      Assert.Equal(new[] { "00000001 P10001 1190 0", "00000001 P10001 535 0", "00000001 S1771 0 35", "00000001 S1776 0 190",
        "00000001 S8300 0 500", "00000001 S8400 0 1000" }, arBuch.OrderBy(x => x));
      // the payment tracking took the invoice
      CZahlBelege recZahl = m_Db.ZahlBelege();
      // The 18-character key is "P1" padded to 8, type " 1" and number "       1".
      Assert.True(recZahl.FindFirst("P1       1       1", 18));
      Assert.Equal(1725, recZahl.m_Brutto);

      // DATEV needs the licence: refused, nothing exported
      m_Bsh.SetFs99OptLong(6100, 8);
      Assert.True(new BelBuch(m_Form).T3FibuExport("BELEGSTAPEL"));
      Assert.Contains(m_Bsh.m_Messages, x => x.StartsWith("Dieses Modul erfordert eine Lizenz."));
      Assert.All(Kladde("BELEGSTAPEL"), x => Assert.EndsWith(" 1", x));

      // ASCII (HWP 2.4): per line the debtor, the revenue and the VAT record, 513 characters each
      m_Bsh.SetFs99OptLong(6100, 0);
      Assert.True(new BelBuch(m_Form).T3FibuExport("BELEGSTAPEL"));
      string[] arSaetze = File.ReadAllLines(m_Bsh.Main.GetExportPath() + "HWPFBS.DAT", Encoding.GetEncoding(850));
      // Two journal lines with three records each make 6 records.
      Assert.Equal(6, arSaetze.Length);
      Assert.All(arSaetze, x => Assert.Equal(513, x.Length));
      // Fixed columns: the document key at 0 (18 characters), the account at 28, and the amount at
      // 63 (14 characters, comma decimal).
      Assert.Equal("P1       1       1", arSaetze[0].Substring(0, 18));
      Assert.Equal("        10001   ", arSaetze[0].Substring(28, 16));         // debit: the debtor
      Assert.Equal("535,00", arSaetze[0].Substring(63, 14).Trim());
      Assert.Equal("8300    ", arSaetze[1].Substring(28, 8));                 // credit: revenue
      Assert.Equal("500,00", arSaetze[1].Substring(63, 14).Trim());
      Assert.Equal("1771    ", arSaetze[2].Substring(28, 8));
      Assert.Equal("35,00", arSaetze[2].Substring(63, 14).Trim());
      // After a successful ASCII export every line's export flag changes from 1 to 2.
      Assert.All(Kladde("BELEGSTAPEL"), x => Assert.EndsWith(" 2", x));
    }

    [Fact]
    public void Mahnwesen_NextLevelWaitsItsDays_PaidAndClosed()
    {
      Adresse("K1", " 0", "Bauherr Müller", "10001", "");
      // an invoice 60 days old, due after 14 days, taken into the payment tracking and dunned today
      // (form 890's run, AccountingTests): it stands at level 2 from today
      CBelege recBel = Rechnung("P1", "1", m_dtHeute.AddDays(-60));
      Assert.True(new BelegMwstSummenCalc(m_Form).CalculateMwst(recBel));
      Assert.True(new BelBuch(m_Form).MahnwesenAktualisieren(recBel, false, false));
      CZahlBelege recZahl = m_Db.ZahlBelege();
      Assert.True(recZahl.FindFirst("P1       1       1", 18));
      // Level 2 and a dunning date of today are set by hand, so the next level's waiting time
      // starts today.
      recZahl.m_MahnStufe = 2;
      recZahl.m_FDatum = m_dtHeute.ToString("dd.MM.yyyy");
      recZahl.Update();

      // The temp table built from tmpmahn.STR gets the alias tmpMahnAktuell, the name
      // MahnlisteBearbeiten is given.
      m_Bsh.ChangeTableAlias(m_Bsh.OpenTempTable(m_Bsh.Main.GetFoxPath() + "tmpmahn.STR"), "tmpMahnAktuell");
      CtmpMahn recListe = new CtmpMahn(m_Bsh.CreateRecord("tmpMahnAktuell"));
      // The list entry uses the invoice key with type " 1" and the number padded to 8.
      Action Vormerken = () => { recListe.SeekTo(0); recListe.m_PRJNR = "P1"; recListe.m_BELART = " 1"; recListe.m_BELNR = "       1"; recListe.Insert(); };
      Mahnwesen oMahn = new Mahnwesen(m_Form);

      // level 2 waits 14 days: the invoice leaves the list
      Vormerken();
      // Level 2 waits 14 days from today's dunning date, so processing returns false.
      Assert.False(oMahn.MahnlisteBearbeiten("tmpMahnAktuell"));

      // a part payment and the rest as discount: paid, then closed
      oMahn.SetDestKto("1200");
      // 1700 of the 1725 gross is paid into account 1200, leaving 25 open, so Bereinigen then
      // returns false.
      Assert.NotEqual(0, oMahn.BetragEinzahlen("P1", "1", "1", null, 1700));
      Assert.True(oMahn.BezahlteSummeBerechnen("P1", "1", "1"));
      Assert.False(oMahn.Bereinigen(m_dtHeute.ToString("dd.MM.yyyy")));
      // The remaining 25 as discount brings the paid sum to 1725, after which Bereinigen closes
      // the entry with status "G".
      Assert.NotEqual(0, oMahn.SkontoEinzahlen("P1", "1", "1", null, 25));
      Assert.True(oMahn.BezahlteSummeBerechnen("P1", "1", "1"));
      recBel.Refresh();
      Assert.Equal(1725, recBel.m_BEZAHLT);
      Assert.True(oMahn.Bereinigen(m_dtHeute.ToString("dd.MM.yyyy")));
      recZahl.Refresh();
      Assert.Equal("G", recZahl.m_Status);
    }

    [Fact]
    public void DatanormExport_ArticlesOfTheSupplier()
    {
      // The supplier's code "GN" is what selects its articles; the "XX" article is left out of the
      // export.
      Adresse("L1", " 3", "Großhandel Nord", "70001", "", "GN");
      foreach (string bsLkz in new[] { "GN", "XX" })
      {
        CStammpositionen rec = m_Db.Stammpositionen();
        rec.SeekTo(0);
        rec.m_Lkz = bsLkz;
        rec.m_Artnr = "4711";
        rec.m_Bez1 = "Kupferrohr 15 mm";
        // The semicolon becomes a comma in the output, where ";" separates fields.
        rec.m_Bez2 = "hart; 5 m";
        // 12.5 is written as 1250 and a discount of 10 as 1000, two implied decimals. Wargru
        // "RG1WG1" is split into RG1 on the A line and WG1 on the B line.
        rec.m_Bruttoek = 12.5;
        rec.m_Rabgru = "R1";
        rec.m_Wargru = "RG1WG1";
        rec.m_Rabatt1 = 10;
        rec.Insert();
      }
      CAdressen recDest = m_Db.Adressen();
      Assert.True(recDest.FindFirst("L1", 2));
      string bsFile = m_Bsh.Main.GetExportPath() + "DATANORM.001";
      Assert.True(new DatanormExport(m_Form).RunExport(bsFile, recDest));

      string[] arZeilen = File.ReadAllLines(bsFile, Encoding.GetEncoding(850));
      // The header line starts with "V", the date as ddMMyy and the supplier name.
      Assert.StartsWith("V " + m_dtHeute.ToString("ddMMyy") + "Großhandel Nord", arZeilen[0]);
      Assert.Equal(new[] {
        "S;;000;allgemeine Hauptwarengruppe;;;",
        "A;N;4711;00;Kupferrohr 15 mm;hart, 5 m;1;0;;1250;R1;RG1;;",
        "B;N;4711;;;;;;;;;WG1;;;;;",
        "P;A;4711;1;1250;1;1000;;;;;" }, arZeilen.Skip(1));         // the other supplier's article stays out
    }

    /// <summary>
    /// The supplier's VAT ID matches the address in the receipt test. Article 4711 exists in the
    /// master data and 9999 does not. The payable amount is 22.50 × 1.19 = 26.775, rounded to
    /// 26.78.
    /// </summary>
    const string Ubl = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Invoice xmlns=""urn:oasis:names:specification:ubl:schema:xsd:Invoice-2""
  xmlns:cac=""urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2""
  xmlns:cbc=""urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"">
  <cbc:ID>RE-2024-17</cbc:ID>
  <cbc:IssueDate>2024-03-01</cbc:IssueDate>
  <cbc:DueDate>2024-03-31</cbc:DueDate>
  <cac:AccountingSupplierParty><cac:Party><cac:PartyTaxScheme><cbc:CompanyID>DE123456789</cbc:CompanyID>
    <cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:PartyTaxScheme></cac:Party></cac:AccountingSupplierParty>
  <cac:LegalMonetaryTotal><cbc:PayableAmount currencyID=""EUR"">26.78</cbc:PayableAmount></cac:LegalMonetaryTotal>
  <cac:InvoiceLine><cbc:ID>1</cbc:ID><cbc:InvoicedQuantity unitCode=""MTR"">10</cbc:InvoicedQuantity>
    <cbc:LineExtensionAmount currencyID=""EUR"">12.50</cbc:LineExtensionAmount>
    <cac:Item><cbc:Name>Kupferrohr</cbc:Name><cac:SellersItemIdentification><cbc:ID>4711</cbc:ID></cac:SellersItemIdentification>
      <cac:ClassifiedTaxCategory><cbc:ID>S</cbc:ID><cbc:Percent>19</cbc:Percent></cac:ClassifiedTaxCategory></cac:Item>
    <cac:Price><cbc:PriceAmount currencyID=""EUR"">1.25</cbc:PriceAmount></cac:Price></cac:InvoiceLine>
  <cac:InvoiceLine><cbc:ID>2</cbc:ID><cbc:InvoicedQuantity unitCode=""HUR"">2</cbc:InvoicedQuantity>
    <cbc:LineExtensionAmount currencyID=""EUR"">10.00</cbc:LineExtensionAmount>
    <cac:Item><cbc:Name>Anfahrt</cbc:Name><cac:SellersItemIdentification><cbc:ID>9999</cbc:ID></cac:SellersItemIdentification>
      <cac:ClassifiedTaxCategory><cbc:ID>S</cbc:ID><cbc:Percent>19</cbc:Percent></cac:ClassifiedTaxCategory></cac:Item>
    <cac:Price><cbc:PriceAmount currencyID=""EUR"">5.00</cbc:PriceAmount></cac:Price></cac:InvoiceLine>
</Invoice>";

    [Fact]
    public void LagerEin_GoodsReceiptFromUblInvoice()
    {
      // The seventh argument is the VAT ID by which the supplier is found.
      Adresse("L1", " 3", "Großhandel Nord", "70001", "", "GN", "DE123456789");
      CStammpositionen recArt = m_Db.Stammpositionen();
      recArt.SeekTo(0);
      recArt.m_Lkz = "GN";
      recArt.m_Artnr = "4711";
      // Only Lkz and Artnr are set; they are all the matching of article 4711 is given.
      recArt.Insert();
      // purchases at 19 %: stock account for articles of the master data, else the expense account
      CRechnungsEingangsSchema recSchema = m_Db.RechnungsEingangsSchema();
      recSchema.SeekTo(0);
      // Rule for 19 % purchases: 3980 for articles from the master data, 3400 otherwise.
      recSchema.m_Code = "STD";
      recSchema.m_VatCode = "S19";
      recSchema.m_EKto = "3400";
      recSchema.m_LKto = "3980";
      recSchema.Insert();
      string bsFile = m_Bsh.Main.GetWorkDir() + "rechnung.xml";
      File.WriteAllText(bsFile, Ubl);

      // Returns the header's Recno, 0 if no receipt was created.
      int nRecno = new LagerEin(m_Form).CreateBelegFromFile(bsFile, false);
      Assert.NotEqual(0, nRecno);
      CLagerEinKopf recKopf = m_Db.LagerEinKopf();
      Assert.True(recKopf.SeekTo(nRecno));
      Assert.Equal("L1", recKopf.m_AdrNr);                     // the supplier found by its VAT ID
      Assert.Equal("70001", recKopf.m_KredKto);
      Assert.Equal("RE-2024-17", recKopf.m_ExtBelnr);
      Assert.Equal(26.78, recKopf.m_SummeExt);
      CLagerEinPos recPos = m_Db.LagerEinPos();
      List<string> arPos = new List<string>();
      // The position key is "Z" plus the receipt number padded left to 8, 9 characters in all.
      for (bool b = recPos.FindFirst("Z" + recKopf.m_BelNr.ToString().PadLeft(8), 9); b && recPos.Recno != 0 && recPos.m_BelNr == recKopf.m_BelNr; recPos.GoNext())
        arPos.Add(recPos.m_Artnr + " " + recPos.m_Menge + " " + recPos.m_NettoGes + " " + recPos.m_LgKto);
      // The Replace makes the expected 12.5 follow the current culture's decimal separator, as the
      // concatenation in the loop does.
      Assert.Equal(new[] { "4711 10 12,5 3980", "9999 2 10 3400" }.Select(x => x.Replace("12,5", 12.5.ToString())), arPos);
      // the invoice file stays with the receipt as its processed attachment
      CBelegAnhang recAnhang = m_Db.BelegAnhang();
      // The attachment key is " TAGLOHN" (8), type "41" and the receipt number padded to 8, 18
      // characters in all.
      Assert.True(recAnhang.FindFirst(" TAGLOHN41" + recKopf.m_BelNr.ToString().PadLeft(8), 18));
      Assert.Equal(2, recAnhang.m_ContType);
    }

    [Fact]
    public void FormImpExp_LayoutExportedAndImportedAsNewForm()
    {
      // Layout 5 gets two line types, KOPF and POSITION, each with one field at X 20.
      CBelFormHeader recKopf = m_Db.BelFormHeader();
      recKopf.SeekTo(0);
      recKopf.m_FormNr = 5;
      recKopf.m_FormName = "Rechnung klassisch";
      recKopf.Insert();
      foreach (int nLfd in new[] { 1, 2 })
      {
        CBelFormLineTypes recTyp = m_Db.BelFormLineTypes();
        recTyp.SeekTo(0);
        recTyp.m_FormNr = 5;
        recTyp.m_LfdNr = nLfd;
        recTyp.m_ZeilenTyp = nLfd == 1 ? "KOPF" : "POSITION";
        recTyp.m_TypGruppe = "STANDARD";
        recTyp.Insert();
        CBelFormLineData recData = m_Db.BelFormLineData();
        recData.SeekTo(0);
        recData.m_FormNr = 5;
        recData.m_LfdNr = nLfd;
        recData.m_SubNr = 1;
        recData.m_Field = nLfd == 1 ? "BELEGNR" : "KTXT1";
        recData.m_X = "20";
        recData.Insert();
      }
      FormImpExp oImpExp = new FormImpExp(m_Form);
      string bsFile = m_Bsh.Main.GetWorkDir() + "rechnung.xml";
      Assert.True(oImpExp.FormularExport(5, bsFile));
      // No form 6 exists, so the export fails and the file from form 5 stays in place for the
      // import.
      Assert.False(oImpExp.FormularExport(6, bsFile));           // no such form

      IBelFormHeader recNeu = oImpExp.FormularImport(6, bsFile);
      Assert.Equal("Rechnung klassisch", recNeu.m_FormName);
      CBelFormLineTypes recTypen = m_Db.BelFormLineTypes();
      // Key 1 starts with the form number padded to 8, as in "       6".
      recTypen.CurrentKey = 1;
      List<string> arTypen = new List<string>();
      for (bool b = recTypen.FindFirst("       6", 8); b && recTypen.Recno != 0 && recTypen.m_FormNr == 6; recTypen.GoNext())
        arTypen.Add(recTypen.m_LfdNr + " " + recTypen.m_ZeilenTyp);
      // Line numbers are renumbered on import: 1 becomes 100 and 2 becomes 200.
      Assert.Equal(new[] { "100 KOPF", "200 POSITION" }, arTypen);   // renumbered in steps of 100
      CBelFormLineData recZeile = m_Db.BelFormLineData();
      // The key is the form number and the line number, each padded to 8.
      Assert.True(recZeile.FindFirst("       6     200", 16));
      Assert.Equal("KTXT1", recZeile.m_Field);
      Assert.Equal("20", recZeile.m_X);

      // a file that is no layout is refused
      File.WriteAllText(bsFile, "<Kunde><Name>Müller</Name></Kunde>");
      // An XML file without a layout returns null, and the message arrives through OnShowInfo.
      Assert.Null(oImpExp.FormularImport(7, bsFile));
      Assert.Contains("Das ist keine gültige Formulardatei. ", m_Bsh.m_Messages);
    }
  }
}
