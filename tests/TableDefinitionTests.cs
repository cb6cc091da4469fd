/*
 * Checks the table-definition reader from end to end. Each test writes a definition text to a
 * temporary file and parses it into a TableDefinition. It then asserts the field layout, the keys,
 * the record-buffer conversions or the generated SQL and C# text. BPos is the shared sample, and
 * its line order matters: PROMPT, SQLKEYHINT and SQLKEYDEF attach to the FIELD, PKEY or KEY line
 * just before them.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using zennoTro.TableDef;

namespace craftsTests
{
  public class TableDefinitionTests
  {
    /// <summary>
    /// Field widths 8, 6, 30, 12, 10 and 1 add up to the offsets 0, 8, 14, 44, 56 and 66 and to the
    /// record length of 67 asserted below.
    /// </summary>
    static readonly string[] BPos =
    {
      "; Beispiel Belegpositionen",
      "ALIAS=BPos",
      "",
      "FIELD=PrjNr,C,8",
      "PROMPT=Projekt-Nr.",
      "FIELD=PosNr,N,6",
      "FIELD=Text,u,30",
      "FIELD=Menge,N,12,3",
      "FIELD=Datum,D,10",
      "FIELD=Erledigt,L,1",
      "PKEY=Beleg,PrjNr+PosNr",
      "SQLKEYHINT=WITH (FILLFACTOR=90)",
      "KEY=Offen,PrjNr+Datum,\\-Erledigt",
      "SQLKEYDEF=[PrjNr],[Datum] DESC",
    };

    // writes the definition to a file (CRLF as under Windows) and reads it
    static TableDefinition Parse(params string[] arLines)
    {
      // A new GUID per call keeps repeated parses from sharing a file. The finally deletes the
      // file even when the constructor throws, which the error tests rely on.
      string bsFile = Path.Combine(Path.GetTempPath(), "td_" + Guid.NewGuid().ToString("N") + ".str");
      File.WriteAllText(bsFile, string.Join("\r\n", arLines) + "\r\n");
      try { return new TableDefinition(bsFile); }
      finally { File.Delete(bsFile); }
    }

    [Fact]
    public void Parse_LayoutKeysAndAttachedLines()
    {
      TableDefinition td = Parse(BPos);

      Assert.Equal("BPos", td.Alias);
      Assert.Equal(new[] { "PrjNr", "PosNr", "Text", "Menge", "Datum", "Erledigt" }, td.Fields.Select(f => f.Key));
      Assert.Equal(new[] { 0, 8, 14, 44, 56, 66 }, td.Fields.Select(f => f.Value.Offset));
      Assert.Equal(67, td.RecordLength);
      Assert.Equal(3, td.Fields["Menge"].FieldDec);
      Assert.Equal("Projekt-Nr.", td.Fields["PrjNr"].FieldPrompt);
      Assert.Null(td.Fields["PosNr"].FieldPrompt);

      Assert.Equal(new[] { "Beleg", "Offen" }, td.Keys.Select(k => k.Key));
      // Only the part before the comma gives KeyFields; the part after it is kept whole as
      // KeyFilter.
      Assert.Equal(new[] { "PrjNr", "Datum" }, td.Keys["Offen"].KeyFields.Select(f => f.FieldName));
      Assert.Equal("\\-Erledigt", td.Keys["Offen"].KeyFilter);
      Assert.Equal("WITH (FILLFACTOR=90)", td.Keys["Beleg"].SqlKeyHint);
      Assert.Null(td.Keys["Beleg"].SqlKeyFields);
      Assert.Equal("[PrjNr],[Datum] DESC", td.Keys["Offen"].SqlKeyFields);
      Assert.True(td.IsFieldIndexed("Datum"));
      Assert.False(td.IsFieldIndexed("Text"));
    }

    /// <summary>
    /// Duplicate field names are compared without regard to case, so A and a collide.
    /// </summary>
    [Fact]
    public void Parse_FehlerhafteDefinitionWirft()
    {
      // field twice (also in other case), key before its field, unknown type
      Assert.Throws<ArgumentException>(() => Parse("ALIAS=X", "FIELD=A,C,2", "FIELD=a,N,4"));
      // The key names a field that is declared only on the next line, so a field must come before
      // any key that uses it.
      Assert.Throws<ArgumentException>(() => Parse("ALIAS=X", "KEY=K,A", "FIELD=A,C,2"));
      Assert.Throws<FormatException>(() => Parse("ALIAS=X", "FIELD=A,X,2"));
    }

    [Fact]
    public void Buffer_SetAndGetPerType()
    {
      TableDefinition td = Parse(BPos);
      byte[] buf = td.CreateDataBuffer();

      Assert.True(td.SetFieldByName("PrjNr", buf, "P1"));
      Assert.True(td.SetFieldByIndex(1, buf, 42));
      Assert.True(td.SetFieldByName("Text", buf, "abc"));
      Assert.True(td.SetFieldByName("Menge", buf, 3.4567));
      Assert.True(td.SetFieldByName("Datum", buf, "05.03.2024"));
      Assert.True(td.SetFieldByName("Erledigt", buf, true));
      // An unknown field name makes SetField return false instead of throwing.
      Assert.False(td.SetFieldByName("Fehlt", buf, 1));

      Assert.Equal("P1", td.GetFieldByName("PrjNr", buf));
      Assert.Equal(42, td.GetFieldByName("PosNr", buf));
      // Type u stores text upper-cased, so abc reads back as ABC.
      Assert.Equal("ABC", td.GetFieldByName("Text", buf));
      // Menge has 3 decimals, so 3.4567 is rounded to 3.457.
      Assert.Equal(3.457, td.GetFieldByName("Menge", buf));
      Assert.Equal(new DateTime(2024, 3, 5), td.GetFieldByIndex(4, buf));
      Assert.True((bool)td.GetFieldByName("Erledigt", buf));
      // Index 6 is one past the last of the six fields and yields null.
      Assert.Null(td.GetFieldByIndex(6, buf));

      // Key text is each field at its fixed width: PrjNr padded to 8 (P1 plus 6 spaces), then
      // PosNr right-aligned in 6, 14 characters in all. A third argument of 7 appends it
      // right-aligned in 10 more characters, while -1 appends nothing.
      Assert.Equal("P1          42", td.GetKeyValueAsString(td.Keys["Beleg"], buf, -1));
      Assert.Equal("P1          42         7", td.GetKeyValueAsString(td.Keys["Beleg"], buf, 7));
      // Dates appear in the key as yyyy-MM-dd, and the filter of Offen adds nothing to the key
      // text.
      Assert.Equal("P1      2024-03-05", td.GetKeyValueAsString(td.Keys["Offen"], buf, -1));
    }

    [Fact]
    public void Buffer_ZahlZuBreitUndLeeresDatum()
    {
      TableDefinition td = Parse(BPos);
      byte[] buf = td.CreateDataBuffer();
      td.SetFieldByName("PrjNr", buf, "P1");

      // 1234567 has seven digits and does not fit the width of 6, so the key shows an asterisk
      // filled up with spaces.
      td.SetFieldByName("PosNr", buf, 1234567);
      // 1 January 1900 reads back unchanged as a field value, but in the key it is written as 10
      // spaces.
      td.SetFieldByName("Datum", buf, new DateTime(1900, 1, 1));

      Assert.Equal("P1      *     ", td.GetKeyValueAsString(td.Keys["Beleg"], buf, -1));
      Assert.Equal("P1      " + new string(' ', 10), td.GetKeyValueAsString(td.Keys["Offen"], buf, -1));
      Assert.Equal(new DateTime(1900, 1, 1), td.GetFieldByName("Datum", buf));
    }

    [Fact]
    public void Scripts_NennenDieEigeneTabelle()
    {
      TableDefinition td = Parse(BPos);

      // Every generated name carries the alias: ut_BPos for the table, up_Append_BPos for the
      // append procedure and ix_ut_BPos_ plus the key name for an index.
      string bsSql = td.sqlCodeAll();
      Assert.Contains("CREATE TABLE [dbo].[ut_BPos]", bsSql);
      Assert.Contains(" ,[Menge] numeric(12,3) DEFAULT 0", bsSql);
      Assert.Contains("CREATE PROCEDURE [dbo].[up_Append_BPos]", bsSql);
      // The PKEY becomes a unique index, and its SQLKEYHINT is appended as written.
      Assert.Contains("CREATE UNIQUE NONCLUSTERED INDEX [ix_ut_BPos_Beleg] ON [dbo].[ut_BPos] ([PrjNr],[PosNr]) WITH (FILLFACTOR=90)", bsSql);
      // The SQLKEYDEF of Offen replaces the field list in ORDER BY, with RecId added last.
      Assert.Contains("ORDER BY [PrjNr],[Datum] DESC,[RecId]", bsSql);

      string bsCs = td.csCode();
      Assert.Contains("namespace craftsMgt.Database", bsCs);
      Assert.Contains("public interface IBPos : IsaRecord", bsCs);
      Assert.Contains("public partial class CBPos_Csv : SqlCsvResult", bsCs);
      Assert.Contains("public string m_Datum { get { return (string)_GetI(5); }", bsCs);
      // The generated C# must name only this table and neither of these two identifiers.
      Assert.DoesNotContain("tortaVia", bsCs);
      Assert.DoesNotContain("zenmeLix", bsCs);
    }
  }
}
