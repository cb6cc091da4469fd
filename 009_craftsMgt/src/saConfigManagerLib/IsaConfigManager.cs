namespace craftsMgt.saConfigManagerLib
{
	/// <summary>
	/// Lesen und Schreiben von INI-Dateien mit den Regeln von Get/WritePrivateProfileString.
	/// </summary>
	public interface IsaConfigManager
	{
		/// <summary>
		/// Liest den Wert eines Schlüssels; Abschnitt und Schlüssel ohne Rücksicht auf Groß-/Kleinschreibung.
		/// Fehlt er, kommt bsDefault. Höchstens nSize - 1 Zeichen.
		/// </summary>
		string ProfileStringRead(string bsIniFile, string bsSection, string bsKey, string bsDefault, int nSize);

		/// <summary>
		/// Schreibt einen Wert; bsKey null löscht den ganzen Abschnitt, bsValue null löscht den Schlüssel.
		/// </summary>
		bool ProfileStringWrite(string bsIniFile, string bsSection, string bsKey, string bsValue);
	}
}
