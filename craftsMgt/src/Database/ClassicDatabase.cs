using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using saRecordLib;

namespace craftsMgt.Database
{
	/// <summary>
	/// Called by OnCreateEnv; returns the database environment (e.g. zennoTro.Hybrid.HybridDbEnv).
	/// </summary>
	public delegate IsaDb22Env ClassicDatabaseCreateEnvHandler();

	/// <summary>
	/// Called after Close.
	/// </summary>
	public delegate void ClassicDatabaseAfterCloseHandler();

	/// <summary>
	/// An environment that gets its data folder from ClassicDatabase.Open (HybridDbEnv).
	/// </summary>
	public interface IClassicDatabaseEnv
	{
		/// <summary>
		/// Opens the data folder (it exists); the environment creates missing tables empty when they are first opened.
		/// </summary>
		bool OpenDataFolder(string bsDataFolder);
	}

	/// <summary>
	/// A record of the environment that knows the raw texts of its fields (for EvalFields).
	/// </summary>
	public interface IClassicDatabaseRecord
	{
		/// <summary>
		/// Raw texts of the fields (index from 1) in full width one after another, as in the key.
		/// </summary>
		string EvalFields(int[] arFields);
	}

	/// <summary>
	/// The database of the program: opens the data folder that the connection string names, and hands
	/// all calls of IsaDb22Env on to the environment that the handler of OnCreateEnv returns.
	/// The factories per table (Belege(), Adressen(), ...) are generated parts of this class.
	/// </summary>
	public partial class ClassicDatabase : IsaDb22Env
	{
		private IsaDb22Env m_Env = null;
		private static string m_bsSqlStructFolder = null;
		private static Dictionary<string, string> m_AliasMap = null;
		private static string m_bsAliasMapFolder = null;
		private static readonly object m_AliasSperre = new object();
		// open databases of this process, for the answers of the SQL stand-in (it gets only the connection string)
		private static readonly List<ClassicDatabase> m_Offen = new List<ClassicDatabase>();
		private string m_bsDataFolder = "";

		public event ClassicDatabaseCreateEnvHandler OnCreateEnv;
		public event ClassicDatabaseAfterCloseHandler OnAfterClose;

		/// <summary>
		/// Show errors on opening in a message box (else only on stderr)
		/// </summary>
		public bool enableMessages { get; set; }

		/// <summary>
		/// Folder of the table definitions (&lt;physical name&gt;.str), setting SqlFolder; default sql\ beside the program.
		/// Relative paths start from the program folder, '\' becomes the separator of the system.
		/// </summary>
		public static string sqlStructFolder
		{
			get { return FullPath(string.IsNullOrEmpty(m_bsSqlStructFolder) ? "sql" : m_bsSqlStructFolder); }
			set { m_bsSqlStructFolder = value; }
		}

