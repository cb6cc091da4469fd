using System;
using System.Collections.Generic;
using System.Text;

namespace zennoTro.TableDef
{
  /// <summary>
  /// Key line: PKEY=<Name>,<Field1>+<Field2>+...[,<Filter>] (KEY=, SKEY=, SQLKEY= the same, not unique).
  /// The filter is a Fox expression with \- (not), \+, \&amp; (and), \| (or) and may contain commas.
  /// </summary>
  public class TableDefinition_Key
  {
    private readonly bool m_bIsUnique;
    private readonly List<TableDefinition_Field> m_KeyFields = new List<TableDefinition_Field>();

    public string KeyName { get; private set; }

    /// <summary>
    /// Fields of the key in the order of the definition
    /// </summary>
    public IEnumerable<TableDefinition_Field> KeyFields { get { return m_KeyFields; } }

    public string KeyFilter { get; private set; }

    /// <summary>
    /// SQLKEYDEF: own SQL column list for index and sorting, e.g. [PrjNr],[Datum] DESC
    /// </summary>
    public string SqlKeyFields { get; set; }

    /// <summary>
    /// SQLKEYHINT: index options after the column list, e.g. WITH (FILLFACTOR=90)
    /// </summary>
    public string SqlKeyHint { get; set; }

    /// <summary>
    /// SQLONLY: key only on the SQL server
    /// </summary>
    public bool SqlOnly { get; set; }

    public TableDefinition_Key(string bsDescription, bool bIsUnique, TableDefinition_Field_Dict Fields)
    {
      m_bIsUnique = bIsUnique;

      string[] arTeile = bsDescription.Split(new char[] { ',' }, 3);
      if (arTeile.Length < 2)
        throw new FormatException("Schlüsseldefinition '" + bsDescription + "': erwartet Name,Feld1+Feld2[,Filter]");
      KeyName = arTeile[0].Trim();
      if (KeyName.Length == 0)
        throw new FormatException("Schlüsseldefinition '" + bsDescription + "': Name fehlt");

      foreach (string bsFeld in arTeile[1].Split('+'))
      {
        if (!Fields.ContainsKey(bsFeld.Trim()))
          throw new ArgumentException("Schlüssel " + KeyName + ": Feld '" + bsFeld.Trim() + "' ist (noch) nicht definiert");
        m_KeyFields.Add(Fields[bsFeld.Trim()]);
      }
      KeyFilter = arTeile.Length > 2 ? arTeile[2].Trim() : "";
    }

    // columns for index and ORDER BY: SQLKEYDEF or the key fields
    private string SqlColumns()
    {
      if (!string.IsNullOrEmpty(SqlKeyFields) && SqlKeyFields.Trim().Length > 0)
        return SqlKeyFields.Trim();
      StringBuilder sb = new StringBuilder();
      foreach (TableDefinition_Field Fld in m_KeyFields)
        sb.Append((sb.Length > 0 ? "," : "") + "[" + Fld.FieldName + "]");
      return sb.ToString();
    }

    /// <summary>
    /// Index of the key on [dbo].[bsTablePrefix+Alias], PKEY as UNIQUE.
    /// bDropExisting: delete an existing index and create it anew, else create it only when it is missing.
    /// bsExtraLeadingColumns is put before the columns (e.g. "TrnId,").
    /// </summary>
    public string sqlCode4Key(TableDefinition td, bool bDropExisting, string bsTablePrefix, string bsExtraLeadingColumns)
    {
      string bsTable = bsTablePrefix + td.Alias;
      string bsIndex = "ix_" + bsTable + "_" + KeyName;
      string bsExists = string.Format(
          "(SELECT count(*) from [sysindexes] where [id] = OBJECT_ID(N'[dbo].[{0}]') and [name] = '{1}')", bsTable, bsIndex);
      string bsCreate = string.Format(
          "CREATE {0}NONCLUSTERED INDEX [{1}] ON [dbo].[{2}] ({3}{4}){5}\r\n",
          m_bIsUnique ? "UNIQUE " : "", bsIndex, bsTable, bsExtraLeadingColumns, SqlColumns(),
          string.IsNullOrEmpty(SqlKeyHint) ? "" : " " + SqlKeyHint.Trim());

      StringBuilder sb = new StringBuilder();
      sb.AppendFormat("\r\n-- key {0}\r\n", KeyName);
      if (bDropExisting)
        sb.Append("IF 0 < " + bsExists + "\r\n"
                + "  DROP INDEX [" + bsIndex + "] ON [dbo].[" + bsTable + "]\r\n"
                + "GO\r\n"
                + bsCreate);
      else
        sb.Append("IF 0 = " + bsExists + "\r\n  " + bsCreate);
      sb.Append("GO\r\n");
      return sb.ToString();
    }

    /// <summary>
    /// ORDER BY of the key; bWithRecId appends RecId, so that equal keys sort by RecId
    /// </summary>
    public string getSqlOrder(bool bWithRecId)
    {
      return "ORDER BY " + SqlColumns() + (bWithRecId ? ",[RecId]" : "");
    }

    /// <summary>
    /// Procedure up_Key_&lt;Alias&gt;_&lt;Key&gt;: RecIds of the records with the given key values in key order.
    /// The Fox filter is not applied on the SQL server.
    /// </summary>
    public string sqlCode4Functions(TableDefinition td)
    {
      string bsProc = "up_Key_" + td.Alias + "_" + KeyName;
      StringBuilder sb = new StringBuilder();

      sb.AppendFormat("\r\n-- select by key {0}\r\n", KeyName);
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'P'   and [name] = '{0}')\r\n"
        + "  DROP PROCEDURE [dbo].[{0}]\r\n"
        + "GO\r\n"
        + "CREATE PROCEDURE [dbo].[{0}]\r\n",
        bsProc);
      string bsSplit = " ";
      foreach (TableDefinition_Field Fld in m_KeyFields)
      {
        sb.AppendFormat("  {1}{0}\r\n", Fld.sqlParamDef, bsSplit);
        bsSplit = ",";
      }
      sb.AppendFormat(
          "AS\r\n"
        + "  SELECT RecId FROM [dbo].[ut_{0}]\r\n",
        td.Alias);
      bsSplit = "    WHERE ";
      foreach (TableDefinition_Field Fld in m_KeyFields)
      {
        sb.AppendFormat("{2}[{0}] = {1}\r\n", Fld.FieldName, Fld.sqlParamValue, bsSplit);
        bsSplit = "      AND ";
      }
      sb.AppendFormat(
          "    {0}\r\n"
        + "GO\r\n",
        getSqlOrder(true));
      return sb.ToString();
    }
  }
}
