using System;
using System.Globalization;
using zennoTro.TableDef;

namespace zennoTro.Hybrid
{
  /// <summary>
  /// The filter of a key (KEY=Name,Fields,Filter), a Fox condition on the record, evaluated when
  /// a record is written: a logical field, a field compared with a constant
  /// (=, ==, &lt;&gt;, #, !=, &lt;, &lt;=, &gt;, &gt;=; numbers, 'text' or "text", .T./.F.) and their
  /// combination with .AND./\&amp;, .OR./\|, .NOT./!/\- and parentheses.
  /// Texts compare without trailing blanks, e.g. DESTTYP=" 0" or Status&lt;&gt;0.
  /// </summary>
  internal class HybridKeyFilter
  {
    private readonly TableDefinition m_Def;
    private readonly string m_bs;
    private int m_nPos;
    private byte[] m_Buffer;

    public HybridKeyFilter(TableDefinition def, string bsFilter)
    {
      m_Def = def;
      m_bs = bsFilter.Replace("\\+", "");
      // the whole condition is read once here, so a wrong filter shows when the table opens
      Pruefe(null);
    }

    // reads the condition; with a buffer its value, without only its form
    private bool Pruefe(byte[] buffer)
    {
      m_Buffer = buffer;
      m_nPos = 0;
      bool b = Oder();
      Leer();
      if (m_nPos < m_bs.Length)
        throw new FormatException("Schlüsselfilter '" + m_bs + "': unerwartet '" + m_bs.Substring(m_nPos) + "'");
      return b;
    }

    public bool Passt(byte[] buffer)
    {
      return Pruefe(buffer);
    }

    private void Leer()
    {
      while (m_nPos < m_bs.Length && m_bs[m_nPos] == ' ')
        m_nPos++;
    }

    // the next token is one of arWort (case ignored): take it
    private bool Nimm(params string[] arWort)
    {
      Leer();
      foreach (string bsWort in arWort)
        if (string.Compare(m_bs, m_nPos, bsWort, 0, bsWort.Length, StringComparison.OrdinalIgnoreCase) == 0)
        {
          m_nPos += bsWort.Length;
          return true;
        }
      return false;
    }

    private bool Oder()
    {
      bool b = Und();
      while (Nimm(".OR.", "\\|"))
        b = Und() | b;
      return b;
    }

    private bool Und()
    {
      bool b = Nicht();
      while (Nimm(".AND.", "\\&"))
        b = Nicht() & b;
      return b;
    }

    private bool Nicht()
    {
      if (Nimm(".NOT.", "\\-"))
        return !Nicht();
      if (m_nPos + 1 < m_bs.Length && m_bs[m_nPos] == '!' && m_bs[m_nPos + 1] != '=')
      {
        m_nPos++;
        return !Nicht();
      }
      if (Nimm("("))
      {
        bool b = Oder();
        if (!Nimm(")"))
          throw new FormatException("Schlüsselfilter '" + m_bs + "': ')' fehlt");
        return b;
      }
      object oLinks = Wert();
      string bsOp = Nimm("==") ? "=" : Nimm("<>", "#", "!=") ? "<>" : Nimm("<=") ? "<=" : Nimm(">=") ? ">="
        : Nimm("<") ? "<" : Nimm(">") ? ">" : Nimm("=") ? "=" : null;
      if (bsOp == null)
        return oLinks is bool && (bool)oLinks;
      object oRechts = Wert();
      if (m_Buffer == null)
        return false;
      int n = Vergleich(oLinks, oRechts);
      switch (bsOp)
      {
        case "=": return n == 0;
        case "<>": return n != 0;
        case "<": return n < 0;
        case "<=": return n <= 0;
        case ">": return n > 0;
        default: return n >= 0;
      }
    }

    private static int Vergleich(object oLinks, object oRechts)
    {
      if (oLinks is bool || oRechts is bool)
        return Convert.ToBoolean(oLinks).CompareTo(Convert.ToBoolean(oRechts));
      if ((oLinks is int || oLinks is double) && (oRechts is int || oRechts is double))
        return Convert.ToDouble(oLinks).CompareTo(Convert.ToDouble(oRechts));
      return string.CompareOrdinal(Convert.ToString(oLinks, CultureInfo.InvariantCulture).TrimEnd(),
        Convert.ToString(oRechts, CultureInfo.InvariantCulture).TrimEnd());
    }

    // constant or field value
    private object Wert()
    {
      Leer();
      if (Nimm(".T.")) return true;
      if (Nimm(".F.")) return false;
      if (m_nPos < m_bs.Length && (m_bs[m_nPos] == '"' || m_bs[m_nPos] == '\''))
      {
        int nEnde = m_bs.IndexOf(m_bs[m_nPos], m_nPos + 1);
        if (nEnde < 0)
          throw new FormatException("Schlüsselfilter '" + m_bs + "': Text ohne Ende");
        string bsText = m_bs.Substring(m_nPos + 1, nEnde - m_nPos - 1);
        m_nPos = nEnde + 1;
        return bsText;
      }
      int nStart = m_nPos;
      bool bZahl = m_nPos < m_bs.Length && (char.IsDigit(m_bs[m_nPos]) || m_bs[m_nPos] == '-');
      while (m_nPos < m_bs.Length && (char.IsLetterOrDigit(m_bs[m_nPos]) || m_bs[m_nPos] == '_'
        || (bZahl && (m_bs[m_nPos] == '.' || (m_nPos == nStart && m_bs[m_nPos] == '-')))))
        m_nPos++;
      string bsWort = m_bs.Substring(nStart, m_nPos - nStart);
      double d;
      if (bsWort.Length > 0 && !char.IsLetter(bsWort[0])
        && double.TryParse(bsWort, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
        return d;
      if (bsWort.Length == 0 || !m_Def.Fields.ContainsKey(bsWort))
        throw new FormatException("Schlüsselfilter '" + m_bs + "': kein Feld '" + bsWort + "'");
      return m_Buffer != null ? m_Def.GetFieldByName(bsWort, m_Buffer) : "";
    }
  }
}
