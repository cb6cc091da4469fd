// Stand-in for saXmlHtmlParser.Json of the outside library saXmlHtmlParser: JSON objects, arrays and
// the parser of the messages between form logic and web page (VbsMessageStack, 003, 004, 007).
// Newtonsoft.Json does the work (building, escaping, reading); the fields keep the order in which
// they were added.
using System.Collections;
using System.Globalization;
using System.IO;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace saXmlHtmlParser.Json
{
	/// <summary>
	/// A JSON object. A field that is already there gets the new value on a second Add and keeps
	/// its place.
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
		/// Text of the field, null when it is missing or null. Numbers, booleans, objects and
		/// arrays come as their JSON text ("12", "true", "{...}").
		/// </summary>
		public string GetString(string bsName)
		{
			return JsonText.TokenToString(m_Object[bsName]);
		}

		/// <summary>
		/// Compact on one line (this is how the message goes to the page).
		/// </summary>
		public string AsJson()
		{
			return JsonText.Write(m_Object, -1);
		}

		/// <summary>
		/// One field per line (CR LF), each level indented by nIndent blanks; 0 = lines without
		/// indentation (MessageLog turns them into one line again).
		/// </summary>
		public string AsJson(int nIndent)
		{
			return JsonText.Write(m_Object, nIndent);
		}
	}

	/// <summary>
	/// A named field whose value is a text, an object or an array.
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
	/// A JSON array. foreach yields objects as JsonStructure and everything else as text (like
	/// GetString).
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
	/// Reads a JSON object. Date and number texts stay as they are written.
	/// </summary>
	public class JsonParser
	{
		/// <summary>
		/// null when the text is not one complete JSON object.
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
					// Nothing may follow the object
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
