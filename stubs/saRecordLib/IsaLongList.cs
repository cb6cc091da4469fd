// Stand-in fuer IsaLongList der fremden Bibliothek saRecordLib/saScriptLib: eine Liste von
// Satznummern mit Leseposition. Die Aufrufer (001) nennen sie craftsMgt.saScriptLib.IsaLongList,
// darum dieser Namensraum; implementiert von craftsMgt.craftsMgtLongList (009).
namespace craftsMgt.saScriptLib
{
	public interface IsaLongList
	{
		int Count { get; }
		/// <summary>Leseposition, 0-basiert; Value liefert den Eintrag dort.</summary>
		int CurrPos { get; set; }
		int Value { get; }
		void Append(int lValue);
		void Insert(int lValue);
		void DropAll();
	}
}
