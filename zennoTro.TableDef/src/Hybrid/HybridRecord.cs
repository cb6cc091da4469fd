using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;
using zennoTro.TableDef;

namespace zennoTro.Hybrid
{
  /// <summary>
  /// A cursor on a table: own record buffer, current key (0-based) and record number
  /// (0 = not positioned, buffer empty). Fields by name or index from 1; the x variants
  /// work on the same buffer. Several cursors on one table see each other's writes at once.
  /// </summary>
  public class HybridRecord : IsaRecord, IClassicDatabaseRecord
  {
    private readonly HybridTable m_Tab;
    private readonly byte[] m_Buffer;
    private int m_nRecno = 0;
    private int m_nKey = 0;
    // key value of the last position, in case the record has been deleted elsewhere meanwhile
    private string m_bsPosKey = null;

    internal HybridRecord(HybridTable tab)
    {
      m_Tab = tab;
      m_Buffer = tab.Def.CreateDataBuffer();
      tab.Leeren(m_Buffer);
    }

    private object Sperre { get { return m_Tab.Store; } }

    // ============== Positioning

    private bool Laden(int nRecno)
    {
      if (nRecno > 0 && m_Tab.Store.ReadRow(nRecno, m_Buffer))
      {
        m_nRecno = nRecno;
        m_bsPosKey = m_Tab.KeyOf(m_nKey, m_Buffer, nRecno);
        return true;
      }
      m_nRecno = 0;
      m_bsPosKey = null;
      m_Tab.Leeren(m_Buffer);
      return false;
    }

    // key value of the current position in the stored record (follows an Update), else the last one known
    private string Position()
    {
      if (m_nRecno == 0)
        return null;
      byte[] gespeichert = m_Tab.Def.CreateDataBuffer();
      if (m_Tab.Store.ReadRow(m_nRecno, gespeichert))
        m_bsPosKey = m_Tab.KeyOf(m_nKey, gespeichert, m_nRecno);
      return m_bsPosKey;
    }

    // search text to nLen characters (at most the key length), shorter ones padded with blanks
    private string Prefix(string bsSearch, int nLen)
    {
      bsSearch = (bsSearch ?? "").ToUpperInvariant();
      if (nLen <= 0)
        nLen = bsSearch.Length;
      nLen = Math.Min(nLen, m_Tab.KeyLen(m_nKey));
      return bsSearch.Length >= nLen ? bsSearch.Substring(0, nLen) : bsSearch.PadRight(nLen);
    }

    public int FieldCount { get { return m_Tab.Felder.Length; } }
    public int KeyCount { get { return m_Tab.Keys.Length; } }

    /// <summary>
    /// Key 0-based in the order of the definition; other values are not taken.
    /// </summary>
    public int CurrentKey
    {
      get { return m_nKey; }
      set
      {
        if (value < 0 || value >= m_Tab.Keys.Length || value == m_nKey)
          return;
        lock (Sperre)
        {
          m_nKey = value;
          m_bsPosKey = null;
          Position();
        }
      }
    }

    public int Recno { get { return m_nRecno; } }

    /// <summary>
    /// Id of the record buffer (there is no memory address here)
    /// </summary>
    public int BufferAddr { get { return RuntimeHelpers.GetHashCode(m_Buffer); } }

    /// <summary>
    /// Id of the open table, the same for all cursors of this table
    /// </summary>
    public int DbHandle { get { return RuntimeHelpers.GetHashCode(m_Tab); } }

    public string TableName { get { return m_Tab.TableName; } set { /* stays */ } }

    // ============== Fields

    public int FieldIndex(string bsName) { return m_Tab.FieldIndex(bsName); }

    public string FieldName(int nIndex)
    {
      TableDefinition_Field fld = m_Tab.Feld(nIndex);
      return fld != null ? fld.FieldName : "";
    }

