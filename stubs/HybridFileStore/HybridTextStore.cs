// Stand-in for the text tables of the SQL Server (long texts of any length, stored under a key of
// several parts): each text is a file in the subfolder <table> of the data folder, named after its
// key parts (escaped, separated by blanks; trailing blanks do not count, as in SQL), UTF-8.
using System;
using System.IO;

namespace HybridFileStore
{
	public static class HybridTextStore
	{
		private static readonly object s_Sperre = new object();

		private static string TextFile(string bsDataFolder, string bsTable, string[] arKey)
		{
			string[] arName = new string[arKey.Length];
			for (int i = 0; i < arKey.Length; i++)
				arName[i] = Uri.EscapeDataString((arKey[i] ?? "").TrimEnd());
			return Path.Combine(bsDataFolder, bsTable, string.Join(" ", arName) + ".txt");
		}

		/// <summary>The text, null when it does not exist.</summary>
		public static string Read(string bsDataFolder, string bsTable, params string[] arKey)
		{
			lock (s_Sperre)
			{
				string bsFile = TextFile(bsDataFolder, bsTable, arKey);
				return File.Exists(bsFile) ? File.ReadAllText(bsFile) : null;
			}
		}

		/// <summary>Writes the text (a new one or over the old one).</summary>
		public static void Save(string bsDataFolder, string bsTable, string bsText, params string[] arKey)
		{
			lock (s_Sperre)
			{
				Directory.CreateDirectory(Path.Combine(bsDataFolder, bsTable));
				File.WriteAllText(TextFile(bsDataFolder, bsTable, arKey), bsText ?? "");
			}
		}

		/// <summary>false when the text does not exist.</summary>
		public static bool Delete(string bsDataFolder, string bsTable, params string[] arKey)
		{
			lock (s_Sperre)
			{
				string bsFile = TextFile(bsDataFolder, bsTable, arKey);
				if (!File.Exists(bsFile))
					return false;
				File.Delete(bsFile);
				return true;
			}
		}
	}
}
