using System;
using System.Collections.Generic;
using System.IO;
using craftsMgt.Database;
using HybridFileStore;
using saRecordLib;
using zennoTro.TableDef;

namespace zennoTro.Hybrid
{
  /// <summary>
  /// The database environment (record engine): opens tables after their definition
  /// (ClassicDatabase.sqlStructFolder at opening\&lt;name&gt;.str, temporary ones after the given .str file),
  /// keeps the records through HybridFileStore in the data folder (&lt;name&gt;.dat) and hands out cursors (HybridRecord).
  /// A missing table is created empty; if &lt;name&gt;.tsv lies beside the definition (header line from
  /// GenExportHeader(9), lines from GenExportLine(9, false)), these records are loaded then.
  /// Temporary tables belong to this environment only and are deleted with CloseTable/Close.
  /// </summary>
  public class HybridDbEnv : IsaDb22Env, IClassicDatabaseEnv
  {
    private string m_bsDataFolder = null;
    private string m_bsStructFolder = null;
    private string m_bsTempFolder = null;
    private int m_nTempNr = 0;
    // name (as requested or alias) -> table
    private readonly Dictionary<string, HybridTable> m_Tables = new Dictionary<string, HybridTable>(StringComparer.OrdinalIgnoreCase);
    // temporary tables of this environment
    private readonly HashSet<HybridTable> m_Temp = new HashSet<HybridTable>();
    // definition files: name ignoring case -> path
    private Dictionary<string, string> m_Definitionen = null;

    public bool OpenDataFolder(string bsDataFolder)
    {
      if (!Directory.Exists(bsDataFolder))
        return false;
      Close();
      m_bsDataFolder = bsDataFolder;
      m_bsStructFolder = ClassicDatabase.sqlStructFolder;
      return true;
    }

    // path of the definition of a permanent table, or null
    private string Definition(string bsName)
    {
      if (m_Definitionen == null)
      {
        m_Definitionen = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        if (Directory.Exists(m_bsStructFolder))
          foreach (string bsDatei in Directory.GetFiles(m_bsStructFolder))
            if (string.Equals(Path.GetExtension(bsDatei), ".str", StringComparison.OrdinalIgnoreCase))
              m_Definitionen[Path.GetFileNameWithoutExtension(bsDatei)] = bsDatei;
      }
      string bsPfad;
      return m_Definitionen.TryGetValue(bsName, out bsPfad) ? bsPfad : null;
    }

    // find the file also with other case and with '\' as separator
    private static string FindeDatei(string bsPfad)
    {
      bsPfad = bsPfad.Replace('\\', Path.DirectorySeparatorChar);
      if (File.Exists(bsPfad))
        return bsPfad;
      string bsOrdner = Path.GetDirectoryName(Path.GetFullPath(bsPfad));
      if (!Directory.Exists(bsOrdner))
        return null;
      foreach (string bsDatei in Directory.GetFiles(bsOrdner))
        if (string.Equals(Path.GetFileName(bsDatei), Path.GetFileName(bsPfad), StringComparison.OrdinalIgnoreCase))
          return bsDatei;
      return null;
    }

    private static HybridTable Oeffnen(TableDefinition def, string bsDatei, string bsTableName, string bsVorgabe)
    {
      HybridFileTable store = HybridFileTable.Open(bsDatei, def.RecordLength);
      try
      {
        lock (store)
        {
          if (store.Tag == null)
          {
            HybridTable tab = new HybridTable(def, store, bsTableName);
            if (store.CreatedEmpty && bsVorgabe != null && File.Exists(bsVorgabe))
              LadeVorgabe(tab, bsVorgabe);
            store.Tag = tab;
          }
          return (HybridTable)store.Tag;
        }
      }
      catch (Exception)
      {
        store.Close(false);
        throw;
      }
    }

    // records the program itself needs, into a newly created table
    private static void LadeVorgabe(HybridTable tab, string bsVorgabe)
    {
      string[] arZeilen = File.ReadAllLines(bsVorgabe, System.Text.Encoding.UTF8);
      if (arZeilen.Length == 0)
        return;
      HybridRecord rec = new HybridRecord(tab);
      for (int i = 1; i < arZeilen.Length; i++)
      {
        if (arZeilen[i].Trim().Length == 0)
          continue;
        rec.SeekTo(0);
        if (rec.ScanImportLine(arZeilen[i], arZeilen[0], 9, false))
          rec.Insert();
      }
    }

    private HybridTable Tabelle(string bsName)
    {
      if (string.IsNullOrEmpty(bsName))
        return null;
      bsName = bsName.Trim();
      lock (m_Tables)
      {
        HybridTable tab;
        if (m_Tables.TryGetValue(bsName, out tab))
          return tab;
        string bsDefinition = m_bsDataFolder != null ? Definition(bsName) : null;
        if (bsDefinition == null)
          return null;
        string bsPhysisch = Path.GetFileNameWithoutExtension(bsDefinition);
        tab = Oeffnen(new TableDefinition(bsDefinition), Path.Combine(m_bsDataFolder, bsPhysisch + ".dat"), bsPhysisch,
          Path.ChangeExtension(bsDefinition, ".tsv"));
        m_Tables.Add(bsName, tab);
        lock (tab.Store)
          if (tab.View == null)
            tab.View = HybridView.Fuer(tab, Tabelle);
        return tab;
      }
    }

