using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HybridFileStore;
using zennoTro.TableDef;

namespace zennoTro.Hybrid
{
  /// <summary>
  /// An open table: definition, file of the store and the keys (sorted lists of the
  /// key values with the RecId appended, built only on first use). There is one object per
  /// table file and process (HybridFileTable.Tag); all cursors lock the file.
  /// </summary>
  internal class HybridTable
  {
    public TableDefinition Def { get; private set; }
    public HybridFileTable Store { get; private set; }

    /// <summary>
    /// Physical name or alias of the temporary table
    /// </summary>
    public string TableName { get; set; }

    public TableDefinition_Field[] Felder { get; private set; }
    public TableDefinition_Key[] Keys { get; private set; }

    /// <summary>
    /// Counts the writes, so that a view (HybridView) sees when its rows are out of date
    /// </summary>
    public int Stand { get; private set; }

    /// <summary>
    /// The engine gives the rows of this table from other tables (HybridView), else null
    /// </summary>
    public HybridView View { get; set; }

    private readonly Dictionary<string, int> m_FeldIndex = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
    // per key, last (index Keys.Length) the record order for tables without keys
    private readonly List<string>[] m_Index;
    // per key its filter, null without one
    private readonly HybridKeyFilter[] m_Filter;
    private static readonly Encoding m_Ansi = Encoding.GetEncoding(1252);

    public HybridTable(TableDefinition def, HybridFileTable store, string bsTableName)
    {
      Def = def;
      Store = store;
      TableName = bsTableName;
      Felder = def.Fields.Select(f => f.Value).ToArray();
      Keys = def.Keys.Select(k => k.Value).ToArray();
      for (int i = 0; i < Felder.Length; i++)
        m_FeldIndex[Felder[i].FieldName] = i + 1;
      m_Index = new List<string>[Keys.Length + 1];
      m_Filter = Keys.Select(k => string.IsNullOrWhiteSpace(k.KeyFilter) ? null : new HybridKeyFilter(def, k.KeyFilter)).ToArray();
    }

    /// <summary>
    /// Field index from 1, 0 when the field does not exist
    /// </summary>
    public int FieldIndex(string bsName)
    {
      int nIndex;
      return bsName != null && m_FeldIndex.TryGetValue(bsName.Trim(), out nIndex) ? nIndex : 0;
    }

    public TableDefinition_Field Feld(int nIndex)
    {
      return nIndex >= 1 && nIndex <= Felder.Length ? Felder[nIndex - 1] : null;
    }

    /// <summary>
    /// Empty record: all fields blanks (texts empty, numbers 0, date empty, logical false)
    /// </summary>
    public void Leeren(byte[] buffer)
    {
      for (int i = 0; i < buffer.Length; i++)
        buffer[i] = (byte)' ';
      for (int i = 0; i < Felder.Length; i++)
        if (Felder[i].FieldType == "N" || Felder[i].FieldType == "L")
          Def.SetFieldByIndex(i, buffer, 0);
    }

    public string RohText(TableDefinition_Field fld, byte[] buffer)
    {
      return m_Ansi.GetString(buffer, fld.Offset, fld.FieldLen);
    }

    public void SetzeRoh(TableDefinition_Field fld, byte[] buffer, string bsRoh)
    {
      m_Ansi.GetBytes(bsRoh.PadRight(fld.FieldLen).Substring(0, fld.FieldLen)).CopyTo(buffer, fld.Offset);
    }

    // valid key or the record order (Keys.Length)
    private int Slot(int nKey)
    {
      return nKey >= 0 && nKey < Keys.Length ? nKey : Keys.Length;
    }

    /// <summary>
    /// Length of the key value without RecId
    /// </summary>
    public int KeyLen(int nKey)
    {
      int nSlot = Slot(nKey);
      return nSlot < Keys.Length ? Keys[nSlot].KeyFields.Sum(f => f.FieldLen) : 0;
    }

    /// <summary>
    /// Key value of the record with RecId (equal values are ordered by RecId)
    /// </summary>
    public string KeyOf(int nKey, byte[] buffer, int nRecno)
    {
      int nSlot = Slot(nKey);
      // Keys compare without case, as the scripts build every search with KeyStr (upper case).
      if (nSlot < Keys.Length)
        return Def.GetKeyValueAsString(Keys[nSlot], buffer, nRecno).ToUpperInvariant();
      return nRecno.ToString().PadLeft(10);
    }

    /// <summary>
    /// A key with a filter (KEY=Name,Fields,Filter) holds only the records the filter lets
    /// through (HybridKeyFilter: a logical field such as "!Saved", or comparisons of fields
    /// with constants such as "Status<>0"); it is evaluated whenever a record is written.
    /// </summary>
    private bool InKey(int nSlot, byte[] buffer)
    {
      return nSlot >= Keys.Length || m_Filter[nSlot] == null || m_Filter[nSlot].Passt(buffer);
    }

    private static int RecnoOf(string bsEintrag)
    {
      return int.Parse(bsEintrag.Substring(bsEintrag.Length - 10).TrimStart());
    }

    private List<string> Index(int nKey)
    {
      if (View != null)
        View.Auffrischen();
      int nSlot = Slot(nKey);
      if (m_Index[nSlot] == null)
      {
        List<string> lst = new List<string>();
        byte[] buffer = Def.CreateDataBuffer();
        int nCount = Store.RowCount;
        for (int nRecno = 1; nRecno <= nCount; nRecno++)
        {
          if (Store.ReadRow(nRecno, buffer) && InKey(nSlot, buffer))
            lst.Add(KeyOf(nSlot, buffer, nRecno));
        }
        lst.Sort(StringComparer.Ordinal);
        m_Index[nSlot] = lst;
      }
      return m_Index[nSlot];
    }

