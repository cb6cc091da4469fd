using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

using craftsBase.Client;
using craftsBase.Modules;
using craftsMgt.Database;
using dalririo.translated;
using saRecordLib;
using zennoTro.Hybrid;

namespace craftsTests
{
  // The exchange formats of a document: GAEB DA XML out and back in, GAEB 2000 through the
  // GAEB file dialog, REB measurement, ÖNORM A2063/B2063, the tender with its bidders and the
  // XRechnung of an invoice. The database is a fresh data folder with the definitions of bin/sql.
  [Collection("ClassicDatabase")]
  public class ExchangeFormatTests : DataFolderTest
  {
    readonly AustauschBsh m_Bsh;
    readonly CVbsFormModule m_Form;

    public ExchangeFormatTests()
    {
      m_Bsh = new AustauschBsh(m_Db, m_bsConnect, m_bsWork);
      m_Form = new FormRun(m_Bsh, 85, null).Module;
      Assert.True(new calriDex.Revised.telvoViaStartup(m_Bsh).OnStartMandant(false));
      // the company's VAT key 001: 19 %, standard rate (S) in e-invoices
      CMwstKennzeichen recKz = MwstKz("001", "", "1", 19);
      recKz.m_CodeXRng = "S";
      recKz.Update();
    }

    public override void Dispose()
    {
      // modules save what they still hold when they are finalized (the tender): before the data
      // folder closes
      GC.Collect();
      GC.WaitForPendingFinalizers();
      base.Dispose();
    }

    // The user of the dialogs (FormBsh) who also saves files under m_SaveAs; the session names the
    // data folder, where the long texts lie.
    class AustauschBsh : FormBsh
    {
      public string m_SaveAs = "";
      public AustauschBsh(IsaDb22Env db, string bsConnect, string bsWork) : base(db, bsWork, bsConnect) { }
      public override string AskSaveFileName(CVbsFormModule ParentForm, string cDefName, string cDefExt) { return m_SaveAs; }
    }

    string Datei(string bsName)
    {
      m_Bsh.m_SaveAs = Path.Combine(m_bsRoot, bsName);
      return m_Bsh.m_SaveAs;
    }

    // A document of project P1 for customer K1 with 19 % VAT.
    string NeuerBeleg(string bsBelArt, string bsBelNr)
    {
      IBelege rec = new CBelege(m_Db.CreateRecord("Belegverzeichnis"));
      rec.SeekTo(0);
      rec.o_PRJNR = "P1";
      rec.o_BELEGART = bsBelArt;
      rec.o_BELEGNR = bsBelNr;
      rec.o_KDNR = "K1";
      rec.o_TAG = "01";
      rec.o_MONAT = "03";
      rec.o_JAHR = "2025";
      rec.o_PHASE = "0 ";
      rec.o_MITTLOHN = 1.0;
      rec.o_MWSTSATZ = 19.0;
      rec.o_TITEL = true;
      rec.o_OZMASKE = "01.01.010";
      rec.Insert();
      return CVbsBase.KeyStr("P1", 8) + CVbsBase.KeyStr(bsBelArt, 2) + CVbsBase.KeyStr(bsBelNr, 8);
    }

    TmpBelMain Laden(string bsKey)
    {
      TmpBelMain oBel = new TmpBelMain(m_Form);
      oBel.bUIEnabled = false;
      Assert.True(oBel.BelegLadenExEx(bsKey, null, "", false, false));
      return oBel;
    }

    // Group "Rohbau" with the subgroup "Mauerarbeiten" and its positions "Mauerwerk" (4 m² at
    // 25.00) and "Putz" (10 m² at 12.50); OZ 01.01.010, as an ÖNORM LV needs two group levels.
    TmpBelMain LV(string bsBelArt, string bsBelNr)
    {
      TmpBelMain oBel = Laden(NeuerBeleg(bsBelArt, bsBelNr));
      oBel.oOzCalc.ResetAll();
      oBel.oOzCalc.AddTitel(2, true, 2);
      oBel.oOzCalc.AddTitel(2, true, 2);
      oBel.oOzCalc.AddPosition(3, true, 2);
      IBelPos rGruppe = oBel.CreateChildTitel(oBel.LVRoot());
      oBel.SetPosText(rGruppe, "Rohbau");
      IBelPos rTitel = oBel.CreateChildTitel(rGruppe);
      oBel.SetPosText(rTitel, "Mauerarbeiten");
      IBelPos rPos = oBel.CreateChildPosition(rTitel);
      Position(oBel, rPos, "Mauerwerk", 4.0, 25.0);
      Position(oBel, oBel.CreateNextPosition(rPos), "Putz", 10.0, 12.5);
      oBel.RenumberChilds(oBel.LVRoot());
      oBel.AllesNeuSummieren();
      return oBel;
    }

