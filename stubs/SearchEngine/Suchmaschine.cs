// Stand-in for the outside full-text search engine of the quick search (COM class
// CC67AC62-F63C-43AE-AD04-D70201902001, which 001 CQfwHelper reaches through a named pipe): there
// is no such server here. The pipe name is the name of an instance in the INI of the instances
// (craftsMgtConfigData); the engine's index "<prefix>_<TABLE>" is the table TABLE of that
// instance's data folder (the prefix, option 5205, picks nothing more here), read through the
// database of this process that is open on it; LIEFERANTEN (form 52's supplier list) are the
// addresses of type 3, LAGERPOSITIONEN (form 68's stock-only list) the articles kept in stock
// (Kzlager "J"). A row is found when its text fields contain every
// word of the search text, case-insensitive. Built into com\ beside the program, where
// craftsMgtTools.CreateCOMObject finds the class by its [Guid].
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;

namespace SearchEngine
{
	[ComVisible(true)]
	[Guid("CC67AC62-F63C-43AE-AD04-D70201902001")]
	public class Suchmaschine
	{
		private string m_bsConnect = "";
		private readonly List<int> m_Treffer = new List<int>();
		// indexes that are the rows of a table with one field's value: table, field, value
		private static readonly Dictionary<string, string[]> m_Teilindizes = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
		{
			{ "LIEFERANTEN", new[] { "Adressen", "DESTTYP", "3" } },
			{ "LAGERPOSITIONEN", new[] { "Stammpositionen", "Kzlager", "J" } }
		};

		/// <summary>
		/// Connects to the instance bsName; false when it names no data folder that is open in this process.
		/// </summary>
		public bool ConnectToPipe(string bsName)
		{
			craftsMgtConfigData cfg = new craftsMgtConfigData();
			cfg.Init(bsName);
			m_bsConnect = cfg.sqlConnectString;
			return ClassicDatabase.FindOpen(m_bsConnect) != null;
		}

		/// <summary>
		/// Keeps the record numbers of the rows of the index's table that contain every word of bsText,
		/// in the order of key 0, at most nMaxHits; false when the table is not there.
		/// </summary>
		public bool Search(string bsIndex, string bsText, int nMaxHits)
		{
			m_Treffer.Clear();
			ClassicDatabase db = ClassicDatabase.FindOpen(m_bsConnect);
			string bsTabelle = bsIndex.Substring(bsIndex.IndexOf('_') + 1);
			string[] arTeil;
			if (m_Teilindizes.TryGetValue(bsTabelle, out arTeil))
				bsTabelle = arTeil[0];
			IsaRecord rec = db == null ? null : db.CreateRecord(ClassicDatabase.MapAlias(bsTabelle));
			if (rec == null)
				return false;
			string[] arWorte = bsText.ToUpperInvariant().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			rec.CurrentKey = 0;
			for (rec.GoTop(); rec.Recno != 0 && m_Treffer.Count < nMaxHits; rec.GoNext())
			{
				if (arTeil != null && Convert.ToString(rec.Get(arTeil[1])).Trim() != arTeil[2])
					continue;
				StringBuilder sbText = new StringBuilder();
				for (int nFeld = 1; nFeld <= rec.FieldCount; nFeld++)
				{
					if ("Ccu".IndexOf((char)rec.FieldType(nFeld)) >= 0)
						sbText.Append(rec.GetI(nFeld)).Append('\t');
				}
				string bsZeile = sbText.ToString().ToUpperInvariant();
				if (Array.TrueForAll(arWorte, bsWort => bsZeile.Contains(bsWort)))
					m_Treffer.Add(rec.Recno);
			}
			return true;
		}

		public int GetMatchCount()
		{
			return m_Treffer.Count;
		}

		/// <summary>
		/// Record number of the hit nIndex (from 0).
		/// </summary>
		public int GetMatch(int nIndex)
		{
			return m_Treffer[nIndex];
		}
	}
}
