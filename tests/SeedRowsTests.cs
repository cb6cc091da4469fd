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
  // document types (Belegarten), the day-wage project " TAGLOHN", the print layout (BelForm*), the
  // calculation groups and the dunning plan "00". No test inserts rows of these tables itself.
  [Collection("ClassicDatabase")]
  public class SeedRowsTests : FormTestBase
  {
    readonly DateTime m_dtHeute = DateTime.Today;

    public SeedRowsTests()
    {
      ((TestSession)m_Bsh.ThreadData.SessionData).m_bsConnect = "Data Source=" + Path.Combine(m_bsRoot, "daten");
      AddUser("Rng_Neu");
      // the company's VAT: rate 1 (form 104) and its VAT code of the default booking group
      m_Bsh.SetFs99OptDouble(7003, 19);
      CMwstKennzeichen recKz = m_Db.MwstKennzeichen();
      recKz.SeekTo(0);
      recKz.m_KzMwst = "001";
      recKz.m_AbYMD = "20070101";
      recKz.m_MWStKateg = "S";
      recKz.m_Satz = 19;
      recKz.Insert();
      IAdressen rec = new CAdressen(m_Bsh.CreateRecord("Adressstamm"));
      rec.SeekTo(0);
      rec.m_DESTTYP = " 0";
      rec.m_DESTDEBNR = "10001";
      rec.m_Name1 = "Huber GmbH";
      rec.m_Strasse = "Hauptstraße 1";
      rec.m_Plz = "12345";
      rec.m_Ort = "Musterstadt";
      rec.Insert();
      // the spool folder beside the work folder takes the print files
      Directory.CreateDirectory(Path.Combine(m_bsRoot, "spool"));
    }

    // An invoice for customer 10001 as the list of invoices (73, type 1) makes it with form 23; the
    // editor the list opens on it.
    FormRun NeueRechnung()
    {
      m_Bsh.m_User[23] = Run =>
      {
        Run.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2013\",\"text\":\"10001\"}");
        Run.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdAccept\"}");
      };
      CVbsDialogParameters Liste = new CVbsDialogParameters();
      Liste.m_BelegArt = " 1";
      FormRun Rechnungen = new FormRun(m_Bsh, 73, Liste);
      Rechnungen.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdInsert\"}");
      Assert.Equal(4000, m_Bsh.m_Opened[m_Bsh.m_Opened.Count - 1]);
      Rechnungen.Close();
      return new FormRun(m_Bsh, 4000, m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1]);
    }

    [Fact]
    public void Rechnung_TaglohnProjekt_ElektronischesDokumentUndDruckdatei()
    {
      FormRun Editor = NeueRechnung();
      TmpBelMain oBel = (TmpBelMain)((dynamic)Editor.Module).oBTree;
      // the new document belongs to the day-wage project and its type is an invoice
      Assert.Equal(" TAGLOHN", oBel.mVorlauf.m_PRJNR);
      Assert.Equal("Rechnung", oBel.mVorlauf.m_BELARTTEXT.Trim());
      Assert.Equal(1, oBel.mVorlauf.m_EGRUMAT);

      // the print menu offers the electronic document; Belegdruck writes the print file
      m_Bsh.m_MenuChoices.Enqueue(101);
      Editor.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdPrint\"}");
      Assert.Contains("893 Elektronisches Dokument;", m_Bsh.m_Menus[m_Bsh.m_Menus.Count - 1]);
      string[] arDateien = Directory.GetFiles(Path.Combine(m_bsRoot, "spool"), "*.spl");
      Assert.Single(arDateien);
      string bsDruck = File.ReadAllText(arDateien[0]);
      Assert.StartsWith("STARTJOB Rechnung Nr. ", bsDruck);
      Assert.Contains("STARTPAGE", bsDruck);
      Assert.Contains("Data:Huber GmbH", bsDruck);                  // the address in the page header
      Assert.Contains("Data:Nettobetrag", bsDruck);
      Assert.Contains("ENDJOB", bsDruck);
      Editor.Close();
    }

    [Fact]
    public void Form104_KalkulationsgruppeAngelegt_ArtikelBekommtSie()
    {
      FormRun Run = new FormRun(m_Bsh, 104, null);
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1007\"}");
      Run.Send("{\"msg\":\"Insert\",\"control\":\"SubForm_C2001\"}");
      CKalkulationsgruppen recKg = m_Db.Kalkulationsgruppen();
      Assert.True(recKg.FindFirst("16", 2));
      Run.Close();
    }

    [Fact]
    public void Mahnwesen_UeberfaelligeRechnung_Mahnung()
    {
      // an invoice of the day-wage project, 60 days old, due after 14 days, in the payment tracking
      FormRun Start = new FormRun(m_Bsh, 85, null);
      IBelege recBel = new BelegInit(Start.Module).CreateRechnung(0, "", "10001");
      DateTime dt = m_dtHeute.AddDays(-60);
      recBel.o_TAG = dt.ToString("dd");
      recBel.o_MONAT = dt.ToString("MM");
      recBel.o_JAHR = dt.ToString("yyyy");
      recBel.o_FAELLTAGE = 14;
      recBel.o_NETTO = 100.0;
      recBel.o_MWST = 19.0;
      recBel.o_BRUTTO = 119.0;
      ((IsaRecord)recBel).Update();
      Assert.True(new BelBuch(Start.Module).MahnwesenAktualisieren(recBel, false, false));

      // the dunning run along plan "00": a reminder of the project, the invoice on level 2
      m_Bsh.ChangeTableAlias(m_Bsh.OpenTempTable(m_Bsh.Main.GetFoxPath() + "tmpmahn.STR"), "tmpMahnAktuell");
      CtmpMahn recListe = new CtmpMahn(m_Bsh.CreateRecord("tmpMahnAktuell"));
      recListe.SeekTo(0);
      recListe.m_PRJNR = recBel.m_PRJNR;
      recListe.m_BELART = recBel.m_BELEGART;
      recListe.m_BELNR = recBel.m_BELEGNR;
      recListe.Insert();
      Mahnwesen oMahn = new Mahnwesen(Start.Module);
      Assert.True(oMahn.MahnlisteBearbeiten("tmpMahnAktuell"));
      Assert.True(oMahn.MahnlisteMahnen("tmpMahnAktuell"));
      CBelege recMahn = m_Db.Belege();
      recMahn.CurrentKey = 2;
      Assert.True(recMahn.FindFirst("22", 2));
      Assert.Equal(" TAGLOHN", recMahn.m_PRJNR);
      Assert.Equal("Mahnung", recMahn.m_BELARTTEXT.Trim());
      Assert.Equal(119.0, recMahn.m_BRUTTO, 2);
      CZahlBelege recZahl = m_Db.ZahlBelege();
      Assert.True(recZahl.FindFirst(recBel.m_PRJNR + recBel.m_BELEGART + recBel.m_BELEGNR, 18));
      Assert.Equal(2, recZahl.m_MahnStufe);
      Start.Close();
    }
  }
}
