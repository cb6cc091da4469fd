using System;
using System.Text;
using craftsMgt.saConfigManagerLib;

namespace craftsMgt
{
	/// <summary>
	/// Daten einer Konfiguration (Instanz): Abschnitt [&lt;Name&gt;] der INI aller Instanzen
	/// (craftsMgtServiceConfig.GetConfigFileName("telvovia-Web")) mit SqlConnect (verschlüsselt),
	/// SqlFolder und WorkFolder. Benutzer und Kennwort gibt der Aufrufer.
	/// </summary>
	public class craftsMgtConfigData
	{
		public string name { get; set; } = "";

		/// <summary>
		/// Verbindungsangabe der Datenbank (nennt den Datenordner, siehe ClassicDatabase.Open)
		/// </summary>
		public string sqlConnectString { get; set; } = "";

		/// <summary>
		/// Ordner der Tabellendefinitionen (SqlFolder); leer = Vorgabe von ClassicDatabase.sqlStructFolder
		/// </summary>
		public string sqlFolder { get; set; } = "";

		public bool sqlEnabled { get; set; }
		public string workDir { get; set; } = "";
		public string userName { get; set; } = "";
		public string password { get; set; } = "";

		/// <summary>
		/// true, wenn Init die Konfiguration nicht gefunden hat (kein SqlConnect im Abschnitt)
		/// </summary>
		public bool isNew { get; private set; } = true;

		/// <summary>
		/// Kennung dieses Rechners in der Form 5-5-5-5: Buchstaben und Ziffern des Rechnernamens,
		/// groß, links mit '0' auf 20 Zeichen (wie ProductId des Service).
		/// </summary>
		public string WindowsProductId
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (char ch in Environment.MachineName)
				{
					if ((ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z') || (ch >= '0' && ch <= '9'))
						sb.Append(ch);
				}
				string bs = sb.ToString().ToUpperInvariant().PadLeft(20, '0').Substring(0, 20);
				return bs.Substring(0, 5) + "-" + bs.Substring(5, 5) + "-" + bs.Substring(10, 5) + "-" + bs.Substring(15, 5);
			}
		}

		/// <summary>
		/// Liest die Konfiguration bsConfigName aus der INI der Instanzen.
		/// </summary>
		public void Init(string bsConfigName)
		{
			IsaConfigManager cm = saConfigManagerLibFactory.CreateInstance();
			string bsIni = craftsMgtServiceConfig.GetConfigFileName("telvovia-Web");
			name = bsConfigName ?? "";
			string bsConnect = cm.ProfileStringRead(bsIni, name, "SqlConnect", "", 4096);
			isNew = bsConnect == "";
			sqlEnabled = !isNew;
			sqlConnectString = isNew ? "" : new craftsMgtPublicTools().DecryptString(bsConnect, null, null);
			sqlFolder = cm.ProfileStringRead(bsIni, name, "SqlFolder", "", 1024);
			workDir = cm.ProfileStringRead(bsIni, name, "WorkFolder", "", 1024);
		}
	}
}
