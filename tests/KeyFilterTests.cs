using System;
using System.IO;
using Xunit;

using craftsBase.Modules;
using craftsClientBase;
using craftsMgt.Database;
using dalririo.translated;
using saRecordLib;
using zennoTro.Hybrid;

namespace craftsTests
{
  // Keys with a filter (the definitions' KEY=Name,Fields,Filter) and the lookup view of the record
  // engine (008 zennoTro.Hybrid), run through the forms that rely on them.
  [Collection("ClassicDatabase")]
  public class KeyFilterTests : FormTestBase
  {
    IAdressen AddAdresse(string bsTyp, string bsNr, string bsName)
    {
      IAdressen rec = new CAdressen(m_Bsh.CreateRecord("Adressstamm"));
      rec.SeekTo(0);
      rec.m_DESTTYP = bsTyp;
      rec.m_DESTDEBNR = bsNr;
      rec.m_Name1 = bsName;
      rec.Insert();
      return rec;
    }

    // An offer for customer 10001 made with form 23 from the list of offers (73); the editor on it.
    FormRun NeuesAngebot()
    {
      ((TestSession)m_Bsh.ThreadData.SessionData).m_bsConnect = "Data Source=" + Path.Combine(m_bsRoot, "daten");
      AddUser("Ang_Neu");
      AddAdresse(" 0", "10001", "Huber GmbH");
      return NeuerBeleg(" 8");
    }

    [Fact]
    public void Editor_DocumentWithSumMemory_SavesAndOpensAgain()
    {
      FormRun Editor = NeuesAngebot();
      TmpBelMain oBel = ((fm004000_code)Editor.Module).oBTree;
      // a sum memory as the sum memory page (dialog 4005) inserts it: Status 1
      IBelSummenSpeicher recSuSp = new CBelSummenSpeicher(m_Bsh.CreateRecord("tmpBelSuSp"));
      recSuSp.SeekTo(0);
      recSuSp.m_PrjNr = oBel.mVorlauf.m_PRJNR;
      recSuSp.m_BelArt = oBel.mVorlauf.m_BELEGART;
      recSuSp.m_BelNr = oBel.mVorlauf.m_BELEGNR;
      recSuSp.m_SuSpNr = "#000001";
      recSuSp.m_SuSpName = "Rohbau";
      recSuSp.m_Status = 1;
      recSuSp.Insert();
      oBel.modified = true;

      // saving resets the Status to 0, which takes the row out of key 2: the save ends
      Editor.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdSave\"}");
      recSuSp.CurrentKey = 2;
      Assert.False(recSuSp.FindFirst(oBel.mBelegKey, 18));
      Editor.Close();

