using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace craftsMgt.CsvObjects
{
	/// <summary>
	/// Result of an SQL query as CSV lines: fields separated by ';', values with a line break, ';' or
	/// '"' in quotes (inner ones doubled), the first line names the columns. The
	/// generated C&lt;T&gt;_Csv fix their columns in the constructor (Attach("RecId;Feld1;...")); the
	/// data of a later Attach are laid onto them by column name, missing ones stay "".
	/// </summary>
	public class SqlCsvResult
	{
		protected List<string> m_Columns = new List<string>();
		protected List<string[]> m_Rows = new List<string[]>();
		protected int m_nPosition = -1;

		public SqlCsvResult()
		{
		}

		public void Attach(string bsLines)
		{
			List<string[]> aLines = SplitLines(bsLines);
			m_Rows = new List<string[]>();
			m_nPosition = -1;
			if (aLines.Count == 0)
				return;

			string[] aHeader = aLines[0];
			if (m_Columns.Count == 0)
				m_Columns.AddRange(aHeader);
			int[] aMap = new int[m_Columns.Count];
			for (int nCol = 0; nCol < m_Columns.Count; nCol++)
				aMap[nCol] = Array.FindIndex(aHeader, h => string.Equals(h.Trim(), m_Columns[nCol].Trim(), StringComparison.OrdinalIgnoreCase));

			for (int nLine = 1; nLine < aLines.Count; nLine++)
			{
				string[] aRow = new string[m_Columns.Count];
				for (int nCol = 0; nCol < aRow.Length; nCol++)
					aRow[nCol] = (aMap[nCol] >= 0 && aMap[nCol] < aLines[nLine].Length) ? aLines[nLine][aMap[nCol]] : "";
				m_Rows.Add(aRow);
			}
			if (m_Rows.Count > 0)
				m_nPosition = 0;
		}

		public int getRowCount()
		{
			return m_Rows.Count;
		}

		public void setPosition(int nRow)
		{
			m_nPosition = nRow;
		}

		/// <summary>
		/// Value of the column nCol (0 = RecId) in the current line, "" outside.
		/// </summary>
		public string getFieldValue(int nCol)
		{
			if (m_nPosition < 0 || m_nPosition >= m_Rows.Count || nCol < 0 || nCol >= m_Columns.Count)
				return "";
			return m_Rows[m_nPosition][nCol] ?? "";
		}

		public void setFieldValue(int nCol, string bsValue)
		{
			if (m_nPosition >= 0 && m_nPosition < m_Rows.Count && nCol >= 0 && nCol < m_Columns.Count)
				m_Rows[m_nPosition][nCol] = bsValue ?? "";
		}

		/// <summary>
		/// Splits CSV text into lines and fields; empty lines do not count.
		/// </summary>
		public static List<string[]> SplitLines(string bsLines)
		{
			List<string[]> aLines = new List<string[]>();
			if (string.IsNullOrEmpty(bsLines))
				return aLines;

			List<string> aFields = new List<string>();
			StringBuilder sbField = new StringBuilder();
			bool bQuoted = false;
			bool bLineHasText = false;
			for (int nPos = 0; nPos < bsLines.Length; nPos++)
			{
				char c = bsLines[nPos];
				if (bQuoted)
				{
					if (c != '"')
						sbField.Append(c);
					else if (nPos + 1 < bsLines.Length && bsLines[nPos + 1] == '"')
						sbField.Append(bsLines[++nPos]);
					else
						bQuoted = false;
					continue;
				}
				switch (c)
				{
					case '"':
						bQuoted = true;
						bLineHasText = true;
						break;
					case ';':
						aFields.Add(sbField.ToString());
						sbField.Clear();
						bLineHasText = true;
						break;
					case '\r':
					case '\n':
						if (bLineHasText || sbField.Length > 0)
						{
							aFields.Add(sbField.ToString());
							aLines.Add(aFields.ToArray());
						}
						aFields.Clear();
						sbField.Clear();
						bLineHasText = false;
						break;
					default:
						sbField.Append(c);
						break;
				}
			}
			if (bLineHasText || sbField.Length > 0)
			{
				aFields.Add(sbField.ToString());
				aLines.Add(aFields.ToArray());
			}
			return aLines;
		}

		/// <summary>
		/// A result table as CSV lines (column names first); numbers with decimal point,
		/// dates "dd.MM.yyyy", truth values 1/0, NULL empty. A table without columns gives "".
		/// </summary>
		public static string TableToLines(DataTable table)
		{
			StringBuilder sb = new StringBuilder();
			if (table == null || table.Columns.Count == 0)
				return "";
			string[] aValues = new string[table.Columns.Count];
			for (int nCol = 0; nCol < aValues.Length; nCol++)
				aValues[nCol] = craftsMgtTools.csvEncode(table.Columns[nCol].ColumnName);
			sb.Append(string.Join(";", aValues));
			foreach (DataRow row in table.Rows)
			{
				for (int nCol = 0; nCol < aValues.Length; nCol++)
				{
					object o = row[nCol];
					string bsValue;
					if (o is double || o is float || o is decimal)
						bsValue = craftsMgtTools.DoubleToCoreString(Convert.ToDouble(o, CultureInfo.InvariantCulture), ".");
					else
						bsValue = craftsMgtTools.ObjectToString(o);
					aValues[nCol] = craftsMgtTools.csvEncode(bsValue);
				}
				sb.Append("\r\n").Append(string.Join(";", aValues));
			}
			return sb.ToString();
		}
	}
}