    /// <summary>
    /// Field type as a character: 'C' (also c and u), 'N', 'D', 'L'; 0 for a wrong index
    /// </summary>
    public int FieldType(int nIndex)
    {
      TableDefinition_Field fld = m_Tab.Feld(nIndex);
      if (fld == null)
        return 0;
      return "cu".IndexOf(fld.FieldType[0]) >= 0 ? 'C' : fld.FieldType[0];
    }

    public int FieldLen(int nIndex)
    {
      TableDefinition_Field fld = m_Tab.Feld(nIndex);
      return fld != null ? fld.FieldLen : 0;
    }

    public int FieldDec(int nIndex)
    {
      TableDefinition_Field fld = m_Tab.Feld(nIndex);
      return fld != null ? fld.FieldDec : 0;
    }

    public object Get(string bsName) { return GetI(FieldIndex(bsName)); }
    public void Set(string bsName, ref object pValue) { SetI(FieldIndex(bsName), ref pValue); }
    public object xGet(string bsName) { return Get(bsName); }
    public void xSet(string bsName, ref object pValue) { Set(bsName, ref pValue); }

    /// <summary>
    /// Field value: text as string, number as int/double, logical as bool; a date (in the buffer yyyy-MM-dd)
    /// as string "dd.MM.yyyy", the empty date as "00.00.0000" (so the code compares and splits it).
    /// </summary>
    public object GetI(int nFieldIndex)
    {
      object oValue = m_Tab.Def.GetFieldByIndex(nFieldIndex - 1, m_Buffer);
      if (!(oValue is DateTime))
        return oValue;
      string bsDatum = craftsMgtTools.DateToString((DateTime)oValue);
      return bsDatum != "" ? bsDatum : "00.00.0000";
    }

    /// <summary>
    /// Sets a field; a number may be text as craftsMgtTools.StringToDouble reads it, a date text as craftsMgtTools.DateFromString reads it ("dd.MM.yyyy",
    /// "yyyy-MM-dd" from GenExportLine, ...); "", "00.00.0000" and invalid values give the empty date.
    /// </summary>
    public void SetI(int nFieldIndex, ref object pValue)
    {
      object oValue = pValue ?? "";
      TableDefinition_Field fld = m_Tab.Feld(nFieldIndex);
      if (fld != null && fld.FieldType == "D" && !(oValue is DateTime))
        oValue = craftsMgtTools.DateFromString(craftsMgtTools.ObjectToString(oValue));
      else if (fld != null && fld.FieldType == "N" && oValue is string)
        oValue = craftsMgtTools.StringToDouble((string)oValue);   // typed in a grid: "12,50" as the user reads it
      m_Tab.Def.SetFieldByIndex(nFieldIndex - 1, m_Buffer, oValue);
    }

    public object xGetI(int nFieldIndex) { return GetI(nFieldIndex); }
    public void xSetI(int nFieldIndex, ref object pValue) { SetI(nFieldIndex, ref pValue); }

    public string EvalFields(int[] arFields)
    {
      StringBuilder sb = new StringBuilder();
      foreach (int nIndex in arFields)
      {
        TableDefinition_Field fld = m_Tab.Feld(nIndex);
        if (fld != null)
          sb.Append(m_Tab.RohText(fld, m_Buffer));
      }
      return sb.ToString();
    }

    // ============== Moving

    public void GoTop() { lock (Sperre) Laden(m_Tab.First(m_nKey)); }
    public void GoBottom() { lock (Sperre) Laden(m_Tab.Last(m_nKey)); }

    /// <summary>
    /// Next record in key order; after the last one Recno becomes 0. Without a position nothing happens.
    /// </summary>
    public void GoNext()
    {
      lock (Sperre)
      {
        string bsKey = Position();
        if (bsKey != null)
          Laden(m_Tab.Next(m_nKey, bsKey));
      }
    }

    /// <summary>
    /// Previous record in key order; before the first one Recno becomes 0. Without a position nothing happens.
    /// </summary>
    public void GoPrev()
    {
      lock (Sperre)
      {
        string bsKey = Position();
        if (bsKey != null)
          Laden(m_Tab.Prev(m_nKey, bsKey));
      }
    }

