using System.Collections.Generic;

using SqlServerStandIn;

namespace craftsMgt.CsvObjects
{
	/// <summary>
	/// Calls stored procedures and returns their result as CSV lines (see SqlCsvResult).
	/// The server here is the stand-in SqlServerStandIn.SqlServer (stubs/), which answers empty except
	/// for the procedures registered here, which work on the open database (the stand-in runs this
	/// registration before its first request).
	/// </summary>
	public class SqlCsvReader
	{
		protected string m_ConnectString;

		static SqlCsvReader()
		{
			SqlServer.Procedures["itcproc_GridColumns_get"] = CGridColumnsGet.Execute;
			SqlServer.Procedures["itcproc_LagerEin_Calculate"] = CLagerProcedures.EinCalculate;
			SqlServer.Procedures["itcproc_LagerAb_Calculate"] = CLagerProcedures.AbCalculate;
			SqlServer.Procedures["itcproc_LagerEin_Kontieren"] = CLagerProcedures.EinKontieren;
			SqlServer.Procedures["itcproc_LagerAb_Kontieren"] = CLagerProcedures.AbKontieren;
			SqlServer.Procedures["itcproc_TrnStart_Beleg"] = CBelegTransaction.Start;
			SqlServer.Procedures["itcproc_TrnRestore_Beleg"] = CBelegTransaction.Restore;
			SqlServer.Procedures["itcproc_TrnClose_Beleg"] = CBelegTransaction.Close;
			SqlServer.Procedures["nornefen_TrnRestore_Beleg"] = CBelegTransaction.Restore;
			SqlServer.Procedures["nornefen_TrnClose_Beleg"] = CBelegTransaction.Close;
		}

		public bool Connect(string bsConnectString)
		{
			m_ConnectString = bsConnectString;
			return SqlServer.Connect(bsConnectString);
		}

		/// <summary>
		/// bsCsvParams is a CSV line; its values go in order as parameters to the
		/// procedure. Returns the result lines, "" without a result.
		/// </summary>
		public string ExecuteSql_AsLines_direct(string bsProcName, string bsCsvParams)
		{
			List<string[]> aLines = SqlCsvResult.SplitLines(bsCsvParams);
			object[] aParams = aLines.Count > 0 ? aLines[0] : new object[0];
			return SqlCsvResult.TableToLines(SqlServer.ExecuteProcedure(m_ConnectString, bsProcName, aParams));
		}
	}
}
