using System;
using System.Collections.Generic;
using System.IO;

namespace craftsMgt
{
	/// <summary>
	/// File search with a pattern (folder\*.pdf): FindFirst returns the first entry, FindNext the
	/// following ones; Name, IsDir and LastWriteDate describe the current entry. As in the
	/// Windows search, with "*" the entries "." and ".." of the folder come first.
	/// </summary>
	public interface IcraftsMgtFileFind
	{
		bool FindFirst(string bsPattern);
		bool FindNext();
		void Close();
		string Name { get; }
		bool IsDir { get; }
		/// <summary>
		/// Date of the last change as DD.MM.YYYY.
		/// </summary>
		string LastWriteDate { get; }
	}

	public class craftsMgtFileFind : IcraftsMgtFileFind
	{
		private List<KeyValuePair<string, FileSystemInfo>> m_Entries = null;
		private int m_nPos = -1;

		public bool FindFirst(string bsPattern)
		{
			Close();
			// patterns with backslash (Windows notation) apply also where '/' separates
			bsPattern = (bsPattern ?? "").Replace('\\', Path.DirectorySeparatorChar);
			string bsFolder = Path.GetDirectoryName(bsPattern);
			string bsMask = Path.GetFileName(bsPattern);
			DirectoryInfo oDir = new DirectoryInfo(string.IsNullOrEmpty(bsFolder) ? "." : bsFolder);
			if (!oDir.Exists)
			{
				return false;
			}
			if (string.IsNullOrEmpty(bsMask))
			{
				bsMask = "*";
			}

			m_Entries = new List<KeyValuePair<string, FileSystemInfo>>();
			if (bsMask == "*" || bsMask == "*.*")
			{
				m_Entries.Add(new KeyValuePair<string, FileSystemInfo>(".", oDir));
				m_Entries.Add(new KeyValuePair<string, FileSystemInfo>("..", oDir.Parent ?? oDir));
			}
			try
			{
				foreach (FileSystemInfo oEntry in oDir.GetFileSystemInfos(bsMask))
				{
					m_Entries.Add(new KeyValuePair<string, FileSystemInfo>(oEntry.Name, oEntry));
				}
			}
			catch (Exception)
			{
				// folder not readable: only the dot entries
			}
			m_nPos = 0;
			return m_nPos < m_Entries.Count;
		}

		public bool FindNext()
		{
			if (m_Entries == null || m_nPos >= m_Entries.Count)
			{
				return false;
			}
			m_nPos++;
			return m_nPos < m_Entries.Count;
		}

		public void Close()
		{
			m_Entries = null;
			m_nPos = -1;
		}

		private bool HasEntry
		{
			get { return m_Entries != null && m_nPos >= 0 && m_nPos < m_Entries.Count; }
		}

		public string Name
		{
			get { return HasEntry ? m_Entries[m_nPos].Key : ""; }
		}

		public bool IsDir
		{
			get { return HasEntry && m_Entries[m_nPos].Value is DirectoryInfo; }
		}

		public string LastWriteDate
		{
			get { return HasEntry ? craftsMgtTools.DateToString(m_Entries[m_nPos].Value.LastWriteTime, false) : ""; }
		}
	}
}
