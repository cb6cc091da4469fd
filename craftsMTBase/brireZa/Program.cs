using System;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using craftsBase.Client;

namespace craftsMTBase.BrireZa
{
    /// <summary>
    /// brireZa.exe &lt;instance&gt;      the instance's service in the foreground, until Ctrl+C, SIGTERM or Stop.
    /// brireZa.exe /i &lt;instance&gt;   registers the service "telvovia-Web(&lt;instance&gt;)" with the service manager.
    /// brireZa.exe /u &lt;instance&gt;   unregisters the service.
    /// </summary>
    public static class Program
    {
        static readonly ManualResetEvent m_StopEvent = new ManualResetEvent(false);

        public static int Main(String[] args)
        {
            // A service has nobody to click message boxes away.
            ErrorDisplay.ShowInfoHandler += ShowInfo;
            if ((args.Length == 2) && ((args[0] == "/i") || (args[0] == "/u")))
            {
                return Install(args[0] == "/i", args[1]) ? 0 : 1;
            }
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Aufruf: brireZa.exe <Instanz> | /i <Instanz> | /u <Instanz>");
                return 1;
            }

            CService Service = new CService();
            if (!Service.Start(args[0])) return 2;
            CWebServer Server = new CWebServer(Service);
            if (!Server.Start())
            {
                Service.ShutDown();
                return 3;
            }
            Console.CancelKeyPress += delegate (Object sender, ConsoleCancelEventArgs e) { e.Cancel = true; Stop(); };
            WaitForSigterm();
            m_StopEvent.WaitOne();

            Server.Stop();
            Service.ShutDown();
            return 0;
        }

        /// <summary>
        /// Ends the service that runs in Main.
        /// </summary>
        public static void Stop()
        {
            m_StopEvent.Set();
        }

        /// <summary>
        /// Messages of ErrorDisplay go to the MessageLog (once CService.Start has set it up) and to the console,
        /// and those of a worker's thread to its page (CWebServer.ShowOnPage).
        /// </summary>
        public static void ShowInfo(String bsMsg, String bsHeadLine)
        {
            String bsTitle = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + (bsHeadLine ?? "Info");
            MessageLog.Append("brireZa", bsTitle, bsMsg);
            Console.WriteLine(bsTitle + ": " + bsMsg);
            CWebServer.ShowOnPage(bsMsg, bsHeadLine);
        }

        private static bool Install(bool bInstall, String bsInstance)
        {
            String ServiceName = CService.ServiceBaseName + "(" + bsInstance + ")";
            try
            {
                if (bInstall)
                {
                    ServiceRegistry.Register(ServiceName, Assembly.GetEntryAssembly().Location, "\"" + bsInstance + "\"");
                    Console.WriteLine("Der Dienst " + ServiceName + " wurde eingetragen.");
                    return true;
                }
                if (ServiceRegistry.Unregister(ServiceName))
                {
                    Console.WriteLine("Der Dienst " + ServiceName + " wurde ausgetragen.");
                    return true;
                }
                Console.Error.WriteLine("Der Dienst " + ServiceName + " ist nicht eingetragen.");
                return false;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ServiceName + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Under Mono SIGTERM would otherwise end the process at once. Mono.Posix (UnixSignal) exists only
        /// there and is therefore loaded at run time; UnixSignal does not work with WaitAny, so a thread
        /// of its own waits for it.
        /// </summary>
        private static void WaitForSigterm()
        {
            const String bsAssembly = ", Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756";
            Type tSignal = Type.GetType("Mono.Unix.UnixSignal" + bsAssembly, false);
            Type tSignum = Type.GetType("Mono.Unix.Native.Signum" + bsAssembly, false);
            if ((tSignal == null) || (tSignum == null)) return;
            WaitHandle Sigterm = (WaitHandle)Activator.CreateInstance(tSignal, Enum.Parse(tSignum, "SIGTERM"));
            Thread Waiter = new Thread(delegate () { Sigterm.WaitOne(); Stop(); });
            Waiter.IsBackground = true;
            Waiter.Start();
        }
    }
}
