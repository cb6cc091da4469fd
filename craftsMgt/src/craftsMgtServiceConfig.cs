using System;
using System.IO;

namespace craftsMgt
{
	/// <summary>
	/// Storage of the service settings on this computer (shared by 003, 006 and 007).
	/// <br/>
	/// Root folder: environment variable <c>CRAFTS_CONFIG_DIR</c>, else <c>.crafts</c> in the user folder.
	/// <code>
	///   &lt;root&gt;/telvovia-Web.ini                   INI of all instances ([WebServer] ConfigNames, one section per instance)
	///   &lt;root&gt;/telvovia-Web/&lt;instance&gt;/           folder of one instance (e.g. log files)
	/// </code>
	/// </summary>
	public static class craftsMgtServiceConfig
	{
		/// <summary>
		/// Name of the environment variable that gives the root folder of the settings.
		/// </summary>
		public const string ConfigFolderVariable = "CRAFTS_CONFIG_DIR";

		/// <summary>
		/// Root folder of the settings; determined anew and created on every access.
		/// </summary>
		public static string ConfigFolder
		{
			get
			{
				string bsFolder = Environment.GetEnvironmentVariable(ConfigFolderVariable);
				if (string.IsNullOrEmpty(bsFolder))
					bsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".crafts");
				Directory.CreateDirectory(bsFolder);
				return bsFolder;
			}
		}

		/// <summary>
		/// Returns the full name of the INI file of a service (all instances in one file).
		/// </summary>
		public static string GetConfigFileName(string bsServiceBaseName)
		{
			return Path.Combine(ConfigFolder, bsServiceBaseName + ".ini");
		}

		/// <summary>
		/// Returns the folder of the service or of an instance (with a trailing separator) and creates it.
		/// Without an instance (null/"") the folder of the service.
		/// </summary>
		public static string GetServiceFolder(string bsServiceBaseName, string bsInstance)
		{
			string bsFolder = Path.Combine(ConfigFolder, bsServiceBaseName);
			if (!string.IsNullOrEmpty(bsInstance))
				bsFolder = Path.Combine(bsFolder, bsInstance);
			Directory.CreateDirectory(bsFolder);			// also checks the path
			return bsFolder + Path.DirectorySeparatorChar;
		}
	}
}
