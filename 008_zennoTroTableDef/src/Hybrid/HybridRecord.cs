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
  /// Ein Cursor auf eine Tabelle: eigener Satzpuffer, aktueller Schlüssel (0-basiert) und Satznummer
  /// (0 = nicht positioniert, Puffer leer). Felder über Namen oder Index ab 1; die x-Varianten
  /// arbeiten auf demselben Puffer. Mehrere Cursor auf eine Tabelle sehen sofort ihre Schreibvorgänge.
  /// </summary>
  public class HybridRecord : IsaRecord, IClassicDatabaseRecord
  {
    private readonly HybridTable m_Tab;
    private readonly byte[] m_Buffer;
    private int m_nRecno = 0;
    private int m_nKey = 0;
    // Schlüsselwert der letzten Position, falls der Satz inzwischen woanders gelöscht wurde
    private string m_bsPosKey = null;

    internal HybridRecord(HybridTable tab)
    {
      m_Tab = tab;
      m_Buffer = tab.Def.CreateDataBuffer();
      tab.Leeren(m_Buffer);
    }

    private object Sperre { get { return m_Tab.Store; } }

    // ============== Positionieren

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

    // Schlüsselwert der aktuellen Position im gespeicherten Satz (folgt einem Update), sonst der zuletzt bekannte
    private string Position()
    {
      if (m_nRecno == 0)
        return null;
      byte[] gespeichert = m_Tab.Def.CreateDataBuffer();
      if (m_Tab.Store.ReadRow(m_nRecno, gespeichert))
        m_bsPosKey = m_Tab.KeyOf(m_nKey, gespeichert, m_nRecno);
      return m_bsPosKey;
    }

    // Suchtext auf nLen Zeichen (höchstens die Schlüssellänge), kürzere mit Blanks aufgefüllt
    private string Prefix(string bsSearch, int nLen)
    {
      bsSearch = bsSearch ?? "";
      if (nLen <= 0)
        nLen = bsSearch.Length;
      nLen = Math.Min(nLen, m_Tab.KeyLen(m_nKey));
      return bsSearch.Length >= nLen ? bsSearch.Substring(0, nLen) : bsSearch.PadRight(nLen);
    }

    public int FieldCount { get { return m_Tab.Felder.Length; } }
    public int KeyCount { get { return m_Tab.Keys.Length; } }

    /// <summary>
    /// Schlüssel 0-basiert in der Reihenfolge der Definition; andere Werte werden nicht übernommen.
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
    /// Kennung des Satzpuffers (eine Speicheradresse gibt es hier nicht)
    /// </summary>
    public int BufferAddr { get { return RuntimeHelpers.GetHashCode(m_Buffer); } }

    /// <summary>
    /// Kennung der geöffneten Tabelle, für alle Cursor dieser Tabelle gleich
    /// </summary>
    public int DbHandle { get { return RuntimeHelpers.GetHashCode(m_Tab); } }

    public string TableName { get { return m_Tab.TableName; } set { /* bleibt */ } }

    // ============== Felder

    public int FieldIndex(string bsName) { return m_Tab.FieldIndex(bsName); }

    public string FieldName(int nIndex)
    {
      TableDefinition_Field fld = m_Tab.Feld(nIndex);
      return fld != null ? fld.FieldName : "";
    }

    /// <summary>
    /// Feldtyp als Zeichen: 'C' (auch c und u), 'N', 'D', 'L'; 0 für einen falschen Index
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
    /// Feldwert: Text als string, Zahl als int/double, logisch als bool; ein Datum (im Puffer yyyy-MM-dd)
    /// als string "dd.MM.yyyy", das leere Datum als "00.00.0000" (so vergleicht und zerlegt es der Code).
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
    /// Setzt ein Feld; ein Datum darf Text sein, wie ihn craftsMgtTools.DateFromString liest ("dd.MM.yyyy",
    /// "yyyy-MM-dd" aus GenExportLine, ...); "", "00.00.0000" und Ungültiges geben das leere Datum.
    /// </summary>
    public void SetI(int nFieldIndex, ref object pValue)
    {
      object oValue = pValue ?? "";
      TableDefinition_Field fld = m_Tab.Feld(nFieldIndex);
      if (fld != null && fld.FieldType == "D" && !(oValue is DateTime))
        oValue = craftsMgtTools.DateFromString(craftsMgtTools.ObjectToString(oValue));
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

    // ============== Bewegen

    public void GoTop() { lock (Sperre) Laden(m_Tab.First(m_nKey)); }
    public void GoBottom() { lock (Sperre) Laden(m_Tab.Last(m_nKey)); }

    /// <summary>
    /// Nächster Satz in Schlüsselfolge; hinter dem letzten wird Recno 0. Ohne Position geschieht nichts.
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
    /// Voriger Satz in Schlüsselfolge; vor dem ersten wird Recno 0. Ohne Position geschieht nichts.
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
    /// Liest den aktuellen Satz neu (verwirft Änderungen im Puffer); ist er gelöscht, wird Recno 0.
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
    /// SeekTo(0) leert den Puffer (neuer Satz), sonst wird der Satz geladen; gibt es ihn nicht, Recno 0.
    /// </summary>
    public bool SeekTo(int lRecno)
    {
      lock (Sperre)
        return Laden(lRecno);
    }

    /// <summary>
    /// Erster Satz, dessen Wert im aktuellen Schlüssel mit den ersten nLen Zeichen von bsSearch beginnt;
    /// ohne Treffer Recno 0 und leerer Puffer. nLen = enumFindModes.FindFirstGe: erster Satz mit Wert &gt;= bsSearch.
    /// </summary>
    public bool FindFirst(string bsSearch, int nLen)
    {
      lock (Sperre)
      {
        if (nLen == (int)enumFindModes.FindFirstGe)
          return Laden(m_Tab.FindGe(m_nKey, bsSearch ?? ""));
        return Laden(m_Tab.FindFirst(m_nKey, Prefix(bsSearch, nLen)));
      }
    }

    /// <summary>
    /// Letzter Satz mit diesem Anfang im aktuellen Schlüssel; ohne Treffer Recno 0 und leerer Puffer.
    /// </summary>
    public bool FindLast(string bsSearch, int nLen)
    {
      lock (Sperre)
        return Laden(m_Tab.FindLast(m_nKey, Prefix(bsSearch, nLen)));
    }

    /// <summary>
    /// Schreibt den Puffer in den ersten Satz mit diesem Anfang oder hängt ihn als neuen Satz an;
    /// der Cursor steht danach auf dem geschriebenen Satz.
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

    // ============== Schreiben

    /// <summary>
    /// Schreibt den Puffer in den aktuellen Satz; der Cursor bleibt auf ihm (auch wenn sich sein Schlüssel ändert).
    /// Ohne Position oder wenn der Satz inzwischen gelöscht ist, wird nichts geschrieben (dann Recno 0).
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
    /// Hängt den Puffer als neuen Satz an; der Cursor steht danach auf ihm.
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
    /// Löscht den aktuellen Satz; der Cursor steht danach auf dem folgenden Satz in Schlüsselfolge
    /// (Recno 0, wenn keiner folgt), so dass Löschschleifen ohne GoNext auskommen.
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

    // ============== Sonstiges

    /// <summary>
    /// Übernimmt die Felder gleichen Namens aus einem anderen Satz (auch einer anderen Tabelle) in den Puffer.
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
    /// Ein weiterer Cursor auf dieselbe Tabelle (Schlüssel 0, nicht positioniert)
    /// </summary>
    public IsaRecord CreateRecord() { return new HybridRecord(m_Tab); }

    public IsaRecord innerRecord { get { return this; } }

    /// <summary>
    /// Felder des Schlüssels nIndex (0-basiert) wie in der Definition: Feld1+Feld2+...
    /// </summary>
    public string GetKeyExpression(int nIndex)
    {
      if (nIndex < 0 || nIndex >= m_Tab.Keys.Length)
        return "";
      return string.Join("+", m_Tab.Keys[nIndex].KeyFields.Select(f => f.FieldName));
    }

    /// <summary>
    /// Feldnamen, getrennt durch das Zeichen lTrenner (z.B. 9 = Tab)
    /// </summary>
    public string GenExportHeader(int lTrenner)
    {
      return string.Join(((char)lTrenner).ToString(), m_Tab.Felder.Select(f => f.FieldName));
    }

    /// <summary>
    /// Feldwerte des Puffers wie gespeichert (Texte rechts, sonst beidseitig ohne Blanks; Datum yyyy-MM-dd,
    /// logisch 1/0), getrennt durch lTrenner; bHochkomma setzt Texte in "" (innere " verdoppelt).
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
    /// Setzt die Felder aus einer Zeile von GenExportLine; bsFields nennt die Spalten (Kopfzeile mit
    /// demselben Trenner), unbekannte Spalten werden übergangen. false, wenn kein Feld gesetzt wurde.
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
