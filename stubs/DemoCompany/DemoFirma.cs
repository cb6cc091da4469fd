// Demo company for the start commands and the tests (stands in for no outside library): creates the instance "demo".
// INI of the instances (craftsMgtServiceConfig.GetConfigFileName("telvovia-Web"), folder $CRAFTS_CONFIG_DIR, else ~/.crafts):
// [WebServer] ConfigNames gets "demo"; [demo] SqlConnect (encrypted, data folder <folder of the instance>/daten),
// WorkFolder, HttpListen, StartForm; the quick search's engine ([Suchmaschine] Connect in the work folder's option
// file, option 5205). In the data folder: user DEMO with web password "demo"; VAT rates 19 % and 7 % with
// their VAT codes 001 and 002 and their accounts, the chart of accounts they and the payments name; the
// technician Jonas Keller with his time sheet and the wage types.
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
		/// <summary>The demo company's technician (employee 1001).</summary>
		public const string Monteur = "Jonas Keller";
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
				// web password as form 113 sets it and CSession.Start checks it: a salted hash
				CTalbeto_Benutzer recUser = db.Talbeto_Benutzer();
				string bsPwd = new craftsMgtPublicTools().HashPassword(Kennwort);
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
				Zeile(db.Optionen(), " 5205", "OptId", " 5205", "OptDataC", "DEMO");
				// the company's accounting setup is confirmed (option 6170, which every posting asks for)
				Zeile(db.Optionen(), " 6170", "OptId", " 6170", "OptDataI", 1);

				// VAT rates 1 and 2 (options 7003 and 7004, as the default values of form 104 set them) and
				// their VAT codes 001 and 002 of the default booking group, which the documents look up
				// (no form edits them): each rate its own category (a document sums its VAT per category),
				// with its revenue and VAT account (the wage, material and other revenue accounts fall
				// back to the revenue account)
				foreach (var Mwst in new[] { new { Opt = " 7003", Kz = "001", Satz = 19.0, Kateg = "S", Erloes = "8400", USt = "1776" },
					new { Opt = " 7004", Kz = "002", Satz = 7.0, Kateg = "AA", Erloes = "8300", USt = "1771" } })
				{
					Zeile(db.Optionen(), Mwst.Opt, "OptId", Mwst.Opt, "OptDataD", Mwst.Satz);
					Zeile(db.MwstKennzeichen(), Mwst.Kz, "KzMwst", Mwst.Kz, "AbYMD", "20070101", "MWStKateg", Mwst.Kateg, "Satz", Mwst.Satz,
						"KtoSonst", Mwst.Erloes, "KtoUSt", Mwst.USt);
				}
				// the chart of accounts with the accounts the demo company names: bank (option 6204, form
				// 890's payments) and discount (option 6206), revenue and VAT
				foreach (string[] arKonto in new[] { new[] { "1200", "Bank", "B", "", " 6204" }, new[] { "8736", "Gewährte Skonti 19 % USt", "N", "", " 6206" },
					new[] { "8400", "Erlöse 19 % USt", "N", "", "" }, new[] { "8300", "Erlöse 7 % USt", "N", "", "" },
					new[] { "1776", "Umsatzsteuer 19 %", "U", "U", "" }, new[] { "1771", "Umsatzsteuer 7 %", "U", "U", "" } })
				{
					Zeile(db.Kontenplan(), "S" + CVbsBase.KeyStr(arKonto[0], 8), "Typ", "S", "Konto", arKonto[0], "Name", arKonto[1], "KzKasse", arKonto[2], "KzUst", arKonto[3]);
					if (arKonto[4] != "")
						Zeile(db.Optionen(), arKonto[4], "OptId", arKonto[4], "OptDataC", arKonto[0]);
				}

				// the technician (employee 1001, address 40001; the employee counters 7101 and 7104 go
				// on from him) with his time sheet, which form 2710's page Zeit books on, and the wage
				// types of its lines
				Zeile(db.Adressen(), CVbsBase.KeyStr("40001", 15), "DESTDEBNR", "40001", "DESTTYP", " 4", "Annr", "1001", "Name1", Monteur,
					"SUCHEN", "KELLER", "BruttoLohn", 48.0);
				Zeile(db.Optionen(), " 7101", "OptId", " 7101", "OptDataC", "40001");
				Zeile(db.Optionen(), " 7104", "OptId", " 7104", "OptDataC", "1001");
				Zeile(db.ZeitKladdenKopf(), CVbsBase.KeyStr("1001", 20), "Code", "1001", "Bez", "Zeitbuchblatt " + Monteur, "Annr", "1001");
				Zeile(db.Lohnarten(), "001", "lohnart", "001", "lohnarttxt", "Normalstunde", "Prozent", 100.0);
				Zeile(db.Lohnarten(), "002", "lohnart", "002", "lohnarttxt", "Überstunde", "Prozent", 125.0);
			}
			finally
			{
				db.Close();
			}
			return bsDaten;
		}

		/// <summary>
		/// Writes the row of rec whose key 0 begins with bsKey, or adds it: the fields and values
		/// of arFelder in pairs (name, value).
		/// </summary>
		static void Zeile(IsaRecord rec, string bsKey, params object[] arFelder)
		{
			rec.CurrentKey = 0;
			bool bVorhanden = rec.FindFirst(bsKey, bsKey.Length);
			if (!bVorhanden)
				rec.SeekTo(0);
			for (int i = 0; i < arFelder.Length; i += 2)
				rec.Set((string)arFelder[i], arFelder[i + 1]);
			if (bVorhanden)
				rec.Update();
			else
				rec.Insert();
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
