using System.Collections.Generic;

using SqlServerStandIn;

namespace craftsMgt.CsvObjects
{
	/// <summary>
	/// Ruft gespeicherte Prozeduren und liefert ihr Ergebnis als CSV-Zeilen (siehe SqlCsvResult).
	/// Der Server ist hier der Stand-in SqlServerStandIn.SqlServer (stubs/), der leer antwortet.
	/// </summary>
	public class SqlCsvReader
	{
		protected string m_ConnectString;

		public bool Connect(string bsConnectString)
		{
			m_ConnectString = bsConnectString;
			return SqlServer.Connect(bsConnectString);
		}

		/// <summary>
		/// bsCsvParams ist eine CSV-Zeile; ihre Werte gehen der Reihe nach als Parameter an die
		/// Prozedur. Liefert die Ergebniszeilen, "" ohne Ergebnis.
		/// </summary>
		public string ExecuteSql_AsLines_direct(string bsProcName, string bsCsvParams)
		{
			List<string[]> aLines = SqlCsvResult.SplitLines(bsCsvParams);
			object[] aParams = aLines.Count > 0 ? aLines[0] : new object[0];
			return SqlCsvResult.TableToLines(SqlServer.ExecuteProcedure(m_ConnectString, bsProcName, aParams));
		}
	}
}
