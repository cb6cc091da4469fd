using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace craftsMgt
{
	/// <summary>
	/// One call of a wholesaler's shop over IDS Connect: the shop is opened in the browser with the
	/// customer's log-on and an action (WKE fetch a basket, WKS send one, ADL show an article); the shop
	/// hands the basket back by letting the browser post the form field "warenkorb" to the hook address
	/// ReceiveBasketURI, where craftsMgtIDSFormThread waits for it.
	/// </summary>
	public class craftsMgtIDSRequest
	{
		private volatile bool m_bReceived = false;

		/// <summary>
		/// Address of the shop's IDS entry.
		/// </summary>
		public string ActionURI { get; set; } = "";
		/// <summary>
		/// "GET" sends the fields in the address, anything else posts them as a form.
		/// </summary>
		public string IdsMethod { get; set; } = "POST";
		public string KdNr { get; set; } = "";
		public string User { get; set; } = "";
		public string Pwd { get; set; } = "";
		public string IdsAction { get; set; } = "";
		/// <summary>
		/// IDS basket XML that WKS sends.
		/// </summary>
		public string BasketToSend { get; set; } = "";
		/// <summary>
		/// Wholesaler's article number that ADL shows.
		/// </summary>
		public string GHNummer { get; set; } = "";
		/// <summary>
		/// Hook address the shop returns the basket to; PrepareExecute sets it.
		/// </summary>
		public string ReceiveBasketURI { get; private set; } = "";
		public string ReceivedBasket { get; private set; } = "";

		/// <summary>
		/// True once the shop has returned a basket to ReceiveBasketURI.
		/// </summary>
		public bool ReceiveBasketOK
		{
			get { return m_bReceived; }
		}

		/// <summary>
		/// Sets up a new call (a fresh hook address on a free local port, no basket received) and returns
		/// the address to open in the browser; "" without a shop address. A POST call is a small local
		/// page that sends the form to the shop as soon as it is loaded.
		/// </summary>
		public string PrepareExecute()
		{
			m_bReceived = false;
			ReceivedBasket = "";
			if (string.IsNullOrWhiteSpace(ActionURI))
				return "";
			ReceiveBasketURI = "http://localhost:" + FreePort() + "/ids/" + Guid.NewGuid().ToString("N") + "/";

			NameValueCollection fields = GetFields();
			if (IsGet())
			{
				StringBuilder sbQuery = new StringBuilder();
				foreach (string bsName in fields.AllKeys)
					sbQuery.Append(sbQuery.Length == 0 ? "" : "&").Append(bsName).Append('=').Append(HttpUtility.UrlEncode(fields[bsName]));
				return ActionURI + (ActionURI.Contains("?") ? "&" : "?") + sbQuery;
			}

			StringBuilder sbPage = new StringBuilder();
			sbPage.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>IDS</title></head>");
			sbPage.Append("<body onload=\"document.forms[0].submit()\"><form method=\"post\" accept-charset=\"utf-8\" action=\"")
				.Append(HttpUtility.HtmlAttributeEncode(ActionURI)).Append("\">");
			foreach (string bsName in fields.AllKeys)
				sbPage.Append("<input type=\"hidden\" name=\"").Append(bsName).Append("\" value=\"")
					.Append(HttpUtility.HtmlAttributeEncode(fields[bsName])).Append("\">");
			sbPage.Append("<noscript><input type=\"submit\" value=\"Weiter zum Shop\"></noscript></form></body></html>");
			string bsPage = Path.Combine(Path.GetTempPath(), "ids_" + Guid.NewGuid().ToString("N") + ".html");
			File.WriteAllText(bsPage, sbPage.ToString(), new UTF8Encoding(false));
			return bsPage;
		}

		/// <summary>
		/// The IDS fields of this call; empty ones are left out.
		/// </summary>
		internal NameValueCollection GetFields()
		{
			NameValueCollection fields = new NameValueCollection();
			AddField(fields, "kndnr", KdNr);
			AddField(fields, "name_kunde", User);
			AddField(fields, "pw_kunde", Pwd);
			AddField(fields, "action", IdsAction);
			AddField(fields, "hookurl", ReceiveBasketURI);
			AddField(fields, "ghnummer", GHNummer);
			AddField(fields, "warenkorb", BasketToSend);
			return fields;
		}

		internal bool IsGet()
		{
			return (IdsMethod ?? "").Trim().ToUpperInvariant() == "GET";
		}

		/// <summary>
		/// Called by the waiting thread when the shop returned a basket.
		/// </summary>
		internal void SetReceivedBasket(string bsBasket)
		{
			ReceivedBasket = bsBasket;
			m_bReceived = true;
		}

		private static void AddField(NameValueCollection fields, string bsName, string bsValue)
		{
			if (!string.IsNullOrEmpty(bsValue))
				fields.Add(bsName, bsValue);
		}

		private static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return nPort;
		}
	}

	/// <summary>
	/// Waits at the hook address of a request for the basket the shop returns (form 88 polls
	/// ReceiveBasketOK). Unless DisableExecute is set, it first sends the request to the shop itself,
	/// for shops that answer without a browser.
	/// </summary>
	public class craftsMgtIDSFormThread
	{
		private readonly craftsMgtIDSRequest m_Request;
		private HttpListener m_Listener = null;
		private Thread m_Thread = null;

		public craftsMgtIDSFormThread(craftsMgtIDSRequest request)
		{
			m_Request = request;
		}

		public bool DisableExecute { get; set; }

		public void Start()
		{
			if (m_Request.ReceiveBasketURI == "" && m_Request.PrepareExecute() == "")
				return;
			m_Listener = new HttpListener();
			m_Listener.Prefixes.Add(m_Request.ReceiveBasketURI);
			m_Listener.Start();
			m_Thread = new Thread(Run) { IsBackground = true, Name = "IDS " + m_Request.IdsAction };
			m_Thread.Start();
		}

		/// <summary>
		/// Stops waiting; a basket not yet returned is not taken any more.
		/// </summary>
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
			if (!DisableExecute)
				Execute();
			while (!m_Request.ReceiveBasketOK)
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
				string bsBasket = ReadFields(context.Request)["warenkorb"];
				string bsAnswer = string.IsNullOrEmpty(bsBasket)
					? "Es wurde kein Warenkorb übergeben."
					: "Der Warenkorb wurde übernommen. Dieses Fenster kann geschlossen werden.";
				byte[] answer = Encoding.UTF8.GetBytes("<!DOCTYPE html><html><head><meta charset=\"utf-8\"></head><body><p>" + bsAnswer + "</p></body></html>");
				context.Response.StatusCode = string.IsNullOrEmpty(bsBasket) ? 400 : 200;
				context.Response.ContentType = "text/html; charset=utf-8";
				context.Response.OutputStream.Write(answer, 0, answer.Length);
				context.Response.Close();
				if (!string.IsNullOrEmpty(bsBasket))
					m_Request.SetReceivedBasket(bsBasket);
			}
		}

		/// <summary>
		/// Sends the request's fields to the shop; the shop's answer page is not needed here.
		/// </summary>
		private void Execute()
		{
			try
			{
				using (WebClient client = new WebClient())
				{
					client.Encoding = Encoding.UTF8;
					if (m_Request.IsGet())
					{
						client.QueryString = m_Request.GetFields();
						client.DownloadData(m_Request.ActionURI);
					}
					else
						client.UploadValues(m_Request.ActionURI, "POST", m_Request.GetFields());
				}
			}
			catch (WebException)
			{
				// the shop did not answer; the wait at the hook goes on until Stop
			}
		}

		/// <summary>
		/// Form fields of the hook call: the query of a GET, the body of a form POST (UTF-8).
		/// </summary>
		private static NameValueCollection ReadFields(HttpListenerRequest request)
		{
			if (!request.HasEntityBody)
				return HttpUtility.ParseQueryString(request.Url.Query, Encoding.UTF8);
			using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
				return HttpUtility.ParseQueryString(reader.ReadToEnd(), Encoding.UTF8);
		}
	}
}
