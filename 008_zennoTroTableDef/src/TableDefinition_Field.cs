// Aufbau einer Feldzeile der Tabellendefinition (.str):
//
//   FIELD=<Name>,<Typ>,<Länge>[,<Dezimalen>]
//
//   Name       Bezeichner (Buchstaben, Ziffern, '_'), wird als SQL-Spalte, C#/C++-Name und Fox-Token benutzt
//   Typ        C  Text
//              c  Text ANSI (nur alte Tabellen, sonst wie C)
//              u  Text, wird in Großbuchstaben gespeichert
//              N  Zahl, Länge einschließlich Dezimalpunkt und Vorzeichen, Dezimalen = Nachkommastellen
//              D  Datum, Länge 10 (im Puffer yyyy-MM-dd; im Wrapper ein string "dd.MM.yyyy", leer "00.00.0000")
//              L  logisch, Länge 1 (im Puffer 1/0)
//   Länge      Breite des Felds im Satzpuffer (Zeichen)
//   Dezimalen  nur bei N, sonst 0 (fehlt = 0)
//
// Blanks um die Teile werden entfernt. Beispiel: FIELD=Menge,N,12,3
//
// Schlüsselzeilen (siehe TableDefinition_Key): PKEY=<Name>,<Feld1>+<Feld2>+...[,<Filter>], KEY=/SKEY=/SQLKEY= gleich.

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
    /// Position im Satzpuffer, wird von TableDefinition.AddField gesetzt
    /// </summary>
    public int Offset { get; set; }

    /// <summary>
    /// Text aus PROMPT=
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
      // Dezimalen gibt es nur bei Zahlen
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

    // Zahlen bis 8 Stellen ohne Dezimalen sind int (wie TableDefinition.GetFieldValue), sonst double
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
    /// Leeres Datum ist 1900-01-01, wie im Satzpuffer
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
    /// Parameter für up_Append_/up_Upd_: im Spaltentyp, also bis zur letzten Dezimalstelle genau
    /// </summary>
    public string sqlParamDef { get { return "@p_" + FieldName + " " + sqlFieldType; } }
    public string sqlParamValue { get { return "@p_" + FieldName; } }

    /// <summary>
    /// Parameter für up_Upd2_: Text, umgewandelt mit dbo.itcfunc_* wie bei up_Sel2_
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
    /// Der erzeugte Code hat kein "using System;". Ein Datum ist ein string wie im Code der Teile (dd.MM.yyyy).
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
    /// CSV-Spalte (string) in den C#-Typ; bei Text und Datum (string) keine Umwandlung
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
    /// C#-Typ in die CSV-Spalte; Zahlen mit Dezimalpunkt (csvEncodeExtraParamter), Text und Datum wie sie sind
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
    /// Feldspeicher fester Breite mit GetDataAddr()
    /// </summary>
    public string cppFieldType { get { return "CFieldData<" + FieldLen + ">"; } }
  }
}
