using System;
using System.IO;
using Xunit;

using craftsBase.Modules;
using craftsClientBase;
using craftsMgt.Database;
using dalririo.translated;

namespace craftsTests
{
  // Seed rows of a fresh data folder that jobs rest on: the program default grid layouts (GridColumn)
  // of grids whose code writes cells, and form 4000's bidder pages (DlgPagesNames).
  [Collection("ClassicDatabase")]
  public class GridDefaultsTests : FormTestBase
  {
    public GridDefaultsTests()
    {
      // the grids read their layouts through the data folder's connection
      ((TestSession)m_Bsh.ThreadData.SessionData).m_bsConnect = "Data Source=" + Path.Combine(m_bsRoot, "daten");
    }

    // The column nColumn of the grid takes input (its layout enables it) and the grid's code writes
    // what the user types there.
    static void Type(FormRun Run, string bsControl, craftsGrid Grid, int nColumn, string bsText)
    {
      Assert.True(Grid.Columns.Find(c => c.number == nColumn).enabled, bsControl + " " + nColumn);
      Run.Send("{\"msg\":\"onValidate\",\"control\":\"" + bsControl + "\",\"column\":\"" + nColumn + "\",\"data\":\"" + bsText + "\"}");
    }

    // A new currency, unit, customer group and a user's right, each typed into its grid as the user
    // does: the record holds what was typed.
    [Fact]
    public void SettingsGrids_NewRowsAndRights_TakeTypedValues()
    {
      AddUser();
      m_Bsh.m_Inputs.Enqueue("CHF");
      FormRun Waehrungen = new FormRun(m_Bsh, 100, null);
      Waehrungen.Send("{\"msg\":\"Insert\",\"control\":\"DATA\"}");
      Type(Waehrungen, "DATA", (craftsGrid)Waehrungen.Form.DATA, 1003, "Schweizer Franken");
      Assert.Equal("Schweizer Franken", new CWaehrungen(Waehrungen.Form.DATA).m_Bemerkung);

      m_Bsh.m_Inputs.Enqueue("Rolle");
      FormRun Einheiten = new FormRun(m_Bsh, 107, null);
      Einheiten.Send("{\"msg\":\"Insert\",\"control\":\"DATA\"}");
      Type(Einheiten, "DATA", (craftsGrid)Einheiten.Form.DATA, 1002, "Rol");
      Assert.Equal("ROL", new CMengeneinheiten(Einheiten.Form.DATA).m_Suchen.Trim());

      m_Bsh.m_Inputs.Enqueue("5");
      FormRun Gruppen = new FormRun(m_Bsh, 84, null);
      Gruppen.Send("{\"msg\":\"Insert\",\"control\":\"DATA\"}");
      Type(Gruppen, "DATA", (craftsGrid)Gruppen.Form.DATA, 1002, "Stammkunden");
      Assert.Equal("Stammkunden", new CZusatztexte(Gruppen.Form.DATA).m_Text42);

      // user MEIER's rights page: the first right (Admin, field 3) granted in column 2003
      FormRun Benutzer = new FormRun(m_Bsh, 112, null);
      Benutzer.Form.DATA.GoTop();
      Benutzer.Module.Grid_OnRecordChange();
      Benutzer.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1001\"}");
      craftsGrid Rechte = (craftsGrid)Benutzer.Module.GetSubFormGrid(2001);
      Assert.Equal("Admin", new CtempValueList(Rechte).m_Descr);
      Type(Benutzer, "SubForm_C2001", Rechte, 2003, "1");
      CTalbeto_Benutzer recUser = m_Db.Talbeto_Benutzer();
      Assert.True(recUser.FindFirst("MEIER", 5));
      Assert.True(recUser.m_Admin);
    }

