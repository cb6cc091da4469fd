using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using craftsMgt.Database;
using saRecordLib;

namespace craftsMgt.CsvObjects
{
	/// <summary>
	/// Stored procedures of the transaction backup of a document, [dbo].[itcproc_TrnStart_Beleg],
	/// [dbo].[itcproc_TrnRestore_Beleg], [dbo].[itcproc_TrnClose_Beleg] (the nornefen_ ones of some list
	/// forms the same) with (PrjNr, BelArt, BelNr), answered for the SQL stand-in from the open database.
	/// The document editor starts a backup when it opens a document for editing and after each save,
	/// restores it when the user declines to save, and closes it on closing; the list forms offer to
	/// restore or drop the backup an interrupted edit left.
	/// Start keeps the document's rows of every table of the document (header, details, VAT totals) in
	/// the data folder (BelegTransaktion/&lt;transaction id&gt;.xml, each row as the engine's export line)
	/// and writes the status row TRANSACTIO (Statusfelder: StText the transaction id, StDateTime the time)
	/// that the list forms show; restore puts the rows back in the order of key 0 (rows there are
	/// overwritten, missing ones inserted, surplus ones deleted, as TmpBelMain merges its tables); close
	/// deletes the copy and the status row.
	/// </summary>
	public static class CBelegTransaction
	{
		/// <summary>
		/// Tables with the details of a document; their key 0 begins with the document key
		/// project (8) + document type (2) + document number (8).
		/// </summary>
		public static readonly string[] BelegDetailTabellen =
		{
			"BELEGPOSITIONEN", "BELEGKOPF_ERWEITERUNG", "BELEGADRESSEN", "PROJEKTNICHTEISEN",
			"BELEGMASSKETTENREFERENZ", "AUFMASSREFERENZ", "BELAUFMASSE", "BELBAUABSCHNITTE", "BELRAUM",
			"BELSUMMENSPEICHER", "BELSUMMENSPEICHERREFS", "BELKALKGRUPPEN", "BELPOSDIMENSION"
		};

		/// <summary>
		/// What the editor writes of a document: the header, the details and the VAT tables it merges
		/// on saving.
		/// </summary>
		private static readonly string[] m_Tabellen = new[] { "Belegverzeichnis" }.Concat(BelegDetailTabellen)
			.Concat(new[] { "BelegMwstSummen", "BelegMwstKennzeichen", "BelPosMwstSplit" }).ToArray();

		private const string StatusId = "TRANSACTIO";

		public static DataTable Start(string bsConnectString, object[] aParams)
		{
			string bsKey;
			ClassicDatabase db = Beleg(bsConnectString, aParams, out bsKey);
			CStatusfelder recStatus = db != null ? Status(db, bsKey) : null;
			if (recStatus == null)
				return new DataTable("Result");
			// a start after a save replaces the copy of the same transaction
			string bsTrnId = recStatus.Recno != 0 && recStatus.m_StText.Trim() != "" ? recStatus.m_StText.Trim() : Guid.NewGuid().ToString();
			DataSet dsKopie = new DataSet("BelegTransaktion");
			foreach (string bsTabelle in m_Tabellen)
			{
				IsaRecord rec = db.CreateRecord(bsTabelle);
				if (rec == null)
					continue;
				DataTable tab = dsKopie.Tables.Add(bsTabelle);
				tab.Columns.Add("Zeile", typeof(string));
				tab.Rows.Add(rec.GenExportHeader(9));
				foreach (int nRecno in Zeilen(rec, bsKey))
				{
					rec.SeekTo(nRecno);
					tab.Rows.Add(rec.GenExportLine(9, false));
				}
			}
			Directory.CreateDirectory(Path.GetDirectoryName(Datei(bsConnectString, bsTrnId)));
			dsKopie.WriteXml(Datei(bsConnectString, bsTrnId), XmlWriteMode.WriteSchema);

			if (recStatus.Recno == 0)
			{
				recStatus.m_StatId = StatusId;
				recStatus.m_PrjNr = Convert.ToString(aParams[0]);
				recStatus.m_BelArt = Convert.ToString(aParams[1]);
				recStatus.m_BelNr = Convert.ToString(aParams[2]);
			}
			recStatus.m_StText = bsTrnId;
			recStatus.m_StDateTime = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
			if (recStatus.Recno == 0)
				recStatus.Insert();
			else
				recStatus.Update();
			return new DataTable("Result");
		}

