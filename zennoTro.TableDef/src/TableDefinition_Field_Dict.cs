using System;
using System.Collections;
using System.Collections.Generic;

namespace zennoTro.TableDef
{
  /// <summary>
  /// Fields by name, enumeration (also First/ElementAt) in the order of the definition.
  /// Names without regard to case (like SQL columns), a duplicate name throws ArgumentException.
  /// </summary>
  public class TableDefinition_Field_Dict : IEnumerable<KeyValuePair<string, TableDefinition_Field>>
  {
    private readonly List<KeyValuePair<string, TableDefinition_Field>> m_Liste = new List<KeyValuePair<string, TableDefinition_Field>>();
    private readonly Dictionary<string, TableDefinition_Field> m_Index = new Dictionary<string, TableDefinition_Field>(StringComparer.OrdinalIgnoreCase);

    public void Add(string bsName, TableDefinition_Field Field)
    {
      m_Index.Add(bsName, Field);
      m_Liste.Add(new KeyValuePair<string, TableDefinition_Field>(bsName, Field));
    }

    public TableDefinition_Field this[string bsName] { get { return m_Index[bsName]; } }

    public bool ContainsKey(string bsName) { return m_Index.ContainsKey(bsName); }

    public int Count { get { return m_Liste.Count; } }

    public IEnumerator<KeyValuePair<string, TableDefinition_Field>> GetEnumerator() { return m_Liste.GetEnumerator(); }

    IEnumerator IEnumerable.GetEnumerator() { return m_Liste.GetEnumerator(); }
  }
}
