// Demo company for the start commands and the tests (stands in for no outside library): creates the instance "demo".
// INI of the instances (craftsMgtServiceConfig.GetConfigFileName("telvovia-Web"), folder $CRAFTS_CONFIG_DIR, else ~/.crafts):
// [WebServer] ConfigNames gets "demo"; [demo] SqlConnect (encrypted, data folder <folder of the instance>/daten),
// WorkFolder, HttpListen, StartForm; the quick search's engine ([Suchmaschine] Connect in the work folder's option
// file, option 5205). In the data folder: user DEMO with web password "demo"; VAT rates 19 % and 7 % with
// their VAT codes 001 and 002.
// Call: DemoCompany.exe [settings folder]
using System;
using System.IO;
using System.Linq;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saConfigManagerLib;
using saRecordLib;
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
		/// Creates the instance or writes its values again (a second call changes nothing) and returns its data
		/// folder, "" when the database could not be opened. ClassicDatabase creates missing tables empty,
		/// CodeUnits and Menu with the seed rows of sql\.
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

			// existing instances stay in the list
			string[] arNamen = craftsMgtConfigSelect.GetConfigNames();
			if (!arNamen.Contains(Instanz, StringComparer.OrdinalIgnoreCase))
				cm.ProfileStringWrite(bsIni, "WebServer", "ConfigNames", string.Join(";", arNamen.Concat(new[] { Instanz })));
			cm.ProfileStringWrite(bsIni, Instanz, "SqlConnect", new craftsMgtPublicTools().EncryptString(bsConnect, null, null));
			cm.ProfileStringWrite(bsIni, Instanz, "WorkFolder", bsArbeit);
			cm.ProfileStringWrite(bsIni, Instanz, "HttpListen", HttpListen);
			cm.ProfileStringWrite(bsIni, Instanz, "StartForm", "85;Startseite");
			// quick search: the search engine's pipe is the instance (stubs/SearchEngine), in the option file
			// of the work folder that CVbsMain.GetTldbsConnectString reads
			cm.ProfileStringWrite(Path.Combine(bsArbeit, "craftsOptionen.ini"), "Suchmaschine", "Connect", "Name=" + Instanz);

			ClassicDatabase db = new ClassicDatabase();
			db.OnCreateEnv += () => new HybridDbEnv();
			if (!db.Open(bsConnect))
				return "";
			try
			{
				// web password as form 113 sets it and CSession.Start checks it: encrypted with the login name
				// (16 characters, blanks as 'x') as the key
				CTalbeto_Benutzer recUser = db.Talbeto_Benutzer();
				string bsPwd = new craftsMgtPublicTools().EncryptString(Kennwort, CVbsBase.KeyStr(Benutzer, 16).Replace(' ', 'x'), "");
				bool bVorhanden = recUser.FindFirst(CVbsBase.KeyStr(Benutzer, 20), 20);
				if (!bVorhanden)
				{
					recUser.SeekTo(0);
					recUser.m_LogName = Benutzer;
				}
				recUser.m_WebPwd = bsPwd;
				// the company's owner: every user right (the logical fields of Benutzer); licensed
				// modules stay with the licence
				for (int nFeld = 1; nFeld <= recUser.FieldCount; nFeld++)
				{
					if (recUser.FieldType(nFeld) == 'L')
						recUser.Set(recUser.FieldName(nFeld), true);
				}
				if (bVorhanden)
					recUser.Update();
				else
					recUser.Insert();

				// prefix of the search engine's index names (option 5205, as CVbsBsh.GetFs99 keeps options)
				COptionen recOption = db.Optionen();
				if (!recOption.FindFirst(" 5205", 5))
				{
					recOption.SeekTo(0);
					recOption.m_OptId = " 5205";
					recOption.Insert();
				}
				recOption.m_OptDataC = "DEMO";
				recOption.Update();
				// the company's accounting setup is confirmed (option 6170, which every posting asks for)
				if (!recOption.FindFirst(" 6170", 5))
				{
					recOption.SeekTo(0);
					recOption.m_OptId = " 6170";
					recOption.m_OptDataI = 1;
					recOption.Insert();
				}

				// VAT rates 1 and 2 (options 7003 and 7004, as the default values of form 104 set them) and
				// their VAT codes 001 and 002 of the default booking group, which the documents look up
				// (no form edits them)
				foreach (var Mwst in new[] { new { Opt = " 7003", Kz = "001", Satz = 19.0 }, new { Opt = " 7004", Kz = "002", Satz = 7.0 } })
				{
					if (!recOption.FindFirst(Mwst.Opt, 5))
					{
						recOption.SeekTo(0);
						recOption.m_OptId = Mwst.Opt;
						recOption.Insert();
					}
					recOption.m_OptDataD = Mwst.Satz;
					recOption.Update();
					CMwstKennzeichen recKz = db.MwstKennzeichen();
					if (!recKz.FindFirst(Mwst.Kz, 3))
					{
						recKz.SeekTo(0);
						recKz.m_KzMwst = Mwst.Kz;
						recKz.m_AbYMD = "20070101";
						recKz.m_MWStKateg = "S";
						recKz.m_Satz = Mwst.Satz;
						recKz.Insert();
					}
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
