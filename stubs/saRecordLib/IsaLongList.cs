// Stand-in for IsaLongList of the outside library saRecordLib/saScriptLib: a list of
// record numbers with a read position. The callers (001) call it craftsMgt.saScriptLib.IsaLongList,
// hence this namespace; implemented by craftsMgt.craftsMgtLongList (009).
namespace craftsMgt.saScriptLib
{
	public interface IsaLongList
	{
		int Count { get; }
		/// <summary>Read position, 0-based; Value returns the entry there.</summary>
		int CurrPos { get; set; }
		int Value { get; }
		void Append(int lValue);
		void Insert(int lValue);
		void DropAll();
	}
}