		private static string FullPath(string bsPath)
		{
			bsPath = bsPath.Trim().Replace('\\', Path.DirectorySeparatorChar);
			return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, bsPath));
		}

		/// <summary>
		/// Data folder from the connection string: "Data Source=&lt;folder&gt;[;Initial Catalog=&lt;subfolder&gt;]"
		/// (the server becomes the folder, the database the subfolder) or just a folder; "" when none is named.
		/// </summary>
		public static string DataFolderFromConnectString(string bsConnectString)
		{
			if (string.IsNullOrEmpty(bsConnectString) || bsConnectString.Trim().Length == 0)
				return "";
			if (bsConnectString.IndexOf('=') < 0)
				return FullPath(bsConnectString);

			craftsMgtTokenDictionary tokens = craftsMgtTools.ListTokens(bsConnectString);
			string bsSource = tokens.Get("Data Source"), bsCatalog = tokens.Get("Initial Catalog");
			if (bsSource == "")
				return "";
			return bsCatalog == "" ? FullPath(bsSource) : Path.Combine(FullPath(bsSource), bsCatalog);
		}

		/// <summary>
		/// The database of this process that is open on the data folder of the connection string (the
		/// last one opened); null when none is.
		/// </summary>
		public static ClassicDatabase FindOpen(string bsConnectString)
		{
			string bsFolder = DataFolderFromConnectString(bsConnectString);
			lock (m_Offen)
				return bsFolder != "" ? m_Offen.FindLast(db => db.m_bsDataFolder == bsFolder) : null;
		}

		/// <summary>
		/// Opens the database of the configuration (its SqlFolder applies when set).
		/// </summary>
		public bool Open(craftsMgtConfigData cfg)
		{
			if (cfg == null)
				return Fehler("Es ist keine Konfiguration angegeben.");
			if (!string.IsNullOrEmpty(cfg.sqlFolder))
				sqlStructFolder = cfg.sqlFolder;
			return Open(cfg.sqlConnectString);
		}

		/// <summary>
		/// Opens the data folder that the connection string names; a missing folder is created.
		/// </summary>
		public bool Open(string connectString)
		{
			if (m_Env != null)
				Close();
			string bsFolder = DataFolderFromConnectString(connectString);
			if (bsFolder == "")
				return Fehler("Die Verbindungsangabe nennt keinen Datenordner.");
			try
			{
				Directory.CreateDirectory(bsFolder);
				IsaDb22Env env = OnCreateEnv != null ? OnCreateEnv() : null;
				if (env == null)
					return Fehler("Es wurde keine Datenbank-Umgebung erzeugt (OnCreateEnv).");
				IClassicDatabaseEnv envOpen = env as IClassicDatabaseEnv;
				if (envOpen != null && !envOpen.OpenDataFolder(bsFolder))
					return Fehler("Der Datenordner " + bsFolder + " konnte nicht geöffnet werden.");
				m_Env = env;
				m_bsDataFolder = bsFolder;
				lock (m_Offen)
					m_Offen.Add(this);
				return true;
			}
			catch (Exception e)
			{
				return Fehler("Die Datenbank " + bsFolder + " konnte nicht geöffnet werden: " + e.Message);
			}
		}

		private bool Fehler(string bsText)
		{
			Console.Error.WriteLine("ClassicDatabase: " + bsText);
			if (enableMessages)
			{
				try
				{
					MessageBox.Show(bsText, "Datenbank");
				}
				catch (Exception)
				{
					// without a screen it stays with stderr
				}
			}
			return false;
		}

		public void Close()
		{
			if (m_Env == null)
				return;
			m_Env.Close();
			m_Env = null;
			lock (m_Offen)
				m_Offen.Remove(this);
			if (OnAfterClose != null)
				OnAfterClose();
		}

		#region IsaDb22Env
		// A name that opens nothing may be another name of a table (an earlier ALIAS line of its definition).
		public IsaRecord CreateRecord(string bsTableName) { return m_Env != null ? m_Env.CreateRecord(bsTableName) ?? m_Env.CreateRecord(MapAlias(bsTableName)) : null; }
		public bool TestTable(string bsTableName) { return m_Env != null && (m_Env.TestTable(bsTableName) || m_Env.TestTable(MapAlias(bsTableName))); }
		public string OpenTempTable(string bsStructureFile) { return m_Env != null ? m_Env.OpenTempTable(bsStructureFile) : ""; }
		public void ChangeTableAlias(string bsOldAlias, string bsNewAlias) { if (m_Env != null) m_Env.ChangeTableAlias(bsOldAlias, bsNewAlias); }
		public void CloseTable(string bsTableName) { if (m_Env != null) m_Env.CloseTable(bsTableName); }
		public int Blob_InsertFromFile(string bsFileName) { return m_Env != null ? m_Env.Blob_InsertFromFile(bsFileName) : 0; }
		public bool Blob_Delete(int nBlobId) { return m_Env != null && m_Env.Blob_Delete(nBlobId); }
		public bool Blob_SelectToFile(string bsFileName, int nBlobId) { return m_Env != null && m_Env.Blob_SelectToFile(bsFileName, nBlobId); }
		#endregion

		/// <summary>
		/// Physical table name for the name of a wrapper (Belege -> Belegverzeichnis), from the ALIAS lines
		/// of the definitions in sqlStructFolder. If several tables share one alias (BelPos: BELEGPOSITIONEN
		/// and TMPBELTREE), the first whose name does not begin with "tmp" applies. Unknown names stay as they are.
		/// </summary>
		public static string MapAlias(string bsAlias)
		{
			if (string.IsNullOrEmpty(bsAlias))
				return bsAlias;
			string bsFolder = sqlStructFolder;
			lock (m_AliasSperre)
			{
				if (m_AliasMap == null || m_bsAliasMapFolder != bsFolder)
				{
					m_AliasMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					m_bsAliasMapFolder = bsFolder;
					if (Directory.Exists(bsFolder))
					{
						string[] arFiles = Directory.GetFiles(bsFolder, "*.str");
						Array.Sort(arFiles, StringComparer.OrdinalIgnoreCase);
						foreach (string bsFile in arFiles)
						{
							string bsName = Path.GetFileNameWithoutExtension(bsFile);
							foreach (string bsTabAlias in ReadAliases(bsFile))
							{
								string bsBisher;
								if (!m_AliasMap.TryGetValue(bsTabAlias, out bsBisher)
									|| (bsBisher.StartsWith("tmp", StringComparison.OrdinalIgnoreCase) && !bsName.StartsWith("tmp", StringComparison.OrdinalIgnoreCase)))
									m_AliasMap[bsTabAlias] = bsName;
							}
						}
					}
				}
				string bsTable;
				return m_AliasMap.TryGetValue(bsAlias, out bsTable) ? bsTable : bsAlias;
			}
		}

		// the ALIAS=<name> lines of the definition file (format see zennoTro.TableDef.TableDefinition:
		// the last one names the record wrapper; an earlier one is another name the code opens the
		// table under)
		private static List<string> ReadAliases(string bsFile)
		{
			List<string> lstAliases = new List<string>();
			foreach (string bsLine in File.ReadAllLines(bsFile, Encoding.UTF8))
			{
				if (bsLine.StartsWith("ALIAS=", StringComparison.OrdinalIgnoreCase) && bsLine.Substring(6).Trim() != "")
					lstAliases.Add(bsLine.Substring(6).Trim());
			}
			return lstAliases;
		}

		/// <summary>
		/// Fields of the key nKey (0-based) of rec: field index (from 1) -> field name, in key order.
		/// lstNames also gets the names, when given.
		/// </summary>
		public static Dictionary<int, string> ParseKeyFields(IsaRecord rec, int nKey, List<string> lstNames)
		{
			Dictionary<int, string> result = new Dictionary<int, string>();
			foreach (string bsName in rec.GetKeyExpression(nKey).Split('+'))
			{
				int nIndex = rec.FieldIndex(bsName.Trim());
				if (nIndex <= 0 || result.ContainsKey(nIndex))
					continue;
				result.Add(nIndex, bsName.Trim());
				if (lstNames != null)
					lstNames.Add(bsName.Trim());
			}
			return result;
		}

		/// <summary>
		/// Key text of the fields (index from 1) in the current record of rec, each field in full width as in the
		/// key (from the environment, else the texts of the values left-aligned).
		/// </summary>
		public static string EvalFields(IsaRecord rec, int[] arFields)
		{
			IClassicDatabaseRecord recEnv = rec.innerRecord as IClassicDatabaseRecord;
			if (recEnv != null)
				return recEnv.EvalFields(arFields);
			StringBuilder sb = new StringBuilder();
			foreach (int nIndex in arFields)
			{
				string bsValue = Convert.ToString(rec.GetI(nIndex));
				int nLen = rec.FieldLen(nIndex);
				sb.Append(bsValue.Length > nLen ? bsValue.Substring(0, nLen) : bsValue.PadRight(nLen));
			}
			return sb.ToString();
		}
	}
}
