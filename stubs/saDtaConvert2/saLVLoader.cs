// Stand-in for the LV loader of the outside library saDtaConvert2 (GAEBFileSelect, form 231): it loads
// a bill of quantities (LV) and hands it on as a GAEB 2000 file, the intermediate format that the GAEB
// scanners of 001 read. GAEB DA XML is read with System.Xml and written as GAEB 2000; a GAEB 2000 file
// passes unchanged. GAEB 90 and the ÖNORM formats are recognised but refused with a message (a converter
// for them would outgrow its callers).
// The GAEB 2000 file is written in Windows-1252, one "[Name]value[end]" per value and
// "#begin[Name]" / "#end[Name]" around each structure; like the original converter it marks the file
// with [_GAEBXML]1[end] in GAEBInfo and writes "[" and "]" inside values as "&#91;" and "&#93;".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace saDtaConvert2
{
	public interface IsaLVLoader
	{
		bool LoadFile(string bsFileName);
		IsaLVReader GetLVReader();
	}

	public interface IsaLVReader
	{
		/// <summary>
		/// The LV as GAEB 2000; null when it cannot be converted (GetMessages says why).
		/// </summary>
		IsaGaeb2kHandler KonvertToGaeb2k();
		string GetMessages();
		/// <summary>
		/// Data phase of the loaded file (83 for a tender, ...); 0 when unknown.
		/// </summary>
		int GetOrgDP();
		/// <summary>
		/// Data phase for the GAEB 2000 file; GAEB 2000 knows the phases the XML carries, so it is the same.
		/// </summary>
		int GetRecommendedDP();
		string GetTitle();
	}

	public interface IsaGaeb2kHandler
	{
		bool SaveToFile(string bsFileName);
	}

	/// <summary>
	/// Settings of a GAEB transfer; form 231 creates them and sets nothing, so there are no members.
	/// </summary>
	public interface IsaGaebSettings
	{
	}

	public class saGaebTransferSettings : IsaGaebSettings
	{
	}

	public class saLVLoader : IsaLVLoader
	{
		internal static readonly Encoding Ansi = Encoding.GetEncoding(1252);
		private IsaLVReader m_Reader = null;

		/// <summary>
		/// Recognises the format the way GAEBFileSelect.GetGaebType does; false when the file cannot be read
		/// or is no LV at all.
		/// </summary>
		public bool LoadFile(string bsFileName)
		{
			m_Reader = null;
			string bsFirst;
			try
			{
				using (StreamReader reader = new StreamReader(bsFileName, Ansi))
					bsFirst = reader.ReadLine() ?? "";
			}
			catch (Exception)
			{
				return false;
			}

			if (bsFirst.Length == 88 && "013".IndexOf(bsFirst[12]) >= 0)
				m_Reader = new RefusedReader("ÖNORM B 2063");
			else if (bsFirst.Length == 80 && (bsFirst.StartsWith("00") || bsFirst.StartsWith("T0")))
				m_Reader = new RefusedReader("GAEB 90");
			else if (bsFirst.StartsWith("#begin[GAEB]"))
				m_Reader = new Gaeb2000Reader(File.ReadAllBytes(bsFileName));
			else
			{
				XmlDocument doc = new XmlDocument();
				try
				{
					doc.Load(bsFileName);
				}
				catch (Exception)
				{
					return false;
				}
				if (doc.DocumentElement.LocalName == "GAEB")
					m_Reader = new GaebXmlReader(doc.DocumentElement);
				else if (doc.DocumentElement.LocalName == "onlv")
					m_Reader = new RefusedReader("ÖNORM A 2063");
			}
			return m_Reader != null;
		}

		public IsaLVReader GetLVReader()
		{
			return m_Reader;
		}

		internal static int ToInt(string bsValue)
		{
			Match m = Regex.Match(bsValue ?? "", @"^\s*\d+");
			return m.Success ? int.Parse(m.Value) : 0;
		}

		internal static string FirstOf(params string[] bsValues)
		{
			foreach (string bs in bsValues)
				if (!string.IsNullOrEmpty(bs))
					return bs;
			return "";
		}
	}

	/// <summary>
	/// The GAEB 2000 file as bytes, ready to be saved.
	/// </summary>
	internal class Gaeb2kFile : IsaGaeb2kHandler
	{
		private readonly byte[] m_Data;

		internal Gaeb2kFile(byte[] data)
		{
			m_Data = data;
		}

		public bool SaveToFile(string bsFileName)
		{
			try
			{
				File.WriteAllBytes(bsFileName, m_Data);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}

	/// <summary>
	/// A format this stand-in recognises but does not convert.
	/// </summary>
	internal class RefusedReader : IsaLVReader
	{
		private readonly string m_Format;

		internal RefusedReader(string bsFormat)
		{
			m_Format = bsFormat;
		}

		public IsaGaeb2kHandler KonvertToGaeb2k()
		{
			return null;
		}

		public string GetMessages()
		{
			return "Das Format " + m_Format + " kann dieser LV-Konverter nicht lesen. Bitte die Datei als GAEB XML oder GAEB 2000 anfordern.";
		}

		public int GetOrgDP()
		{
			return 0;
		}

		public int GetRecommendedDP()
		{
			return 0;
		}

		public string GetTitle()
		{
			return "";
		}
	}

	/// <summary>
	/// A GAEB 2000 file: passes unchanged; data phase and title are read from its values.
	/// </summary>
	internal class Gaeb2000Reader : IsaLVReader
	{
		private readonly byte[] m_Data;
		private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>();

		internal Gaeb2000Reader(byte[] data)
		{
			m_Data = data;
			// Path of each one-line value below the GAEB root, e.g. "Vergabe/DP"; the first one counts
			List<string> path = new List<string>();
			foreach (string bsLine in saLVLoader.Ansi.GetString(data).Split('\n'))
			{
				string bs = bsLine.Trim();
				int nClose = bs.IndexOf(']');
				if (nClose < 0)
					continue;
				if (bs.StartsWith("#begin["))
					path.Add(bs.Substring(7, nClose - 7));
				else if (bs.StartsWith("#end[") && path.Count > 0)
					path.RemoveAt(path.Count - 1);
				else if (bs.StartsWith("[") && bs.EndsWith("[end]") && path.Count > 0)
				{
					string bsKey = string.Join("/", path.GetRange(1, path.Count - 1).ToArray()) + "/" + bs.Substring(1, nClose - 1);
					if (!m_Values.ContainsKey(bsKey.TrimStart('/')))
						m_Values[bsKey.TrimStart('/')] = bs.Substring(nClose + 1, bs.Length - nClose - 6);
				}
			}
		}

		private string Get(string bsKey)
		{
			string bs;
			return m_Values.TryGetValue(bsKey, out bs) ? bs : "";
		}

		public IsaGaeb2kHandler KonvertToGaeb2k()
		{
			return new Gaeb2kFile(m_Data);
		}

		public string GetMessages()
		{
			return "";
		}

		public int GetOrgDP()
		{
			return saLVLoader.ToInt(Get("Vergabe/DP"));
		}

		public int GetRecommendedDP()
		{
			return GetOrgDP();
		}

		public string GetTitle()
		{
			return saLVLoader.FirstOf(Get("PrjInfo/Bez"), Get("PrjInfo/Name"), Get("Vergabe/LV/LVInfo/Bez"), Get("Vergabe/LV/LVInfo/Name"));
		}
	}

	/// <summary>
	/// GAEB DA XML (3.x): the Award with its BoQ becomes the Vergabe with its LV in GAEB 2000, under the
	/// names the GAEB 2000 scanners of 001 read.
	/// </summary>
	internal class GaebXmlReader : IsaLVReader
	{
		private readonly XmlElement m_Root;
		private readonly List<string> m_Messages = new List<string>();
		// Lengths of the area levels (lots and titles) and of the item number, from BoQBkdn
		private readonly List<int> m_LevelLen = new List<int>();
		private int m_nItemLen = 0;
		private StringBuilder m_Out;

		internal GaebXmlReader(XmlElement root)
		{
			m_Root = root;
		}

		public IsaGaeb2kHandler KonvertToGaeb2k()
		{
			XmlElement award = Child(m_Root, "Award");
			XmlElement boq = Child(award, "BoQ");
			if (boq == null)
			{
				m_Messages.Add("Die Datei enthält keine Vergabe mit Leistungsverzeichnis (Award/BoQ).");
				return null;
			}
			XmlElement gaebInfo = Child(m_Root, "GAEBInfo");
			XmlElement prjInfo = Child(m_Root, "PrjInfo");
			XmlElement boqInfo = Child(boq, "BoQInfo");

			m_Out = new StringBuilder();
			m_LevelLen.Clear();
			Begin("GAEB");
			Begin("GAEBInfo");
			Value("Version", Text(gaebInfo, "Version"));
			Value("Datum", Date(Text(gaebInfo, "Date")));
			Value("_GAEBXML", "1");
			End("GAEBInfo");
			if (prjInfo != null)
			{
				Begin("PrjInfo");
				Value("Name", Text(prjInfo, "NamePrj"));
				Value("Bez", Text(prjInfo, "LblPrj"));
				Value("Wae", Text(prjInfo, "Cur"));
				End("PrjInfo");
			}
			Begin("Vergabe");
			Value("DP", Text(award, "DP"));
			Begin("LV");
			Begin("LVInfo");
			Value("Name", Text(boqInfo, "Name"));
			Value("Bez", Text(boqInfo, "LblBoQ"));
			Value("Datum", Date(Text(boqInfo, "Date")));
			foreach (XmlElement bkdn in Elements(boqInfo, "BoQBkdn"))
			{
				int nLen = saLVLoader.ToInt(Text(bkdn, "Length"));
				string bsTyp;
				switch (Text(bkdn, "Type"))
				{
					case "Item": bsTyp = "Position"; m_nItemLen = nLen; break;
					case "Index": bsTyp = "Index"; break;
					case "Lot": bsTyp = "Los"; m_LevelLen.Add(nLen); break;
					default: bsTyp = "Titel"; m_LevelLen.Add(nLen); break;
				}
				Begin("LVGlied");
				Value("Typ", bsTyp);
				Value("Laenge", nLen.ToString());
				End("LVGlied");
			}
			End("LVInfo");
			foreach (XmlElement body in Elements(boq, "BoQBody"))
				Body(body, "", 0);
			End("LV");
			End("Vergabe");
			End("GAEB");
			return new Gaeb2kFile(saLVLoader.Ansi.GetBytes(m_Out.ToString()));
		}

		/// <summary>
		/// Areas, items and remarks of one BoQBody; bsOZ is the number of the enclosing area.
		/// </summary>
		private void Body(XmlElement body, string bsOZ, int nLevel)
		{
			foreach (XmlElement x in Elements(body, null))
			{
				switch (x.LocalName)
				{
					case "BoQCtgy":
						string bsOZArea = bsOZ + Part(x, nLevel < m_LevelLen.Count ? m_LevelLen[nLevel] : 0);
						Begin("LVBereich");
						Value("OZ", bsOZArea);
						Value("Bez", PlainText(Child(x, "LblTx")));
						YesNo("Entf", x, "NotApplBoQ");
						foreach (XmlElement inner in Elements(x, "BoQBody"))
							Body(inner, bsOZArea, nLevel + 1);
						End("LVBereich");
						break;
					case "Itemlist":
						Body(x, bsOZ, nLevel);
						break;
					case "Item":
						Item(x, bsOZ + Part(x, m_nItemLen));
						break;
					case "Remark":
						Begin("Hinweis");
						Description(x);
						End("Hinweis");
						break;
				}
			}
		}

		private void Item(XmlElement x, string bsOZ)
		{
			Begin("Position");
			Value("OZ", bsOZ);
			Value("Menge", saLVLoader.FirstOf(Text(x, "Qty"), Text(x, "PredQty")));
			Value("ME", Text(x, "QU"));
			Value("EP", Text(x, "UP"));
			Value("GB", Text(x, "IT"));
			Value("NachlassProz", Text(x, "DiscountPcnt"));
			Value("ZZGruppeNr", Text(x, "ALNGroupNo"));
			Value("ZZLfdNr", Text(x, "ALNSerNo"));
			switch (Text(x, "Provis"))
			{
				case "WithoutTotal": Value("Bedarf", "E"); break;
				case "WithTotal": Value("Bedarf", "M"); break;
			}
			YesNo("StPos", x, "HourIt");
			YesNo("Entf", x, "NotAppl");
			YesNo("FrMenge", x, "QtyTBD");
			YesNo("EPAufgl", x, "UPBkdn");
			YesNo("LeitBeschr", x, "KeyIt");
			YesNo("Bezuschl", x, "MarkupIt");
			Description(x);
			End("Position");
		}

		/// <summary>
		/// Short text (OutlineText), long text (DetailTxt) and standard item number of an item or remark.
		/// </summary>
		private void Description(XmlElement x)
		{
			XmlElement descr = Child(x, "Description");
			XmlElement complete = Child(descr, "CompleteText");
			string bsKurz = PlainText(Child(Child(Child(complete, "OutlineText"), "OutlTxt"), "TextOutlTxt"));
			string bsLang = PlainText(Child(Child(complete, "DetailTxt"), "Text"));
			string bsStLNr = Text(descr, "StLNo");
			if (bsKurz == "" && bsLang == "" && bsStLNr == "")
				return;
			Begin("Beschreibung");
			Value("Kurztext", bsKurz);
			Value("Langtext", bsLang);
			Value("StLNr", bsStLNr);
			End("Beschreibung");
		}

		public string GetMessages()
		{
			return string.Join("\r\n", m_Messages.ToArray());
		}

		public int GetOrgDP()
		{
			return saLVLoader.ToInt(Text(Child(m_Root, "Award"), "DP"));
		}

		public int GetRecommendedDP()
		{
			return GetOrgDP();
		}

		public string GetTitle()
		{
			XmlElement prjInfo = Child(m_Root, "PrjInfo");
			XmlElement boqInfo = Child(Child(Child(m_Root, "Award"), "BoQ"), "BoQInfo");
			return saLVLoader.FirstOf(Text(prjInfo, "LblPrj"), Text(prjInfo, "NamePrj"), Text(boqInfo, "LblBoQ"), Text(boqInfo, "Name"));
		}

		#region GAEB 2000 output

		private void Begin(string bsName)
		{
			m_Out.Append("#begin[").Append(bsName).Append("]\r\n");
		}

		private void End(string bsName)
		{
			m_Out.Append("#end[").Append(bsName).Append("]\r\n");
		}

		/// <summary>
		/// One value; empty values are left out.
		/// </summary>
		private void Value(string bsName, string bsValue)
		{
			if (string.IsNullOrEmpty(bsValue))
				return;
			m_Out.Append('[').Append(bsName).Append(']')
				.Append(bsValue.Replace("[", "&#91;").Replace("]", "&#93;").Replace("\n", "\r\n"))
				.Append("[end]\r\n");
		}

		/// <summary>
		/// A GAEB XML Yes flag as the GAEB 2000 "J".
		/// </summary>
		private void YesNo(string bsName, XmlElement x, string bsXmlName)
		{
			if (Text(x, bsXmlName) == "Yes")
				Value(bsName, "J");
		}

		#endregion

		#region XML access

		private static XmlElement Child(XmlElement parent, string bsLocalName)
		{
			foreach (XmlElement x in Elements(parent, bsLocalName))
				return x;
			return null;
		}

		private static IEnumerable<XmlElement> Elements(XmlElement parent, string bsLocalName)
		{
			if (parent == null)
				yield break;
			foreach (XmlNode node in parent.ChildNodes)
			{
				XmlElement x = node as XmlElement;
				if (x != null && (bsLocalName == null || x.LocalName == bsLocalName))
					yield return x;
			}
		}

		private static string Text(XmlElement parent, string bsLocalName)
		{
			XmlElement x = Child(parent, bsLocalName);
			return x == null ? "" : x.InnerText.Trim();
		}

		/// <summary>
		/// The number part of an area or item (attribute RNoPart), right-aligned to the level length as
		/// in GAEB 2000 ("1" in a level of 2 is " 1").
		/// </summary>
		private static string Part(XmlElement x, int nLen)
		{
			return x.GetAttribute("RNoPart").PadLeft(nLen);
		}

		/// <summary>
		/// ISO date (2010-05-12) as DD.MM.YYYY; anything else stays as it is.
		/// </summary>
		private static string Date(string bsIso)
		{
			DateTime dt;
			return DateTime.TryParse(bsIso, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) ? dt.ToString("dd.MM.yyyy") : bsIso;
		}

		/// <summary>
		/// The formatted text of GAEB XML (p, span, br, ...) as plain lines.
		/// </summary>
		private static string PlainText(XmlElement x)
		{
			if (x == null)
				return "";
			StringBuilder sb = new StringBuilder();
			AppendText(x, sb);
			return Regex.Replace(sb.ToString(), @"[ \t]*\n[ \t]*", "\n").Trim();
		}

		private static void AppendText(XmlNode node, StringBuilder sb)
		{
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child is XmlText || child is XmlCDataSection)
					sb.Append(Regex.Replace(child.Value, @"\s+", " "));
				else if (child is XmlElement)
				{
					if (child.LocalName == "br")
						sb.Append('\n');
					else
					{
						AppendText(child, sb);
						if (child.LocalName == "p" || child.LocalName == "div" || child.LocalName == "li" || child.LocalName == "tr")
							sb.Append('\n');
					}
				}
			}
		}

		#endregion
	}
}
