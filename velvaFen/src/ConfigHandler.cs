/*
 * Reads and writes named values in the service's INI-style configuration file through two private
 * helpers that have the shape of the Win32 profile-string calls but hand each request to a
 * craftsMgt config-manager instance. Reads fall back to an INI beside the executable, and both
 * directions can pass values through craftsMgt encryption.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace velvaFen
{
	internal static class ConfigHandler
	{
		// https://stackoverflow.com/questions/217902/reading-writing-an-ini-file-in-c-sharp
		// https://www.codeproject.com/Articles/1966/An-INI-file-handling-class-using-C
		// kernel32 does not exist under Mono: same calls, managed INI reader/writer of craftsMgt
		private static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
		{
			// A new config-manager instance is created on every call; retVal is cleared and
			// refilled, and the returned count is the value's length.
			string bsValue = craftsMgt.saConfigManagerLib.saConfigManagerLibFactory.CreateInstance().ProfileStringRead(filePath, section, key, def, size);
			retVal.Clear().Append(bsValue);
			return bsValue.Length;
		}

		private static int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName)
		{
			return craftsMgt.saConfigManagerLib.saConfigManagerLibFactory.CreateInstance().ProfileStringWrite(lpFileName, lpAppName, lpKeyName, lpString) ? 1 : 0;
		}

		public static string ServiceBaseName => "telvovia-Web";
		public static string ConfigFileName => craftsMgt.craftsMgtServiceConfig.GetConfigFileName(ServiceBaseName);

		public static Boolean CheckServiceBaseFolder()
		{
			// The folder call's result is discarded, so this returns true whenever that call does
			// not throw.
			craftsMgt.craftsMgtServiceConfig.GetServiceFolder(ServiceBaseName, null);            // prüft auch Pfad
			return true;
		}

		public static string GetProfileValue(string bsSection, string bsValueName, bool IsEncrypted = false)
		{
			StringBuilder bsValue = new StringBuilder(1024);
			GetPrivateProfileString(bsSection, bsValueName, "", bsValue, 1024, ConfigFileName);

			// Kein Wert für Instanz, Fallback: Wert aus externer INI (Exe-Ordner) laden
			if (string.IsNullOrEmpty(bsValue.ToString().Trim()))
			{
				string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
				string exeName = Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini";
				string defaultIni = Path.Combine(exeDir, exeName);
				// For example, with executable app.exe the key is looked up in section "default"
				// of app.ini in the same folder.
				GetPrivateProfileString("default", bsValueName, "", bsValue, 1024, defaultIni);
			}

			// Decryption also applies to a value taken from the fallback INI.
			if (IsEncrypted)
				return new craftsMgt.craftsMgtPublicTools().DecryptString(bsValue.ToString(), null, null);
			return bsValue.ToString();
		}

		public static void WriteProfileValue(string bsSection, string bsValueName, string bsValue, bool EncryptIt = false)
		{
			if (EncryptIt)
				bsValue = new craftsMgt.craftsMgtPublicTools().EncryptString(bsValue, null, null);
			// Writes go only to the service configuration file, never to the executable's INI.
			WritePrivateProfileString(bsSection, bsValueName, bsValue, ConfigFileName);
		}
	}
}