    static void Position(TmpBelMain oBel, IBelPos rPos, string bsText, double dMenge, double dPreis)
    {
      oBel.SetPosText(rPos, bsText);
      rPos.o_Menge = dMenge;
      rPos.o_Me = "m²";
      rPos.o_Brutto = dPreis;
      rPos.o_EkMat = dPreis;
      ((IsaRecord)rPos).Update();
      oBel.CalcPosition(rPos, true, true, true, true);
    }

    // OZ, text and quantity of every title and position, in tree order.
    static List<string> Baum(TmpBelMain oBel, IBelPos rParent, List<string> aZeilen = null)
    {
      aZeilen = aZeilen ?? new List<string>();
      for (IBelPos r = oBel.GetFirstChild(rParent); !oBel.SYSTEM.IsEmpty(r); r = oBel.GetNextSibling(r))
      {
        if (r.m_SatzArt != (int)SaetzeArten.satzUTitel && r.m_SatzArt != (int)SaetzeArten.satzNTe)
          continue;
        aZeilen.Add(r.m_PosNr.Trim() + " " + r.m_Ktxt1 + " " + r.m_Menge.ToString("0.00") + " " + r.m_Me);
        Baum(oBel, r, aZeilen);
      }
      return aZeilen;
    }

    [Fact]
    public void GaebXml_ExportUndImportInNeuenBeleg()
    {
      TmpBelMain oBel = LV(" 8", "1");
      List<string> aOrg = Baum(oBel, oBel.LVRoot());
      Assert.Equal(4, aOrg.Count);

      // GSave8x hands DP 83 to the GAEB DA XML writer, which shows the file in the GAEB dialog
      string bsX83 = "";
      m_Bsh.m_User[231] = Run => bsX83 = (string)((fm000231_code)Run.Module).Source_Page1001_C2004();
      Assert.True(oBel.ExportGaebEx(null, 83, true));
      XmlDocument oDoc = new XmlDocument();
      oDoc.Load(bsX83);
      Assert.Equal("http://www.gaeb.de/GAEB_DA_XML/DA83/3.3", oDoc.DocumentElement.NamespaceURI);

      TmpBelMain oNeu = Laden(NeuerBeleg(" 8", "2"));
      Assert.True(oNeu.ReplaceFromGaeb(bsX83));
      Assert.Equal(aOrg, Baum(oNeu, oNeu.LVRoot()));
      Assert.Equal(83, oNeu.mVorlauf.m_GAEBPHASE);
      Assert.Empty(m_Shown);
    }

    [Fact]
    public void GaebXml_OhneAwardInfo_ImportInNeuenBeleg()
    {
      TmpBelMain oBel = LV(" 8", "1");
      List<string> aOrg = Baum(oBel, oBel.LVRoot());
      string bsX83 = "";
      m_Bsh.m_User[231] = Run => bsX83 = (string)((fm000231_code)Run.Module).Source_Page1001_C2004();
      Assert.True(oBel.ExportGaebEx(null, 83, true));
      // a file of another program whose award has no AwardInfo
      XmlDocument oDoc = new XmlDocument();
      oDoc.Load(bsX83);
      XmlNode xAwardInfo = oDoc.GetElementsByTagName("AwardInfo")[0];
      xAwardInfo.ParentNode.RemoveChild(xAwardInfo);
      oDoc.Save(bsX83);

      TmpBelMain oNeu = Laden(NeuerBeleg(" 8", "2"));
      Assert.True(oNeu.ReplaceFromGaeb(bsX83));
      Assert.Equal(aOrg, Baum(oNeu, oNeu.LVRoot()));
    }