    /// <summary>
    /// Reads the current record again (drops changes in the buffer); if it is deleted, Recno becomes 0.
    /// </summary>
    public void Refresh()
    {
      lock (Sperre)
      {
        if (m_nRecno != 0)
          Laden(m_nRecno);
      }
    }

    /// <summary>
    /// SeekTo(0) empties the buffer (new record), else the record is loaded; if it does not exist, Recno 0.
    /// </summary>
    public bool SeekTo(int lRecno)
    {
      lock (Sperre)
        return Laden(lRecno);
    }

    /// <summary>
    /// First record whose value in the current key begins with the first nLen characters of bsSearch;
    /// without a hit Recno 0 and empty buffer. nLen = enumFindModes.FindFirstGe: first record with value &gt;= bsSearch.
    /// </summary>
    public bool FindFirst(string bsSearch, int nLen)
    {
      lock (Sperre)
      {
        if (nLen == (int)enumFindModes.FindFirstGe)
          return Laden(m_Tab.FindGe(m_nKey, (bsSearch ?? "").ToUpperInvariant()));
        return Laden(m_Tab.FindFirst(m_nKey, Prefix(bsSearch, nLen)));
      }
    }

    /// <summary>
    /// Last record with this beginning in the current key; without a hit Recno 0 and empty buffer.
    /// </summary>
    public bool FindLast(string bsSearch, int nLen)
    {
      lock (Sperre)
        return Laden(m_Tab.FindLast(m_nKey, Prefix(bsSearch, nLen)));
    }

    /// <summary>
    /// Writes the buffer into the first record with this beginning or appends it as a new record;
    /// afterwards the cursor stands on the written record.
    /// </summary>
    public bool FindAndSave(string bsSearch, int nLen)
    {
      lock (Sperre)
      {
        int nRecno = m_Tab.FindFirst(m_nKey, Prefix(bsSearch, nLen));
        if (nRecno == 0 || !m_Tab.Update(nRecno, m_Buffer))
          nRecno = m_Tab.Insert(m_Buffer);
        m_nRecno = nRecno;
        m_bsPosKey = m_Tab.KeyOf(m_nKey, m_Buffer, nRecno);
        return true;
      }
    }

    // ============== Writing

    /// <summary>
    /// Writes the buffer into the current record; the cursor stays on it (even if its key changes).
    /// Without a position or when the record has been deleted meanwhile, nothing is written (then Recno 0).
    /// </summary>
    public void Update()
    {
      lock (Sperre)
      {
        if (m_nRecno == 0)
          return;
        if (m_Tab.Update(m_nRecno, m_Buffer))
          m_bsPosKey = m_Tab.KeyOf(m_nKey, m_Buffer, m_nRecno);
        else
          m_nRecno = 0;
      }
    }

    /// <summary>
    /// Appends the buffer as a new record; afterwards the cursor stands on it.
    /// </summary>
    public void Insert()
    {
      lock (Sperre)
      {
        m_nRecno = m_Tab.Insert(m_Buffer);
        m_bsPosKey = m_Tab.KeyOf(m_nKey, m_Buffer, m_nRecno);
      }
    }

    /// <summary>
    /// Deletes the current record; afterwards the cursor stands on the following record in key order
    /// (Recno 0 when none follows), so that delete loops do without GoNext.
    /// </summary>
    public void Delete()
    {
      lock (Sperre)
      {
        if (m_nRecno == 0)
          return;
        string bsKey = Position();
        int nNext = bsKey != null ? m_Tab.Next(m_nKey, bsKey) : 0;
        m_Tab.Delete(m_nRecno);
        Laden(nNext);
      }
    }

    // ============== Other

