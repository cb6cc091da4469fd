// Layout of a field line of the table definition (.str):
//
//   FIELD=<Name>,<Type>,<Length>[,<Decimals>]
//
//   Name       identifier (letters, digits, '_'), used as SQL column, C#/C++ name and Fox token
//   Type       C  text
//              c  text ANSI (old tables only, else like C)
//              u  text, stored in capitals
//              N  number, length including decimal point and sign, decimals = digits after the point
//              D  date, length 10 (in the buffer yyyy-MM-dd; in the wrapper a string "dd.MM.yyyy", empty "00.00.0000")
//              L  logical, length 1 (in the buffer 1/0)
//   Length     width of the field in the record buffer (characters)
//   Decimals   only with N, else 0 (missing = 0)
//
// Blanks around the parts are removed. Example: FIELD=Menge,N,12,3
//
// Key lines (see TableDefinition_Key): PKEY=<Name>,<Field1>+<Field2>+...[,<Filter>], KEY=/SKEY=/SQLKEY= the same.
// The filter is a condition on the record (e.g. !Saved, Status<>0, DESTTYP=" 0" .AND. .NOT.Dropped); the record engine
// keeps only the records it lets through in the key (zennoTro.Hybrid.HybridKeyFilter).

using System;
using System.Globalization;

namespace zennoTro.TableDef
{
  public class TableDefinition_Field
  {
    public string FieldName { get; private set; }
    public string FieldType { get; private set; }
    public int FieldLen { get; private set; }
    public int FieldDec { get; private set; }

    /// <summary>
    /// Position in the record buffer, set by TableDefinition.AddField
    /// </summary>
    public int Offset { get; set; }

    /// <summary>
    /// Text from PROMPT=
    /// </summary>
    public string FieldPrompt { get; set; }

    public TableDefinition_Field(string bsDescription)
    {
      string[] arTeile = bsDescription.Split(',');
      if (arTeile.Length < 3 || arTeile.Length > 4)
        throw new FormatException("Felddefinition '" + bsDescription + "': erwartet Name,Typ,Länge[,Dezimalen]");

      FieldName = arTeile[0].Trim();
      FieldType = arTeile[1].Trim();
      if (!IsIdentifier(FieldName))
        throw new FormatException("Felddefinition '" + bsDescription + "': ungültiger Feldname");
      if (FieldType.Length != 1 || "CcuNDL".IndexOf(FieldType) < 0)
        throw new FormatException("Felddefinition '" + bsDescription + "': unbekannter Feldtyp '" + FieldType + "'");

      int nLen, nDec = 0;
      if (!int.TryParse(arTeile[2].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out nLen) || nLen < 1
        || (arTeile.Length == 4 && !int.TryParse(arTeile[3].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out nDec))
        || nDec >= nLen)
        throw new FormatException("Felddefinition '" + bsDescription + "': ungültige Länge/Dezimalen");
      FieldLen = nLen;
      // only numbers have decimals
      FieldDec = FieldType == "N" ? nDec : 0;
    }

    private static bool IsIdentifier(string bs)
    {
      if (bs.Length == 0 || char.IsDigit(bs[0]))
        return false;
      foreach (char ch in bs)
        if (!char.IsLetterOrDigit(ch) && ch != '_')
          return false;
      return true;
    }

    // numbers up to 8 digits without decimals are int (like TableDefinition.GetFieldValue), else double
    private bool IsInteger { get { return FieldType == "N" && FieldDec == 0 && FieldLen <= 8; } }

    private bool IsText { get { return FieldType == "C" || FieldType == "c" || FieldType == "u"; } }

    public override string ToString()
    {
      return FieldName + "(" + FieldType + "," + FieldLen + "," + FieldDec + ")";
    }

    // ============== SQL

    public string sqlFieldType
    {
      get
      {
        switch (FieldType)
        {
          case "N": return "numeric(" + FieldLen + "," + FieldDec + ")";
          case "D": return "datetime";
          case "L": return "bit";
          default: return "varchar(" + FieldLen + ")";
        }
      }
    }

