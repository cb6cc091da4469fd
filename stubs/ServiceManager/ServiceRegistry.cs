// Stand-in für die Dienstdatenbank des Windows-Dienststeuerungs-Managers (Teil des Stand-ins für
// System.ServiceProcess, siehe ServiceController.cs). Datei services.txt im Einstellungsordner
// (craftsMgtServiceConfig.ConfigFolder, neben der Service-INI), eine Zeile je Dienst:
//   <Dienstname> TAB <Programm> TAB <Argumente> TAB <Prozess-Id, 0 = nicht gestartet>
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace System.ServiceProcess
{
	/// <summary>
	/// Eintragen und Austragen von Diensten (für brireZa.exe /i und /u) und ihr Prozess.
	/// </summary>
	public static class ServiceRegistry
	{
		static readonly object m_Lock = new object();

		public static string RegistryFileName
		{
			get { return Path.Combine(craftsMgt.craftsMgtServiceConfig.ConfigFolder, "services.txt"); }
		}

		/// <summary>
		/// Trägt einen Dienst ein (oder ändert Programm und Argumente eines eingetragenen).
		/// </summary>
		public static void Register(string bsServiceName, string bsProgram, string bsArguments)
		{
			lock (m_Lock)
			{
				List<string[]> aEntries = ReadEntries();
				aEntries.RemoveAll(a => string.Equals(a[0], bsServiceName, StringComparison.OrdinalIgnoreCase));
				aEntries.Add(new[] { bsServiceName, Path.GetFullPath(bsProgram), bsArguments ?? "", "0" });
				WriteEntries(aEntries);
			}
		}

		/// <summary>
		/// Trägt einen Dienst aus; false, wenn er nicht eingetragen war.
		/// </summary>
		public static bool Unregister(string bsServiceName)
		{
			lock (m_Lock)
			{
				List<string[]> aEntries = ReadEntries();
				bool bFound = aEntries.RemoveAll(a => string.Equals(a[0], bsServiceName, StringComparison.OrdinalIgnoreCase)) > 0;
				WriteEntries(aEntries);
				return bFound;
			}
		}

		internal static string[] GetServiceNames()
		{
			lock (m_Lock)
				return ReadEntries().Select(a => a[0]).ToArray();
		}

		internal static string[] GetEntry(string bsServiceName)
		{
			lock (m_Lock)
				return ReadEntries().FirstOrDefault(a => string.Equals(a[0], bsServiceName, StringComparison.OrdinalIgnoreCase));
		}

		internal static void SetProcessId(string bsServiceName, int nProcessId)
		{
			lock (m_Lock)
			{
				List<string[]> aEntries = ReadEntries();
				foreach (string[] aEntry in aEntries)
					if (string.Equals(aEntry[0], bsServiceName, StringComparison.OrdinalIgnoreCase))
						aEntry[3] = nProcessId.ToString();
				WriteEntries(aEntries);
			}
		}

		/// <summary>
		/// Der laufende Prozess des Dienstes, sonst null. Eine wiederverwendete Prozess-Id zählt nicht:
		/// wo /proc die Befehlszeile zeigt, muss sie das Programm des Dienstes nennen.
		/// </summary>
		internal static Process GetRunningProcess(string bsServiceName)
		{
			string[] aEntry = GetEntry(bsServiceName);
			int nProcessId;
			if (aEntry == null || !int.TryParse(aEntry[3], out nProcessId) || nProcessId <= 0)
				return null;
			try
			{
				Process oProcess = Process.GetProcessById(nProcessId);
				if (oProcess.HasExited)
					return null;
				string bsCmdLine = "/proc/" + nProcessId + "/cmdline";
				if (File.Exists(bsCmdLine) && File.ReadAllText(bsCmdLine).IndexOf(Path.GetFileName(aEntry[1]), StringComparison.OrdinalIgnoreCase) < 0)
					return null;
				return oProcess;
			}
			catch (ArgumentException)
			{
				// Prozess existiert nicht mehr
				return null;
			}
			catch (InvalidOperationException)
			{
				return null;
			}
		}

		static List<string[]> ReadEntries()
		{
			List<string[]> aEntries = new List<string[]>();
			if (File.Exists(RegistryFileName))
				foreach (string bsLine in File.ReadAllLines(RegistryFileName, Encoding.UTF8))
				{
					string[] aParts = bsLine.Split('\t');
					if (aParts.Length == 4 && aParts[0].Length > 0)
						aEntries.Add(aParts);
				}
			return aEntries;
		}

		static void WriteEntries(List<string[]> aEntries)
		{
			File.WriteAllLines(RegistryFileName, aEntries.Select(a => string.Join("\t", a)), new UTF8Encoding(false));
		}
	}
}
