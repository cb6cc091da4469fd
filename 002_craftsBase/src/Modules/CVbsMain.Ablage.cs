using System.IO;

namespace craftsBase.Modules
{
	/// <summary>
	/// Ablage der Dokumente (OLE-Dokumente): unter dem Ablageordner (GetOleDocDst) je Projekt,
	/// Adresse und Benutzer ein Ordner aus Vorsatz und Nummer, z.B. "Projekte\1234".
	/// </summary>
	public abstract partial class CVbsMain
	{
		/// <summary>
		/// Vorsatz aus dem Abschnitt [Ablage] der Optionen im Arbeitsordner, sonst die Vorgabe.
		/// </summary>
		private string GetOleDocFolderPrefix(string bsName, string bsDefault)
		{
			string bsPrefix = SYSTEM.GetProfileString(GetOptionFileName(), "Ablage", bsName);
			return string.IsNullOrEmpty(bsPrefix) ? bsDefault : bsPrefix;
		}

		public string GetOleDocFolderPrefixPrj()
		{
			return GetOleDocFolderPrefix("PrefixPrj", "Projekte\\");
		}

		public string GetOleDocFolderPrefixAdr()
		{
			return GetOleDocFolderPrefix("PrefixAdr", "Adressen\\");
		}

		public string GetOleDocFolderPrefixUsr()
		{
			return GetOleDocFolderPrefix("PrefixUsr", "Benutzer\\");
		}

		/// <summary>
		/// Vollständiger Name einer Vorlage: sie liegt im Ordner Vorlagen der Ablage.
		/// </summary>
		public string GetOleDocTemplateName(string bsName)
		{
			return Path.Combine(Path.Combine(GetOleDocDst(), "Vorlagen"), bsName);
		}
	}
}