    [Fact]
    public void Gaeb2000_AusDemGaebDialogUndZurueck()
    {
      TmpBelMain oBel = LV(" 8", "1");
      List<string> aOrg = Baum(oBel, oBel.LVRoot());

      // in the GAEB dialog the user saves the exported LV as GAEB 2000
      string bsP83 = Datei("lv.p83");
      m_Bsh.m_User[231] = Run => ((fm000231_code)Run.Module).OnClick_Page1001_C2003();
      Assert.True(oBel.ExportGaebEx(null, 83, true));
      string[] aZeilen = File.ReadAllLines(bsP83, System.Text.Encoding.GetEncoding(850));
      Assert.Equal("#begin[GAEB]", aZeilen[0]);
      Assert.Contains(aZeilen, bs => bs.Contains("Mauerwerk"));

      TmpBelMain oNeu = Laden(NeuerBeleg(" 8", "2"));
      Assert.True(oNeu.ReplaceFromGaeb(bsP83));
      Assert.Equal(aOrg, Baum(oNeu, oNeu.LVRoot()));
    }

    [Fact]
    public void Reb_AufmassDerPositionenAlsD11()
    {
      TmpBelMain oBel = LV(" 8", "1");
      // measurement 1 of the document, as the editor's measurement list creates it
      IBelAufmasse recAm = new CBelAufmasse(m_Db.CreateRecord("BelAufmasse"));
      recAm.SeekTo(0);
      recAm.o_PrjNr = "P1";
      recAm.o_BelArt = " 8";
      recAm.o_BelNr = "1";
      recAm.o_AmNr = 1;
      recAm.o_Bez1 = "Aufmaß Nr. 1";
      recAm.Insert();
      oBel.InitMassInput();
      IBelPos rPos = oBel.GetFirstChild(oBel.GetFirstChild(oBel.GetFirstChild(oBel.LVRoot())));
      Assert.True(oBel.MengeInAufmassSpeichern(rPos, 4.0));
      Assert.True(oBel.MengeInAufmassSpeichern(oBel.GetNextSibling(rPos), 10.0));

      // format 11 asks for the next sheet number and writes REB 23.003 from sheet 1 on
      string bsD11 = Datei("aufmass.d11");
      m_Bsh.m_Inputs.Enqueue("1");
      Assert.True(oBel.ExportGaebEx(null, 11, true));
      string[] aZeilen = File.ReadAllLines(bsD11, System.Text.Encoding.GetEncoding(850));
      Assert.Equal(4, aZeilen.Length);
      Assert.All(aZeilen, bs => Assert.Equal(80, bs.Length));
      Assert.StartsWith("00        23.0032009", aZeilen[0]);
      // a sum line of each position: OZ, the quantity as formula and the sheet address
      Assert.Matches("^110101010   Z {16}914,000= +0001A2 +$", aZeilen[1]);
      Assert.Matches("^110101020   Z {16}9110,000= +0001B2 +$", aZeilen[2]);
      Assert.StartsWith("99", aZeilen[3]);

      // what was exported once is not written again
      m_Bsh.m_Inputs.Enqueue("2");
      Assert.True(oBel.ExportGaebEx(null, 11, true));
      Assert.Equal(2, File.ReadAllLines(bsD11).Length);
    }

    [Fact]
    public void Oenorm_A2063UndB2063()
    {
      TmpBelMain oBel = LV(" 8", "1");

      // A2063 (XML): group, subgroup and their positions with quantity, unit and prices
      string bsOnlv = Datei("lv.onlv");
      new on2011out(m_Form).Ausgabe(null, oBel, true, false, "onlv", "angebots-lv");
      XmlDocument oDoc = new XmlDocument();
      oDoc.Load(bsOnlv);
      XmlNamespaceManager ns = new XmlNamespaceManager(oDoc.NameTable);
      ns.AddNamespace("on", "http://www.oenorm.at/schema/A2063/2009-06-01");
      List<string> aPos = new List<string>();
      foreach (XmlNode x in oDoc.SelectNodes("//on:lg[@nr='01']//on:ulg[@nr='01']//on:pos-eigenschaften", ns))
        aPos.Add(string.Join(" ", new[] { "stichwort", "einheit", "lvmenge", "pospreis" }.Select(bs => x.SelectSingleNode("on:" + bs, ns).InnerText)));
      Assert.Equal(new[] { "Mauerwerk m² 4.00 100.00", "Putz m² 10.00 125.00" }, aPos);
      Assert.Equal("225.00", oDoc.SelectSingleNode("//on:lv-summe/on:summe/on:gesamt", ns).InnerText);

      // B2063 (text, 88 characters a line): item lines, price lines, the subtotal of the subgroup
      // filled in afterwards and the closing line with the line count
      string bsDta = Datei("lv.dta");
      new onb2063out(m_Form).Ausgabe(null, oBel, true);
      string[] aZeilen = File.ReadAllLines(bsDta, System.Text.Encoding.GetEncoding(850));
      Assert.All(aZeilen, bs => Assert.Equal(88, bs.Length));
      Assert.Contains("010110      N      Mauerwerk" + new string(' ', 34) + "        400m²", aZeilen.Select(bs => bs.Substring(0, 75)));
      Assert.Equal("       10000", aZeilen.Single(bs => bs.StartsWith("010110      SJ")).Substring(67, 12));
      Assert.Equal("       22500", aZeilen.Single(bs => bs.StartsWith("0101        T1")).Substring(67, 12));
      Assert.Equal(aZeilen.Length.ToString("D12"), aZeilen.Last().Substring(19, 12));
    }

