using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using saRecordLib;

namespace craftsMgt.Database
{
	/// <summary>
	/// Wird von OnCreateEnv aufgerufen und liefert die Datenbank-Umgebung (z.B. zennoTro.Hybrid.HybridDbEnv).
	/// </summary>
	public delegate IsaDb22Env ClassicDatabaseCreateEnvHandler();

	/// <summary>
	/// Wird nach Close aufgerufen.
	/// </summary>
	public delegate void ClassicDatabaseAfterCloseHandler();

	/// <summary>
	/// Eine Umgebung, die ihren Datenordner von ClassicDatabase.Open bekommt (HybridDbEnv).
	/// </summary>
	public interface IClassicDatabaseEnv
	{
		/// <summary>
		/// Öffnet den Datenordner (ist angelegt); fehlende Tabellen legt die Umgebung beim ersten Öffnen leer an.
		/// </summary>
		bool OpenDataFolder(string bsDataFolder);
	}

	/// <summary>
	/// Ein Satz der Umgebung, der die Rohtexte seiner Felder kennt (für EvalFields).
	/// </summary>
	public interface IClassicDatabaseRecord
	{
		/// <summary>
		/// Rohtexte der Felder (Index ab 1) in voller Breite hintereinander, wie im Schlüssel.
		/// </summary>
		string EvalFields(int[] arFields);
	}

	/// <summary>
	/// Die Datenbank des Programms: öffnet den Datenordner, den die Verbindungsangabe nennt, und reicht
	/// alle Aufrufe von IsaDb22Env an die Umgebung weiter, die der Handler von OnCreateEnv liefert.
	/// Die Fabriken je Tabelle (Belege(), Adressen(), ...) sind erzeugte Teile dieser Klasse.
	/// </summary>
	public partial class ClassicDatabase : IsaDb22Env
	{
		private IsaDb22Env m_Env = null;
		private static string m_bsSqlStructFolder = null;
		private static Dictionary<string, string> m_AliasMap = null;
		private static string m_bsAliasMapFolder = null;
		private static readonly object m_AliasSperre = new object();

		public event ClassicDatabaseCreateEnvHandler OnCreateEnv;
		public event ClassicDatabaseAfterCloseHandler OnAfterClose;

		/// <summary>
		/// Fehler beim Öffnen als Meldungsfenster zeigen (sonst nur auf stderr)
		/// </summary>
		public bool enableMessages { get; set; }

		/// <summary>
		/// Ordner der Tabellendefinitionen (&lt;physischer Name&gt;.str), Einstellung SqlFolder; Vorgabe sql\ neben dem Programm.
		/// Relative Angaben gelten ab dem Programmordner, '\' wird zum Trennzeichen des Systems.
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
		/// Datenordner aus der Verbindungsangabe: "Data Source=&lt;Ordner&gt;[;Initial Catalog=&lt;Unterordner&gt;]"
		/// (der Server wird zum Ordner, die Datenbank zum Unterordner) oder nur ein Ordner; "" wenn keiner genannt ist.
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
		/// Öffnet die Datenbank der Konfiguration (deren SqlFolder gilt, wenn gesetzt).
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
		/// Öffnet den Datenordner, den die Verbindungsangabe nennt; ein fehlender Ordner wird angelegt.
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
					// ohne Bildschirm bleibt es bei stderr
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
			if (OnAfterClose != null)
				OnAfterClose();
		}

		#region IsaDb22Env
		public IsaRecord CreateRecord(string bsTableName) { return m_Env != null ? m_Env.CreateRecord(bsTableName) : null; }
		public bool TestTable(string bsTableName) { return m_Env != null && m_Env.TestTable(bsTableName); }
		public string OpenTempTable(string bsStructureFile) { return m_Env != null ? m_Env.OpenTempTable(bsStructureFile) : ""; }
		public void ChangeTableAlias(string bsOldAlias, string bsNewAlias) { if (m_Env != null) m_Env.ChangeTableAlias(bsOldAlias, bsNewAlias); }
		public void CloseTable(string bsTableName) { if (m_Env != null) m_Env.CloseTable(bsTableName); }
		public int Blob_InsertFromFile(string bsFileName) { return m_Env != null ? m_Env.Blob_InsertFromFile(bsFileName) : 0; }
		public bool Blob_Delete(int nBlobId) { return m_Env != null && m_Env.Blob_Delete(nBlobId); }
		public bool Blob_SelectToFile(string bsFileName, int nBlobId) { return m_Env != null && m_Env.Blob_SelectToFile(bsFileName, nBlobId); }
		#endregion

		/// <summary>
		/// Physischer Tabellenname zum Namen eines Wrappers (Belege -> Belegverzeichnis), aus den ALIAS-Zeilen
		/// der Definitionen in sqlStructFolder. Teilen sich mehrere Tabellen einen Alias (BelPos: BELEGPOSITIONEN
		/// und TMPBELTREE), gilt die erste, deren Name nicht mit "tmp" beginnt. Unbekannte Namen bleiben, wie sie sind.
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
							string bsTabAlias = ReadAlias(bsFile);
							string bsBisher;
							if (bsTabAlias == "")
								continue;
							if (!m_AliasMap.TryGetValue(bsTabAlias, out bsBisher)
								|| (bsBisher.StartsWith("tmp", StringComparison.OrdinalIgnoreCase) && !bsName.StartsWith("tmp", StringComparison.OrdinalIgnoreCase)))
								m_AliasMap[bsTabAlias] = bsName;
						}
					}
				}
				string bsTable;
				return m_AliasMap.TryGetValue(bsAlias, out bsTable) ? bsTable : bsAlias;
			}
		}

		// ALIAS=<Name> der Definitionsdatei (Format siehe zennoTro.TableDef.TableDefinition)
		private static string ReadAlias(string bsFile)
		{
			foreach (string bsLine in File.ReadAllLines(bsFile, Encoding.UTF8))
			{
				if (bsLine.StartsWith("ALIAS=", StringComparison.OrdinalIgnoreCase))
					return bsLine.Substring(6).Trim();
			}
			return "";
		}

		/// <summary>
		/// Felder des Schlüssels nKey (0-basiert) von rec: Feldindex (ab 1) -> Feldname, in Schlüsselfolge.
		/// lstNames bekommt zusätzlich die Namen, wenn angegeben.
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
		/// Schlüsseltext der Felder (Index ab 1) im aktuellen Satz von rec, je Feld in voller Breite wie im
		/// Schlüssel (von der Umgebung, sonst die Texte der Werte linksbündig).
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
