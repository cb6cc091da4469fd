// Stand-in fuer die Blob-Tabelle des SQL Servers hinter der Engine (Blob_InsertFromFile,
// Blob_Delete, Blob_SelectToFile): jeder Blob ist eine Datei <Id>.blob im Unterordner "Blobs"
// des Datenordners; die Id ist die hoechste vorhandene plus 1.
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

		/// <summary>Speichert den Inhalt der Datei als neuen Blob und liefert seine Id (ab 1).</summary>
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

		/// <summary>Schreibt den Blob in die Datei (ueberschreibt sie); false, wenn es ihn nicht gibt.</summary>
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