    [Fact]
    public void Oenorm_A2063Abrechnung_FormelnAllerBlaetterEinerPosition()
    {
      TmpBelMain oBel = LV(" 8", "1");
      IBelAufmasse recAm = new CBelAufmasse(m_Db.CreateRecord("BelAufmasse"));
      recAm.SeekTo(0);
      recAm.o_PrjNr = "P1";
      recAm.o_BelArt = " 8";
      recAm.o_BelNr = "1";
      recAm.o_AmNr = 1;
      recAm.Insert();
      oBel.InitMassInput();
      // the first position is measured on sheet 1 and on sheet 2
      IBelPos rPos = oBel.GetFirstChild(oBel.GetFirstChild(oBel.GetFirstChild(oBel.LVRoot())));
      oBel.mMassInput.m_Blatt = "1";
      Assert.True(oBel.MengeInAufmassSpeichern(rPos, 1.5));
      oBel.mMassInput.m_Blatt = "2";
      Assert.True(oBel.MengeInAufmassSpeichern(rPos, 2.5));

      // the quantity calculation of the invoice carries the formula of each sheet
      string bsOnre = Datei("lv.onre");
      new on2011out(m_Form).Ausgabe(null, oBel, true, true, "onre", "abrechnungs-lv");
      XmlDocument oDoc = new XmlDocument();
      oDoc.Load(bsOnre);
      XmlNode xPos = oDoc.SelectSingleNode("//*[local-name()='mengenberechnung']//*[local-name()='p']");
      Assert.Equal(2, xPos.SelectNodes("*[local-name()='berechnung']/*[local-name()='a']").Count);
    }

    [Fact]
    public void Bietervergleich_ZweiBieterZuschlagUndEinkauf()
    {
      TmpBelMain oBel = LV(" 8", "1");
      IBelPos rGruppe = oBel.GetFirstChild(oBel.LVRoot());
      IBelPos rTitel = oBel.GetFirstChild(rGruppe);
      IBelPos rPos = oBel.GetFirstChild(rTitel);

      // a new tender takes the number after option 5070 and four bidders
      m_Bsh.SetFs99OptString(5070, "A000");
      Tender_vbs oTender = new Tender_vbs(m_Form);
      Assert.True(oTender.OpenByBeleg(oBel, true));
      Assert.Equal("A001", oTender.GetTenderNo().Trim());
      Assert.Equal("Bieter 2", oTender.GetTendererName(2));
      Assert.True(oTender.ValidateField(rPos, "BtrEP_A", 24.0));
      Assert.True(oTender.ValidateField(rPos, "BtrEP_B", 22.5));
      Assert.False(oTender.ValidateField(rPos, "BtrEP_X", 1.0));
      Assert.Equal("90,00", oTender.CalcField(rPos, "BtrPreis_B"));

      // the marked positions go to bidder 2, whose prices become the purchase prices
      foreach (IBelPos r in new[] { rGruppe, rTitel, rPos })
      {
        r.o_Marked = true;
        ((IsaRecord)r).Update();
      }
      oBel.BezuschlageTender(oTender, 2);
      Assert.Equal(90.0, oTender.GetZuschlagsPreis(rPos));
      Assert.Equal(4.0, oTender.GetZuschlagsMenge(rPos));
      oBel.TenderPreiseAlsEk(oTender);
      rPos.Refresh();
      Assert.Equal(22.5, rPos.m_EkMat, 2);
      oTender.Save();

      // saved with the document's tender: opened again without creating it
      Tender_vbs oWieder = new Tender_vbs(m_Form);
      Assert.True(oWieder.OpenByBeleg(oBel, false));
      Assert.Equal(90.0, oWieder.GetZuschlagsPreis(rPos));
      Assert.False(new Tender_vbs(m_Form).OpenByBeleg(LV(" 8", "2"), false));
    }

