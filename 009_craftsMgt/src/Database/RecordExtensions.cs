using saRecordLib;

namespace craftsMgt.Database
{
	/// <summary>
	/// Suchen mit dem ganzen Suchtext (von Hand geschrieben, kein erzeugter Wrapper): FindFirstR/FindLastR
	/// sind FindFirst/FindLast mit der Länge des Suchtexts, so dass auch Blanks am Ende (KeyStr) zählen.
	/// Nach einem Delete findet FindFirstR den nächsten passenden Satz: while (rec.FindFirstR(k)) rec.Delete();
	/// </summary>
	public static class RecordExtensions
	{
		/// <summary>
		/// Erster Satz, dessen Wert im aktuellen Schlüssel mit bsSearch beginnt; ohne Treffer false (Recno 0).
		/// Ein leerer Suchtext findet nichts (sonst leerte eine Löschschleife die ganze Tabelle).
		/// </summary>
		public static bool FindFirstR(this IsaRecord rec, string bsSearch)
		{
			if (string.IsNullOrEmpty(bsSearch))
			{
				rec.SeekTo(0);
				return false;
			}
			return rec.FindFirst(bsSearch, bsSearch.Length);
		}

		/// <summary>
		/// Letzter Satz, dessen Wert im aktuellen Schlüssel mit bsSearch beginnt; ohne Treffer false (Recno 0).
		/// Ein leerer Suchtext findet nichts.
		/// </summary>
		public static bool FindLastR(this IsaRecord rec, string bsSearch)
		{
			if (string.IsNullOrEmpty(bsSearch))
			{
				rec.SeekTo(0);
				return false;
			}
			return rec.FindLast(bsSearch, bsSearch.Length);
		}
	}
}
