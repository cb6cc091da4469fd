using System;
using System.Collections;
using System.Collections.Generic;

namespace zennoTro.TableDef
{
  /// <summary>
  /// Keys by name, enumeration (also First/ElementAt) in the order of the definition.
  /// Names without regard to case (like SQL columns), a duplicate name throws ArgumentException.
  /// </summary>
  public class TableDefinition_Key_Dict : IEnumerable<KeyValuePair<string, TableDefinition_Key>>
  {
    private readonly List<KeyValuePair<string, TableDefinition_Key>> m_Liste = new List<KeyValuePair<string, TableDefinition_Key>>();
    private readonly Dictionary<string, TableDefinition_Key> m_Index = new Dictionary<string, TableDefinition_Key>(StringComparer.OrdinalIgnoreCase);

    public void Add(string bsName, TableDefinition_Key Key)
    {
      m_Index.Add(bsName, Key);
      m_Liste.Add(new KeyValuePair<string, TableDefinition_Key>(bsName, Key));
    }

    public TableDefinition_Key this[string bsName] { get { return m_Index[bsName]; } }

    public bool ContainsKey(string bsName) { return m_Index.ContainsKey(bsName); }

    public int Count { get { return m_Liste.Count; } }

    public IEnumerator<KeyValuePair<string, TableDefinition_Key>> GetEnumerator() { return m_Liste.GetEnumerator(); }

    IEnumerator IEnumerable.GetEnumerator() { return m_Liste.GetEnumerator(); }
  }
}
