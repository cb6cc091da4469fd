using craftsMgt.Database;
using HybridFileStore;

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
	/// Common part of the text tables: the texts lie in the file store of the data folder that the
	/// connection string names (HybridFileStore.HybridTextStore, one file per text, any length).
	/// </summary>
	public abstract class CTextBlobBase
	{
		protected string m_DataFolder = "";

		protected void Connect(string bsConnectString)
		{
			m_DataFolder = ClassicDatabase.DataFolderFromConnectString(bsConnectString);
		}

		/// <summary>
		/// "" when the text does not exist or no data folder is named.
		/// </summary>
		protected string ReadText(string bsTable, params string[] arKey)
		{
			return m_DataFolder != "" ? HybridTextStore.Read(m_DataFolder, bsTable, arKey) ?? "" : "";
		}

		/// <summary>
		/// Writes the text (new or over the old one); false without a data folder.
		/// </summary>
		protected bool SaveText(string bsTable, string bsText, params string[] arKey)
		{
			if (m_DataFolder == "")
				return false;
			HybridTextStore.Save(m_DataFolder, bsTable, bsText, arKey);
			return true;
		}
	}

	/// <summary>
	/// Text table TextBlobStamm (Art, Lkz, Nr, Text).
	/// </summary>
	public class CTextBlobStamm : CTextBlobBase, IbshTextBlobHandler
	{
		private const string m_Table = "TextBlobStamm";

		public void T3ConnectTo(string bsConnectString)
		{
			Connect(bsConnectString);
		}

		public string T3Read(int nArt, string bsLkz, string bsNr)
		{
			return ReadText(m_Table, nArt.ToString(), bsLkz, bsNr);
		}

		public bool T3Save(int nArt, string bsLkz, string bsNr, string bsText)
		{
			return SaveText(m_Table, bsText, nArt.ToString(), bsLkz, bsNr);
		}

		public bool T3Exists(int nArt, string bsLkz, string bsNr)
		{
			return m_DataFolder != "" && HybridTextStore.Read(m_DataFolder, m_Table, nArt.ToString(), bsLkz, bsNr) != null;
		}

		public bool T3Delete(int nArt, string bsLkz, string bsNr)
		{
			return m_DataFolder != "" && HybridTextStore.Delete(m_DataFolder, m_Table, nArt.ToString(), bsLkz, bsNr);
		}
	}

	/// <summary>
	/// Text table TextBlobBeleg (Art, PrjNr, BelArt, BelNr, RefKey, Text): texts of documents
	/// and their lines.
	/// </summary>
	public class CTextBlobBeleg : CTextBlobBase
	{
		private const string m_Table = "TextBlobBeleg";

		public void ConnectTo(string bsConnectString)
		{
			Connect(bsConnectString);
		}

		public string Read(string bsArt, string bsPrjNr, string bsBelArt, string bsBelNr, string bsRefKey)
		{
			return ReadText(m_Table, bsArt, bsPrjNr, bsBelArt, bsBelNr, bsRefKey);
		}

		public bool Save(string bsArt, string bsPrjNr, string bsBelArt, string bsBelNr, string bsRefKey, string bsText)
		{
			return SaveText(m_Table, bsText, bsArt, bsPrjNr, bsBelArt, bsBelNr, bsRefKey);
		}
	}
}
