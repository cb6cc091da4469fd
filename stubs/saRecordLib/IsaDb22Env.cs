// Stand-in fuer saRecordLib.IsaDb22Env der fremden Bibliothek saRecordLib: die Datenbank-
// Umgebung, die Tabellen oeffnet und Satz-Cursor ausgibt. Die Arbeit tut
// zennoTro.Hybrid.HybridDbEnv (008); craftsMgt.Database.ClassicDatabase reicht an sie weiter.
namespace saRecordLib
{
	public interface IsaDb22Env
	{
		/// <summary>Neuer Cursor auf die Tabelle (physischer Name oder Alias), null wenn es sie nicht gibt.</summary>
		IsaRecord CreateRecord(string bsTableName);
		bool TestTable(string bsTableName);
		/// <summary>Oeffnet eine temporaere Tabelle nach der Strukturdatei und liefert ihren Alias.</summary>
		string OpenTempTable(string bsStructureFile);
		void ChangeTableAlias(string bsOldAlias, string bsNewAlias);
		void CloseTable(string bsTableName);
		int Blob_InsertFromFile(string bsFileName);
		bool Blob_Delete(int nBlobId);
		/// <summary>Schreibt den Blob in die Datei; false wenn es ihn nicht gibt.</summary>
		bool Blob_SelectToFile(string bsFileName, int nBlobId);
		void Close();
	}
}
