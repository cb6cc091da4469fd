using System;
using System.Globalization;
using System.IO;
using System.Text;

using craftsMgt.Database;
using craftsReport.Interfaces;

namespace craftsReport.Reports
{
	/// <summary>
	/// Report 411, the VAT list of a date range: the rows that rp0411_OnBeforeReport (form 86) put into
	/// the temporary table rp0411_BelegMwstSummen, one line per document and VAT category, then the
	/// totals per area and category (the rows under the placeholder document REPORT##/##/RA#BUCH#).
	/// The output is a plain text print file.
	/// </summary>
	public class rp0411 : IReportModule
	{
		private const string TableName = "rp0411_BelegMwstSummen";
		private const string SummenPrjNr = "REPORT##";
		private static readonly CultureInfo m_Culture = CultureInfo.GetCultureInfo("de-DE");

		public bool Run(CReportHost host, string bsPreCode, string bsOutputFileName, string bsResourceFile)
		{
			if (!host.Database.TestTable(TableName))
			{
				throw new InvalidOperationException("Die Tabelle " + TableName + " fehlt: der Bericht 411 wird aus Formular 86 aufgerufen, das sie vorher füllt.");
			}
			IBelegMwstSummen rec = new CBelegMwstSummen(host.Database.CreateRecord(TableName));
			StringBuilder sbBelege = new StringBuilder();
			StringBuilder sbSummen = new StringBuilder();

			rec.CurrentKey = 0;
			rec.GoTop();
			while (rec.Recno != 0)
			{
				if (rec.m_PrjNr == SummenPrjNr)
				{
					sbSummen.AppendLine(Zeile("", rec));
				}
				else
				{
					sbBelege.AppendLine(Zeile(rec.m_PrjNr.Trim() + "/" + rec.m_BelArt.Trim() + "/" + rec.m_BelNr.Trim(), rec));
				}
				rec.GoNext();
			}

			StringBuilder sb = new StringBuilder();
			sb.AppendLine("Umsatzsteuerliste " + Parameter(bsPreCode, "VonDatum") + " bis " + Parameter(bsPreCode, "BisDatum"));
			sb.AppendLine();
			sb.AppendLine(string.Format("{0,-22} {1,-1} {2,-3} {3,-30} {4,8} {5,15} {6,15} {7,15}", "Beleg", "B", "Kat", "Bezeichnung", "Satz", "Netto", "MwSt", "Brutto"));
			sb.Append(sbBelege);
			sb.AppendLine();
			sb.AppendLine("Summen");
			sb.Append(sbSummen);
			File.WriteAllText(bsOutputFileName, sb.ToString(), Encoding.UTF8);
			return true;
		}

		private static string Zeile(string bsBeleg, IBelegMwstSummen rec)
		{
			string bsBez = rec.m_Bez1.Trim();
			return string.Format(m_Culture, "{0,-22} {1,-1} {2,-3} {3,-30} {4,8:N2} {5,15:N2} {6,15:N2} {7,15:N2}", bsBeleg, rec.m_Bereich, rec.m_MWStKateg,
				bsBez.Length > 30 ? bsBez.Substring(0, 30) : bsBez, rec.m_Satz, rec.m_Netto, rec.m_MWSt, rec.m_Brutto);
		}

		/// <summary>
		/// Value of a report variable from the pre-code ("VAR X(D,10,0)" and "X=01.01.2025", one per line).
		/// </summary>
		private static string Parameter(string bsPreCode, string bsName)
		{
			foreach (string bsLine in bsPreCode.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (bsLine.StartsWith(bsName + "=", StringComparison.OrdinalIgnoreCase))
				{
					return bsLine.Substring(bsName.Length + 1);
				}
			}
			return "";
		}
	}
}
