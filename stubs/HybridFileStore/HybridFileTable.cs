// Stand-in fuer die Datenhaltung des SQL Servers, auf dem die Engine (zennoTro.Hybrid.HybridDbEnv)
// ihre Tabellen urspruenglich hielt; ein SQL Server ist hier nicht zu haben.
// Eine Datei je Tabelle im Datenordner: Kopf "HFS1" + Satzlaenge (Int32), danach die Saetze,
// je 1 Byte Loeschmarke (' ' gueltig, '*' geloescht) und RecordLength Bytes Satzpuffer.
// Satznummer (Recno) = Position in der Datei ab 1; geloeschte Saetze bleiben als Luecke stehen.
// Je Datei und Prozess gibt es genau ein Tabellenobjekt (Open zaehlt die Benutzer mit); alle
// Zugriffe sperren das Objekt, so sehen alle Cursor und Dialog-Threads die Schreibvorgaenge der
// anderen. Ein zweiter Prozess auf demselben Datenordner wird nicht abgestimmt.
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

		/// <summary>Satzlaenge ohne Loeschmarke</summary>
		public int RecordLength { get; private set; }

		/// <summary>true, wenn Open die Datei angelegt hat (leere Tabelle, z.B. fuer Vorgabesaetze)</summary>
		public bool CreatedEmpty { get; private set; }

		/// <summary>Ablage fuer den Zustand der Engine zu dieser Tabelle (Schluessel), lebt so lange wie das Objekt</summary>
		public object Tag { get; set; }

		/// <summary>Anzahl Saetze einschliesslich geloeschter (hoechste Satznummer)</summary>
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
		/// Oeffnet die Tabellendatei (legt sie an, wenn sie fehlt) und liefert das gemeinsame Objekt
		/// dieses Prozesses. Jedes Open braucht ein Close.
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
		/// Gibt das Objekt frei; der letzte Benutzer schliesst die Datei, bDeleteFile loescht sie dann (temporaere Tabellen).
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

		/// <summary>Liest Satz nRecno in buffer; false, wenn es ihn nicht gibt oder er geloescht ist.</summary>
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

		/// <summary>Haengt einen Satz an und liefert seine Satznummer.</summary>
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

		/// <summary>Ueberschreibt einen gueltigen Satz; false, wenn es ihn nicht (mehr) gibt.</summary>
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

		/// <summary>Setzt die Loeschmarke; false, wenn es den Satz nicht (mehr) gibt.</summary>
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
