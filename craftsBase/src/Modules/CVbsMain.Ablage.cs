using System.IO;

namespace craftsBase.Modules
{
	/// <summary>
	/// Filing of the documents (OLE documents): under the filing folder (GetOleDocDst), one folder per project,
	/// address and user, made of prefix and number, e.g. "Projekte\1234".
	/// </summary>
	public abstract partial class CVbsMain
	{
		/// <summary>
		/// Prefix from the section [Ablage] of the options in the work folder, else the default.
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
		/// Full name of a template: it lies in the folder Vorlagen of the filing folder; one the
		/// filing folder lacks is taken from the templates shipped beside the program.
		/// </summary>
		public string GetOleDocTemplateName(string bsName)
		{
			string bsFile = Path.Combine(Path.Combine(GetOleDocDst(), "Vorlagen"), bsName);
			string bsShipped = Path.Combine(Path.Combine(GetModulePath(), "Vorlagen"), bsName);
			return !File.Exists(bsFile) && File.Exists(bsShipped) ? bsShipped : bsFile;
		}
	}
}
