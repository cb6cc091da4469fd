using System;
using System.IO;
using Xunit;

using craftsBase.Modules;
using craftsClientBase;
using craftsMgt;
using craftsMgt.Database;
using zennoTro.Hybrid;

namespace craftsTests
{
  // What went to the SQL Server and now stays in the data folder: long texts (CVbsBsh text
  // functions) and the grid layouts of form 47 (rows of GridColumn, read back by the grids
  // through the procedure itcproc_GridColumns_get of the SQL stand-in).
  [Collection("ClassicDatabase")]
  public class StorageTests : DataFolderTest
  {
    // the host of TestHost with the connection string of the data folder (user MEIER)
    TestBsh StoreBsh() { return new TestBsh(m_Db, null, m_bsConnect); }

    [Fact]
    public void LongTexts_SavedReadAgainInANewSession_Deleted()
    {
      string bsText = "Zeile 1: Kabel NYM-J 3x1,5 mm², Ösen; \"verlegt\"\r\n" + new string('x', 5000) + "\r\nletzte Zeile";
      Assert.True(StoreBsh().SaveTextBlob(1, "D", "4711", bsText, true));
      Assert.True(StoreBsh().SaveBelegText(2, "P1", "AN", "100", "0001.0010", "Positionstext\r\nzweite Zeile"));

      TestBsh bsh = StoreBsh();
      Assert.Equal(bsText, bsh.LoadTextBlob(1, "D", "4711"));
      Assert.True(bsh.ExistsTextBlob(1, "D", "4711"));
      Assert.Equal("", bsh.LoadTextBlob(1, "D", "4712"));
      Assert.Equal("Positionstext\r\nzweite Zeile", bsh.LoadBelegText(2, "P1", "AN", "100", "0001.0010"));
      Assert.Equal("", bsh.LoadBelegText(2, "P1", "AN", "100", "0001.0020"));

      Assert.True(bsh.DeleteTextBlob(1, "D", "4711"));
      Assert.False(bsh.ExistsTextBlob(1, "D", "4711"));
      Assert.False(bsh.DeleteTextBlob(1, "D", "4711"));
    }

    // a layout row as form 47 writes it (InsertTableField)
    void AddLayoutColumn(string bsScope, string bsScopeName, int nColumnId, string bsLabel)
    {
      CGridColumn rec = m_Db.GridColumn();
      rec.SeekTo(0);
      rec.x_FormName = "FM000108";
      rec.x_GridName = "Page001::C2001";
      rec.x_Scope = bsScope;
      rec.x_ScopeName = bsScopeName;
      rec.x_Position = 1;
      rec.x_ColumnId = nColumnId;
      rec.x_TextLimit = 6;
      rec.x_Activated = true;
      rec.x_Enabled = true;
      rec.x_Width = 60;
      rec.x_Label = bsLabel;
      rec.x_Internal = "Name";
      rec.Insert();
    }

    [Fact]
    public void GridLayout_MostSpecificScopeOfTheGrid()
    {
      TestBsh bsh = StoreBsh();
      craftsGridColumnList cols = new craftsGridColumnList();
      Assert.False(cols.Load(bsh, "FM000108", "Page001::C2001", "MENGENEINHEITEN", 4));
      Assert.DoesNotContain(cols, c => c.enabled && c.number < 2000);

      AddLayoutColumn("1", "", 1003, "Standard");
      AddLayoutColumn("2", "", 1002, "Alle");
      AddLayoutColumn("3", "ANDERER-PC", 1002, "Fremder PC");
      AddLayoutColumn("3", bsh.Main.ComputerName, 1002, "Dieser PC");
      AddLayoutColumn("4", "Meier", 1002, "Schreibweise");
      AddLayoutColumn("4", "SCHULZE", 1002, "Schulze");

      Assert.True(cols.Load(bsh, "FM000108", "Page001::C2001", "MENGENEINHEITEN", 4));
      craftsGridColumn col = Assert.Single(cols);
      Assert.Equal(1002, col.number);
      Assert.Equal("Schreibweise", col.label);
      Assert.True(col.enabled);
      Assert.Equal(6, col.limit);

      // the scope asked for is the most specific one taken: this computer (under the session's computer
      // name, as form 47 keys it), all users, then the standard layout
      Assert.True(cols.Load(bsh, "FM000108", "Page001::C2001", "MENGENEINHEITEN", 3));
      Assert.Equal("Dieser PC", Assert.Single(cols).label);
      Assert.True(cols.Load(bsh, "FM000108", "Page001::C2001", "MENGENEINHEITEN", 2));
      Assert.Equal("Alle", Assert.Single(cols).label);
      Assert.True(cols.Load(bsh, "FM000108", "Page001::C2001", "MENGENEINHEITEN", 1));
      Assert.Equal("Standard", Assert.Single(cols).label);
      // another grid of the form has no layout
      Assert.False(cols.Load(bsh, "FM000108", "MENGENEINHEITEN::browse", "MENGENEINHEITEN", 4));
    }
  }
}
