// Stand-in fuer saRecordLib.enumFindModes der fremden Bibliothek saRecordLib: Suchmodi, die statt
// einer Laenge an IsaRecord.FindFirst gehen (negativ, damit sie keiner Laenge gleichen).
namespace saRecordLib
{
	public enum enumFindModes
	{
		/// <summary>Erster Satz, dessen Schluesselwert &gt;= dem Suchtext ist</summary>
		FindFirstGe = -1
	}
}
