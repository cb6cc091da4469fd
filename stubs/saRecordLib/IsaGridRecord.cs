// Stand-in for saRecordLib.IsaGridRecord of the outside library saRecordLib: a record cursor
// that is a table view (grid) at the same time. Implemented by 004 craftsGrid; holds the
// grid members that the callers (001, 002) use.
namespace saRecordLib
{
	public interface IsaGridRecord : IsaRecord
	{
		void ChangeKeyFilter(int nKey, string bsFilter, int nFilterLen);
		void SetRecordMarked(int lRecno, bool bMarked);
		// Marking a single sort column unmarks the others unless the caller says otherwise.
		void MarkColumn(int lCol, bool bUnmarkOther = true);
		string GetColumnHelp(int lColumnId);
		void RefreshEx(bool bDown, bool bUp = true);
		string InputText { get; }
		int InputCol { get; }
		object MarkedList { get; }
		bool MarkedOnly { get; set; }
		int CurrentColumn { get; set; }
		bool Focus { get; set; }
		string LayoutName { get; set; }
		int DisplayOffset4NextRefresh { set; }
	}
}
