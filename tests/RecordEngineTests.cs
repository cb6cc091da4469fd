/*
 * Tests the record engine that ClassicDatabase opens through HybridDbEnv, each test on its own
 * temporary folder. The constructor writes two table definitions: Postenliste in the sql folder
 * and tmpliste in the fox folder. Open points the static sqlStructFolder at sql and opens a
 * database on that root with catalog daten. Every opened database is recorded so Dispose can close
 * them all, clear the static folder and delete the root. The tests cover prefix and ranged seeks,
 * walk order, where the cursor stands after writes, persistence, seed rows, temporary tables, two
 * cursors on one table and date fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using craftsMgt.Database;
using saRecordLib;
using Xunit;
using zennoTro.Hybrid;

namespace craftsTests
{
  // ClassicDatabase.sqlStructFolder is static: the tests of this class run one after another.
  [Collection("ClassicDatabase")]
  public class RecordEngineTests : IDisposable
  {
    /// <summary>
    /// xUnit creates a new instance for each test, so the Guid gives every test a fresh root.
    /// </summary>
    readonly string m_bsRoot = Path.Combine(Path.GetTempPath(), "recengine-" + Guid.NewGuid().ToString("N"));
    readonly List<ClassicDatabase> m_Dbs = new List<ClassicDatabase>();

    public RecordEngineTests()
    {
      Directory.CreateDirectory(Path.Combine(m_bsRoot, "sql"));
      Directory.CreateDirectory(Path.Combine(m_bsRoot, "fox"));
      // The PKEY becomes key 0 (PrjNr+BelArt+Nr), and KEY=Text becomes key 1.
      File.WriteAllText(Path.Combine(m_bsRoot, "sql", "Postenliste.str"),
          "; Testtabelle\nALIAS=Posten\nFIELD=PrjNr,C,8\nFIELD=BelArt,C,2\nFIELD=Nr,N,4\nFIELD=Text,C,20\nFIELD=Betrag,N,10,2\n"
        + "PKEY=Haupt,PrjNr+BelArt+Nr\nKEY=Text,Text\n");
      File.WriteAllText(Path.Combine(m_bsRoot, "fox", "tmpliste.str"), "ALIAS=Liste\nFIELD=Wert,C,10\nKEY=Wert,Wert\n");
    }

    /// <summary>
    /// The databases are closed before their folder is deleted.
    /// </summary>
    public void Dispose()
    {
      foreach (ClassicDatabase db in m_Dbs)
        db.Close();
      ClassicDatabase.sqlStructFolder = null;
      Directory.Delete(m_bsRoot, true);
    }

    ClassicDatabase Open()
    {
      ClassicDatabase.sqlStructFolder = Path.Combine(m_bsRoot, "sql");
      ClassicDatabase db = new ClassicDatabase();
      // Without an environment factory Open fails, as Open_FailsWithoutEnvironmentOrFolder shows.
      db.OnCreateEnv += () => new HybridDbEnv();
      Assert.True(db.Open("Data Source=" + m_bsRoot + ";Initial Catalog=daten"));
      m_Dbs.Add(db);
      return db;
    }

    /// <summary>
    /// Every row starts from SeekTo(0) before Insert. The returned Recno is what the tests later
    /// compare and seek to.
    /// </summary>
    static int Add(IsaRecord rec, string bsPrjNr, string bsBelArt, int nNr, string bsText)
    {
      rec.SeekTo(0);
      rec.Set("PrjNr", bsPrjNr);
      rec.Set("BelArt", bsBelArt);
      rec.Set("Nr", nNr);
      rec.Set("Text", bsText);
      rec.Insert();
      return rec.Recno;
    }

    static string Text(IsaRecord rec) { return (string)rec.Get("Text"); }

    [Fact]
    public void FindFirst_IsPrefixSeekOnZeroBasedKey()
    {
      IsaRecord rec = Open().CreateRecord("Postenliste");
      Add(rec, "00000002", "AN", 1, "Beton");
      Add(rec, "00000001", "RE", 2, "Anker");
      Add(rec, "00000002", "AB", 3, "Ziegel");

      rec.CurrentKey = 0;
      // A length of 8 compares only the PrjNr part, so "XX" is ignored. Of the two matches, "AB"
      // sorts before "AN" in key 0, so Ziegel comes first.
      Assert.True(rec.FindFirst("00000002XX", 8));
      Assert.Equal("Ziegel", Text(rec));       // "AB" before "AN"
      Assert.True(rec.FindFirst("00000002AN", 10));
      Assert.Equal("Beton", Text(rec));

      // The find mode passed as length seeks the first key at or above the value. "00000001RE"
      // sorts below "00000001ZZ", so the seek lands on "00000002AB", which is Ziegel.
      Assert.True(rec.FindFirst("00000001ZZ", (int)enumFindModes.FindFirstGe));
      Assert.Equal("Ziegel", Text(rec));

      rec.CurrentKey = 1;
      Assert.True(rec.FindFirst("Z", 1));
      Assert.Equal("00000002", rec.Get("PrjNr"));

      // no hit: not positioned, buffer empty
      Assert.False(rec.FindFirst("Q", 1));
      // A failed find leaves Recno at 0 and the buffer empty.
      Assert.Equal(0, rec.Recno);
      Assert.Equal("", Text(rec));
    }

    [Fact]
    public void Walk_FollowsKeyOrderAndEqualKeysByRecId()
    {
      IsaRecord rec = Open().CreateRecord("Postenliste");
      int n1 = Add(rec, "1", "", 1, "gleich");
      int n2 = Add(rec, "2", "", 2, "anders");
      int n3 = Add(rec, "3", "", 3, "gleich");
      rec.CurrentKey = 1;

      var order = new List<int>();
      for (rec.GoTop(); rec.Recno != 0; rec.GoNext())
        order.Add(rec.Recno);
      // In key 1 "anders" sorts before "gleich", and the two equal "gleich" keys follow record
      // order: n1, then n3.
      Assert.Equal(new[] { n2, n1, n3 }, order);

      rec.GoBottom();
      Assert.Equal(n3, rec.Recno);
      rec.GoPrev();
      Assert.Equal(n1, rec.Recno);
      // Two steps back go from n1 to n2 and then past the top, which gives Recno 0.
      rec.GoPrev();
      rec.GoPrev();
      Assert.Equal(0, rec.Recno);
    }

    [Fact]
    public void FindLast_FindsLastOfPrefixOrNothing()
    {
      IsaRecord rec = Open().CreateRecord("Postenliste");
      Add(rec, "00000007", "RE", 1, "a");
      Add(rec, "00000007", "RE", 12, "b");
      Add(rec, "00000008", "RE", 1, "c");

      // Of the two rows under the prefix, the one with Nr 12 sorts last.
      Assert.True(rec.FindLast("00000007", 8));
      Assert.Equal(12, rec.Get("Nr"));
      Assert.False(rec.FindLast("00000009", 8));
      Assert.Equal(0, rec.Recno);
    }

    [Fact]
    public void InsertUpdateDelete_PositionTheCursor()
    {
      IsaRecord rec = Open().CreateRecord("Postenliste");
      int nA = Add(rec, "1", "", 1, "A");
      Assert.NotEqual(0, nA);
      int nB = Add(rec, "1", "", 2, "B");
      int nC = Add(rec, "1", "", 3, "C");
      rec.CurrentKey = 1;

      // update with a new key: the cursor follows the record
      rec.SeekTo(nA);
      // Renaming A to D moves the row to the end of key 1 (B, C, D). The cursor stays on it, so
      // GoNext then hits the end.
      rec.Set("Text", "D");
      rec.Update();
      Assert.Equal(nA, rec.Recno);
      rec.GoNext();
      Assert.Equal(0, rec.Recno);

      // delete: the cursor stands on the next record, after the last one on 0
      rec.SeekTo(nB);
      // After Delete the cursor stands on the next row, C.
      rec.Delete();
      Assert.Equal(nC, rec.Recno);
      Assert.Equal("C", Text(rec));
      // The last row is now D (nA). Deleting it leaves no next row, so Recno is 0.
      rec.GoBottom();
      rec.Delete();
      Assert.Equal(0, rec.Recno);

      // a delete loop without GoNext empties the range
      rec.CurrentKey = 0;
      rec.FindFirst("1", 8);
      // Delete already advances the cursor, so a GoNext here would skip every second row.
      while (rec.Recno != 0 && (string)rec.Get("PrjNr") == "1")
        rec.Delete();
      rec.GoTop();
      Assert.Equal(0, rec.Recno);
      Assert.False(rec.SeekTo(nC));
    }

    [Fact]
    public void Rows_PersistAfterCloseAndOpen()
    {
      ClassicDatabase db = Open();
      // MapAlias resolves the alias Posten to its table, Postenliste.
      IsaRecord rec = db.CreateRecord(ClassicDatabase.MapAlias("Posten"));
      rec.SeekTo(0);
      rec.Set("PrjNr", "4711");
      rec.Set("Betrag", 12.25);
      rec.Insert();
      db.Close();
      // A closed database hands out no record.
      Assert.Null(db.CreateRecord("Postenliste"));

      // The lower-case table name also resolves.
      rec = Open().CreateRecord("postenliste");
      Assert.True(rec.FindFirst("4711", 4));
      Assert.Equal(12.25, rec.Get("Betrag"));
      Assert.True(File.Exists(Path.Combine(m_bsRoot, "daten", "Postenliste.dat")));
    }

    [Fact]
    public void SeedRows_AreLoadedIntoAFreshTable()
    {
      // The seed file's header names the columns. Unbekannt is not in the definition, and the
      // missing BelArt and Betrag stay empty or zero, as the export line shows.
      File.WriteAllText(Path.Combine(m_bsRoot, "sql", "Postenliste.tsv"),
          "PrjNr\tNr\tText\tUnbekannt\n00000003\t5\tAus der Vorgabe\tx\n");
      IsaRecord rec = Open().CreateRecord("Postenliste");
      rec.GoTop();
      Assert.Equal("Aus der Vorgabe", Text(rec));
      Assert.Equal("00000003\t\t5\tAus der Vorgabe\t0", rec.GenExportLine(9, false));
      rec.GoNext();
      Assert.Equal(0, rec.Recno);
    }

    [Fact]
    public void TempTable_WorksUnderChangedAliasAndIsDroppedOnClose()
    {
      ClassicDatabase db = Open();
      // The alias returned is the definition file's name in lower case, whatever case the path
      // uses.
      string bsAlias = db.OpenTempTable(Path.Combine(m_bsRoot, "fox") + "\\TMPLISTE.STR");
      Assert.Equal("tmpliste", bsAlias);
      db.ChangeTableAlias(bsAlias, "tmpAuswahl");
      Assert.False(db.TestTable(bsAlias));
      Assert.True(db.TestTable("tmpAuswahl"));

      IsaRecord rec = db.CreateRecord("tmpAuswahl");
      rec.Set("Wert", "eins");
      rec.Insert();
      Assert.Equal("tmpAuswahl", rec.TableName);
      // A second cursor made from the record sees the inserted row.
      Assert.True(rec.CreateRecord().FindFirst("eins", 4));

      db.CloseTable("tmpAuswahl");
      Assert.False(db.TestTable("tmpAuswahl"));
      Assert.Null(db.CreateRecord("tmpAuswahl"));
      // A missing definition file yields an empty alias.
      Assert.Equal("", db.OpenTempTable(Path.Combine(m_bsRoot, "fox", "fehlt.str")));
    }

    [Fact]
    public void TwoCursors_SeeEachOthersWrites()
    {
      IsaRecord recA = Open().CreateRecord("Postenliste");
      // A second database on the same folder gives a second cursor on the same table.
      IsaRecord recB = Open().CreateRecord("Postenliste");   // second database, same table
      int n1 = Add(recA, "1", "", 1, "eins");
      int n2 = Add(recA, "1", "", 2, "zwei");
      int n3 = Add(recA, "1", "", 3, "drei");

      Assert.True(recB.FindFirst("1", 8));
      Assert.Equal(n1, recB.Recno);
      recB.Set("Text", "EINS");
      recB.Update();
      recA.SeekTo(n1);
      Assert.Equal("EINS", Text(recA));

      // A deletes the record B stands on: B goes on from the old key
      recB.SeekTo(n2);
      recA.SeekTo(n2);
      recA.Delete();
      // After Refresh, B no longer has a row to stand on, so its Recno is 0.
      recB.Refresh();
      Assert.Equal(0, recB.Recno);
      recB.SeekTo(n1);
      recA.SeekTo(n1);
      recA.Delete();
      // B stood on n1 when A deleted it. GoNext continues from n1's old key and reaches n3,
      // because n2 is already gone.
      recB.GoNext();
      Assert.Equal(n3, recB.Recno);
    }

    [Fact]
    public void Open_FailsWithoutEnvironmentOrFolder()
    {
      ClassicDatabase db = new ClassicDatabase();
      Assert.False(db.Open("Data Source=" + m_bsRoot));
      db.OnCreateEnv += () => new HybridDbEnv();
      Assert.False(db.Open("Initial Catalog=daten"));
      Assert.Null(db.CreateRecord("Postenliste"));
    }

    [Fact]
    public void DateField_IsTextInWrapperAndIsoInBuffer()
    {
      // the shipped definition (bin/sql), key 0 = AnlagenId+Datum+MeldLfdNr+LfdNr
      File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "WartungsMeldungsZeilen.str"),
        Path.Combine(m_bsRoot, "sql", "WartungsMeldungsZeilen.str"));
      // The definition is copied from the build output's sql folder.
      CWartungsMeldungsZeilen rec = Open().WartungsMeldungsZeilen();
      rec.SeekTo(0);
      rec.m_AnlagenId = 17;
      rec.m_Datum = "05.03.2024";
      rec.Insert();
      // The wrapper takes dd.MM.yyyy, but the buffer and the export hold yyyy-MM-dd.
      Assert.Equal("17\t2024-03-05\t0\t0\t", rec.GenExportLine(9, false));

      // key as in WartStamm: dd.MM.yyyy turned into yyyy-MM-dd
      IWartungsMeldungsZeilen recZeile = rec.CreateNewInstance();
      // The search value is the id right-aligned in 8 characters, followed by the 10-character ISO
      // date: 18 characters.
      Assert.True(recZeile.FindFirst("      17" + "2024-03-05", 18));
      Assert.Equal("05.03.2024", recZeile.m_Datum);

      // empty: blanks in the buffer, "00.00.0000" in the wrapper; ISO text (seed rows) is read
      rec.o_Datum = "";
      Assert.Equal("00.00.0000", rec.m_Datum);
      Assert.Equal("17\t\t0\t0\t", rec.GenExportLine(9, false));
      // ISO text is accepted through x_Datum and read back as dd.MM.yyyy.
      rec.x_Datum = "2024-12-24";
      Assert.Equal("24.12.2024", rec.x_Datum);
    }
  }
}
