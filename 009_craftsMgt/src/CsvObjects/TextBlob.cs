namespace craftsMgt.CsvObjects
{
	/// <summary>
	/// Long texts of the master data by kind, country code and number.
	/// </summary>
	public interface IbshTextBlobHandler
	{
		void T3ConnectTo(string bsConnectString);
		/// <summary>
		/// "" when the text does not exist.
		/// </summary>
		string T3Read(int nArt, string bsLkz, string bsNr);
		bool T3Save(int nArt, string bsLkz, string bsNr, string bsText);
		bool T3Exists(int nArt, string bsLkz, string bsNr);
		bool T3Delete(int nArt, string bsLkz, string bsNr);
	}

	/// <summary>
	/// Common part of the text tables: parameterised T-SQL through craftsMgtSQLRequest; @P1 is
	/// always the text (null when reading), the key parts follow from @P2 on.
	/// </summary>
	public abstract class CTextBlobBase
	{
		protected craftsMgtSQLRequest m_Request;

		protected void Connect(string bsConnectString)
		{
			m_Request = new craftsMgtSQLRequest(bsConnectString);
		}

		/// <summary>
		/// First column of the first line, null without a result.
		/// </summary>
		protected object Scalar(string bsStatement, params object[] aParams)
		{
			if (m_Request == null)
				return null;
			IcraftsMgtSQLResult result = m_Request.Execute(bsStatement, craftsMgtTools.GUI_enabled, aParams);
			if (result == null || result.getRecordCount() < 1)
				return null;
			return result.getRecord(0).GetI(0);
		}

		/// <summary>
		/// Writes the text (UPDATE, else INSERT); true when the server reports a row.
		/// </summary>
		protected bool SaveText(string bsTable, string bsWhere, string bsColumns, string bsValues, object[] aParams)
		{
			string bsStatement = "UPDATE " + bsTable + " SET [Text] = @P1 WHERE " + bsWhere + ";\r\n"
							   + "IF @@ROWCOUNT = 0 INSERT INTO " + bsTable + " (" + bsColumns + ", [Text]) VALUES (" + bsValues + ", @P1);\r\n"
							   + "SELECT @@ROWCOUNT AS n";
			return craftsMgtTools.StringToInt(craftsMgtTools.ObjectToString(Scalar(bsStatement, aParams))) > 0;
		}
	}

	/// <summary>
	/// Table [dbo].[TextBlobStamm] (Art, Lkz, Nr, Text).
	/// </summary>
	public class CTextBlobStamm : CTextBlobBase, IbshTextBlobHandler
	{
		private const string m_Table = "[dbo].[TextBlobStamm]";
		private const string m_Where = "[Art] = @P2 AND [Lkz] = @P3 AND [Nr] = @P4";

		public void T3ConnectTo(string bsConnectString)
		{
			Connect(bsConnectString);
		}

		public string T3Read(int nArt, string bsLkz, string bsNr)
		{
			return craftsMgtTools.ObjectToString(Scalar("SELECT [Text] FROM " + m_Table + " WHERE " + m_Where, null, nArt, bsLkz, bsNr));
		}

		public bool T3Save(int nArt, string bsLkz, string bsNr, string bsText)
		{
			return SaveText(m_Table, m_Where, "[Art], [Lkz], [Nr]", "@P2, @P3, @P4", new object[] { bsText, nArt, bsLkz, bsNr });
		}

		public bool T3Exists(int nArt, string bsLkz, string bsNr)
		{
			return craftsMgtTools.StringToInt(craftsMgtTools.ObjectToString(Scalar("SELECT COUNT(*) FROM " + m_Table + " WHERE " + m_Where, null, nArt, bsLkz, bsNr))) > 0;
		}

		public bool T3Delete(int nArt, string bsLkz, string bsNr)
		{
			return craftsMgtTools.StringToInt(craftsMgtTools.ObjectToString(Scalar("DELETE FROM " + m_Table + " WHERE " + m_Where + ";\r\nSELECT @@ROWCOUNT AS n", null, nArt, bsLkz, bsNr))) > 0;
		}
	}

	/// <summary>
	/// Table [dbo].[TextBlobBeleg] (Art, PrjNr, BelArt, BelNr, RefKey, Text): texts of documents
	/// and their lines.
	/// </summary>
	public class CTextBlobBeleg : CTextBlobBase
	{
		private const string m_Table = "[dbo].[TextBlobBeleg]";
		private const string m_Where = "[Art] = @P2 AND [PrjNr] = @P3 AND [BelArt] = @P4 AND [BelNr] = @P5 AND [RefKey] = @P6";

		public void ConnectTo(string bsConnectString)
		{
			Connect(bsConnectString);
		}

		public string Read(string bsArt, string bsPrjNr, string bsBelArt, string bsBelNr, string bsRefKey)
		{
			return craftsMgtTools.ObjectToString(Scalar("SELECT [Text] FROM " + m_Table + " WHERE " + m_Where, null, bsArt, bsPrjNr, bsBelArt, bsBelNr, bsRefKey));
		}

		public bool Save(string bsArt, string bsPrjNr, string bsBelArt, string bsBelNr, string bsRefKey, string bsText)
		{
			return SaveText(m_Table, m_Where, "[Art], [PrjNr], [BelArt], [BelNr], [RefKey]", "@P2, @P3, @P4, @P5, @P6",
				new object[] { bsText, bsArt, bsPrjNr, bsBelArt, bsBelNr, bsRefKey });
		}
	}
}
