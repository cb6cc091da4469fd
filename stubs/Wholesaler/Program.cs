// Stand-in for a wholesaler's two online services that 001 calls (IdsFunctions, forms 68, 88, 1123):
// the IDS Connect shop (IdsShop.cs) and the Open Masterdata service (OmdService.cs). Both listen on
// localhost and answer only from what they were given: the baskets sent to the shop, and the files
// of a data folder:
//   <folder>/ids/<customer number>.xml   the basket the shop holds for a customer (WKS stores it, WKE returns it)
//   <folder>/omd/<supplierPid>.json      the master data of one article, one data package per top-level object
// In a test:    var s = new IdsShop(folder, port); s.Start(); ... s.Stop();   (OmdService the same)
// From a shell: mono Wholesaler.exe <folder> [IDS port, default 8081] [OMD port, default 8082]
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace Wholesaler
{
	/// <summary>
	/// A small HTTP server on localhost; each request goes to Handle, one after another.
	/// </summary>
	public abstract class LocalServer
	{
		protected readonly string m_Folder;
		private HttpListener m_Listener = null;
		private Thread m_Thread = null;

		/// <summary>
		/// nPort 0 takes a free port; Port tells which after Start.
		/// </summary>
		protected LocalServer(string bsFolder, int nPort)
		{
			m_Folder = bsFolder;
			Port = nPort;
		}

		public int Port { get; private set; }

		/// <summary>
		/// Root address of the server, e.g. http://localhost:8081/
		/// </summary>
		public string Url
		{
			get { return "http://localhost:" + Port + "/"; }
		}

		public void Start()
		{
			if (Port == 0)
			{
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				Port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			m_Listener = new HttpListener();
			m_Listener.Prefixes.Add(Url);
			m_Listener.Start();
			m_Thread = new Thread(Run) { IsBackground = true, Name = GetType().Name };
			m_Thread.Start();
		}

		public void Stop()
		{
			if (m_Listener == null)
				return;
			m_Listener.Close();
			m_Thread.Join();
			m_Listener = null;
		}

		private void Run()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = m_Listener.GetContext();
				}
				catch (Exception)
				{
					return;   // Stop closed the listener
				}
				try
				{
					Handle(context.Request, context.Response);
				}
				catch (Exception ex)
				{
					Answer(context.Response, 500, "text/plain", ex.Message);
				}
			}
		}

		protected abstract void Handle(HttpListenerRequest request, HttpListenerResponse response);

		/// <summary>
		/// The query fields and, for a form POST, the fields of the body (UTF-8).
		/// </summary>
		protected static NameValueCollection ReadFields(HttpListenerRequest request)
		{
			NameValueCollection fields = HttpUtility.ParseQueryString(request.Url.Query, Encoding.UTF8);
			if (request.HasEntityBody)
			{
				using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
					fields.Add(HttpUtility.ParseQueryString(reader.ReadToEnd(), Encoding.UTF8));
			}
			return fields;
		}

		protected static void Answer(HttpListenerResponse response, int nStatus, string bsContentType, string bsBody)
		{
			byte[] body = Encoding.UTF8.GetBytes(bsBody);
			response.StatusCode = nStatus;
			response.ContentType = bsContentType + "; charset=utf-8";
			response.OutputStream.Write(body, 0, body.Length);
			response.Close();
		}

		/// <summary>
		/// A file name that stands for a customer or article number (no path characters).
		/// </summary>
		protected static string SafeName(string bsKey)
		{
			foreach (char c in Path.GetInvalidFileNameChars())
				bsKey = bsKey.Replace(c, '_');
			return bsKey.Trim();
		}
	}

	public static class Program
	{
		public static int Main(string[] args)
		{
			string bsFolder = args.Length > 0 ? args[0] : "wholesaler";
			IdsShop shop = new IdsShop(bsFolder, args.Length > 1 ? int.Parse(args[1]) : 8081);
			OmdService omd = new OmdService(bsFolder, args.Length > 2 ? int.Parse(args[2]) : 8082);
			shop.Start();
			omd.Start();
			Console.WriteLine("IDS shop " + shop.Url + ", OMD service " + omd.Url + ", data in " + Path.GetFullPath(bsFolder));
			// Without a console to read from it runs until the process is ended
			if (Console.IsInputRedirected)
				Thread.Sleep(Timeout.Infinite);
			Console.WriteLine("Enter stops.");
			Console.ReadLine();
			shop.Stop();
			omd.Stop();
			return 0;
		}
	}
}
