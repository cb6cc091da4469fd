using System;
using System.Collections.Generic;
using System.Linq;

namespace zennoTro.Hybrid
{
  /// <summary>
  /// A lookup table that nothing writes: the engine gives its rows from the tables it looks up,
  /// one row per row of its base table, and builds them anew before a search whenever one of
  /// those tables has been written since (HybridTable.Stand).
  /// WartungsAuftraege_Lookup (form 2713): per maintenance order its installation (AN_), its
  /// customer (KD_, the address SO_), the technician (MT_, address of type " 4" with the
  /// order's Monteur as Annr) and who handles its report (WM_).
  /// </summary>
  internal class HybridView
  {
    // per view: base table, then per field: field of the view, table looked up ("" = the base),
    // its field, its field that matches ..., the field of the base row, condition on the rows looked up
    private static readonly Dictionary<string, string[][]> s_Views = new Dictionary<string, string[][]>(StringComparer.OrdinalIgnoreCase)
    {
      { "WartungsAuftraege_Lookup", new[] {
        new[] { "WartungsAuftraege" },
        new[] { "Ident", "", "Ident" },
        new[] { "AN_Bez1", "WartungsAnlagen", "Bez1", "Ident", "AnlagenId", "" },
        new[] { "AN_Bez2", "WartungsAnlagen", "Bez2", "Ident", "AnlagenId", "" },
        new[] { "AN_Nr", "WartungsAnlagen", "Nr", "Ident", "AnlagenId", "" },
        new[] { "KD_Nr", "", "KdNr" },
        new[] { "KD_Name1", "Adressstamm", "Name1", "DESTDEBNR", "KdNr", "" },
        new[] { "SO_Strasse", "Adressstamm", "Strasse", "DESTDEBNR", "KdNr", "" },
        new[] { "SO_Plz", "Adressstamm", "Plz", "DESTDEBNR", "KdNr", "" },
        new[] { "SO_Ort", "Adressstamm", "Ort", "DESTDEBNR", "KdNr", "" },
        new[] { "MT_Name1", "Adressstamm", "Name1", "Annr", "Monteur", "DESTTYP=\" 4\"" },
        new[] { "WM_Bearb", "WartungsMeldungen", "Bearbeiter", "AuftragId", "Ident", "" } } }
    };

    private readonly HybridTable m_View;
    private readonly string[][] m_Felder;
    // base table first
    private readonly Dictionary<string, HybridTable> m_Quellen = new Dictionary<string, HybridTable>(StringComparer.OrdinalIgnoreCase);
    private int[] m_arStand = null;

    private HybridView(HybridTable view, string[][] arFelder, Func<string, HybridTable> oeffnen)
    {
      m_View = view;
      m_Felder = arFelder;
      m_Quellen[""] = oeffnen(arFelder[0][0]);
      foreach (string[] arFeld in arFelder.Skip(1))
        if (arFeld[1].Length > 0 && !m_Quellen.ContainsKey(arFeld[1]))
          m_Quellen[arFeld[1]] = oeffnen(arFeld[1]);
    }

    /// <summary>
    /// The view of the table, null when it is a plain table; oeffnen opens the tables looked up.
    /// </summary>
    public static HybridView Fuer(HybridTable tab, Func<string, HybridTable> oeffnen)
    {
      string[][] arFelder;
      return s_Views.TryGetValue(tab.TableName, out arFelder) ? new HybridView(tab, arFelder, oeffnen) : null;
    }

    /// <summary>
    /// Builds the rows anew when a table looked up has been written since the last time (caller locks the view).
    /// </summary>
    public void Auffrischen()
    {
      int[] arStand = m_Quellen.Values.Select(q => q == null ? 0 : q.Stand).ToArray();
      if (m_arStand != null && arStand.SequenceEqual(m_arStand))
        return;
      m_arStand = arStand;
      HybridTable basis = m_Quellen[""];
      List<byte[]> lstZeilen = new List<byte[]>();
      if (basis != null)
      {
        // per table, its match field and condition: the first row of each value
        Dictionary<string, Dictionary<string, byte[]>> suche = new Dictionary<string, Dictionary<string, byte[]>>();
        foreach (string[] arFeld in m_Felder.Skip(1).Where(f => f.Length > 3 && m_Quellen[f[1]] != null))
        {
          string bsSuche = arFeld[1] + "|" + arFeld[3] + "|" + arFeld[5];
          if (suche.ContainsKey(bsSuche))
            continue;
          HybridTable quelle = m_Quellen[arFeld[1]];
          HybridKeyFilter filter = arFeld[5].Length > 0 ? new HybridKeyFilter(quelle.Def, arFeld[5]) : null;
          Dictionary<string, byte[]> werte = new Dictionary<string, byte[]>();
          foreach (byte[] zeile in quelle.Zeilen())
          {
            string bsWert = Wert(quelle, arFeld[3], zeile);
            if ((filter == null || filter.Passt(zeile)) && bsWert.Length > 0 && !werte.ContainsKey(bsWert))
              werte[bsWert] = zeile;
          }
          suche[bsSuche] = werte;
        }
        foreach (byte[] zeile in basis.Zeilen())
        {
          byte[] neu = m_View.Def.CreateDataBuffer();
          m_View.Leeren(neu);
          foreach (string[] arFeld in m_Felder.Skip(1))
          {
            byte[] quelle = zeile;
            HybridTable tab = basis;
            if (arFeld.Length > 3)
            {
              Dictionary<string, byte[]> werte;
              if (!suche.TryGetValue(arFeld[1] + "|" + arFeld[3] + "|" + arFeld[5], out werte)
                || !werte.TryGetValue(Wert(basis, arFeld[4], zeile), out quelle))
                continue;
              tab = m_Quellen[arFeld[1]];
            }
            m_View.Def.SetFieldByName(arFeld[0], neu, tab.Def.GetFieldByName(arFeld[2], quelle));
          }
          lstZeilen.Add(neu);
        }
      }
      m_View.Ersetzen(lstZeilen);
    }

    private static string Wert(HybridTable tab, string bsFeld, byte[] zeile)
    {
      return Convert.ToString(tab.Def.GetFieldByName(bsFeld, zeile), System.Globalization.CultureInfo.InvariantCulture).Trim().ToUpperInvariant();
    }
  }
}
