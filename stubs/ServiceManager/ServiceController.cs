// Stand-in für System.ServiceProcess.ServiceController / ServiceControllerStatus (System.ServiceProcess.dll,
// der Windows-Dienststeuerungs-Manager). Unter Mono wirft der echte ServiceController NotImplementedException.
// Ein "Dienst" ist hier ein Eintrag, den ServiceRegistry.Register (brireZa.exe /i <Instanz>) in die Datei
// services.txt neben der Service-INI schreibt; Start startet das Programm (unter Mono mit mono), Stop beendet
// den Prozess, Status ist Running, solange dieser Prozess läuft.
using System.Diagnostics;

namespace System.ServiceProcess
{
	/// <summary>
	/// Zustand eines Dienstes (Werte wie beim Windows-Dienststeuerungs-Manager).
	/// </summary>
	public enum ServiceControllerStatus
	{
		Stopped = 1,
		StartPending = 2,
		StopPending = 3,
		Running = 4,
		ContinuePending = 5,
		PausePending = 6,
		Paused = 7,
	}

	/// <summary>
	/// Steuert einen in <see cref="ServiceRegistry"/> eingetragenen Dienst.
	/// </summary>
	public class ServiceController
	{
		public ServiceController(string bsServiceName)
		{
			ServiceName = bsServiceName;
		}

		public string ServiceName { get; }

		/// <summary>
		/// Running, solange der gestartete Prozess des Dienstes läuft, sonst Stopped.
		/// </summary>
		public ServiceControllerStatus Status
		{
			get { return ServiceRegistry.GetRunningProcess(ServiceName) != null ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped; }
		}

		/// <summary>
		/// Alle eingetragenen Dienste.
		/// </summary>
		public static ServiceController[] GetServices()
		{
			return Array.ConvertAll(ServiceRegistry.GetServiceNames(), bsName => new ServiceController(bsName));
		}

		/// <summary>
		/// Startet das eingetragene Programm mit seinen Argumenten; Fehler des Prozessstarts (z.B. fehlende Datei) gehen an den Aufrufer.
		/// </summary>
		public void Start()
		{
			string[] aEntry = ServiceRegistry.GetEntry(ServiceName);
			if (aEntry == null)
				throw new InvalidOperationException("Der Dienst '" + ServiceName + "' ist nicht installiert.");
			if (Status == ServiceControllerStatus.Running)
				throw new InvalidOperationException("Der Dienst '" + ServiceName + "' läuft bereits.");

			string bsProgram = aEntry[1], bsArgs = aEntry[2];
			ProcessStartInfo psi = new ProcessStartInfo(bsProgram, bsArgs);
			if (Type.GetType("Mono.Runtime") != null)
			{
				// .exe unter Mono mit derselben Laufzeit starten
				psi.FileName = Process.GetCurrentProcess().MainModule.FileName;
				psi.Arguments = "\"" + bsProgram + "\" " + bsArgs;
			}
			psi.UseShellExecute = false;
			psi.WorkingDirectory = IO.Path.GetDirectoryName(IO.Path.GetFullPath(bsProgram));
			Process oProcess = Process.Start(psi);
			ServiceRegistry.SetProcessId(ServiceName, oProcess.Id);
		}

		/// <summary>
		/// Beendet den Prozess des Dienstes (SIGTERM, nach 10 s hart).
		/// </summary>
		public void Stop()
		{
			Process oProcess = ServiceRegistry.GetRunningProcess(ServiceName);
			if (oProcess == null)
				throw new InvalidOperationException("Der Dienst '" + ServiceName + "' läuft nicht.");
			// erst SIGTERM, damit brireZa seinen Dienst ordentlich herunterfährt (CService.ShutDown); danach hart
			try { Process.Start("kill", oProcess.Id.ToString()).WaitForExit(2000); } catch (Exception) { }
			if (!oProcess.WaitForExit(10000))
			{
				oProcess.Kill();
				oProcess.WaitForExit(5000);
			}
			ServiceRegistry.SetProcessId(ServiceName, 0);
		}
	}
}