    /// <summary>
    /// The empty date is 1900-01-01, as in the record buffer
    /// </summary>
    public string sqlFieldDefault
    {
      get
      {
        switch (FieldType)
        {
          case "N":
          case "L": return "0";
          case "D": return "'19000101'";
          default: return "''";
        }
      }
    }

    /// <summary>
    /// Parameter for up_Append_/up_Upd_: in the column type, so exact to the last decimal place
    /// </summary>
    public string sqlParamDef { get { return "@p_" + FieldName + " " + sqlFieldType; } }
    public string sqlParamValue { get { return "@p_" + FieldName; } }

    /// <summary>
    /// Parameter for up_Upd2_: text, converted with dbo.itcfunc_* as in up_Sel2_
    /// </summary>
    public string sqlParamDef2 { get { return "@Param_" + FieldName + " varchar(" + (IsText ? FieldLen : 40) + ")"; } }
    public string sqlParamValue2
    {
      get
      {
        switch (FieldType)
        {
          case "N": return (FieldDec == 0 ? "dbo.itcfunc_integer" : "dbo.itcfunc_float") + "(@Param_" + FieldName + ")";
          case "L": return "dbo.itcfunc_integer(@Param_" + FieldName + ")";
          case "D": return "dbo.itcfunc_datetime(@Param_" + FieldName + ")";
          default: return "@Param_" + FieldName;
        }
      }
    }

    // ============== C#

    /// <summary>
    /// The generated code has no "using System;". A date is a string as in the code of the parts (dd.MM.yyyy).
    /// </summary>
    public string csFieldType
    {
      get
      {
        switch (FieldType)
        {
          case "N": return IsInteger ? "int" : "double";
          case "L": return "bool";
          default: return "string";
        }
      }
    }

    /// <summary>
    /// CSV column (string) into the C# type; no conversion for text and date (string)
    /// </summary>
    public string csvDecodeProc
    {
      get
      {
        switch (FieldType)
        {
          case "N": return IsInteger ? "craftsMgtTools.StringToInt" : "craftsMgtTools.StringToDouble";
          case "L": return "craftsMgtTools.StringToBool";
          default: return "";
        }
      }
    }

    /// <summary>
    /// C# type into the CSV column; numbers with decimal point (csvEncodeExtraParamter), text and date as they are
    /// </summary>
    public string csvEncodeProc
    {
      get
      {
        switch (FieldType)
        {
          case "N": return IsInteger ? "craftsMgtTools.ObjectToString" : "craftsMgtTools.DoubleToCoreString";
          case "L": return "craftsMgtTools.ObjectToString";
          default: return "";
        }
      }
    }

    public string csvEncodeExtraParamter { get { return (FieldType == "N" && !IsInteger) ? ", \".\"" : ""; } }

    // ============== CodeBase / C++

    public string foxFieldType
    {
      get
      {
        switch (FieldType)
        {
          case "N": return "N;" + FieldLen + ";" + FieldDec + ";";
          case "D": return "D;8;0;";
          case "L": return "L;1;0;";
          default: return "C;" + FieldLen + ";0;";
        }
      }
    }

    public string foxFieldTypeIndexed { get { return foxFieldType + "I;"; } }

    public string foxIndexToken
    {
      get
      {
        switch (FieldType)
        {
          case "N": return "STR(" + FieldName + "," + FieldLen + "," + FieldDec + ")";
          case "D": return "DTOS(" + FieldName + ")";
          case "L": return "IIF(" + FieldName + ",\"1\",\"0\")";
          default: return FieldName;
        }
      }
    }

    /// <summary>
    /// Field store of fixed width with GetDataAddr()
    /// </summary>
    public string cppFieldType { get { return "CFieldData<" + FieldLen + ">"; } }
  }
}
