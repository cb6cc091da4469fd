using System;
using System.IO;
using Xunit;

using calriDex;
using craftsBase.Modules;
using craftsClientBase;
using craftsMgt.Database;
using dalririo.translated;
using saRecordLib;

namespace craftsTests
{
  // The jobs that the seed rows of a fresh data folder make run (sql/<Table>.tsv): the standard
  // document types (Belegarten), the day-wage project " TAGLOHN", the print layout (BelForm*) and the
  // calculation groups (the dunning plan "00": AccountingTests). No test inserts rows of these tables itself.
  [Collection("ClassicDatabase")]
  public class SeedRowsTests : FormTestBase
  {
    public SeedRowsTests()
    {
      ((TestSession)m_Bsh.ThreadData.SessionData).m_bsConnect = "Data Source=" + Path.Combine(m_bsRoot, "daten");
      AddUser("Rng_Neu");
      // the company's VAT: rate 1 (form 104) and its VAT code of the default booking group
      AddMwst();
      IAdressen rec = new CAdressen(m_Bsh.CreateRecord("Adressstamm"));
      rec.SeekTo(0);
      rec.m_DESTTYP = " 0";
      rec.m_DESTDEBNR = "10001";
      rec.m_Name1 = "Huber GmbH";
      rec.m_Strasse = "Hauptstraße 1";
      rec.m_Plz = "12345";
      rec.m_Ort = "Musterstadt";
      rec.m_EDocType = "XRECHNUNG";
      rec.Insert();
      // the spool folder beside the work folder takes the print files
      Directory.CreateDirectory(Path.Combine(m_bsRoot, "spool"));
    }

    [Fact]
    public void Rechnung_TaglohnProjekt_ElektronischesDokumentUndDruckdatei()
    {
      FormRun Editor = NeuerBeleg(" 1");
      TmpBelMain oBel = (TmpBelMain)((dynamic)Editor.Module).oBTree;
      // the new document belongs to the day-wage project and its type is an invoice
      Assert.Equal(" TAGLOHN", oBel.mVorlauf.m_PRJNR);
      Assert.Equal("Rechnung", oBel.mVorlauf.m_BELARTTEXT.Trim());
      Assert.Equal(1, oBel.mVorlauf.m_EGRUMAT);

      // a position of 4 units at 25.00 on the net total row (record type 1)
      Position(Editor);

      // saved, then printed: the print menu offers the electronic document; Belegdruck writes the
      // print file after the first layout (the seed layout 2)
      Editor.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdSave\"}");
      m_Bsh.m_MenuChoices.Enqueue(101);
      Editor.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdPrint\"}");
      Assert.Contains("893 Elektronisches Dokument;", m_Bsh.m_Menus[m_Bsh.m_Menus.Count - 1]);
      string[] arDateien = Directory.GetFiles(Path.Combine(m_bsRoot, "spool"), "*.spl");
      Assert.Single(arDateien);
      string bsDruck = File.ReadAllText(arDateien[0]);
      Assert.StartsWith("STARTJOB Rechnung Nr. ", bsDruck);
      Assert.Contains("STARTPAGE", bsDruck);
      Assert.Contains("Data:Huber GmbH", bsDruck);                  // the address in the page header
      Assert.Contains("Data:Mauerwerk", bsDruck);                   // the position's short text
      Assert.Contains("Data:Nettobetrag", bsDruck);
      Assert.Contains("Data:Mehrwertsteuer", bsDruck);
      Assert.Contains("Data:119,00", bsDruck);                      // the amount of the invoice
      Assert.Contains("ENDJOB", bsDruck);

      // the electronic document: the customer's format, written where the user saves it
      Assert.Equal("XRECHNUNG", oBel.mVorlauf.m_EDocType);
      string bsXml = Path.Combine(m_bsRoot, "rechnung.xml");
      m_Bsh.m_Files.Enqueue(bsXml);
      m_Bsh.SetFs99OptLong(30001, 1);    // the e-invoice disclaimer is accepted
      m_Bsh.m_MenuChoices.Enqueue(893);
      Editor.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdPrint\"}");
      Assert.Contains("<cbc:PayableAmount currencyID=\"EUR\">119.00</cbc:PayableAmount>", File.ReadAllText(bsXml));
      Editor.Close();
    }

    [Fact]
    public void Form104_KalkulationsgruppeAngelegt_ArtikelBekommtSie()
    {
      FormRun Run = new FormRun(m_Bsh, 104, null);
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1007\"}");
      // with groups 1-15 there, Neu adds group 16; the user gives it a material surcharge of 10 %
      Run.Send("{\"msg\":\"Insert\",\"control\":\"SubForm_C2001\"}");
      Run.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1002\",\"data\":\"10\"}");
      CKalkulationsgruppen recKg = m_Db.Kalkulationsgruppen();
      Assert.True(recKg.FindFirst("16", 2));
      Assert.Equal(10.0, recKg.m_VhMat, 2);
      Run.Close();

      // an article of the article form (68) takes group 16 for its material
      CStammpositionen recTeil = m_Db.Stammpositionen();
      recTeil.SeekTo(0);
      recTeil.m_Lkz = "01";
      recTeil.m_Artnr = "4711";
      recTeil.m_Bez1 = "Rohr";
      recTeil.m_Ekmat = 10;
      recTeil.m_Gebinde = 1;
      recTeil.m_Pe = 1;
      recTeil.Insert();
      FormRun Artikel = new FormRun(m_Bsh, 68, null);
      Artikel.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1002\"}");
      Artikel.PageMessages.Clear();
      Artikel.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2029\",\"text\":\"16\"}");
      Assert.Contains("10,00", Artikel.PageMessages.ToString());    // the group's material surcharge
      Artikel.Close();
      recTeil.Refresh();
      Assert.Equal(16, recTeil.m_Kgmat);
    }
  }
}