    [Fact]
    public void Bietervergleich_ZweimalGespeichert_EinPreisJeBieter()
    {
      TmpBelMain oBel = LV(" 8", "1");
      IBelPos rPos = oBel.GetFirstChild(oBel.GetFirstChild(oBel.GetFirstChild(oBel.LVRoot())));
      m_Bsh.SetFs99OptString(5070, "A000");
      Tender_vbs oTender = new Tender_vbs(m_Form);
      Assert.True(oTender.OpenByBeleg(oBel, true));
      Assert.True(oTender.ValidateField(rPos, "BtrEP_A", 24.0));
      oTender.Save();
      // the user corrects the price of the same bidder and saves again
      Assert.True(oTender.ValidateField(rPos, "BtrEP_A", 23.0));
      oTender.Save();

      ITenderPrice rec = new CTenderPrice(m_Db.CreateRecord("TenderPrice"));
      rec.CurrentKey = 1;
      Assert.True(rec.FindFirst(CVbsBase.KeyStr("A001", 20) + CVbsBase.KeyStr(rPos.m_RefKey, 6), 26));
      Assert.Equal(23.0, rec.m_UP, 2);
      rec.GoNext();
      Assert.False(rec.Recno != 0 && rec.m_PosRefKey == rPos.m_RefKey && rec.m_Tenderer == 1);
    }

    [Fact]
    public void Bietervergleich_GaebPreiseAufGespeichertenBieter()
    {
      TmpBelMain oBel = LV(" 8", "1");
      IBelPos rPos = oBel.GetFirstChild(oBel.GetFirstChild(oBel.GetFirstChild(oBel.LVRoot())));
      m_Bsh.SetFs99OptString(5070, "A000");
      Tender_vbs oTender = new Tender_vbs(m_Form);
      Assert.True(oTender.OpenByBeleg(oBel, true));
      Assert.True(oTender.ValidateField(rPos, "BtrEP_A", 24.0));
      oTender.Save();

      // the bidder's GAEB file, read into the import table, gives 21.00 for the position
      IsaRecord rGaeb = m_Bsh.CreateRecord(m_Bsh.OpenTempTable(m_Bsh.Main.GetFoxPath() + "TMPGP8X.STR"));
      ItmpGAEBImport recGaeb = new CtmpGAEBImport(rGaeb);
      recGaeb.SeekTo(0);
      recGaeb.m_Menge = 4;
      recGaeb.m_EP = 21;
      recGaeb.Insert();
      Tender_vbs oWieder = new Tender_vbs(m_Form);
      Assert.True(oWieder.OpenByBeleg(oBel, false));
      oWieder.SetGaebPriceData(rPos, rGaeb, 1);
      Assert.True(oWieder.NeedToSave());
      oWieder.Save();

      ITenderPrice rec = new CTenderPrice(m_Db.CreateRecord("TenderPrice"));
      rec.CurrentKey = 1;
      Assert.True(rec.FindFirst(CVbsBase.KeyStr("A001", 20) + CVbsBase.KeyStr(rPos.m_RefKey, 6), 26));
      Assert.Equal(21.0, rec.m_UP, 2);
    }

    [Fact]
    public void Bietervergleich_PreisdetailMitArtikelJe100()
    {
      // an article bought at 250.00 per 100 pieces
      CStammpositionen recArt = m_Db.Stammpositionen();
      recArt.SeekTo(0);
      recArt.m_Lkz = "01";
      recArt.m_Artnr = "4711";
      recArt.m_Bez1 = "Schraube";
      recArt.m_Ekmat = 250;
      recArt.m_Gebinde = 1;
      recArt.m_Pe = 3;
      recArt.Insert();

      TmpBelMain oBel = LV(" 8", "1");
      IBelPos rPos = oBel.GetFirstChild(oBel.GetFirstChild(oBel.GetFirstChild(oBel.LVRoot())));
      m_Bsh.SetFs99OptString(5070, "A000");
      Tender_vbs oTender = new Tender_vbs(m_Form);
      Assert.True(oTender.OpenByBeleg(oBel, true));
      // the bidder prices page: a detail line of bidder 1 with 40 pieces of the article
      IsaRecord rDetail = m_Bsh.CreateRecord("TempTenderPriceDetail");
      rDetail.SeekTo(((IsaRecord)oTender.AddPriceDetail(rPos, 1)).Recno);
      Assert.Equal(2, oTender.ValidatePriceDetailField(rPos, rDetail, "RequQty", 40.0));
      Assert.Equal(1, oTender.ValidatePriceDetailField(rPos, rDetail, "Lkz", "01"));
      Assert.Equal(2, oTender.ValidatePriceDetailField(rPos, rDetail, "Artnr", "4711"));

      ITenderPriceDetail recDetail = new CTenderPriceDetail(rDetail);
      Assert.Equal(100.0, recDetail.m_PriceUnit, 3);
      Assert.Equal(250.0, recDetail.m_Price, 2);
      Assert.Equal(100.0, recDetail.m_RequAmount, 2);
    }

