using System;
using System.IO;
using System.Text;

namespace zennoTro.TableDef
{
  /// <summary>
  /// Example: TableDefTool.exe &lt;file.str&gt; sql|cs|codebase|cpp [output file]
  /// Reads a table definition and writes the SQL script, the C# wrapper, the CodeBase file
  /// or the C++ header to stdout or into the output file.
  /// </summary>
  static class TableDefTool
  {
    static int Main(string[] args)
    {
      if (args.Length < 2 || args.Length > 3)
      {
        Console.Error.WriteLine("Aufruf: TableDefTool <datei.str> sql|cs|codebase|cpp [ausgabedatei]");
        return 2;
      }

      string bsCode;
      try
      {
        TableDefinition td = new TableDefinition(args[0]);
        switch (args[1].ToLowerInvariant())
        {
          case "sql": bsCode = td.sqlCodeAll(); break;
          case "cs": bsCode = td.csCode(); break;
          case "codebase": bsCode = td.codebaseCode(); break;
          case "cpp": bsCode = td.code4cppClass(); break;
          default:
            Console.Error.WriteLine("Unbekannte Ausgabe '" + args[1] + "' (sql, cs, codebase, cpp)");
            return 2;
        }
      }
      catch (Exception ex)
      {
        // e.g. file missing, field twice, key without field
        Console.Error.WriteLine(args[0] + ": " + ex.Message);
        return 1;
      }

      if (args.Length == 3)
        File.WriteAllText(args[2], bsCode, new UTF8Encoding(false));
      else
        Console.Out.Write(bsCode);
      return 0;
    }
  }
}