		public static DataTable Restore(string bsConnectString, object[] aParams)
		{
			string bsKey;
			ClassicDatabase db = Beleg(bsConnectString, aParams, out bsKey);
			CStatusfelder recStatus = db != null ? Status(db, bsKey) : null;
			string bsDatei = recStatus != null && recStatus.Recno != 0 ? Datei(bsConnectString, recStatus.m_StText.Trim()) : "";
			if (!File.Exists(bsDatei))
				return new DataTable("Result");
			DataSet dsKopie = new DataSet();
			dsKopie.ReadXml(bsDatei);
			foreach (DataTable tab in dsKopie.Tables)
			{
				IsaRecord rec = db.CreateRecord(tab.TableName);
				if (rec == null)
					continue;
				List<int> Jetzt = Zeilen(rec, bsKey);
				string bsFelder = Convert.ToString(tab.Rows[0][0]);
				for (int nZeile = 1; nZeile < tab.Rows.Count; nZeile++)
				{
					rec.SeekTo(nZeile <= Jetzt.Count ? Jetzt[nZeile - 1] : 0);
					rec.ScanImportLine(Convert.ToString(tab.Rows[nZeile][0]), bsFelder, 9, false);
					if (rec.Recno != 0)
						rec.Update();
					else
						rec.Insert();
				}
				for (int nZeile = tab.Rows.Count; nZeile <= Jetzt.Count; nZeile++)
				{
					if (rec.SeekTo(Jetzt[nZeile - 1]))
						rec.Delete();
				}
			}
			return new DataTable("Result");
		}

		public static DataTable Close(string bsConnectString, object[] aParams)
		{
			string bsKey;
			ClassicDatabase db = Beleg(bsConnectString, aParams, out bsKey);
			CStatusfelder recStatus = db != null ? Status(db, bsKey) : null;
			if (recStatus != null && recStatus.Recno != 0)
			{
				craftsMgtTools.DeleteFile(Datei(bsConnectString, recStatus.m_StText.Trim()));
				recStatus.Delete();
			}
			return new DataTable("Result");
		}

		/// <summary>
		/// The open database and the document key (project 8, type 2, number 8) of the parameters.
		/// </summary>
		private static ClassicDatabase Beleg(string bsConnectString, object[] aParams, out string bsKey)
		{
			bsKey = "";
			if (aParams.Length < 3)
				return null;
			bsKey = Feld(aParams[0], 8) + Feld(aParams[1], 2) + Feld(aParams[2], 8);
			return ClassicDatabase.FindOpen(bsConnectString);
		}

		/// <summary>
		/// The status row TRANSACTIO of the document; a new one (Recno 0) when there is none.
		/// </summary>
		private static CStatusfelder Status(ClassicDatabase db, string bsKey)
		{
			CStatusfelder rec = db.Statusfelder();
			if (rec == null)
				return null;
			rec.CurrentKey = 1;
			if (!rec.FindFirst(Feld(StatusId, 10) + bsKey, 28))
				rec.SeekTo(0);
			return rec;
		}

		/// <summary>
		/// Record numbers of the document's rows in the order of key 0.
		/// </summary>
		private static List<int> Zeilen(IsaRecord rec, string bsKey)
		{
			int[] arBeleg = ClassicDatabase.ParseKeyFields(rec, 0, null).Keys.Take(3).ToArray();
			List<int> result = new List<int>();
			rec.CurrentKey = 0;
			for (rec.FindFirst(bsKey, 18); rec.Recno != 0 && ClassicDatabase.EvalFields(rec, arBeleg) == bsKey; rec.GoNext())
				result.Add(rec.Recno);
			return result;
		}

		private static string Datei(string bsConnectString, string bsTrnId)
		{
			return Path.Combine(ClassicDatabase.DataFolderFromConnectString(bsConnectString), "BelegTransaktion", bsTrnId + ".xml");
		}

		private static string Feld(object oWert, int nLen)
		{
			return craftsMgtTools.ObjectToString(oWert).PadRight(nLen).Substring(0, nLen);
		}
	}
}
