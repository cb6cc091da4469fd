// Stand-in for the data storage of the SQL Server on which the engine (zennoTro.Hybrid.HybridDbEnv)
// originally kept its tables; an SQL Server cannot be had here.
// One file per table in the data folder: header "HFS1" + record length (Int32), then the records,
// each 1 byte delete mark (' ' valid, '*' deleted) and RecordLength bytes of record buffer.
// Record number (Recno) = position in the file from 1; deleted records stay as a gap.
// Per file and process there is exactly one table object (Open counts the users); all
// accesses lock the object, so all cursors and dialog threads see the writes of the
// others. A second process on the same data folder is not coordinated.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace HybridFileStore
{
	public class HybridFileTable
	{
		private const int KopfLaenge = 8;
		private const byte MarkeGueltig = (byte)' ';
		private const byte MarkeGeloescht = (byte)'*';

		private static readonly Dictionary<string, HybridFileTable> s_Offen = new Dictionary<string, HybridFileTable>(StringComparer.Ordinal);

		private readonly string m_bsFileName;
		private FileStream m_Stream;
		private int m_nUser;
		private int m_nRowCount;

		/// <summary>Record length without delete mark</summary>
		public int RecordLength { get; private set; }

		/// <summary>true when Open created the file (empty table, e.g. for default records)</summary>
		public bool CreatedEmpty { get; private set; }

		/// <summary>Storage for the engine's state of this table (keys), lives as long as the object</summary>
		public object Tag { get; set; }

		/// <summary>Number of records including deleted ones (highest record number)</summary>
		public int RowCount { get { lock (this) return m_nRowCount; } }

		private HybridFileTable(string bsFileName, int nRecordLength)
		{
			m_bsFileName = bsFileName;
			RecordLength = nRecordLength;
			CreatedEmpty = !File.Exists(bsFileName);
			m_Stream = new FileStream(bsFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
			if (m_Stream.Length == 0)
			{
				byte[] arKopf = new byte[KopfLaenge];
				Encoding.ASCII.GetBytes("HFS1").CopyTo(arKopf, 0);
				BitConverter.GetBytes(nRecordLength).CopyTo(arKopf, 4);
				m_Stream.Write(arKopf, 0, KopfLaenge);
				m_Stream.Flush();
			}
			else
			{
				byte[] arKopf = new byte[KopfLaenge];
				if (m_Stream.Read(arKopf, 0, KopfLaenge) != KopfLaenge || Encoding.ASCII.GetString(arKopf, 0, 4) != "HFS1")
				{
					m_Stream.Dispose();
					throw new IOException("Die Datei " + bsFileName + " ist keine Tabellendatei.");
				}
				int nLenDatei = BitConverter.ToInt32(arKopf, 4);
				if (nLenDatei != nRecordLength)
				{
					m_Stream.Dispose();
					throw new IOException("Die Tabelle " + bsFileName + " hat die Satzlänge " + nLenDatei + ", die Definition " + nRecordLength + ".");
				}
			}
			m_nRowCount = (int)((m_Stream.Length - KopfLaenge) / (RecordLength + 1));
		}

		/// <summary>
		/// Opens the table file (creates it when it is missing) and returns the shared object
		/// of this process. Each Open needs a Close.
		/// </summary>
		public static HybridFileTable Open(string bsFileName, int nRecordLength)
		{
			string bsKey = Path.GetFullPath(bsFileName);
			lock (s_Offen)
			{
				HybridFileTable tab;
				if (!s_Offen.TryGetValue(bsKey, out tab))
				{
					tab = new HybridFileTable(bsKey, nRecordLength);
					s_Offen.Add(bsKey, tab);
				}
				else if (tab.RecordLength != nRecordLength)
					throw new IOException("Die Tabelle " + bsKey + " ist mit der Satzlänge " + tab.RecordLength + " offen, verlangt " + nRecordLength + ".");
				tab.m_nUser++;
				return tab;
			}
		}

		/// <summary>
		/// Releases the object; the last user closes the file, bDeleteFile then deletes it (temporary tables).
		/// </summary>
		public void Close(bool bDeleteFile)
		{
			lock (s_Offen)
			{
				lock (this)
				{
					if (m_nUser <= 0 || --m_nUser > 0)
						return;
					m_Stream.Dispose();
					m_Stream = null;
					s_Offen.Remove(m_bsFileName);
					if (bDeleteFile)
						File.Delete(m_bsFileName);
				}
			}
		}

		private long Position(int nRecno)
		{
			return KopfLaenge + (long)(nRecno - 1) * (RecordLength + 1);
		}

		private void PruefeOffen()
		{
			if (m_Stream == null)
				throw new ObjectDisposedException(m_bsFileName, "Die Tabelle ist geschlossen.");
		}

		/// <summary>Reads record nRecno into buffer; false when it does not exist or is deleted.</summary>
		public bool ReadRow(int nRecno, byte[] buffer)
		{
			lock (this)
			{
				PruefeOffen();
				if (nRecno < 1 || nRecno > m_nRowCount)
					return false;
				m_Stream.Position = Position(nRecno);
				if (m_Stream.ReadByte() != MarkeGueltig)
					return false;
				int nGelesen = 0;
				while (nGelesen < RecordLength)
					nGelesen += m_Stream.Read(buffer, nGelesen, RecordLength - nGelesen);
				return true;
			}
		}

		/// <summary>Appends a record and returns its record number.</summary>
		public int AppendRow(byte[] buffer)
		{
			lock (this)
			{
				PruefeOffen();
				m_Stream.Position = Position(m_nRowCount + 1);
				m_Stream.WriteByte(MarkeGueltig);
				m_Stream.Write(buffer, 0, RecordLength);
				m_Stream.Flush();
				return ++m_nRowCount;
			}
		}

		/// <summary>Overwrites a valid record; false when it does not exist (any more).</summary>
		public bool WriteRow(int nRecno, byte[] buffer)
		{
			lock (this)
			{
				if (!IsValid(nRecno))
					return false;
				m_Stream.Position = Position(nRecno) + 1;
				m_Stream.Write(buffer, 0, RecordLength);
				m_Stream.Flush();
				return true;
			}
		}

		/// <summary>Removes all records (a view that is built anew).</summary>
		public void Clear()
		{
			lock (this)
			{
				PruefeOffen();
				m_Stream.SetLength(KopfLaenge);
				m_Stream.Flush();
				m_nRowCount = 0;
			}
		}

		/// <summary>Sets the delete mark; false when the record does not exist (any more).</summary>
		public bool DeleteRow(int nRecno)
		{
			lock (this)
			{
				if (!IsValid(nRecno))
					return false;
				m_Stream.Position = Position(nRecno);
				m_Stream.WriteByte(MarkeGeloescht);
				m_Stream.Flush();
				return true;
			}
		}

		public bool IsValid(int nRecno)
		{
			lock (this)
			{
				PruefeOffen();
				if (nRecno < 1 || nRecno > m_nRowCount)
					return false;
				m_Stream.Position = Position(nRecno);
				return m_Stream.ReadByte() == MarkeGueltig;
			}
		}
	}
}
