using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using zennoTro.TableDef;

namespace craftsTests
{
  /// <summary>
  /// The shipped table definitions (009_craftsMgt/sql, 009_craftsMgt/fox) and the wrappers generated
  /// from them (009_craftsMgt/src/Database/&lt;Alias&gt;.cs).
  /// </summary>
  public class SchemaTests
  {
    // folder 009_craftsMgt of the repository, searched from the output folder upwards
    static string MgtFolder()
    {
      for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
      {
        string bsMgt = Path.Combine(dir.FullName, "009_craftsMgt");
        if (Directory.Exists(Path.Combine(bsMgt, "sql")))
          return bsMgt;
      }
      throw new DirectoryNotFoundException("009_craftsMgt/sql nicht gefunden");
    }

    static IEnumerable<string> DefinitionFiles()
    {
      string bsMgt = MgtFolder();
      return Directory.GetFiles(Path.Combine(bsMgt, "sql"), "*.str").OrderBy(x => x, StringComparer.Ordinal)
        .Concat(Directory.GetFiles(Path.Combine(bsMgt, "fox")).OrderBy(x => x, StringComparer.Ordinal));
    }

    static string Unix(string bs) { return bs.Replace("\r\n", "\n"); }

    [Fact]
    public void Definitions_LoadAndKeyFieldsResolve()
    {
      List<string> arFehler = new List<string>();
      int nDateien = 0;
      foreach (string bsFile in DefinitionFiles())
      {
        nDateien++;
        try
        {
          TableDefinition td = new TableDefinition(bsFile);
          if (string.IsNullOrEmpty(td.Alias) || td.Fields.Count == 0 || td.Keys.Count == 0)
            arFehler.Add(Path.GetFileName(bsFile) + ": ALIAS, Felder oder Schlüssel fehlen");
          foreach (KeyValuePair<string, TableDefinition_Key> Key in td.Keys)
            foreach (TableDefinition_Field Fld in Key.Value.KeyFields)
              if (!td.Fields.ContainsKey(Fld.FieldName) || td.Fields[Fld.FieldName] != Fld)
                arFehler.Add(Path.GetFileName(bsFile) + ": Schlüssel " + Key.Key + " nennt " + Fld.FieldName);
        }
        catch (Exception ex)
        {
          arFehler.Add(Path.GetFileName(bsFile) + ": " + ex.Message);
        }
      }
      Assert.True(nDateien > 100, "nur " + nDateien + " Definitionen");
      Assert.Empty(arFehler);
    }

    [Fact]
    public void Wrappers_EqualGeneratedCode()
    {
      string bsDatabase = Path.Combine(MgtFolder(), "src", "Database");
      List<string> arFehler = new List<string>();
      HashSet<string> setAliases = new HashSet<string>(StringComparer.Ordinal);
      foreach (string bsFile in DefinitionFiles())
      {
        TableDefinition td = new TableDefinition(bsFile);
        if (!setAliases.Add(td.Alias))
          continue;
        string bsWrapper = Path.Combine(bsDatabase, td.Alias + ".cs");
        if (!File.Exists(bsWrapper))
          arFehler.Add(td.Alias + ".cs fehlt");
        else if (Unix(File.ReadAllText(bsWrapper)) != Unix(td.csCode()))
          arFehler.Add(td.Alias + ".cs weicht von " + Path.GetFileName(bsFile) + " ab (generate-wrappers.sh)");
      }
      // a generated wrapper without a definition is stale
      foreach (string bsWrapper in Directory.GetFiles(bsDatabase, "*.cs"))
        if (Unix(File.ReadAllText(bsWrapper)).Contains("public partial class ClassicDatabase\n\t{\n\t\tpublic C")
          && !setAliases.Contains(Path.GetFileNameWithoutExtension(bsWrapper)))
          arFehler.Add(Path.GetFileName(bsWrapper) + " hat keine Definition");
      Assert.Empty(arFehler);
    }

    [Fact]
    public void SharedWrapper_HasSameLayoutInEveryDefinition()
    {
      // A wrapper reads by field number (GetI(1..n)); the temporary table (fox/PAM00.STR) and the permanent
      // one (sql/BELEGPOSITIONEN.str) behind CBelPos therefore need the same fields and keys.
      List<string> arFehler = new List<string>();
      Dictionary<string, string> dictErste = new Dictionary<string, string>(StringComparer.Ordinal);
      Dictionary<string, string> dictAufbau = new Dictionary<string, string>(StringComparer.Ordinal);
      int nGeteilt = 0;
      foreach (string bsFile in DefinitionFiles())
      {
        TableDefinition td = new TableDefinition(bsFile);
        string bsAufbau = string.Join(";", td.Fields.Select(f => f.Value.ToString()))
          + "|" + string.Join(";", td.Keys.Select(k => string.Join("+", k.Value.KeyFields.Select(f => f.FieldName))));
        string bsBisher;
        if (!dictAufbau.TryGetValue(td.Alias, out bsBisher))
        {
          dictAufbau.Add(td.Alias, bsAufbau);
          dictErste.Add(td.Alias, Path.GetFileName(bsFile));
          continue;
        }
        nGeteilt++;
        if (bsBisher != bsAufbau)
          arFehler.Add(Path.GetFileName(bsFile) + " und " + dictErste[td.Alias] + " (ALIAS=" + td.Alias + ") unterscheiden sich");
      }
      Assert.True(nGeteilt > 0);
      Assert.Empty(arFehler);
    }
  }
}