    // first entry >= bs
    private static int LowerBound(List<string> lst, string bs)
    {
      int nLo = 0, nHi = lst.Count;
      while (nLo < nHi)
      {
        int nMid = (nLo + nHi) / 2;
        if (string.CompareOrdinal(lst[nMid], bs) < 0)
          nLo = nMid + 1;
        else
          nHi = nMid;
      }
      return nLo;
    }

    private void Eintragen(byte[] buffer, int nRecno)
    {
      for (int nSlot = 0; nSlot < m_Index.Length; nSlot++)
      {
        if (m_Index[nSlot] == null || !InKey(nSlot, buffer))
          continue;
        string bsKey = KeyOf(nSlot, buffer, nRecno);
        m_Index[nSlot].Insert(LowerBound(m_Index[nSlot], bsKey), bsKey);
      }
    }

    private void Austragen(byte[] buffer, int nRecno)
    {
      for (int nSlot = 0; nSlot < m_Index.Length; nSlot++)
      {
        if (m_Index[nSlot] == null)
          continue;
        string bsKey = KeyOf(nSlot, buffer, nRecno);
        int i = LowerBound(m_Index[nSlot], bsKey);
        if (i < m_Index[nSlot].Count && m_Index[nSlot][i] == bsKey)
          m_Index[nSlot].RemoveAt(i);
      }
    }

    // ============== Writing (caller locks the store)

    /// <summary>
    /// The valid records in record order
    /// </summary>
    public IEnumerable<byte[]> Zeilen()
    {
      int nCount = Store.RowCount;
      for (int nRecno = 1; nRecno <= nCount; nRecno++)
      {
        byte[] buffer = Def.CreateDataBuffer();
        if (Store.ReadRow(nRecno, buffer))
          yield return buffer;
      }
    }

    /// <summary>
    /// All records replaced by lstZeilen (the rows of a view)
    /// </summary>
    public void Ersetzen(List<byte[]> lstZeilen)
    {
      Store.Clear();
      foreach (byte[] buffer in lstZeilen)
        Store.AppendRow(buffer);
      for (int nSlot = 0; nSlot < m_Index.Length; nSlot++)
        m_Index[nSlot] = null;
    }

    public int Insert(byte[] buffer)
    {
      Stand++;
      int nRecno = Store.AppendRow(buffer);
      Eintragen(buffer, nRecno);
      return nRecno;
    }

    public bool Update(int nRecno, byte[] buffer)
    {
      Stand++;
      byte[] alt = Def.CreateDataBuffer();
      if (!Store.ReadRow(nRecno, alt))
        return false;
      Austragen(alt, nRecno);
      Store.WriteRow(nRecno, buffer);
      Eintragen(buffer, nRecno);
      return true;
    }

    public bool Delete(int nRecno)
    {
      Stand++;
      byte[] alt = Def.CreateDataBuffer();
      if (!Store.ReadRow(nRecno, alt))
        return false;
      Austragen(alt, nRecno);
      return Store.DeleteRow(nRecno);
    }

    // ============== Searching in key order; result record number, 0 = none (caller locks the store)

    public int First(int nKey)
    {
      List<string> lst = Index(nKey);
      return lst.Count > 0 ? RecnoOf(lst[0]) : 0;
    }

    public int Last(int nKey)
    {
      List<string> lst = Index(nKey);
      return lst.Count > 0 ? RecnoOf(lst[lst.Count - 1]) : 0;
    }

    /// <summary>
    /// Record after the key value bsKey (with RecId)
    /// </summary>
    public int Next(int nKey, string bsKey)
    {
      List<string> lst = Index(nKey);
      int i = LowerBound(lst, bsKey);
      if (i < lst.Count && lst[i] == bsKey)
        i++;
      return i < lst.Count ? RecnoOf(lst[i]) : 0;
    }

    /// <summary>
    /// Record before the key value bsKey (with RecId)
    /// </summary>
    public int Prev(int nKey, string bsKey)
    {
      List<string> lst = Index(nKey);
      int i = LowerBound(lst, bsKey) - 1;
      return i >= 0 ? RecnoOf(lst[i]) : 0;
    }

    /// <summary>
    /// First record whose key value begins with bsPrefix
    /// </summary>
    public int FindFirst(int nKey, string bsPrefix)
    {
      List<string> lst = Index(nKey);
      int i = LowerBound(lst, bsPrefix);
      return i < lst.Count && lst[i].StartsWith(bsPrefix, StringComparison.Ordinal) ? RecnoOf(lst[i]) : 0;
    }

    /// <summary>
    /// First record whose key value is &gt;= bsSearch
    /// </summary>
    public int FindGe(int nKey, string bsSearch)
    {
      List<string> lst = Index(nKey);
      int i = LowerBound(lst, bsSearch);
      return i < lst.Count ? RecnoOf(lst[i]) : 0;
    }

    /// <summary>
    /// Last record whose key value begins with bsPrefix
    /// </summary>
    public int FindLast(int nKey, string bsPrefix)
    {
      List<string> lst = Index(nKey);
      int i = LowerBound(lst, bsPrefix + '\uffff') - 1;
      return i >= 0 && lst[i].StartsWith(bsPrefix, StringComparison.Ordinal) ? RecnoOf(lst[i]) : 0;
    }
  }
}
