// Demo-Firma für die Startbefehle und die Tests (steht für keine fremde Bibliothek): legt die Instanz "demo" an.
// INI der Instanzen (craftsMgtServiceConfig.GetConfigFileName("telvovia-Web"), Ordner $CRAFTS_CONFIG_DIR, sonst ~/.crafts):
// [WebServer] ConfigNames bekommt "demo"; [demo] SqlConnect (verschlüsselt, Datenordner <Ordner der Instanz>/daten),
// WorkFolder, HttpListen, StartForm; [WebViewClient] StartForms. Im Datenordner: Benutzer DEMO mit Web-Kennwort "demo".
// Aufruf: DemoCompany.exe [Einstellungsordner]
using System;
using System.IO;
using System.Linq;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saConfigManagerLib;
using zennoTro.Hybrid;

namespace DemoCompany
{
	public static class DemoFirma
	{
		public const string Instanz = "demo";
		public const string Benutzer = "DEMO";
		public const string Kennwort = "demo";
		public const string HttpListen = "http://127.0.0.1:8085/";
		const string ServiceName = "telvovia-Web";

		/// <summary>
		/// Legt die Instanz an oder frischt sie auf (ein zweiter Aufruf ändert nichts) und liefert ihren Datenordner,
		/// "" wenn die Datenbank nicht geöffnet werden konnte. Fehlende Tabellen legt ClassicDatabase leer an,
		/// CodeUnits und Menu mit den Vorgabesätzen aus sql\.
		/// </summary>
		public static string Anlegen()
		{
			IsaConfigManager cm = saConfigManagerLibFactory.CreateInstance();
			string bsIni = craftsMgtServiceConfig.GetConfigFileName(ServiceName);
			string bsOrdner = craftsMgtServiceConfig.GetServiceFolder(ServiceName, Instanz);
			string bsDaten = Path.Combine(bsOrdner, "daten");
			string bsArbeit = Path.Combine(bsOrdner, "work") + Path.DirectorySeparatorChar;
			string bsConnect = "Data Source=" + bsDaten;
			Directory.CreateDirectory(bsArbeit);

			// vorhandene Instanzen bleiben in der Liste
			string[] arNamen = cm.ProfileStringRead(bsIni, "WebServer", "ConfigNames", "", 4096).Split(';').Select(s => s.Trim()).Where(s => s != "").ToArray();
			if (!arNamen.Contains(Instanz, StringComparer.OrdinalIgnoreCase))
				cm.ProfileStringWrite(bsIni, "WebServer", "ConfigNames", string.Join(";", arNamen.Concat(new[] { Instanz })));
			cm.ProfileStringWrite(bsIni, Instanz, "SqlConnect", new craftsMgtPublicTools().EncryptString(bsConnect, null, null));
			cm.ProfileStringWrite(bsIni, Instanz, "WorkFolder", bsArbeit);
			cm.ProfileStringWrite(bsIni, Instanz, "HttpListen", HttpListen);
			cm.ProfileStringWrite(bsIni, Instanz, "StartForm", "85;Startseite");
			cm.ProfileStringWrite(bsIni, "WebViewClient", "StartForms", "85");

			ClassicDatabase db = new ClassicDatabase();
			db.OnCreateEnv += () => new HybridDbEnv();
			if (!db.Open(bsConnect))
				return "";
			try
			{
				// Web-Kennwort wie Formular 113 es setzt und CSession.Start es prüft: verschlüsselt mit dem
				// Anmeldenamen (16 Zeichen, Blanks als 'x') als Schlüssel
				CTalbeto_Benutzer recUser = db.Talbeto_Benutzer();
				string bsPwd = new craftsMgtPublicTools().EncryptString(Kennwort, CVbsBase.KeyStr(Benutzer, 16).Replace(' ', 'x'), "");
				if (recUser.FindFirst(CVbsBase.KeyStr(Benutzer, 20), 20))
				{
					recUser.m_WebPwd = bsPwd;
					recUser.Update();
				}
				else
				{
					recUser.SeekTo(0);
					recUser.m_LogName = Benutzer;
					recUser.m_WebPwd = bsPwd;
					recUser.Insert();
				}
			}
			finally
			{
				db.Close();
			}
			return bsDaten;
		}

		static int Main(string[] args)
		{
			if (args.Length > 1)
			{
				Console.Error.WriteLine("Aufruf: DemoCompany.exe [Einstellungsordner]");
				return 1;
			}
			if (args.Length == 1)
				Environment.SetEnvironmentVariable(craftsMgtServiceConfig.ConfigFolderVariable, Path.GetFullPath(args[0]));
			string bsDaten = Anlegen();
			if (bsDaten == "")
				return 1;
			Console.WriteLine("Instanz " + Instanz + " in " + craftsMgtServiceConfig.GetConfigFileName(ServiceName));
			Console.WriteLine("Datenordner " + bsDaten + ", Anmeldung " + Benutzer.ToLowerInvariant() + " / " + Kennwort + ", " + HttpListen);
			return 0;
		}
	}
}