    /// <summary>
    /// Takes the fields of the same name from another record (also of another table) into the buffer.
    /// </summary>
    public bool CopyBufferFrom(object pSourceRecord)
    {
      IsaRecord src = pSourceRecord as IsaRecord;
      if (src == null)
        return false;
      HybridRecord srcHybrid = src.innerRecord as HybridRecord;
      if (srcHybrid != null && srcHybrid.m_Tab.Def == m_Tab.Def)
      {
        Array.Copy(srcHybrid.m_Buffer, m_Buffer, m_Buffer.Length);
        return true;
      }
      for (int i = 1; i <= m_Tab.Felder.Length; i++)
      {
        TableDefinition_Field fld = m_Tab.Felder[i - 1];
        int nSrc = src.FieldIndex(fld.FieldName);
        if (nSrc <= 0)
          continue;
        TableDefinition_Field fldSrc = srcHybrid != null ? srcHybrid.m_Tab.Feld(nSrc) : null;
        if (fldSrc != null && fldSrc.FieldType == fld.FieldType && fldSrc.FieldLen == fld.FieldLen && fldSrc.FieldDec == fld.FieldDec)
          m_Tab.SetzeRoh(fld, m_Buffer, srcHybrid.m_Tab.RohText(fldSrc, srcHybrid.m_Buffer));
        else
        {
          object oValue = src.GetI(nSrc);
          SetI(i, ref oValue);
        }
      }
      return true;
    }

    /// <summary>
    /// Another cursor on the same table (key 0, not positioned)
    /// </summary>
    public IsaRecord CreateRecord() { return new HybridRecord(m_Tab); }

    public IsaRecord innerRecord { get { return this; } }

    /// <summary>
    /// Fields of the key nIndex (0-based) as in the definition: Field1+Field2+...
    /// </summary>
    public string GetKeyExpression(int nIndex)
    {
      if (nIndex < 0 || nIndex >= m_Tab.Keys.Length)
        return "";
      return string.Join("+", m_Tab.Keys[nIndex].KeyFields.Select(f => f.FieldName));
    }

    /// <summary>
    /// Field names, separated by the character lTrenner (e.g. 9 = tab)
    /// </summary>
    public string GenExportHeader(int lTrenner)
    {
      return string.Join(((char)lTrenner).ToString(), m_Tab.Felder.Select(f => f.FieldName));
    }

    /// <summary>
    /// Field values of the buffer as stored (texts right-trimmed, else trimmed on both sides; date yyyy-MM-dd,
    /// logical 1/0), separated by lTrenner; bHochkomma puts texts in "" (inner " doubled).
    /// </summary>
    public string GenExportLine(int lTrenner, bool bHochkomma)
    {
      return string.Join(((char)lTrenner).ToString(), m_Tab.Felder.Select(f =>
      {
        string bs = m_Tab.RohText(f, m_Buffer);
        if ("Ccu".IndexOf(f.FieldType[0]) < 0)
          return bs.Trim();
        bs = bs.TrimEnd();
        return bHochkomma ? "\"" + bs.Replace("\"", "\"\"") + "\"" : bs;
      }));
    }

    /// <summary>
    /// Sets the fields from a line of GenExportLine; bsFields names the columns (header line with
    /// the same separator), unknown columns are skipped. false when no field was set.
    /// </summary>
    public bool ScanImportLine(string bsLine, string bsFields, int lTrenner, bool bHochkomma)
    {
      if (bsLine == null || bsFields == null)
        return false;
      char chTrenner = (char)lTrenner;
      string[] arNamen = bsFields.TrimEnd('\r', '\n').Split(chTrenner);
      string[] arWerte = bsLine.TrimEnd('\r', '\n').Split(chTrenner);
      bool bGesetzt = false;
      for (int i = 0; i < arNamen.Length && i < arWerte.Length; i++)
      {
        int nIndex = FieldIndex(arNamen[i].Trim().Trim('"'));
        if (nIndex <= 0)
          continue;
        object oValue = arWerte[i];
        if (bHochkomma && arWerte[i].Length >= 2 && arWerte[i][0] == '"' && arWerte[i][arWerte[i].Length - 1] == '"')
          oValue = arWerte[i].Substring(1, arWerte[i].Length - 2).Replace("\"\"", "\"");
        SetI(nIndex, ref oValue);
        bGesetzt = true;
      }
      return bGesetzt;
    }
  }
}