    /// <summary>
    /// New cursor on the table (physical name or alias of a temporary table); null when it does not exist.
    /// </summary>
    public IsaRecord CreateRecord(string bsTableName)
    {
      HybridTable tab = Tabelle(bsTableName);
      return tab != null ? new HybridRecord(tab) : null;
    }

    /// <summary>
    /// true when the table is open (also temporary) or its definition is there
    /// </summary>
    public bool TestTable(string bsTableName)
    {
      if (string.IsNullOrEmpty(bsTableName))
        return false;
      lock (m_Tables)
      {
        return m_Tables.ContainsKey(bsTableName.Trim()) || (m_bsDataFolder != null && Definition(bsTableName.Trim()) != null);
      }
    }

    /// <summary>
    /// Creates an empty temporary table after the structure file; the alias is the file name without extension
    /// (with _2, _3, ... if needed). Without extension NAME.STR is meant. "" when the structure file is missing.
    /// </summary>
    public string OpenTempTable(string bsStructureFile)
    {
      if (!string.IsNullOrEmpty(bsStructureFile) && !Path.HasExtension(bsStructureFile.Replace('\\', Path.DirectorySeparatorChar)))
        bsStructureFile += ".STR";
      string bsDefinition = string.IsNullOrEmpty(bsStructureFile) ? null : FindeDatei(bsStructureFile);
      if (bsDefinition == null)
      {
        Console.Error.WriteLine("HybridDbEnv.OpenTempTable: Strukturdatei " + bsStructureFile + " fehlt.");
        return "";
      }
      lock (m_Tables)
      {
        string bsBasis = Path.GetFileNameWithoutExtension(bsDefinition);
        string bsAlias = bsBasis;
        for (int n = 2; m_Tables.ContainsKey(bsAlias); n++)
          bsAlias = bsBasis + "_" + n;
        if (m_bsTempFolder == null)
        {
          m_bsTempFolder = Path.Combine(Path.GetTempPath(), "hybriddb-" + Guid.NewGuid().ToString("N"));
          Directory.CreateDirectory(m_bsTempFolder);
        }
        string bsDatei = Path.Combine(m_bsTempFolder, (++m_nTempNr).ToString() + ".dat");
        HybridTable tab = Oeffnen(new TableDefinition(bsDefinition), bsDatei, bsAlias, null);
        m_Temp.Add(tab);
        m_Tables.Add(bsAlias, tab);
        return bsAlias;
      }
    }

    /// <summary>
    /// Gives the table another name; a table that already has that name is closed first.
    /// </summary>
    public void ChangeTableAlias(string bsOldAlias, string bsNewAlias)
    {
      if (string.IsNullOrEmpty(bsOldAlias) || string.IsNullOrEmpty(bsNewAlias))
        return;
      lock (m_Tables)
      {
        HybridTable tab;
        if (!m_Tables.TryGetValue(bsOldAlias.Trim(), out tab))
          return;
        if (string.Equals(bsOldAlias.Trim(), bsNewAlias.Trim(), StringComparison.OrdinalIgnoreCase))
          return;
        CloseTable(bsNewAlias);
        m_Tables.Remove(bsOldAlias.Trim());
        m_Tables.Add(bsNewAlias.Trim(), tab);
        if (m_Temp.Contains(tab))
          tab.TableName = bsNewAlias.Trim();
      }
    }

    /// <summary>
    /// Closes the table in this environment; a temporary one is deleted.
    /// </summary>
    public void CloseTable(string bsTableName)
    {
      if (string.IsNullOrEmpty(bsTableName))
        return;
      lock (m_Tables)
      {
        HybridTable tab;
        if (!m_Tables.TryGetValue(bsTableName.Trim(), out tab))
          return;
        m_Tables.Remove(bsTableName.Trim());
        tab.Store.Close(m_Temp.Remove(tab));
      }
    }

    public int Blob_InsertFromFile(string bsFileName)
    {
      return m_bsDataFolder != null ? HybridBlobStore.InsertFromFile(m_bsDataFolder, bsFileName) : 0;
    }

    public bool Blob_Delete(int nBlobId)
    {
      return m_bsDataFolder != null && HybridBlobStore.Delete(m_bsDataFolder, nBlobId);
    }

    public bool Blob_SelectToFile(string bsFileName, int nBlobId)
    {
      return m_bsDataFolder != null && HybridBlobStore.SelectToFile(m_bsDataFolder, nBlobId, bsFileName);
    }

    /// <summary>
    /// Closes all tables of this environment and deletes the temporary ones.
    /// </summary>
    public void Close()
    {
      lock (m_Tables)
      {
        foreach (string bsName in new List<string>(m_Tables.Keys))
          CloseTable(bsName);
        if (m_bsTempFolder != null && Directory.Exists(m_bsTempFolder))
          Directory.Delete(m_bsTempFolder, true);
        m_bsTempFolder = null;
        m_bsDataFolder = null;
        m_Definitionen = null;
      }
    }
  }
}
