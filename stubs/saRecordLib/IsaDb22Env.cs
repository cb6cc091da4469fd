// Stand-in for saRecordLib.IsaDb22Env of the outside library saRecordLib: the database
// environment that opens tables and hands out record cursors. The work is done by
// zennoTro.Hybrid.HybridDbEnv (008); craftsMgt.Database.ClassicDatabase hands on to it.
namespace saRecordLib
{
	public interface IsaDb22Env
	{
		/// <summary>New cursor on the table (physical name or alias), null when it does not exist.</summary>
		IsaRecord CreateRecord(string bsTableName);
		bool TestTable(string bsTableName);
		/// <summary>Opens a temporary table after the structure file and returns its alias.</summary>
		string OpenTempTable(string bsStructureFile);
		void ChangeTableAlias(string bsOldAlias, string bsNewAlias);
		void CloseTable(string bsTableName);
		int Blob_InsertFromFile(string bsFileName);
		bool Blob_Delete(int nBlobId);
		/// <summary>Writes the blob into the file; false when it does not exist.</summary>
		bool Blob_SelectToFile(string bsFileName, int nBlobId);
		void Close();
	}
}
