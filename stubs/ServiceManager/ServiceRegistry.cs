// Stand-in for the service database of the Windows service control manager (part of the stand-in for
// System.ServiceProcess, see ServiceController.cs). File services.txt in the settings folder
// (craftsMgtServiceConfig.ConfigFolder, beside the service INI), one line per service:
//   <service name> TAB <program> TAB <arguments> TAB <process id, 0 = not started>
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace System.ServiceProcess
{
	/// <summary>
	/// Registering and unregistering of services (for brireZa.exe /i and /u) and their process.
	/// </summary>
	public static class ServiceRegistry
	{
		static readonly object m_Lock = new object();

		public static string RegistryFileName
		{
			get { return Path.Combine(craftsMgt.craftsMgtServiceConfig.ConfigFolder, "services.txt"); }
		}

		/// <summary>
		/// Registers a service (or changes program and arguments of a registered one).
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
		/// Unregisters a service; false when it was not registered.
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
		/// The running process of the service, else null. A reused process id does not count:
		/// where /proc shows the command line, it must name the program of the service.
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
				// process no longer exists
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
