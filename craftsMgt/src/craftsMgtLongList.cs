using System.Collections.Generic;

using craftsMgt.saScriptLib;

namespace craftsMgt
{
	/// <summary>
	/// List of record numbers (e.g. the marked records of a grid) with read position CurrPos
	/// (0-based); Value is the entry there, 0 outside the list.
	/// </summary>
	public class craftsMgtLongList : List<int>, IsaLongList
	{
		public int CurrPos { get; set; }

		public int Value
		{
			get { return (CurrPos >= 0 && CurrPos < Count) ? this[CurrPos] : 0; }
		}

		public void Append(int lValue)
		{
			Add(lValue);
		}

		/// <summary>
		/// Inserts before the read position, outside the list at the end.
		/// </summary>
		void IsaLongList.Insert(int lValue)
		{
			Insert((CurrPos >= 0 && CurrPos < Count) ? CurrPos : Count, lValue);
		}

		public void DropAll()
		{
			Clear();
			CurrPos = 0;
		}

		/// <summary>
		/// Position of the value, -1 when it is missing.
		/// </summary>
		public int FindValue(int lValue)
		{
			return IndexOf(lValue);
		}
	}
}
