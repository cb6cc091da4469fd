// Stand-in for the SQL Server to which craftsMgt sends raw T-SQL (craftsMgtObjectFactory.
// createSQLRequest(...).Execute from 002 SqlHelper, CsvObjects.SqlCsvReader, the text blocks):
// there is no SQL Server here. Every request gets an empty result (no columns,
// no rows), and the message log (craftsBase.Client.MessageLog when craftsBase is loaded;
// else Trace) says that it was not run. The tables themselves lie in the
// file store of the record engine, not here; the stored procedures that the layers above
// register in Procedures (they can read those tables) are answered by them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Reflection;

namespace SqlServerStandIn
{
	public static class SqlServer
	{
		/// <summary>
		/// Stored procedures that are answered: name without schema and brackets -> answer
		/// (connection string, parameters).
		/// </summary>
		public static readonly Dictionary<string, Func<string, object[], DataTable>> Procedures = new Dictionary<string, Func<string, object[], DataTable>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// An empty connection string names no server.
		/// </summary>
		public static bool Connect(string bsConnectString)
		{
			return !string.IsNullOrEmpty(bsConnectString);
		}

		/// <summary>
		/// T-SQL, parameters @P1, @P2, ... in the order of aParams.
		/// </summary>
		public static DataTable Execute(string bsConnectString, string bsStatement, params object[] aParams)
		{
			return NotExecuted("Execute", bsStatement, aParams);
		}

		/// <summary>
		/// Stored procedure, parameters by their position.
		/// </summary>
		public static DataTable ExecuteProcedure(string bsConnectString, string bsProcName, params object[] aParams)
		{
			Func<string, object[], DataTable> procedure;
			if (Procedures.TryGetValue(bsProcName.Replace("[dbo].", "").Trim('[', ']'), out procedure))
				return procedure(bsConnectString, aParams);
			return NotExecuted("ExecuteProcedure", bsProcName, aParams);
		}

		private static DataTable NotExecuted(string bsFunction, string bsText, object[] aParams)
		{
			string bsMsg = "kein SQL Server (Stand-in): nicht ausgeführt, leeres Ergebnis\r\n" + bsText;
			if (aParams != null && aParams.Length > 0)
				bsMsg += "\r\n" + aParams.Length + " Parameter";
			Log(bsFunction, bsMsg);
			return new DataTable("Result");
		}

		/// <summary>
		/// craftsBase refers (through craftsMgt) to this stand-in, so its MessageLog
		/// is looked up only at run time.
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
				// log errors do not hold up the request
			}
		}
	}
}
