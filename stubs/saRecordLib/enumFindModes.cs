// Stand-in for saRecordLib.enumFindModes of the outside library saRecordLib: search modes that go
// to IsaRecord.FindFirst instead of a length (negative, so that they equal no length).
namespace saRecordLib
{
	public enum enumFindModes
	{
		/// <summary>First record whose key value is &gt;= the search text</summary>
		FindFirstGe = -1
	}
}
