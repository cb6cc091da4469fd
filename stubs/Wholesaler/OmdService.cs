// Stand-in for a wholesaler's Open Masterdata service (the far side of craftsMgtOmdClient):
//   POST /oauth/token                 password grant (customer_number, username, password); any
//                                     complete log-on gets a bearer token
//   GET  /product/bySupplierPid?supplierPid=X[&dataPackages=basic,prices]
//                                     with that token: <folder>/omd/X.json, only the data packages
//                                     asked for (every top-level object or array is a package)
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

using Newtonsoft.Json.Linq;

namespace Wholesaler
{
	/// <summary>
	/// Issues a random token for each password-grant POST with user name and password, keeps issued
	/// tokens in memory, and for a product request bearing a known token returns the stored JSON,
	/// minus object or array properties not named in dataPackages.
	/// </summary>
	public class OmdService : LocalServer
	{
		private readonly HashSet<string> m_Tokens = new HashSet<string>();

		public OmdService(string bsFolder, int nPort) : base(bsFolder, nPort)
		{
		}

		protected override void Handle(HttpListenerRequest request, HttpListenerResponse response)
		{
			NameValueCollection fields = ReadFields(request);
			switch (request.Url.AbsolutePath.TrimEnd('/'))
			{
				case "/oauth/token":
					if (request.HttpMethod != "POST" || fields["grant_type"] != "password"
						|| string.IsNullOrEmpty(fields["username"]) || string.IsNullOrEmpty(fields["password"]))
					{
						Answer(response, 401, "application/json", "{\"error\":\"invalid_grant\"}");
						return;
					}
					string bsToken = Guid.NewGuid().ToString("N");
					m_Tokens.Add(bsToken);
					Answer(response, 200, "application/json", new JObject(new JProperty("access_token", bsToken),
						new JProperty("token_type", "bearer"), new JProperty("expires_in", 3600)).ToString());
					return;
				case "/product/bySupplierPid":
					string bsAuth = request.Headers["Authorization"] ?? "";
					if (!bsAuth.StartsWith("Bearer ") || !m_Tokens.Contains(bsAuth.Substring(7).Trim()))
					{
						Answer(response, 401, "application/json", "{\"error\":\"invalid_token\"}");
						return;
					}
					string bsFile = Path.Combine(m_Folder, "omd", SafeName(fields["supplierPid"] ?? "") + ".json");
					if (!File.Exists(bsFile))
					{
						Answer(response, 404, "application/json", "{\"error\":\"product not found\"}");
						return;
					}
					JObject product = JObject.Parse(File.ReadAllText(bsFile, Encoding.UTF8));
					string bsPackages = fields["dataPackages"] ?? "";
					if (bsPackages != "")
					{
						HashSet<string> wanted = new HashSet<string>(bsPackages.Split(',').Select(s => s.Trim()));
						foreach (JProperty package in product.Properties().ToList())
							if (package.Value is JContainer && !wanted.Contains(package.Name))
								package.Remove();
					}
					Answer(response, 200, "application/json", product.ToString());
					return;
				default:
					Answer(response, 404, "application/json", "{\"error\":\"unknown path\"}");
					return;
			}
		}
	}
}
