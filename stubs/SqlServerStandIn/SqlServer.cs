// Stand-in fuer den SQL Server, an den craftsMgt rohes T-SQL schickt (craftsMgtObjectFactory.
// createSQLRequest(...).Execute aus 002 SqlHelper, CsvObjects.SqlCsvReader, die Textbausteine):
// einen SQL Server gibt es hier nicht. Jede Anfrage bekommt ein leeres Ergebnis (keine Spalten,
// keine Zeilen), und das Meldungsprotokoll (craftsBase.Client.MessageLog, wenn craftsBase geladen
// ist; sonst Trace) sagt, dass sie nicht ausgefuehrt wurde. Die Tabellen selbst liegen im
// Dateispeicher der Satz-Engine, nicht hier.
using System;
using System.Data;
using System.Diagnostics;
using System.Reflection;

namespace SqlServerStandIn
{
	public static class SqlServer
	{
		/// <summary>
		/// Ein leerer Verbindungstext nennt keinen Server.
		/// </summary>
		public static bool Connect(string bsConnectString)
		{
			return !string.IsNullOrEmpty(bsConnectString);
		}

		/// <summary>
		/// T-SQL, Parameter @P1, @P2, ... in der Reihenfolge von aParams.
		/// </summary>
		public static DataTable Execute(string bsConnectString, string bsStatement, params object[] aParams)
		{
			return NotExecuted("Execute", bsStatement, aParams);
		}

		/// <summary>
		/// Gespeicherte Prozedur, Parameter nach ihrer Position.
		/// </summary>
		public static DataTable ExecuteProcedure(string bsConnectString, string bsProcName, params object[] aParams)
		{
			return NotExecuted("ExecuteProcedure", bsProcName, aParams);
		}

		private static DataTable NotExecuted(string bsFunction, string bsText, object[] aParams)
		{
			string bsMsg = "kein SQL Server (Stand-in): nicht ausgefuehrt, leeres Ergebnis\r\n" + bsText;
			if (aParams != null && aParams.Length > 0)
				bsMsg += "\r\n" + aParams.Length + " Parameter";
			Log(bsFunction, bsMsg);
			return new DataTable("Result");
		}

		/// <summary>
		/// craftsBase verweist (ueber craftsMgt) auf diesen Stand-in, darum wird sein MessageLog
		/// erst zur Laufzeit gesucht.
		/// </summary>
		private static void Log(string bsFunction, string bsMsg)
		{
			Trace.WriteLine("SqlServerStandIn." + bsFunction + ": " + bsMsg);
			try
			{
				Type tLog = Type.GetType("craftsBase.Client.MessageLog, craftsBase", false);
				MethodInfo miAppend = tLog?.GetMethod("Append", new Type[] { typeof(string), typeof(string), typeof(string) });
				miAppend?.Invoke(null, new object[] { "SqlServerStandIn", bsFunction, bsMsg });
			}
			catch (Exception)
			{
				// Protokollfehler halten die Anfrage nicht auf
			}
		}
	}
}
