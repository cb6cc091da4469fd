// Stand-in for System.ServiceProcess.ServiceController / ServiceControllerStatus (System.ServiceProcess.dll,
// the Windows service control manager). Under Mono the real ServiceController throws NotImplementedException.
// A "service" here is an entry that ServiceRegistry.Register (brireZa.exe /i <instance>) writes into the file
// services.txt beside the service INI; Start starts the program (under Mono with mono), Stop ends
// the process, Status is Running as long as that process runs.
using System.Diagnostics;

namespace System.ServiceProcess
{
	/// <summary>
	/// State of a service (values as in the Windows service control manager).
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
	/// Controls a service registered in <see cref="ServiceRegistry"/>.
	/// </summary>
	public class ServiceController
	{
		public ServiceController(string bsServiceName)
		{
			ServiceName = bsServiceName;
		}

		public string ServiceName { get; }

		/// <summary>
		/// Running as long as the started process of the service runs, else Stopped.
		/// </summary>
		public ServiceControllerStatus Status
		{
			get { return ServiceRegistry.GetRunningProcess(ServiceName) != null ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped; }
		}

		/// <summary>
		/// All registered services.
		/// </summary>
		public static ServiceController[] GetServices()
		{
			return Array.ConvertAll(ServiceRegistry.GetServiceNames(), bsName => new ServiceController(bsName));
		}

		/// <summary>
		/// Starts the registered program with its arguments; errors of the process start (e.g. missing file) go to the caller.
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
				// start an .exe under Mono with the same runtime
				psi.FileName = Process.GetCurrentProcess().MainModule.FileName;
				psi.Arguments = "\"" + bsProgram + "\" " + bsArgs;
			}
			psi.UseShellExecute = false;
			psi.WorkingDirectory = IO.Path.GetDirectoryName(IO.Path.GetFullPath(bsProgram));
			Process oProcess = Process.Start(psi);
			ServiceRegistry.SetProcessId(ServiceName, oProcess.Id);
		}

		/// <summary>
		/// Ends the process of the service (SIGTERM, hard after 10 s).
		/// </summary>
		public void Stop()
		{
			Process oProcess = ServiceRegistry.GetRunningProcess(ServiceName);
			if (oProcess == null)
				throw new InvalidOperationException("Der Dienst '" + ServiceName + "' läuft nicht.");
			// SIGTERM first, so that brireZa shuts its service down properly (CService.ShutDown); hard after that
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
