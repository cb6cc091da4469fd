// Stand-in for the blob table of the SQL Server behind the engine (Blob_InsertFromFile,
// Blob_Delete, Blob_SelectToFile): each blob is a file <Id>.blob in the subfolder "Blobs"
// of the data folder; the Id is the highest existing one plus 1.
using System;
using System.IO;

namespace HybridFileStore
{
	public static class HybridBlobStore
	{
		private static readonly object s_Sperre = new object();

		private static string BlobFolder(string bsDataFolder)
		{
			return Path.Combine(bsDataFolder, "Blobs");
		}

		private static string BlobFile(string bsDataFolder, int nBlobId)
		{
			return Path.Combine(BlobFolder(bsDataFolder), nBlobId.ToString() + ".blob");
		}

		/// <summary>Stores the content of the file as a new blob and returns its Id (from 1).</summary>
		public static int InsertFromFile(string bsDataFolder, string bsFileName)
		{
			lock (s_Sperre)
			{
				Directory.CreateDirectory(BlobFolder(bsDataFolder));
				int nMax = 0;
				foreach (string bsBlob in Directory.GetFiles(BlobFolder(bsDataFolder), "*.blob"))
				{
					int nId;
					if (int.TryParse(Path.GetFileNameWithoutExtension(bsBlob), out nId) && nId > nMax)
						nMax = nId;
				}
				File.Copy(bsFileName, BlobFile(bsDataFolder, nMax + 1));
				return nMax + 1;
			}
		}

		public static bool Delete(string bsDataFolder, int nBlobId)
		{
			lock (s_Sperre)
			{
				if (nBlobId <= 0 || !File.Exists(BlobFile(bsDataFolder, nBlobId)))
					return false;
				File.Delete(BlobFile(bsDataFolder, nBlobId));
				return true;
			}
		}

		/// <summary>Writes the blob into the file (overwrites it); false when it does not exist.</summary>
		public static bool SelectToFile(string bsDataFolder, int nBlobId, string bsFileName)
		{
			lock (s_Sperre)
			{
				if (nBlobId <= 0 || !File.Exists(BlobFile(bsDataFolder, nBlobId)))
					return false;
				File.Copy(BlobFile(bsDataFolder, nBlobId), bsFileName, true);
				return true;
			}
		}
	}
}
