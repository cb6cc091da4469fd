using System;
using System.Text;
using craftsMgt.saConfigManagerLib;

namespace craftsMgt
{
	/// <summary>
	/// Data of a configuration (instance): section [&lt;name&gt;] of the INI of all instances
	/// (craftsMgtServiceConfig.GetConfigFileName("telvovia-Web")) with SqlConnect (encrypted),
	/// SqlFolder and WorkFolder. The caller gives user and password.
	/// </summary>
	public class craftsMgtConfigData
	{
		public string name { get; set; } = "";

		/// <summary>
		/// Connection string of the database (names the data folder, see ClassicDatabase.Open)
		/// </summary>
		public string sqlConnectString { get; set; } = "";

		/// <summary>
		/// Folder of the table definitions (SqlFolder); empty = default of ClassicDatabase.sqlStructFolder
		/// </summary>
		public string sqlFolder { get; set; } = "";

		public bool sqlEnabled { get; set; }
		public string workDir { get; set; } = "";
		public string userName { get; set; } = "";
		public string password { get; set; } = "";

		/// <summary>
		/// true when Init did not find the configuration (no SqlConnect in the section)
		/// </summary>
		public bool isNew { get; private set; } = true;

		/// <summary>
		/// Id of this computer in the form 5-5-5-5: letters and digits of the computer name,
		/// upper case, padded left with '0' to 20 characters (like ProductId of the service).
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
		/// Reads the configuration bsConfigName from the INI of the instances.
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