      FormRun Wieder = new FormRun(m_Bsh, 4000, m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1]);
      recSuSp.CurrentKey = 0;
      Assert.True(recSuSp.FindFirst(((fm004000_code)Wieder.Module).oBTree.mBelegKey + "#000001", 25));
      Assert.Equal("Rohbau", recSuSp.m_SuSpName);
      Assert.Empty(Shown);
    }

    [Fact]
    public void Editor_DroppedPosition_LeavesTheGridAtOnce()
    {
      FormRun Editor = NeuesAngebot();
      IBelPos rec = new CBelPos(Editor.Form.DATA);
      for (Editor.Form.DATA.GoTop(); rec.m_SatzArt != 1; Editor.Form.DATA.GoNext()) { }
      Editor.Module.Grid_OnRecordChange();
      Editor.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdInsert\"}");
      int nRecno = rec.Recno;
      Assert.Equal(7, rec.m_SatzArt);

      Assert.True(((fm004000_code)Editor.Module).oBTree.DropPos(rec));
      // the rows of the grid: its table in its key
      IsaRecord recGrid = m_Bsh.CreateRecord("tmpBelTree");
      recGrid.CurrentKey = Editor.Form.DATA.CurrentKey;
      Assert.Equal(4, recGrid.CurrentKey);
      int nZeilen = 0;
      for (recGrid.GoTop(); recGrid.Recno != 0; recGrid.GoNext(), nZeilen++)
        Assert.NotEqual(nRecno, recGrid.Recno);
      Assert.NotEqual(0, nZeilen);
    }

    [Fact]
    public void Form52_CustomerList_ShowsCustomersOnly()
    {
      AddUser("Adr_Neu");
      AddAdresse(" 0", "10001", "Huber GmbH");
      AddAdresse(" 3", "70001", "Baustoff Lieferant");
      AddAdresse(" 4", "40001", "Franz Monteur");
      AddAdresse("21", "21001", "Frau Huber");

      FormRun Adressen = new FormRun(m_Bsh, 52, null);
      Adressen.Send("{\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"top\"}");
      string bsSeite = Adressen.PageMessages.ToString();
      Assert.Contains("Huber GmbH", bsSeite);
      Assert.DoesNotContain("Baustoff Lieferant", bsSeite);
      Assert.DoesNotContain("Franz Monteur", bsSeite);
      Assert.DoesNotContain("Frau Huber", bsSeite);
    }

    [Fact]
    public void Form2713_Lookup_CustomerInstallationFitterOfEachOrder_FollowsTheirChanges()
    {
      AddUser("Wartung");
      IAdressen recKunde = AddAdresse(" 0", "10001", "Huber GmbH");
      recKunde.m_Ort = "Passau";
      recKunde.Update();
      IAdressen recMonteur = AddAdresse(" 4", "40001", "Franz Monteur");
      recMonteur.m_Annr = "1001";
      recMonteur.Update();
      IWartungsAnlagen recAnlage = new CWartungsAnlagen(m_Bsh.CreateRecord("WartungsAnlagen"));
      recAnlage.SeekTo(0);
      recAnlage.m_Ident = 7;
      recAnlage.m_Nr = "ANL-7";
      recAnlage.m_Bez1 = "Heizkessel";
      recAnlage.Insert();
      IWartungsAuftraege recAuftrag = new CWartungsAuftraege(m_Bsh.CreateRecord("WartungsAuftraege"));
      recAuftrag.SeekTo(0);
      recAuftrag.m_Ident = 3;
      recAuftrag.m_Nr = "WA-3";
      recAuftrag.m_AnlagenId = 7;
      recAuftrag.m_KdNr = "10001";
      recAuftrag.m_Monteur = "1001";
      recAuftrag.Insert();

      // the columns of form 2713 that it computes from the lookup (Grid_CalcUserCol)
      FormRun Liste = new FormRun(m_Bsh, 2713, null);
      Liste.Send("{\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"top\"}");
      Func<int, string> Spalte = nCol => Liste.Module.Grid_CalcUserCol(Liste.Form.DATA, nCol);
      Assert.Equal("WA-3", new CWartungsAuftraege(Liste.Form.DATA).m_Nr);
      Assert.Equal("10001", Spalte(2006));
      Assert.Equal("Huber GmbH", Spalte(2007));
      Assert.Equal("Passau", Spalte(2010));
      Assert.Equal("Heizkessel", Spalte(2012));
      Assert.Equal("ANL-7", Spalte(2014));
      Assert.Equal("Franz Monteur", Spalte(2005));

      // the lookup follows the customer's new name
      recKunde.m_Name1 = "Huber und Söhne";
      recKunde.Update();
      IWartungsAuftraege_Lookup recLookup = new CWartungsAuftraege_Lookup(m_Bsh.CreateRecord("WartungsAuftraege_Lookup"));
      Assert.True(recLookup.FindFirst("       3", 8));
      Assert.Equal("Huber und Söhne", recLookup.m_KD_Name1);
      Assert.Empty(Shown);
    }

    // the rule itself: comparisons with constants and their combination, a bare logical field
    // as before, evaluated whenever a record is written
    [Fact]
    public void KeyFilter_ComparisonsAndLogicalField_RecordEntersAndLeavesOnWrite()
    {
      MitTabelle("Filter", "ALIAS=Filter\nFIELD=Nr,C,4\nFIELD=Typ,C,2\nFIELD=Status,N,4\nFIELD=Saved,L,1\n"
        + "KEY=Nr,Nr\nKEY=Offen,Nr,Status<>0 .AND. (Typ=\" 0\" .OR. Typ='21')\nKEY=Neu,Nr,!Saved\n", env =>
      {
        IsaRecord rec = env.CreateRecord("Filter");
        rec.SeekTo(0);
        rec.Set("Nr", "A1");
        rec.Set("Typ", " 0");
        rec.Set("Status", 1);
        rec.Insert();
        rec.CurrentKey = 1;
        Assert.True(rec.FindFirst("A1", 2));
        rec.CurrentKey = 2;
        Assert.True(rec.FindFirst("A1", 2));

        rec.Set("Status", 0);
        rec.Set("Saved", true);
        rec.Update();
        Assert.False(rec.FindFirst("A1", 2));
        rec.CurrentKey = 1;
        Assert.False(rec.FindFirst("A1", 2));
        rec.CurrentKey = 0;
        Assert.True(rec.FindFirst("A1", 2));
        rec.Set("Status", 2);
        rec.Set("Typ", " 3");
        rec.Update();
        rec.CurrentKey = 1;
        Assert.False(rec.FindFirst("A1", 2));
      });
    }

    // a filter naming a field the table lacks is refused when the table opens
    [Fact]
    public void KeyFilter_UnknownField_RefusedWhenTheTableOpens()
    {
      MitTabelle("Falsch", "ALIAS=Falsch\nFIELD=Nr,C,4\nKEY=Nr,Nr,Statuz<>0\n",
        env => Assert.Contains("Statuz", Assert.Throws<FormatException>(() => env.CreateRecord("Falsch")).Message));
    }

    // oTest on a data folder whose only definition is the table bsName (bsDefinition)
    void MitTabelle(string bsName, string bsDefinition, Action<HybridDbEnv> oTest)
    {
      string bsStruct = Path.Combine(m_bsRoot, "struct");
      Directory.CreateDirectory(bsStruct);
      File.WriteAllText(Path.Combine(bsStruct, bsName + ".str"), bsDefinition);
      HybridDbEnv env = new HybridDbEnv();
      ClassicDatabase.sqlStructFolder = bsStruct;
      try
      {
        Assert.True(env.OpenDataFolder(Path.Combine(m_bsRoot, "daten")));
        oTest(env);
      }
      finally
      {
        env.Close();
        ClassicDatabase.sqlStructFolder = null;
      }
    }
  }
}
