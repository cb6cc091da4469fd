using System;
using System.IO;

namespace craftsMgt
{
	/// <summary>
	/// Ablage der Service-Einstellungen auf diesem Rechner (gemeinsam für 003, 006 und 007).
	/// <br/>
	/// Wurzelordner: Umgebungsvariable <c>CRAFTS_CONFIG_DIR</c>, sonst <c>.crafts</c> im Benutzerordner.
	/// <code>
	///   &lt;Wurzel&gt;/telvovia-Web.ini                 INI aller Instanzen ([WebServer] ConfigNames, je Instanz ein Abschnitt)
	///   &lt;Wurzel&gt;/telvovia-Web/&lt;Instanz&gt;/          Ordner einer Instanz (z.B. Logdateien)
	/// </code>
	/// </summary>
	public static class craftsMgtServiceConfig
	{
		/// <summary>
		/// Name der Umgebungsvariable, die den Wurzelordner der Einstellungen angibt.
		/// </summary>
		public const string ConfigFolderVariable = "CRAFTS_CONFIG_DIR";

		/// <summary>
		/// Wurzelordner der Einstellungen; wird bei jedem Zugriff neu ermittelt und angelegt.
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
		/// Liefert den vollen Namen der INI-Datei eines Service (alle Instanzen in einer Datei).
		/// </summary>
		public static string GetConfigFileName(string bsServiceBaseName)
		{
			return Path.Combine(ConfigFolder, bsServiceBaseName + ".ini");
		}

		/// <summary>
		/// Liefert den Ordner des Service bzw. einer Instanz (mit abschließendem Trennzeichen) und legt ihn an.
		/// Ohne Instanz (null/"") den Ordner des Service.
		/// </summary>
		public static string GetServiceFolder(string bsServiceBaseName, string bsInstance)
		{
			string bsFolder = Path.Combine(ConfigFolder, bsServiceBaseName);
			if (!string.IsNullOrEmpty(bsInstance))
				bsFolder = Path.Combine(bsFolder, bsInstance);
			Directory.CreateDirectory(bsFolder);			// prüft auch Pfad
			return bsFolder + Path.DirectorySeparatorChar;
		}
	}
}
