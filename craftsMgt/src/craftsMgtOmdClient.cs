using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Web;

using saXmlHtmlParser.Json;

namespace craftsMgt
{
	/// <summary>
	/// Client of a wholesaler's Open Masterdata service (article master data on demand, as JSON). The
	/// client type names a section of OmdClient.ini beside the program (the file IdsFunctions reads
	/// the type list from):
	///   [Global] ClientTypes=G1;G2
	///   [G1] Name=..., Url=http://host:port/ (service root), TokenUrl= (default Url + "oauth/token"),
	///        ClientId=..., DataField= (article field that holds the supplier's article number, default Artnr)
	/// </summary>
	public interface IcraftsMgtOmdClient
	{
		void SetClientType(string bsType);
		void SetUserProperties(string bsKdNr, string bsUser, string bsPwd);
		/// <summary>
		/// Logs on (OAuth2 password grant); false when the service refuses or is not reached.
		/// </summary>
		bool Open();
		string GetDataFieldName();
		/// <summary>
		/// Fetches the data packages (comma list, "(all)" for every package) of one article; the
		/// answer becomes the response.
		/// </summary>
		bool ReceivePackages(string bsSupplierPid, string bsPackages);
		void SetResponse(string bsJson);
		/// <summary>
		/// Value at a path of the response ("summary/netPrice"); an object comes as its JSON text, a
		/// missing element as "".
		/// </summary>
		string GetElement(string bsPath);
		/// <summary>
		/// The response as JSON; bSummary adds "summary" (listPrice, netPrice, basis from the prices
		/// package, Abrufdatum today), bIndent writes one value a line.
		/// </summary>
		string GetResponseEx(bool bSummary, bool bIndent);
	}

	public class craftsMgtOmdClient : IcraftsMgtOmdClient
	{
		private string m_Type = "";
		private string m_KdNr = "";
		private string m_User = "";
		private string m_Pwd = "";
		private string m_Token = "";
		private JsonStructure m_Response = null;

		public void SetClientType(string bsType)
		{
			m_Type = bsType ?? "";
			m_Token = "";
		}

		public void SetUserProperties(string bsKdNr, string bsUser, string bsPwd)
		{
			m_KdNr = bsKdNr ?? "";
			m_User = bsUser ?? "";
			m_Pwd = bsPwd ?? "";
			m_Token = "";
		}

		public bool Open()
		{
			m_Token = "";
			string bsUrl = GetSetting("Url");
			if (bsUrl == "")
			{
				Trace.WriteLine("OMD: für den Klienten '" + m_Type + "' ist keine Url eingetragen");
				return false;
			}
			string bsTokenUrl = GetSetting("TokenUrl");
			NameValueCollection fields = new NameValueCollection();
			fields.Add("grant_type", "password");
			fields.Add("client_id", GetSetting("ClientId"));
			fields.Add("customer_number", m_KdNr);
			fields.Add("username", m_User);
			fields.Add("password", m_Pwd);
			JsonStructure answer = Call(bsTokenUrl != "" ? bsTokenUrl : Root(bsUrl) + "oauth/token", fields);
			m_Token = answer != null ? answer.GetString("access_token") ?? "" : "";
			if (answer != null && m_Token == "")
				Trace.WriteLine("OMD: der Dienst hat keine Anmeldung erteilt");
			return m_Token != "";
		}

		public string GetDataFieldName()
		{
			string bsField = GetSetting("DataField");
			return bsField != "" ? bsField : "Artnr";
		}

		/// <summary>
		/// Logs on first when Open was not called (or failed).
		/// </summary>
		public bool ReceivePackages(string bsSupplierPid, string bsPackages)
		{
			if (m_Token == "" && !Open())
				return false;
			string bsQuery = "supplierPid=" + HttpUtility.UrlEncode(bsSupplierPid ?? "");
			if (!string.IsNullOrEmpty(bsPackages) && bsPackages != "(all)")
				bsQuery += "&dataPackages=" + HttpUtility.UrlEncode(bsPackages);
			JsonStructure answer = Call(Root(GetSetting("Url")) + "product/bySupplierPid?" + bsQuery, null);
			if (answer == null)
				return false;
			m_Response = answer;
			return true;
		}

		public void SetResponse(string bsJson)
		{
			m_Response = new JsonParser().Parse(bsJson);
		}

		public string GetElement(string bsPath)
		{
			JsonStructure node = m_Response;
			string[] steps = (bsPath ?? "").Split('/');
			for (int i = 0; node != null && i < steps.Length; i++)
			{
				string bsValue = node.GetString(steps[i]);
				if (bsValue == null)
					return "";
				if (i == steps.Length - 1)
					return bsValue;
				node = new JsonParser().Parse(bsValue);
			}
			return "";
		}

		public string GetResponseEx(bool bSummary, bool bIndent)
		{
			if (m_Response == null)
				return "";
			if (bSummary)
			{
				JsonStructure summary = new JsonStructure();
				summary.Add("listPrice", GetElement("prices/listPrice"));
				summary.Add("netPrice", GetElement("prices/netPrice"));
				summary.Add("basis", GetElement("prices/basis"));
				summary.Add("Abrufdatum", DateTime.Today.ToString("dd.MM.yyyy"));
				m_Response.Add(new JsonElement("summary", summary));
			}
			return bIndent ? m_Response.AsJson(2) : m_Response.AsJson();
		}

		/// <summary>
		/// One call of the service: a form POST when fields are given, else a GET with the log-on token.
		/// The answer must be a JSON object; null otherwise, with the reason in the trace.
		/// </summary>
		private JsonStructure Call(string bsUrl, NameValueCollection fields)
		{
			try
			{
				using (WebClient client = new WebClient())
				{
					client.Encoding = Encoding.UTF8;
					string bsAnswer;
					if (fields != null)
						bsAnswer = Encoding.UTF8.GetString(client.UploadValues(bsUrl, "POST", fields));
					else
					{
						client.Headers[HttpRequestHeader.Authorization] = "Bearer " + m_Token;
						client.Headers[HttpRequestHeader.Accept] = "application/json";
						bsAnswer = client.DownloadString(bsUrl);
					}
					JsonStructure answer = new JsonParser().Parse(bsAnswer);
					if (answer == null)
						Trace.WriteLine("OMD " + bsUrl + ": die Antwort ist kein JSON-Objekt");
					return answer;
				}
			}
			catch (WebException ex)
			{
				HttpWebResponse response = ex.Response as HttpWebResponse;
				if (response != null && response.StatusCode == HttpStatusCode.Unauthorized)
					m_Token = "";
				Trace.WriteLine("OMD " + bsUrl + ": " + ex.Message);
				return null;
			}
		}

		private string GetSetting(string bsName)
		{
			string bsIni = craftsMgtTools.GetMainModulePath() + "OmdClient.ini";
			return saConfigManagerLib.saConfigManagerLibFactory.CreateInstance().ProfileStringRead(bsIni, m_Type, bsName, "", 1024).Trim();
		}

		private static string Root(string bsUrl)
		{
			return bsUrl.EndsWith("/") ? bsUrl : bsUrl + "/";
		}
	}
}