    [Fact]
    public void XRechnung_EinerRechnung()
    {
      // customer K1 with a salutation: the document's address takes it from the master record
      IAdressen recKd = new CAdressen(m_Db.CreateRecord("Adressstamm"));
      recKd.SeekTo(0);
      recKd.m_DESTTYP = " 0";
      recKd.m_DESTDEBNR = "K1";
      recKd.m_Anrede = "Firma";
      recKd.m_Name1 = "Bäckerei Sonnenschein GmbH";
      recKd.Insert();
      TmpBelMain oBel = LV(" 1", "4711");
      oBel.mVorlauf.o_EDocType = "XRECHNUNG";
      oBel.UpdateVorlauf();
      m_Bsh.SetFs99OptLong(30001, 1);    // the e-invoice disclaimer is accepted

      string bsXml = Datei("rechnung.xml");
      Assert.True(oBel.ExportXRechnung(null));
      XmlDocument oDoc = new XmlDocument();
      oDoc.Load(bsXml);
      XmlNamespaceManager ns = new XmlNamespaceManager(oDoc.NameTable);
      ns.AddNamespace("u", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
      ns.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
      ns.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
      Func<string, string> Wert = bsPfad => oDoc.SelectSingleNode(bsPfad, ns).InnerText;
      Assert.Equal("4711", Wert("/u:Invoice/cbc:ID"));
      Assert.Equal("2025-03-01", Wert("/u:Invoice/cbc:IssueDate"));
      Assert.Equal("Firma Bäckerei Sonnenschein GmbH", Wert("//cac:AccountingCustomerParty//cac:PartyName/cbc:Name"));
      Assert.Equal("225.00", Wert("//cac:LegalMonetaryTotal/cbc:LineExtensionAmount"));
      Assert.Equal("267.75", Wert("//cac:LegalMonetaryTotal/cbc:TaxInclusiveAmount"));
      Assert.Equal("267.75", Wert("//cac:LegalMonetaryTotal/cbc:PayableAmount"));
      Assert.Equal("42.75", Wert("/u:Invoice/cac:TaxTotal/cbc:TaxAmount"));
      XmlNodeList aMwst = oDoc.SelectNodes("//cac:TaxSubtotal", ns);
      Assert.Equal(1, aMwst.Count);
      Assert.Equal("225.00 42.75 S 19.00", string.Join(" ", aMwst[0].SelectNodes(".//cbc:TaxableAmount|.//cbc:TaxAmount|.//cac:TaxCategory/cbc:ID|.//cac:TaxCategory/cbc:Percent", ns).Cast<XmlNode>().Select(x => x.InnerText)));
      Assert.Equal(new[] { "Mauerwerk", "Putz" }, oDoc.SelectNodes("//cac:InvoiceLine/cac:Item/cbc:Name", ns).Cast<XmlNode>().Select(x => x.InnerText));
      Assert.NotEqual("", oBel.mVorlaufEx.m_StampXml);

      // an offer is no document of the e-invoice type
      TmpBelMain oAngebot = LV(" 8", "2");
      oAngebot.mVorlauf.o_EDocType = "XRECHNUNG";
      string bsAngebot = Datei("angebot.xml");
      Assert.False(oAngebot.ExportXRechnung(null));
      Assert.False(File.Exists(bsAngebot));
      Assert.Contains(m_Bsh.m_Questions, bs => bs.Contains("ist nicht auf Belegart 8 anwendbar"));
    }
  }
}
