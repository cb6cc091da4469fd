using System;
using System.Data;
using System.Diagnostics;

using SqlServerStandIn;

namespace craftsMgt
{
	public interface IcraftsMgtObjectFactory
	{
		IcraftsMgtSQLRequest createSQLRequest(string bsConnectString);
	}

	public interface IcraftsMgtSQLRequest
	{
		/// <summary>
		/// Runs T-SQL; null on an error (shown as a message with bGuiEnabled).
		/// </summary>
		IcraftsMgtSQLResult Execute(string bsStatement, bool bGuiEnabled);
	}

	public interface IcraftsMgtSQLResult
	{
		int getRecordCount();
		/// <summary>
		/// Row nRecord (0-based), null outside the result.
		/// </summary>
		IcraftsMgtSQLResultLine getRecord(int nRecord);
	}

	public interface IcraftsMgtSQLResultLine
	{
		/// <summary>
		/// Value of the column, null when it is missing or NULL.
		/// </summary>
		object Get(string bsFieldName);
		int GetFieldCount();
		/// <summary>
		/// Columns 0-based.
		/// </summary>
		string GetFieldName(int nField);
		object GetI(int nField);
	}

	public class craftsMgtObjectFactory : IcraftsMgtObjectFactory
	{
		public IcraftsMgtSQLRequest createSQLRequest(string bsConnectString)
		{
			return new craftsMgtSQLRequest(bsConnectString);
		}
	}

	/// <summary>
	/// Sends the statement to the server of the connection string; here that is the stand-in
	/// SqlServerStandIn.SqlServer (stubs/), which answers empty.
	/// </summary>
	public class craftsMgtSQLRequest : IcraftsMgtSQLRequest
	{
		protected string m_ConnectString;

		public craftsMgtSQLRequest(string bsConnectString)
		{
			m_ConnectString = bsConnectString;
		}

		public IcraftsMgtSQLResult Execute(string bsStatement, bool bGuiEnabled)
		{
			return Execute(bsStatement, bGuiEnabled, null);
		}

		/// <summary>
		/// With parameters @P1, @P2, ... in the order of aParams.
		/// </summary>
		public IcraftsMgtSQLResult Execute(string bsStatement, bool bGuiEnabled, object[] aParams)
		{
			try
			{
				return new craftsMgtSQLResult(SqlServer.Execute(m_ConnectString, bsStatement, aParams ?? new object[0]));
			}
			catch (Exception ex)
			{
				string bsMsg = "SQL-Fehler: " + craftsMgtTools.GetMessageFromException(ex);
				if (bGuiEnabled)
					craftsMgtTools.Confirm2("", bsMsg, bsStatement);
				else
					Trace.WriteLine(bsMsg + "\r\n" + bsStatement);
				return null;
			}
		}
	}

	public class craftsMgtSQLResult : IcraftsMgtSQLResult
	{
		protected DataTable m_Table;

		public craftsMgtSQLResult(DataTable table)
		{
			m_Table = table ?? new DataTable();
		}

		public int getRecordCount()
		{
			return m_Table.Rows.Count;
		}

		public IcraftsMgtSQLResultLine getRecord(int nRecord)
		{
			if (nRecord < 0 || nRecord >= m_Table.Rows.Count)
				return null;
			return new craftsMgtSQLResultLine(m_Table.Rows[nRecord]);
		}
	}

	public class craftsMgtSQLResultLine : IcraftsMgtSQLResultLine
	{
		protected DataRow m_Row;

		public craftsMgtSQLResultLine(DataRow row)
		{
			m_Row = row;
		}

		public object Get(string bsFieldName)
		{
			int nField = m_Row.Table.Columns.IndexOf(bsFieldName);
			return nField >= 0 ? GetI(nField) : null;
		}

		public int GetFieldCount()
		{
			return m_Row.Table.Columns.Count;
		}

		public string GetFieldName(int nField)
		{
			return (nField >= 0 && nField < m_Row.Table.Columns.Count) ? m_Row.Table.Columns[nField].ColumnName : "";
		}

		public object GetI(int nField)
		{
			if (nField < 0 || nField >= m_Row.Table.Columns.Count || m_Row.IsNull(nField))
				return null;
			return m_Row[nField];
		}
	}
}
