// Stand-in fuer saXmlHtmlParser.Json der fremden Bibliothek saXmlHtmlParser: JSON-Objekte, -Arrays und
// der Parser der Nachrichten zwischen Formularlogik und Webseite (VbsMessageStack, 003, 004, 007).
// Die Arbeit (Aufbau, Escaping, Lesen) tut Newtonsoft.Json; die Felder bleiben in der Reihenfolge,
// in der sie angefuegt wurden.
using System.Collections;
using System.Globalization;
using System.IO;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace saXmlHtmlParser.Json
{
	/// <summary>
	/// Ein JSON-Objekt. Ein Feld, das schon da ist, bekommt beim zweiten Add den neuen Wert und
	/// behaelt seinen Platz.
	/// </summary>
	public class JsonStructure
	{
		internal readonly JObject m_Object;

		public JsonStructure()
		{
			m_Object = new JObject();
		}

		internal JsonStructure(JObject obj)
		{
			m_Object = obj;
		}

		public void Add(string bsName, string bsValue)
		{
			m_Object[bsName] = new JValue(bsValue);
		}

		public void Add(string bsName, int nValue)
		{
			m_Object[bsName] = new JValue(nValue);
		}

		public void Add(string bsName, double dValue)
		{
			m_Object[bsName] = new JValue(dValue);
		}

		public void Add(string bsName, bool bValue)
		{
			m_Object[bsName] = new JValue(bValue);
		}

		public void Add(JsonElement element)
		{
			m_Object[element.m_Name] = element.m_Value;
		}

		/// <summary>
		/// Text des Felds, null wenn es fehlt oder null ist. Zahlen, Wahrheitswerte, Objekte und
		/// Arrays kommen als ihr JSON-Text ("12", "true", "{...}").
		/// </summary>
		public string GetString(string bsName)
		{
			return JsonText.TokenToString(m_Object[bsName]);
		}

		/// <summary>
		/// Kompakt in einer Zeile (so geht die Nachricht an die Seite).
		/// </summary>
		public string AsJson()
		{
			return JsonText.Write(m_Object, -1);
		}

		/// <summary>
		/// Ein Feld je Zeile (CR LF), jede Ebene um nIndent Blanks eingerueckt; 0 = Zeilen ohne
		/// Einrueckung (MessageLog macht daraus wieder eine Zeile).
		/// </summary>
		public string AsJson(int nIndent)
		{
			return JsonText.Write(m_Object, nIndent);
		}
	}

	/// <summary>
	/// Ein benanntes Feld, dessen Wert ein Text, ein Objekt oder ein Array ist.
	/// </summary>
	public class JsonElement
	{
		internal readonly string m_Name;
		internal readonly JToken m_Value;

		public JsonElement(string bsName, string bsValue)
		{
			m_Name = bsName;
			m_Value = new JValue(bsValue);
		}

		public JsonElement(string bsName, JsonStructure value)
		{
			m_Name = bsName;
			m_Value = value != null ? (JToken)value.m_Object : JValue.CreateNull();
		}

		public JsonElement(string bsName, JsonArray value)
		{
			m_Name = bsName;
			m_Value = value != null ? (JToken)value.m_Array : JValue.CreateNull();
		}
	}

	/// <summary>
	/// Ein JSON-Array. foreach liefert Objekte als JsonStructure, Arrays als JsonArray, alles andere
	/// als Text (wie GetString).
	/// </summary>
	public class JsonArray : IEnumerable
	{
		internal readonly JArray m_Array = new JArray();

		public void Add(JsonStructure item)
		{
			m_Array.Add(item.m_Object);
		}

		public void Add(string bsItem)
		{
			m_Array.Add(new JValue(bsItem));
		}

		public IEnumerator GetEnumerator()
		{
			foreach (JToken token in m_Array)
			{
				if (token is JObject)
					yield return new JsonStructure((JObject)token);
				else
					yield return JsonText.TokenToString(token);
			}
		}
	}

	/// <summary>
	/// Liest ein JSON-Objekt. Daten- und Zahlentexte bleiben, wie sie geschrieben sind.
	/// </summary>
	public class JsonParser
	{
		/// <summary>
		/// null, wenn der Text kein vollstaendiges JSON-Objekt ist.
		/// </summary>
		public JsonStructure Parse(string bsJson)
		{
			if (string.IsNullOrEmpty(bsJson))
				return null;
			try
			{
				using (JsonTextReader reader = new JsonTextReader(new StringReader(bsJson)))
				{
					reader.DateParseHandling = DateParseHandling.None;
					reader.FloatParseHandling = FloatParseHandling.Decimal;
					JObject obj = JObject.Load(reader);
					// Nach dem Objekt darf nichts mehr kommen
					if (reader.Read())
						return null;
					return new JsonStructure(obj);
				}
			}
			catch (JsonException)
			{
				return null;
			}
		}
	}

	internal static class JsonText
	{
		internal static string TokenToString(JToken token)
		{
			if (token == null || token.Type == JTokenType.Null)
				return null;
			if (token.Type == JTokenType.String)
				return (string)token;
			return token.ToString(Formatting.None);
		}

		internal static string Write(JToken token, int nIndent)
		{
			StringWriter sw = new StringWriter(CultureInfo.InvariantCulture);
			sw.NewLine = "\r\n";
			using (JsonTextWriter writer = new JsonTextWriter(sw))
			{
				if (nIndent >= 0)
				{
					writer.Formatting = Formatting.Indented;
					writer.Indentation = nIndent;
					writer.IndentChar = ' ';
				}
				token.WriteTo(writer);
			}
			return sw.ToString();
		}
	}
}
