// Stand-in for a wholesaler's IDS Connect shop (the far side of craftsMgtIDSRequest): takes the IDS
// fields (kndnr or name_kunde, pw_kunde, action, hookurl, warenkorb, ghnummer) by GET or form POST and
// answers with a page. As in a real shop, the basket goes back to the craftsman's program through the
// browser: the page holds a form that posts "warenkorb" to the hook address (sent at once on load).
//   WKS  the basket sent is kept as the customer's basket and handed back as the order
//   WKE  the customer's basket (from an earlier WKS, or a file put into <folder>/ids/) is handed back
//   ADL  shows the article number asked for
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace Wholesaler
{
	public class IdsShop : LocalServer
	{
		public IdsShop(string bsFolder, int nPort) : base(bsFolder, nPort)
		{
		}

		protected override void Handle(HttpListenerRequest request, HttpListenerResponse response)
		{
			NameValueCollection fields = ReadFields(request);
			string bsCustomer = fields["kndnr"] ?? fields["name_kunde"] ?? "";
			if (bsCustomer.Trim() == "" || string.IsNullOrEmpty(fields["pw_kunde"]))
			{
				Answer(response, 401, "text/html", Page("Anmeldung fehlgeschlagen: Kundennummer oder Benutzer und Kennwort fehlen.", "", ""));
				return;
			}
			string bsBasketFile = Path.Combine(m_Folder, "ids", SafeName(bsCustomer) + ".xml");
			string bsHook = fields["hookurl"] ?? "";
			string bsBasket = fields["warenkorb"] ?? "";
			switch ((fields["action"] ?? "").ToUpperInvariant())
			{
				case "WKS":
					if (bsBasket == "")
					{
						Answer(response, 400, "text/html", Page("Es wurde kein Warenkorb übergeben.", "", ""));
						return;
					}
					Directory.CreateDirectory(Path.GetDirectoryName(bsBasketFile));
					File.WriteAllText(bsBasketFile, bsBasket, Encoding.UTF8);
					Answer(response, 200, "text/html", Page("Warenkorb von Kunde " + bsCustomer + " bestellt.", bsBasket, bsHook));
					return;
				case "WKE":
					if (!File.Exists(bsBasketFile))
					{
						Answer(response, 200, "text/html", Page("Der Warenkorb von Kunde " + bsCustomer + " ist leer.", "", ""));
						return;
					}
					Answer(response, 200, "text/html", Page("Warenkorb von Kunde " + bsCustomer, File.ReadAllText(bsBasketFile, Encoding.UTF8), bsHook));
					return;
				case "ADL":
					Answer(response, 200, "text/html", Page("Artikel " + (fields["ghnummer"] ?? ""), "", ""));
					return;
				default:
					Answer(response, 400, "text/html", Page("Unbekannte IDS-Aktion '" + fields["action"] + "'.", "", ""));
					return;
			}
		}

		/// <summary>
		/// A page with a heading, the basket shown as text and, with a hook address, the form that
		/// returns the basket there.
		/// </summary>
		private static string Page(string bsTitle, string bsBasket, string bsHook)
		{
			StringBuilder sb = new StringBuilder();
			bool bReturn = bsBasket != "" && bsHook != "";
			sb.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>IDS-Shop</title></head><body")
				.Append(bReturn ? " onload=\"document.forms[0].submit()\"" : "").Append('>');
			sb.Append("<h1>").Append(HttpUtility.HtmlEncode(bsTitle)).Append("</h1>");
			if (bsBasket != "")
				sb.Append("<pre>").Append(HttpUtility.HtmlEncode(bsBasket)).Append("</pre>");
			if (bReturn)
			{
				sb.Append("<form method=\"post\" accept-charset=\"utf-8\" action=\"").Append(HttpUtility.HtmlAttributeEncode(bsHook)).Append("\">")
					.Append("<input type=\"hidden\" name=\"warenkorb\" value=\"").Append(HttpUtility.HtmlAttributeEncode(bsBasket)).Append("\">")
					.Append("<input type=\"submit\" value=\"Warenkorb übergeben\"></form>");
			}
			return sb.Append("</body></html>").ToString();
		}
	}
}
