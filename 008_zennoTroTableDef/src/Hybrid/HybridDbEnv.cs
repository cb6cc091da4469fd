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
  /// Die Datenbank-Umgebung (Record-Engine): öffnet Tabellen nach ihrer Definition
  /// (ClassicDatabase.sqlStructFolder beim Öffnen\&lt;Name&gt;.str, temporäre nach der angegebenen .str-Datei),
  /// hält die Sätze über HybridFileStore im Datenordner (&lt;Name&gt;.dat) und gibt Cursor (HybridRecord) aus.
  /// Eine fehlende Tabelle wird leer angelegt; liegt &lt;Name&gt;.tsv neben der Definition (Kopfzeile von
  /// GenExportHeader(9), Zeilen von GenExportLine(9, false)), werden diese Sätze dabei geladen.
  /// Temporäre Tabellen gehören nur dieser Umgebung und werden mit CloseTable/Close gelöscht.
  /// </summary>
  public class HybridDbEnv : IsaDb22Env, IClassicDatabaseEnv
  {
    private string m_bsDataFolder = null;
    private string m_bsStructFolder = null;
    private string m_bsTempFolder = null;
    private int m_nTempNr = 0;
    // Name (wie angefordert bzw. Alias) -> Tabelle
    private readonly Dictionary<string, HybridTable> m_Tables = new Dictionary<string, HybridTable>(StringComparer.OrdinalIgnoreCase);
    // temporäre Tabellen dieser Umgebung
    private readonly HashSet<HybridTable> m_Temp = new HashSet<HybridTable>();
    // Definitionsdateien: Name ohne Groß-/Kleinschreibung -> Pfad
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

    // Pfad der Definition einer permanenten Tabelle oder null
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

    // Datei auch bei anderer Groß-/Kleinschreibung und mit '\' als Trenner finden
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

    // Sätze, die das Programm selbst braucht, in eine neu angelegte Tabelle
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
        return tab;
      }
    }

    /// <summary>
    /// Neuer Cursor auf die Tabelle (physischer Name oder Alias einer temporären Tabelle); null, wenn es sie nicht gibt.
    /// </summary>
    public IsaRecord CreateRecord(string bsTableName)
    {
      HybridTable tab = Tabelle(bsTableName);
      return tab != null ? new HybridRecord(tab) : null;
    }

    /// <summary>
    /// true, wenn die Tabelle geöffnet ist (auch temporär) oder ihre Definition vorliegt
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
    /// Legt eine leere temporäre Tabelle nach der Strukturdatei an; Alias ist der Dateiname ohne Endung
    /// (bei Bedarf mit _2, _3, ...). Ohne Endung ist NAME.STR gemeint. "" wenn die Strukturdatei fehlt.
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
    /// Gibt der Tabelle einen anderen Namen; eine Tabelle, die schon so heißt, wird vorher geschlossen.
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
    /// Schließt die Tabelle in dieser Umgebung; eine temporäre wird gelöscht.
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
    /// Schließt alle Tabellen dieser Umgebung und löscht die temporären.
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
