namespace craftsMgt.saConfigManagerLib
{
	/// <summary>
	/// Reading and writing of INI files with the rules of Get/WritePrivateProfileString.
	/// </summary>
	public interface IsaConfigManager
	{
		/// <summary>
		/// Reads the value of a key; section and key without regard to case.
		/// If it is missing, bsDefault comes. At most nSize - 1 characters.
		/// </summary>
		string ProfileStringRead(string bsIniFile, string bsSection, string bsKey, string bsDefault, int nSize);

		/// <summary>
		/// Writes a value; bsKey null deletes the whole section, bsValue null deletes the key.
		/// </summary>
		bool ProfileStringWrite(string bsIniFile, string bsSection, string bsKey, string bsValue);
	}
}
