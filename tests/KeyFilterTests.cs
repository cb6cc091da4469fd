/*
 * Runs forms, and a table defined inside the test, against a data folder to check that keys with a
 * filter admit only matching records. Data, users and forms come from members inherited from
 * FormTestBase, which are not declared in this file. NeuesAngebot sets the session's connection
 * before it adds the user, the customer and the document. MitTabelle writes a one-table definition
 * and points the static ClassicDatabase.sqlStructFolder at it. It then opens a HybridDbEnv, and
 * its finally block closes the environment and clears that folder again.
 */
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
    // An offer for customer 10001 made with form 23 from the list of offers (73); the editor on it.
    FormRun NeuesAngebot()
    {
      ((TestSession)m_Bsh.ThreadData.SessionData).m_bsConnect = "Data Source=" + Path.Combine(m_bsRoot, "daten");
      AddUser("Ang_Neu");
      AddKunde("10001", "Huber GmbH");
      // The argument keeps its leading blank, like the other padded two-character codes in this
      // file.
      return NeuerBeleg(" 8");
    }

    [Fact]
    public void Editor_DroppedPosition_LeavesTheGridAtOnce()
    {
      FormRun Editor = NeuesAngebot();
      Summenzeile(Editor);
      // The posted insert command leaves the form's DATA cursor on the new position, which the
      // next asserts read.
      Editor.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdInsert\"}");
      IBelPos rec = new CBelPos(Editor.Form.DATA);
      // The record number is taken before DropPos so the grid walk below can look for it.
      int nRecno = rec.Recno;
      Assert.Equal(7, rec.m_SatzArt);

      // The cast to fm004000_code reaches the module's oBTree.
      Assert.True(((fm004000_code)Editor.Module).oBTree.DropPos(rec));
      // the rows of the grid: its table in its key
      IsaRecord recGrid = m_Bsh.CreateRecord("tmpBelTree");
      // Copying the form's key makes this walk follow the grid's own row order. The next line pins
      // that key as 4.
      recGrid.CurrentKey = Editor.Form.DATA.CurrentKey;
      Assert.Equal(4, recGrid.CurrentKey);
      int nZeilen = 0;
      // The loop ends when the walk returns Recno 0, counting rows as it goes.
      for (recGrid.GoTop(); recGrid.Recno != 0; recGrid.GoNext(), nZeilen++)
        Assert.NotEqual(nRecno, recGrid.Recno);
      // A nonzero count shows the grid still has rows, so the check above cannot pass on an empty
      // table.
      Assert.NotEqual(0, nZeilen);
    }

    [Fact]
    public void Form52_CustomerList_ShowsCustomersOnly()
    {
      AddUser("Adr_Neu");
      AddKunde("10001", "Huber GmbH");
      // The third argument gives these addresses types other than the default one that the first
      // customer gets.
      AddKunde("70001", "Baustoff Lieferant", " 3");
      AddKunde("40001", "Franz Monteur", " 4");
      AddKunde("21001", "Frau Huber", "21");

      FormRun Adressen = new FormRun(m_Bsh, 52, null);
      // NeedRows from the top fills the grid's first page, and its text is collected in
      // PageMessages.
      Adressen.Send("{\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"top\"}");
      string bsSeite = Adressen.PageMessages.ToString();
      Assert.Contains("Huber GmbH", bsSeite);
      // Each of the other three address types must be kept out by the list's key.
      Assert.DoesNotContain("Baustoff Lieferant", bsSeite);
      Assert.DoesNotContain("Franz Monteur", bsSeite);
      Assert.DoesNotContain("Frau Huber", bsSeite);
    }

    [Fact]
    public void Form2713_Lookup_CustomerInstallationFitterOfEachOrder_FollowsTheirChanges()
    {
      AddUser("Wartung");
      IAdressen recKunde = AddKunde("10001", "Huber GmbH");
      recKunde.m_Ort = "Passau";
      recKunde.Update();
      // The fitter is matched through m_Annr, which the order's m_Monteur below refers to with the
      // same "1001".
      IAdressen recMonteur = AddKunde("40001", "Franz Monteur", " 4");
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
      // m_AnlagenId 7 points at the installation's m_Ident above, and m_KdNr at the customer.
      recAuftrag.m_AnlagenId = 7;
      recAuftrag.m_KdNr = "10001";
      recAuftrag.m_Monteur = "1001";
      recAuftrag.Insert();

      // the columns of form 2713 that it computes from the lookup (Grid_CalcUserCol)
      FormRun Liste = new FormRun(m_Bsh, 2713, null);
      Liste.Send("{\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"top\"}");
      // Each call computes the given user column for the row the DATA cursor currently stands on.
      Func<int, string> Spalte = nCol => Liste.Module.Grid_CalcUserCol(Liste.Form.DATA, nCol);
      // This check shows the first row is the order, so the column values below belong to it.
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
      // The order's ident 3 is right-aligned in the 8-character search value.
      Assert.True(recLookup.FindFirst("       3", 8));
      Assert.Equal("Huber und Söhne", recLookup.m_KD_Name1);
      Assert.Empty(Shown);
    }

    // the rule itself: comparisons with constants and their combination, a bare logical field
    // as before, evaluated whenever a record is written
    [Fact]
    public void KeyFilter_ComparisonsAndLogicalField_RecordEntersAndLeavesOnWrite()
    {
      // Key 0 is unfiltered, key 1 (Offen) has a compound filter, and key 2 (Neu) has a bare
      // negated logical field. The filter writes its constants with either kind of quote.
      MitTabelle("Filter", "ALIAS=Filter\nFIELD=Nr,C,4\nFIELD=Typ,C,2\nFIELD=Status,N,4\nFIELD=Saved,L,1\n"
        + "KEY=Nr,Nr\nKEY=Offen,Nr,Status<>0 .AND. (Typ=\" 0\" .OR. Typ='21')\nKEY=Neu,Nr,!Saved\n", env =>
      {
        IsaRecord rec = env.CreateRecord("Filter");
        rec.SeekTo(0);
        rec.Set("Nr", "A1");
        rec.Set("Typ", " 0");
        rec.Set("Status", 1);
        rec.Insert();
        // With Status 1 and Typ " 0" the record passes Offen, and with Saved still false it passes
        // Neu.
        rec.CurrentKey = 1;
        Assert.True(rec.FindFirst("A1", 2));
        rec.CurrentKey = 2;
        Assert.True(rec.FindFirst("A1", 2));

        // Update re-evaluates every filter: Saved true drops the record from Neu, and Status 0
        // drops it from Offen.
        rec.Set("Status", 0);
        rec.Set("Saved", true);
        rec.Update();
        Assert.False(rec.FindFirst("A1", 2));
        rec.CurrentKey = 1;
        Assert.False(rec.FindFirst("A1", 2));
        rec.CurrentKey = 0;
        // The unfiltered key still finds the row, so it was filtered out, not deleted.
        Assert.True(rec.FindFirst("A1", 2));
        // Status 2 passes the first test, but Typ " 3" is neither " 0" nor "21". The .OR. group
        // fails, so Offen stays without the record.
        rec.Set("Status", 2);
        rec.Set("Typ", " 3");
        rec.Update();
        rec.CurrentKey = 1;
        Assert.False(rec.FindFirst("A1", 2));
      });
    }

    // oTest on a data folder whose only definition is the table bsName (bsDefinition)
    void MitTabelle(string bsName, string bsDefinition, Action<HybridDbEnv> oTest)
    {
      string bsStruct = Path.Combine(m_bsRoot, "struct");
      Directory.CreateDirectory(bsStruct);
      File.WriteAllText(Path.Combine(bsStruct, bsName + ".str"), bsDefinition);
      HybridDbEnv env = new HybridDbEnv();
      // The folder is static and shared, which is why the finally block resets it.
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
