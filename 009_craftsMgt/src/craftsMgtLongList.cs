using System.Collections.Generic;

using craftsMgt.saScriptLib;

namespace craftsMgt
{
	/// <summary>
	/// Liste von Satznummern (z.B. die markierten Saetze eines Grids) mit Leseposition CurrPos
	/// (0-basiert); Value ist der Eintrag dort, 0 ausserhalb der Liste.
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
		/// Fuegt vor der Leseposition ein, ausserhalb der Liste am Ende.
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
		/// Position des Werts, -1 wenn er fehlt.
		/// </summary>
		public int FindValue(int lValue)
		{
			return IndexOf(lValue);
		}
	}
}