    // An offer with a position: the header's further pages hold the bidder page, whose menu opens the
    // bidder comparison; a bidder gets his name there, and on the position's bidder price page his
    // unit price gives his price for the position's quantity.
    [Fact]
    public void Angebot_Bietervergleich_NamesAndPricesPerBidder()
    {
      AddUser("Ang_Neu");
      // the company's VAT (rate 1, its code of the default booking group) and customer 10001
      AddMwst();
      AddKunde("10001", "Huber GmbH");
      // the tender number's start value, which form 104 writes when its page Schnittstellen is shown
      m_Bsh.SetFs99OptString(5070, "AV-0000-0000");
      // an offer for customer 10001 made with form 23 from the list of offers (73), opened in 4000
      FormRun Editor = NeuerBeleg(" 8");
      // a position of 4 units on the net total row
      Position(Editor);

      // the options button's "Vorlaufdaten" shows the header pages; "Mehr" shows all of them
      m_Bsh.m_MenuChoices.Enqueue(104);
      Editor.Send("{\"msg\":\"onClick\",\"control\":\"Toolbar_C2001\"}");
      Assert.True(Editor.Form.DlgPages.Contains("VorlaufMore;"), Editor.Form.DlgPages);
      Editor.Send("{\"msg\":\"onTabClick\",\"pageName\":\"VorlaufMore\"}");
      Assert.True(Editor.Form.DlgPages.Contains("Bieter;"), Editor.Form.DlgPages);
      Editor.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Bieter\"}");
      m_Bsh.m_MenuChoices.Enqueue(101);
      Editor.Send("{\"msg\":\"onClick\",\"control\":\"SubForm_C2002\"}");
      craftsGrid Bieter = (craftsGrid)Editor.Module.GetSubFormGrid(2001);
      Bieter.GoTop();
      Type(Editor, "SubForm_C2001", Bieter, 1004, "Maurer Schmidt");
      ITenderer recBieter = new CTenderer(m_Bsh.CreateRecord("Tenderer"));
      Assert.True(recBieter.FindFirst("AV-0000-0001", 12));
      Assert.Equal("Maurer Schmidt", recBieter.m_TdName);

      m_Bsh.m_MenuChoices.Enqueue(104);
      Editor.Send("{\"msg\":\"onClick\",\"control\":\"Toolbar_C2001\"}");
      Assert.True(Editor.Form.DlgPages.Contains("BieterPreise;"), Editor.Form.DlgPages);
      Editor.Send("{\"msg\":\"onTabClick\",\"pageName\":\"BieterPreise\"}");
      craftsGrid Preise = (craftsGrid)Editor.Module.GetSubFormGrid(2001);
      Preise.GoTop();
      Type(Editor, "SubForm_C2001", Preise, 2005, "23,50");
      Assert.Equal("94,00", ((Ifm004000_code)Editor.Module).CalcUserCol_BieterPreise_C2001(Preise, 2007).Trim());
      Editor.Close();
    }

    // The start menu's supplier list (form 52 as a window of its own): on a supplier's order page a
    // new order is made for him.
    [Fact]
    public void Startmenue_Lieferanten_BestellungTraegtDenLieferanten()
    {
      IAdressen rec = new CAdressen(m_Bsh.CreateRecord("Adressstamm"));
      rec.SeekTo(0);
      rec.m_DESTTYP = " 3";
      rec.m_DESTDEBNR = "70001";
      rec.m_Name1 = "Baustoff Lindner";
      rec.m_LkzImport = "LI";
      rec.Insert();
      FormRun Start = new FormRun(m_Bsh, 85, null);
      Start.Notify("SubForm_C2001", "menuAction|2003-7");
      Assert.Equal(52, m_Bsh.m_Opened[m_Bsh.m_Opened.Count - 1]);
      FormRun Lieferanten = new FormRun(m_Bsh, 52, m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1]);
      Lieferanten.Form.DATA.GoTop();
      Lieferanten.Module.Grid_OnRecordChange();
      Assert.Equal("70001", new CAdressen(Lieferanten.Form.DATA).m_DESTDEBNR.Trim());
      Lieferanten.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1016\"}");
      Lieferanten.Send("{\"msg\":\"Insert\",\"control\":\"SubForm_C2001\"}");
      IBestellungen recBest = new CBestellungen(m_Bsh.CreateRecord("Bestellkopf"));
      Assert.True(recBest.FindFirst("1", 1));
      Assert.Equal("LI", recBest.m_LKZ);
      Assert.Contains(1123, m_Bsh.m_Opened);
    }
  }
}
