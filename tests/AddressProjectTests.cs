using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

using craftsBase.Modules;
using craftsClientBase;
using craftsMgt.Database;
using dalririo.translated;
using dalririo.translated.fm000052_code_classes;
using saRecordLib;

namespace craftsTests
{
  // Addresses, projects and document lists of 001 (forms 52, 56-59, 71, 73, 74, 78, 87), run as
  // the hosts run them.
  [Collection("ClassicDatabase")]
  public class AddressProjectTests : FormTestBase
  {
    // a customer as form 52 stores one
    IAdressen AddKunde(string bsNr, string bsName)
    {
      IAdressen rec = new CAdressen(m_Bsh.CreateRecord("Adressstamm"));
      rec.SeekTo(0);
      rec.m_DESTTYP = " 0";
      rec.m_DESTDEBNR = bsNr;
      rec.m_Name1 = bsName;
      rec.Insert();
      return rec;
    }

    [Fact]
    public void Customer_NumberFrom57_TermsOfPayment_EmployeeFoundWith56()
    {
      AddUser("Adr_Neu");
      // form 57 proposes the next number; the user takes it
      m_Bsh.m_User[57] = Run => Run.Send("{\"msg\":\"onClick\",\"control\":\"SubForm_C2004\"}");
      FormRun Adressen = new FormRun(m_Bsh, 52, null);
      Adressen.Send("{\"msg\":\"Insert\",\"control\":\"DATA\"}");
      IAdressen Data = new CAdressen(Adressen.Form.DATA);
      Assert.Equal("10001", Data.m_DESTDEBNR);
      Assert.Equal(" 0", Data.m_DESTTYP);
      Assert.Equal("neuer Kunde", Data.m_Name1);

      // payment terms on the properties page: 2 % discount within 10 days, due in 30
      Adressen.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1002\"}");
      Adressen.Send("{\"msg\":\"onClick\",\"control\":\"SubForm_C2022\"}");
      Adressen.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2014\",\"text\":\"30\"}");
      Adressen.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2015\",\"text\":\"10\"}");
      Adressen.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2017\",\"text\":\"2\"}");
      DestSkontoHandler oKonditionen = new DestSkontoHandler(m_Bsh, new CAdressen(m_Bsh.CreateRecord("Adressstamm")));
      oKonditionen.SetMappedRec(Data);
      Assert.True(oKonditionen.GetKonditionValid());
      Assert.Equal(2.0, oKonditionen.GetSkontoSatz());
      Assert.Equal(10, oKonditionen.GetSkontoTage());
      Assert.Equal(30, oKonditionen.GetFaelligTage());

      // an employee in the employees' list, with the next employee number; the quick search of
      // form 56 finds him by it
      CVbsDialogParameters Params = new CVbsDialogParameters(Adressen.Module, "Adressstamm");
      Params.m_Type = " 4";
      Params.m_TypeToInsert = " 4";
      FormRun Mitarbeiter = new FormRun(m_Bsh, 52, Params);
      Mitarbeiter.Send("{\"msg\":\"Insert\",\"control\":\"DATA\"}");
      IAdressen recMitarbeiter = new CAdressen(Mitarbeiter.Form.DATA);
      Assert.Equal("1001", recMitarbeiter.m_Annr);
      FormRun Suche = new FormRun(m_Bsh, 56, null);
      Suche.Send("{\"msg\":\"onChange\",\"control\":\"Toolbar_C2001\",\"text\":\"1001\"}");
      Assert.Equal(recMitarbeiter.Recno, Suche.Form.DATA.Recno);
      Assert.Empty(Shown);
    }

    [Fact]
    public void Project_From59_OfferFrom58_ListedIn71_73_74_78()
    {
      AddUser("Adr_Neu", "Ang_Neu", "Prj_Neu", "Prj_Verw");
      IAdressen recKunde = AddKunde("10001", "Huber GmbH");
      recKunde.m_SkontoTole = "2.001030 1";        // 2 % within 10 days, due in 30, valid
      recKunde.Update();

      FormRun Adressen = new FormRun(m_Bsh, 52, null);
      Adressen.Form.DATA.SeekTo(recKunde.Recno);

      // a new project goes through a licensed module: form 58 refuses, form 59 is not opened
      FM000058 Neuer = new FM000058((fm000052_code)Adressen.Module) { m_BelArt = 8 };
      Neuer.m_Kunde.SeekTo(recKunde.Recno);
      FormRun Auswahl = new FormRun(m_Bsh, 58, Neuer);
      Auswahl.Send("{\"msg\":\"Insert\",\"control\":\"DATA\"}");
      Assert.DoesNotContain(59, m_Bsh.m_Opened);
      Assert.Contains(Shown, s => s.StartsWith("Diese Funktion ist durch Ihre Lizenz nicht frei"));
      m_Shown.Clear();
      Auswahl.Close();

      // form 59 as form 58 opens it for the customer: number, subject, OK
      CVbsDialogParameters Params = new CVbsDialogParameters(Adressen.Module, "Belegverzeichnis");
      Params.m_KdNr = "10001";
      FormRun Neu = new FormRun(m_Bsh, 59, Params);
      Neu.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1001\"}");
      Neu.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"text\":\"p100\"}");
      Neu.Send("{\"msg\":\"onClick\",\"control\":\"SubForm_C2006\"}");
      Assert.True(Params.m_Success);
      IBelege recProjekt = new CBelege(Params.m_Data);
      Assert.Equal("P100", recProjekt.m_PRJNR);
      Assert.Equal("Huber GmbH", recProjekt.m_NAME1);

      // the offer from the customer's documents page (form 52): the user picks the project in 58
      int nProjekt = recProjekt.Recno;
      m_Bsh.m_User[58] = Run => { Run.Form.DATA.SeekTo(nProjekt); Run.Module.Grid_OnRecordChange(); Run.Module.OnCmdAccept(); };
      m_Bsh.m_MenuChoices.Enqueue(108);
      Adressen.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1004\"}");
      Adressen.Send("{\"msg\":\"Insert\",\"control\":\"SubForm_C2001\"}");
      IBelege recAngebot = new CBelege(m_Bsh.CreateRecord("Belegverzeichnis"));
      recAngebot.CurrentKey = 0;
      Assert.True(recAngebot.FindFirst("P100     8", 10));
      Assert.Equal("10001", recAngebot.m_KDNR);
      Assert.Equal(2.0, recAngebot.m_SKONTOSATZ);     // the customer's terms (DestSkontoHandler)
      Assert.Equal(30, recAngebot.m_FAELLTAGE);

      // the project folder (71) and the list of offers (73) show it
      FormRun Mappe = new FormRun(m_Bsh, 71, null);
      Mappe.Form.DATA.SeekTo(nProjekt);
      Mappe.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Angebote\"}");
      Mappe.Send("{\"msg\":\"NeedRows\",\"control\":\"SubForm_C2001\",\"direction\":\"top\"}");
      Assert.Contains(recAngebot.m_BELEGNR, Mappe.PageMessages.ToString());
      CVbsDialogParameters Liste = new CVbsDialogParameters();
      Liste.m_BelegArt = " 8";
      FormRun Angebote = new FormRun(m_Bsh, 73, Liste);
      Angebote.Send("{\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"top\"}");
      Assert.Contains(recAngebot.m_BELEGNR, Angebote.PageMessages.ToString());

      // project monitoring (74) lists the project's documents; opening it puts the project into
      // the recently used documents (78)
      CVbsDialogParameters Ueberwachung = new CVbsDialogParameters();
      Ueberwachung.m_PrjNr = "P100";
      FormRun Projekt = new FormRun(m_Bsh, 74, Ueberwachung);
      Projekt.Send("{\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"top\"}");
      Assert.Contains(recAngebot.m_BELEGNR, Projekt.PageMessages.ToString());
      FormRun Zuletzt = new FormRun(m_Bsh, 78, null);
      Zuletzt.Send("{\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"top\"}");
      Assert.Contains("P100", Zuletzt.PageMessages.ToString());
      Assert.Empty(Shown);
    }

    // The grid columns 10NN are field NN: a cell edited in the list writes the field the code names.
    [Fact]
    public void GridColumns_SupplierListAndOfferList_WriteTheirFields()
    {
      AddUser("Adr_Neu", "Ang_Neu");
      IAdressen recLief = new CAdressen(m_Bsh.CreateRecord("Adressstamm"));
      recLief.SeekTo(0);
      recLief.m_DESTTYP = " 3";
      recLief.m_DESTDEBNR = "70001";
      recLief.m_Name1 = "Rohr AG";
      recLief.Insert();
      FormRun Adressen = new FormRun(m_Bsh, 52, null);
      CVbsDialogParameters Params = new CVbsDialogParameters(Adressen.Module, "Adressstamm");
      Params.m_Type = " 3";
      FormRun Lieferanten = new FormRun(m_Bsh, 52, Params);
      Lieferanten.Form.DATA.SeekTo(recLief.Recno);
      // 1055: the supplier code the list sorts by (key 5); 1012: the town beside the postcode
      Lieferanten.Send("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1055\",\"data\":\"RA\"}");
      Lieferanten.Send("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1012\",\"data\":\"Passau\"}");
      recLief.Refresh();
      Assert.Equal("RA", recLief.m_LkzImport);
      Assert.Equal("Passau", recLief.m_Ort);

      IBelege recAngebot = new CBelege(m_Bsh.CreateRecord("Belegverzeichnis"));
      recAngebot.SeekTo(0);
      recAngebot.m_PRJNR = "P100";
      recAngebot.m_BELEGART = " 8";
      recAngebot.m_BELEGNR = "1";
      recAngebot.Insert();
      CVbsDialogParameters Liste = new CVbsDialogParameters();
      Liste.m_BelegArt = " 8";
      FormRun Angebote = new FormRun(m_Bsh, 73, Liste);
      Angebote.Form.DATA.SeekTo(recAngebot.Recno);
      Angebote.Send("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1022\",\"data\":\"1\"}");
      Angebote.Send("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1057\",\"data\":\"Dach Nordseite\"}");
      Angebote.Send("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1097\",\"data\":\"118,05\"}");
      recAngebot.Refresh();
      Assert.True(recAngebot.m_FERTIGJN);
      Assert.Equal("DACH NORDSEITE", recAngebot.m_VORHABEN);   // KeyStr: a sort key text
      Assert.Equal(118.05, recAngebot.m_BEZAHLT);
      Assert.Empty(Shown);
    }

    // The list of offers (73) and the offers of the project folder (71) take their columns from the
    // program default (seed rows): the columns the lists' validate handler writes take input.
    [Fact]
    public void DocumentLists_ColumnsFromTheProgramDefault()
    {
      ((TestSession)m_Bsh.ThreadData.SessionData).m_bsConnect = "Data Source=" + Path.Combine(m_bsRoot, "daten");
      CVbsDialogParameters Liste = new CVbsDialogParameters();
      Liste.m_BelegArt = " 8";
      FormRun Angebote = new FormRun(m_Bsh, 73, Liste);
      FormRun Mappe = new FormRun(m_Bsh, 71, null);
      Mappe.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Angebote\"}");
      foreach (craftsGrid Grid in new[] { (craftsGrid)Angebote.Form.DATA, (craftsGrid)Mappe.Module.GetSubFormGrid(2001) })
        GridLayout.AssertColumns(Grid, 1003, 1022, 1057, 1097, 1099);
    }

    [Fact]
    public void Ablage_FileUploadedIntoTheAddressFolder_IsListed()
    {
      AddKunde("10001", "Huber GmbH");
      FormRun Run = new FormRun(m_Bsh, 87, new fm000087_Parameters { m_FolderType = 1, m_KdNr = "10001" });
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1001\"}");
      // the page sends the file in Base64 parts: begin with name and length, data, end
      string bsData = Convert.ToBase64String(Encoding.UTF8.GetBytes("Angebot Huber"));
      Run.Notify("SubForm_C2002", "uploadBegin:angebot.txt:" + bsData.Length);
      Run.Notify("SubForm_C2002", "uploadData:angebot.txt:" + bsData.Substring(0, 8));
      Run.Notify("SubForm_C2002", "uploadData:angebot.txt:" + bsData.Substring(8));
      Run.Notify("SubForm_C2002", "uploadEnd:angebot.txt");

      string bsFolder = new DocHelper(Run.Module).GetAdrFolder("10001");
      Assert.Equal("Angebot Huber", File.ReadAllText(Path.Combine(bsFolder, "angebot.txt")));
      Assert.Contains(";angebot.txt", Run.PageMessages.ToString());
      Assert.Empty(Shown);
      Run.Close();
    }
  }
}
