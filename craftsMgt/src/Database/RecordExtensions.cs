using saRecordLib;

namespace craftsMgt.Database
{
	/// <summary>
	/// Searching with the whole search text (hand-written, no generated wrapper): FindFirstR/FindLastR
	/// are FindFirst/FindLast with the length of the search text, so that blanks at the end (KeyStr) count too.
	/// After a Delete, FindFirstR finds the next matching record: while (rec.FindFirstR(k)) rec.Delete();
	/// </summary>
	public static class RecordExtensions
	{
		/// <summary>
		/// First record whose value in the current key begins with bsSearch; without a hit false (Recno 0).
		/// An empty search text finds nothing (else a delete loop would empty the whole table).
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
		/// Last record whose value in the current key begins with bsSearch; without a hit false (Recno 0).
		/// An empty search text finds nothing.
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
