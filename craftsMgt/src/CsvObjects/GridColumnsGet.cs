using System;
using System.Collections.Generic;
using System.Data;
using craftsMgt.Database;

namespace craftsMgt.CsvObjects
{
	/// <summary>
	/// Stored procedure [dbo].[itcproc_GridColumns_get] (FormName, GridName, Scope, ClientComputer, User),
	/// answered for the SQL stand-in from the GridColumn rows of the open database (form 47 writes them):
	/// the rows of the form and grid in the most specific scope that has rows, from Scope down to 0
	/// (4 this user, 3 this computer, 2 all users, 1 standard layout, 0 program default), in the order
	/// of their positions. Names compare as on the server: without case and trailing blanks, the
	/// parameters cut to the width of their field.
	/// </summary>
	public static class CGridColumnsGet
	{
		public static DataTable Execute(string bsConnectString, object[] aParams)
		{
			DataTable result = new DataTable("Result");
			ClassicDatabase db = ClassicDatabase.FindOpen(bsConnectString);
			CGridColumn rec = db != null && aParams.Length >= 5 ? db.GridColumn() : null;
			if (rec == null)
				return result;
			string[] arParam = Array.ConvertAll(aParams, o => craftsMgtTools.ObjectToString(o));
			int nMaxScope = Math.Min(Math.Max(craftsMgtTools.StringToInt(arParam[2]), 0), 4);
			// scope name per scope: only the computer and user scopes carry one
			string[] arScopeName = { "", "", "", arParam[3], arParam[4] };

			result.Columns.Add("RecId", typeof(object));
			for (int nField = 1; nField <= rec.FieldCount; nField++)
				result.Columns.Add(rec.FieldName(nField), typeof(object));
			// rows per scope, in the order of key 0 (it ends with the position)
			List<object[]>[] arScope = new List<object[]>[5];
			rec.CurrentKey = 0;
			for (rec.GoTop(); rec.Recno != 0; rec.GoNext())
			{
				string bsScope = rec.m_Scope.Trim();
				int nScope = bsScope.Length == 1 ? "01234".IndexOf(bsScope[0]) : -1;
				if (nScope < 0 || nScope > nMaxScope
					|| !Gleich(rec, "FormName", arParam[0]) || !Gleich(rec, "GridName", arParam[1]) || !Gleich(rec, "ScopeName", arScopeName[nScope]))
					continue;
				object[] arRow = new object[rec.FieldCount + 1];
				arRow[0] = rec.Recno;
				for (int nField = 1; nField <= rec.FieldCount; nField++)
					arRow[nField] = rec.GetI(nField);
				(arScope[nScope] = arScope[nScope] ?? new List<object[]>()).Add(arRow);
			}
			for (int nScope = nMaxScope; nScope >= 0; nScope--)
			{
				if (arScope[nScope] == null)
					continue;
				foreach (object[] arRow in arScope[nScope])
					result.Rows.Add(arRow);
				break;
			}
			return result;
		}

		private static bool Gleich(CGridColumn rec, string bsField, string bsParam)
		{
			int nLen = rec.FieldLen(rec.FieldIndex(bsField));
			if (bsParam.Length > nLen)
				bsParam = bsParam.Substring(0, nLen);
			return string.Equals(craftsMgtTools.ObjectToString(rec.Get(bsField)).TrimEnd(), bsParam.TrimEnd(), StringComparison.OrdinalIgnoreCase);
		}
	}
}
