// Stand-in for saXmlHtmlParser.Xml of the outside library saXmlHtmlParser: an XML item tree on
// System.Xml. 002 creates it (CVbsBase.Create_XmlItem) and passes it on in the dialog parameters;
// 001 builds and reads trees of named items with it (DlgPageMap, form and document export/import,
// GAEB, ÖNORM and IDS basket files). The children of an item are its attributes first and then its
// child elements, both reached by name; the item of a new tree stands for the root element.
// Files are read as XML or, when they start with "#begin[", as GAEB 2000 text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;

namespace saXmlHtmlParser.Xml
{
	/// <summary>
	/// Where Load reads from and how Save writes. The callers use several names for the same kind;
	/// they stand as aliases.
	/// </summary>
	public enum XmlStorageType
	{
		/// <summary>
		/// A file name; saved as UTF-8 XML.
		/// </summary>
		File = 0,
		xmlStreamDefault = File,
		XmlFile = File,
		cvbsXml = File,
		xmlStorageAuto = File,
		ktFileName = File,
		XMLSTandard = File,

		/// <summary>
		/// The string itself holds the text to read.
		/// </summary>
		Text = 1,
		XST_STRING = Text,
		xmlStorageText = Text,

		/// <summary>
		/// A file whose texts and attribute values are Base64 of their UTF-8 text; a text that is no
		/// such Base64 is read as it stands.
		/// </summary>
		xmlBase64 = 2,

		/// <summary>
		/// A GAEB 2000 text file: "#begin[Name]" ... "#end[Name]" for a structure and
		/// "[Name]value[end]" for a value; saved in Windows-1252.
		/// </summary>
		GaebFile = 3,
		ktSmbxStorage = GaebFile,

		/// <summary>
		/// A file saved as US-ASCII XML; other characters become character references.
		/// </summary>
		ASCii = 4,
	}

	public interface IsaXmlItem
	{
		/// <summary>
		/// Name of the item; a new tree gets its root element with the first name.
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// The name without its namespace prefix.
		/// </summary>
		string LocalName { get; }

		/// <summary>
		/// Content of the item; setting it sets the text (null gives an empty text; numbers and
		/// dates are written invariant, true/false as 1/0).
		/// </summary>
		object Data { get; set; }

		string DataAsString { get; }

		/// <summary>
		/// True for a structure (a record of values), false for a single value. Unless set, an
		/// element with attributes or child elements is a structure.
		/// </summary>
		bool IsRecord { get; set; }

		/// <summary>
		/// Display flag of a tree view (shown opened); kept with the element.
		/// </summary>
		bool Expanded { get; set; }

		/// <summary>
		/// The element holding this item; null for the root element.
		/// </summary>
		IsaXmlItem Parent { get; }

		/// <summary>
		/// First child: the first attribute, or the first child element when there is none.
		/// </summary>
		IsaXmlItem FirstChild { get; }

		/// <summary>
		/// Next child of the same parent (after the last attribute comes the first child element);
		/// null at the end.
		/// </summary>
		IsaXmlItem NextSibling { get; }

		IsaXmlItem PrevSibling { get; }

		/// <summary>
		/// The child named by a path of names ("Options/XmlMode"); the last name may also be an
		/// attribute. A name without prefix also finds a prefixed one ("og" finds "on:og"). Null
		/// when there is none.
		/// </summary>
		IsaXmlItem FindItemName(string bsPath);

		/// <summary>
		/// Appends a new, empty child element and returns it.
		/// </summary>
		IsaXmlItem AddStructure(string bsName);

		/// <summary>
		/// Text of the item at the path, "" when there is none.
		/// </summary>
		string GetValueOf(string bsPath);

		/// <summary>
		/// Same as GetValueOf.
		/// </summary>
		string Get(string bsPath);

		/// <summary>
		/// Number at the path (decimal point or comma), 0 when there is none.
		/// </summary>
		double GetDouble(string bsPath);

		int GetInt(string bsPath);

		int GetLong(string bsPath);

		/// <summary>
		/// Sets the value at the path, creating the elements of the path that are missing.
		/// </summary>
		void Set(string bsPath, object value);

		/// <summary>
		/// Appends a new child element with the value, even when one of that name exists.
		/// </summary>
		void SetAppend(string bsName, object value);

		/// <summary>
		/// Sets an attribute; an existing one keeps its place.
		/// </summary>
		void SetAttribute(string bsName, object value);

		/// <summary>
		/// Adds an attribute after the others; one of the same name is replaced.
		/// </summary>
		void AddAttribute(string bsName, object value);

		/// <summary>
		/// Removes the attributes and child elements (the name stays).
		/// </summary>
		void RemoveChilds();

		/// <summary>
		/// Takes this item out of its parent.
		/// </summary>
		void Remove();

		/// <summary>
		/// Replaces this item by the root of a file (or of the text itself, XmlStorageType.Text);
		/// false when it can't be read, the tree then stays as it was.
		/// </summary>
		bool Load(string bsSource, XmlStorageType nType = XmlStorageType.File);

		/// <summary>
		/// Writes this item as the root of a file; false when the tree is empty or the file can't
		/// be written.
		/// </summary>
		bool Save(string bsFileName, XmlStorageType nType = XmlStorageType.File);
	}

	public class CsaXmlItem : IsaXmlItem
	{
		protected XmlDocument m_Document;
		// The document, an element or an attribute
		protected XmlNode m_Node;

		private sealed class ItemFlags
		{
			public bool? m_IsRecord;
			public bool m_Expanded;
		}

		// IsRecord and Expanded of the elements; items are made afresh for every access
		private static readonly ConditionalWeakTable<XmlNode, ItemFlags> s_Flags = new ConditionalWeakTable<XmlNode, ItemFlags>();

		private const string GaebBegin = "#begin[";
		private const string GaebEnd = "#end[";

		/// <summary>
		/// A new item stands for an empty document.
		/// </summary>
		public CsaXmlItem()
		{
			m_Document = new XmlDocument();
			m_Node = m_Document;
		}

		protected CsaXmlItem(XmlDocument oDocument, XmlNode oNode)
		{
			m_Document = oDocument;
			m_Node = oNode;
		}

		public string Name
		{
			get
			{
				XmlNode oElement = Element;
				return oElement == null ? "" : XmlConvert.DecodeName(oElement.Name);
			}
			set
			{
				XmlNode oOld = Element;
				string bsName = XmlConvert.EncodeName(value);
				if (oOld != null && oOld.Name == bsName)
				{
					return;
				}
				XmlAttribute oOldAttr = oOld as XmlAttribute;
				if (oOldAttr != null)
				{
					XmlAttribute oNewAttr = m_Document.CreateAttribute(bsName);
					oNewAttr.Value = oOldAttr.Value;
					XmlElement oOwner = oOldAttr.OwnerElement;
					oOwner.Attributes.InsertAfter(oNewAttr, oOldAttr);
					oOwner.Attributes.Remove(oOldAttr);
					m_Node = oNewAttr;
					return;
				}
				XmlElement oNew = m_Document.CreateElement(bsName);
				if (oOld == null)
				{
					m_Document.AppendChild(oNew);
				}
				else
				{
					// Renaming: attributes and children move into the new element
					while (oOld.Attributes.Count > 0)
					{
						oNew.Attributes.Append(oOld.Attributes[0]);
					}
					while (oOld.FirstChild != null)
					{
						oNew.AppendChild(oOld.FirstChild);
					}
					oOld.ParentNode.ReplaceChild(oNew, oOld);
					ItemFlags oFlags;
					if (s_Flags.TryGetValue(oOld, out oFlags))
					{
						s_Flags.Add(oNew, oFlags);
					}
				}
				if (!(m_Node is XmlDocument))
				{
					m_Node = oNew;
				}
			}
		}

		public string LocalName
		{
			get
			{
				string bsName = Name;
				return bsName.Substring(bsName.IndexOf(':') + 1);
			}
		}

		public object Data
		{
			get { return DataAsString; }
			set
			{
				XmlNode oNode = ElementOrRoot();
				if (oNode is XmlAttribute)
				{
					oNode.Value = ValueToText(value);
				}
				else
				{
					oNode.InnerText = ValueToText(value);
				}
			}
		}

		public string DataAsString
		{
			get
			{
				XmlNode oElement = Element;
				if (oElement == null)
				{
					return "";
				}
				return oElement is XmlAttribute ? oElement.Value : oElement.InnerText;
			}
		}

		public bool IsRecord
		{
			get
			{
				XmlElement oElement = Element as XmlElement;
				if (oElement == null)
				{
					return false;
				}
				ItemFlags oFlags;
				if (s_Flags.TryGetValue(oElement, out oFlags) && oFlags.m_IsRecord.HasValue)
				{
					return oFlags.m_IsRecord.Value;
				}
				return FirstItem(oElement) != null;
			}
			set
			{
				XmlElement oElement = Element as XmlElement;
				if (oElement != null)
				{
					s_Flags.GetOrCreateValue(oElement).m_IsRecord = value;
				}
			}
		}

		public bool Expanded
		{
			get
			{
				ItemFlags oFlags;
				XmlElement oElement = Element as XmlElement;
				return oElement != null && s_Flags.TryGetValue(oElement, out oFlags) && oFlags.m_Expanded;
			}
			set
			{
				XmlElement oElement = Element as XmlElement;
				if (oElement != null)
				{
					s_Flags.GetOrCreateValue(oElement).m_Expanded = value;
				}
			}
		}

		public IsaXmlItem Parent
		{
			get
			{
				XmlNode oNode = Element;
				if (oNode == null)
				{
					return null;
				}
				XmlNode oParent = oNode is XmlAttribute ? ((XmlAttribute)oNode).OwnerElement : oNode.ParentNode;
				return oParent is XmlElement ? new CsaXmlItem(m_Document, oParent) : null;
			}
		}

		public IsaXmlItem FirstChild
		{
			get { return Wrap(FirstItem(Element as XmlElement)); }
		}

		public IsaXmlItem NextSibling
		{
			get
			{
				XmlNode oNode = Element;
				XmlAttribute oAttr = oNode as XmlAttribute;
				if (oAttr == null)
				{
					return oNode == null ? null : Wrap(NextElement(oNode.NextSibling));
				}
				XmlAttributeCollection oAttrs = oAttr.OwnerElement.Attributes;
				for (int i = IndexOf(oAttrs, oAttr) + 1; i < oAttrs.Count; i++)
				{
					if (!IsNamespaceDeclaration(oAttrs[i]))
					{
						return Wrap(oAttrs[i]);
					}
				}
				return Wrap(NextElement(oAttr.OwnerElement.FirstChild));
			}
		}

		public IsaXmlItem PrevSibling
		{
			get
			{
				XmlNode oNode = Element;
				if (oNode == null)
				{
					return null;
				}
				XmlAttribute oAttr = oNode as XmlAttribute;
				XmlElement oParent = oAttr != null ? oAttr.OwnerElement : oNode.ParentNode as XmlElement;
				if (oAttr == null)
				{
					for (XmlNode oPrev = oNode.PreviousSibling; oPrev != null; oPrev = oPrev.PreviousSibling)
					{
						if (oPrev is XmlElement)
						{
							return Wrap(oPrev);
						}
					}
					if (oParent == null)
					{
						return null;
					}
				}
				// Before the first child element come the attributes, last one first
				XmlAttributeCollection oAttrs = oParent.Attributes;
				for (int i = (oAttr == null ? oAttrs.Count : IndexOf(oAttrs, oAttr)) - 1; i >= 0; i--)
				{
					if (!IsNamespaceDeclaration(oAttrs[i]))
					{
						return Wrap(oAttrs[i]);
					}
				}
				return null;
			}
		}

		public IsaXmlItem FindItemName(string bsPath)
		{
			XmlNode oNode = Element;
			string[] arNames = bsPath.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < arNames.Length && oNode != null; i++)
			{
				oNode = FindChild(oNode as XmlElement, arNames[i], i == arNames.Length - 1);
			}
			return Wrap(oNode);
		}

		public IsaXmlItem AddStructure(string bsName)
		{
			XmlElement oChild = m_Document.CreateElement(XmlConvert.EncodeName(bsName));
			ElementOrRoot().AppendChild(oChild);
			return new CsaXmlItem(m_Document, oChild);
		}

		public string GetValueOf(string bsPath)
		{
			IsaXmlItem oItem = FindItemName(bsPath);
			return oItem == null ? "" : oItem.DataAsString;
		}

		public string Get(string bsPath)
		{
			return GetValueOf(bsPath);
		}

		public double GetDouble(string bsPath)
		{
			string bsValue = GetValueOf(bsPath).Trim();
			// A decimal comma (German style, "1.234,50") is read as well
			if (bsValue.IndexOf(',') >= 0)
			{
				bsValue = bsValue.Replace(".", "").Replace(',', '.');
			}
			double dValue;
			return double.TryParse(bsValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue) ? dValue : 0;
		}

		public int GetInt(string bsPath)
		{
			return (int)GetDouble(bsPath);
		}

		public int GetLong(string bsPath)
		{
			return GetInt(bsPath);
		}

		public void Set(string bsPath, object value)
		{
			XmlNode oNode = ElementOrRoot();
			string[] arNames = bsPath.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < arNames.Length; i++)
			{
				XmlNode oChild = FindChild((XmlElement)oNode, arNames[i], i == arNames.Length - 1);
				if (oChild == null)
				{
					oChild = oNode.AppendChild(m_Document.CreateElement(XmlConvert.EncodeName(arNames[i])));
				}
				oNode = oChild;
			}
			new CsaXmlItem(m_Document, oNode).Data = value;
		}

		public void SetAppend(string bsName, object value)
		{
			AddStructure(bsName).Data = value;
		}

		public void SetAttribute(string bsName, object value)
		{
			((XmlElement)ElementOrRoot()).SetAttribute(XmlConvert.EncodeName(bsName), ValueToText(value));
		}

		public void AddAttribute(string bsName, object value)
		{
			XmlElement oElement = (XmlElement)ElementOrRoot();
			oElement.RemoveAttribute(XmlConvert.EncodeName(bsName));
			oElement.SetAttribute(XmlConvert.EncodeName(bsName), ValueToText(value));
		}

		public void RemoveChilds()
		{
			XmlElement oElement = Element as XmlElement;
			if (oElement != null)
			{
				oElement.RemoveAll();
			}
		}

		public void Remove()
		{
			XmlAttribute oAttr = m_Node as XmlAttribute;
			if (oAttr != null)
			{
				if (oAttr.OwnerElement != null)
				{
					oAttr.OwnerElement.Attributes.Remove(oAttr);
				}
			}
			else if (m_Node is XmlDocument)
			{
				m_Document.RemoveAll();
			}
			else if (m_Node.ParentNode != null)
			{
				m_Node.ParentNode.RemoveChild(m_Node);
			}
		}

		public bool Load(string bsSource, XmlStorageType nType = XmlStorageType.File)
		{
			if (m_Node is XmlAttribute)
			{
				return false;
			}
			XmlElement oRoot;
			try
			{
				byte[] arBytes = nType == XmlStorageType.Text ? null : System.IO.File.ReadAllBytes(bsSource);
				string bsText = arBytes == null ? bsSource : BytesToText(arBytes);
				if (bsText.TrimStart('\uFEFF', ' ', '\t', '\r', '\n').StartsWith(GaebBegin, StringComparison.Ordinal))
				{
					oRoot = ReadGaeb2000(bsText);
				}
				else
				{
					// Read without namespace checks, so that the prefixes the callers write
					// without declaring them load again
					XmlTextReader oReader = arBytes == null ? new XmlTextReader(new StringReader(bsText)) : new XmlTextReader(new MemoryStream(arBytes));
					oReader.Namespaces = false;
					oReader.DtdProcessing = DtdProcessing.Ignore;
					XmlDocument oLoaded = new XmlDocument();
					using (oReader)
					{
						oLoaded.Load(oReader);
					}
					if (nType == XmlStorageType.xmlBase64 && oLoaded.DocumentElement != null)
					{
						DecodeBase64(oLoaded.DocumentElement);
					}
					oRoot = oLoaded.DocumentElement == null ? null : (XmlElement)CopyNode(oLoaded.DocumentElement);
				}
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is XmlException
				|| ex is ArgumentException || ex is NotSupportedException)
			{
				return false;
			}
			if (oRoot == null)
			{
				return false;
			}
			if (m_Node is XmlDocument)
			{
				m_Document.RemoveAll();
				m_Document.AppendChild(oRoot);
			}
			else
			{
				if (m_Node.ParentNode != null)
				{
					m_Node.ParentNode.ReplaceChild(oRoot, m_Node);
				}
				m_Node = oRoot;
			}
			return true;
		}

		public bool Save(string bsFileName, XmlStorageType nType = XmlStorageType.File)
		{
			XmlElement oRoot = Element as XmlElement;
			if (oRoot == null)
			{
				return false;
			}
			try
			{
				if (nType == XmlStorageType.GaebFile)
				{
					StringBuilder sb = new StringBuilder();
					WriteGaeb2000(sb, oRoot);
					System.IO.File.WriteAllText(bsFileName, sb.ToString(), Encoding.GetEncoding(1252));
					return true;
				}
				// Written node by node without namespace checks: the callers give prefixes and
				// xmlns attributes as plain names
				using (XmlTextWriter oWriter = new XmlTextWriter(bsFileName, nType == XmlStorageType.ASCii ? Encoding.ASCII : new UTF8Encoding(false)))
				{
					oWriter.Namespaces = false;
					oWriter.Formatting = Formatting.Indented;
					oWriter.WriteStartDocument();
					WriteNode(oWriter, oRoot, nType);
					oWriter.WriteEndDocument();
				}
				return true;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException
				|| ex is NotSupportedException)
			{
				return false;
			}
		}

		/// <summary>
		/// The element of the item; for the document its root element (null as long as there is
		/// none); for an attribute item the attribute.
		/// </summary>
		private XmlNode Element
		{
			get { return m_Node is XmlDocument ? m_Document.DocumentElement : m_Node; }
		}

		/// <summary>
		/// A document without root gets one ("Root"), so that it can hold text and children.
		/// </summary>
		private XmlNode ElementOrRoot()
		{
			if (Element == null)
			{
				Name = "Root";
			}
			return Element;
		}

		private IsaXmlItem Wrap(XmlNode oNode)
		{
			return oNode == null ? null : new CsaXmlItem(m_Document, oNode);
		}

		private static XmlNode FirstItem(XmlElement oElement)
		{
			if (oElement == null)
			{
				return null;
			}
			foreach (XmlAttribute oAttr in oElement.Attributes)
			{
				if (!IsNamespaceDeclaration(oAttr))
				{
					return oAttr;
				}
			}
			return NextElement(oElement.FirstChild);
		}

		private static XmlNode NextElement(XmlNode oNode)
		{
			while (oNode != null && !(oNode is XmlElement))
			{
				oNode = oNode.NextSibling;
			}
			return oNode;
		}

		private static int IndexOf(XmlAttributeCollection oAttrs, XmlAttribute oAttr)
		{
			for (int i = 0; i < oAttrs.Count; i++)
			{
				if (oAttrs[i] == oAttr)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// xmlns attributes only declare namespaces; they are no items.
		/// </summary>
		private static bool IsNamespaceDeclaration(XmlAttribute oAttr)
		{
			return oAttr.Name == "xmlns" || oAttr.Name.StartsWith("xmlns:", StringComparison.Ordinal);
		}

		/// <summary>
		/// First child element of the name; with bAttributes an attribute of the name comes first
		/// (attributes are the first children).
		/// </summary>
		private static XmlNode FindChild(XmlElement oElement, string bsName, bool bAttributes)
		{
			if (oElement == null)
			{
				return null;
			}
			if (bAttributes)
			{
				foreach (XmlAttribute oAttr in oElement.Attributes)
				{
					if (!IsNamespaceDeclaration(oAttr) && IsNamed(oAttr, bsName))
					{
						return oAttr;
					}
				}
			}
			for (XmlNode oChild = NextElement(oElement.FirstChild); oChild != null; oChild = NextElement(oChild.NextSibling))
			{
				if (IsNamed(oChild, bsName))
				{
					return oChild;
				}
			}
			return null;
		}

		private static bool IsNamed(XmlNode oNode, string bsName)
		{
			string bsNodeName = XmlConvert.DecodeName(oNode.Name);
			return bsNodeName == bsName
				|| (bsName.IndexOf(':') < 0 && bsNodeName.Substring(bsNodeName.IndexOf(':') + 1) == bsName);
		}

		private static string ValueToText(object value)
		{
			if (value == null)
			{
				return "";
			}
			if (value is bool)
			{
				return (bool)value ? "1" : "0";
			}
			if (value is DateTime)
			{
				DateTime dt = (DateTime)value;
				return dt.ToString(dt.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
			}
			IFormattable oFormattable = value as IFormattable;
			return oFormattable != null ? oFormattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
		}

		/// <summary>
		/// UTF-8 when the bytes are valid UTF-8, else Windows-1252 (GAEB files are "ANSI").
		/// </summary>
		private static string BytesToText(byte[] arBytes)
		{
			try
			{
				return new UTF8Encoding(false, true).GetString(arBytes);
			}
			catch (ArgumentException)
			{
				return Encoding.GetEncoding(1252).GetString(arBytes);
			}
		}

		/// <summary>
		/// Copy of a node read without namespace checks (ImportNode refuses its xmlns attributes).
		/// </summary>
		private XmlNode CopyNode(XmlNode oNode)
		{
			switch (oNode.NodeType)
			{
				case XmlNodeType.Element:
					XmlElement oElement = m_Document.CreateElement(oNode.Name);
					foreach (XmlAttribute oAttr in oNode.Attributes)
					{
						oElement.SetAttribute(oAttr.Name, oAttr.Value);
					}
					foreach (XmlNode oChild in oNode.ChildNodes)
					{
						XmlNode oCopy = CopyNode(oChild);
						if (oCopy != null)
						{
							oElement.AppendChild(oCopy);
						}
					}
					return oElement;
				case XmlNodeType.Text:
				case XmlNodeType.CDATA:
				case XmlNodeType.SignificantWhitespace:
					return m_Document.CreateTextNode(oNode.Value);
				case XmlNodeType.Comment:
					return m_Document.CreateComment(oNode.Value);
				case XmlNodeType.ProcessingInstruction:
					return m_Document.CreateProcessingInstruction(oNode.Name, oNode.Value);
				default:
					return null;
			}
		}

		private static void DecodeBase64(XmlElement oElement)
		{
			foreach (XmlAttribute oAttr in oElement.Attributes)
			{
				if (!IsNamespaceDeclaration(oAttr))
				{
					oAttr.Value = FromBase64(oAttr.Value);
				}
			}
			foreach (XmlNode oChild in oElement.ChildNodes)
			{
				if (oChild is XmlElement)
				{
					DecodeBase64((XmlElement)oChild);
				}
				else if (oChild.NodeType == XmlNodeType.Text || oChild.NodeType == XmlNodeType.CDATA)
				{
					oChild.Value = FromBase64(oChild.Value);
				}
			}
		}

		private static string FromBase64(string bsText)
		{
			try
			{
				return new UTF8Encoding(false, true).GetString(Convert.FromBase64String(bsText));
			}
			catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
			{
				return bsText;
			}
		}

		private static string ToBase64(string bsText)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(bsText));
		}

		private static void WriteNode(XmlTextWriter oWriter, XmlNode oNode, XmlStorageType nType)
		{
			bool bAscii = nType == XmlStorageType.ASCii;
			bool bBase64 = nType == XmlStorageType.xmlBase64;
			switch (oNode.NodeType)
			{
				case XmlNodeType.Element:
					oWriter.WriteStartElement(oNode.Name);
					foreach (XmlAttribute oAttr in oNode.Attributes)
					{
						oWriter.WriteStartAttribute(oAttr.Name);
						WriteText(oWriter, bBase64 && !IsNamespaceDeclaration(oAttr) ? ToBase64(oAttr.Value) : oAttr.Value, true, bAscii);
						oWriter.WriteEndAttribute();
					}
					foreach (XmlNode oChild in oNode.ChildNodes)
					{
						WriteNode(oWriter, oChild, nType);
					}
					oWriter.WriteEndElement();
					break;
				case XmlNodeType.Text:
				case XmlNodeType.CDATA:
				case XmlNodeType.SignificantWhitespace:
					WriteText(oWriter, bBase64 ? ToBase64(oNode.Value) : oNode.Value, false, bAscii);
					break;
				case XmlNodeType.Comment:
					oWriter.WriteComment(oNode.Value);
					break;
				case XmlNodeType.ProcessingInstruction:
					oWriter.WriteProcessingInstruction(oNode.Name, oNode.Value);
					break;
			}
		}

		/// <summary>
		/// Writes CR (and in attributes LF and TAB) as character references, so that reading the
		/// file gives the same text; in ASCII files also every character above 0x7E.
		/// </summary>
		private static void WriteText(XmlTextWriter oWriter, string bsText, bool bAttribute, bool bAscii)
		{
			int nStart = 0;
			for (int i = 0; i < bsText.Length; i++)
			{
				char c = bsText[i];
				if (c == '\r' || (bAttribute && (c == '\n' || c == '\t')) || (bAscii && c > '\x7E'))
				{
					oWriter.WriteString(bsText.Substring(nStart, i - nStart));
					if (char.IsHighSurrogate(c) && i + 1 < bsText.Length && char.IsLowSurrogate(bsText[i + 1]))
					{
						oWriter.WriteSurrogateCharEntity(bsText[i + 1], c);
						i++;
					}
					else
					{
						oWriter.WriteCharEntity(c);
					}
					nStart = i + 1;
				}
			}
			oWriter.WriteString(bsText.Substring(nStart));
		}

		/// <summary>
		/// Builds the tree of a GAEB 2000 text: "#begin[Name]" opens a structure, "#end[Name]"
		/// closes it, "[Name]value[end]" is a value (it may run over several lines). Everything
		/// else between them is skipped.
		/// </summary>
		private XmlElement ReadGaeb2000(string bsText)
		{
			XmlElement oRoot = null;
			Stack<XmlElement> oOpen = new Stack<XmlElement>();
			int i = 0;
			while (i < bsText.Length)
			{
				bool bBegin = string.CompareOrdinal(bsText, i, GaebBegin, 0, GaebBegin.Length) == 0;
				bool bEnd = !bBegin && string.CompareOrdinal(bsText, i, GaebEnd, 0, GaebEnd.Length) == 0;
				if (!bBegin && !bEnd && (bsText[i] != '[' || oOpen.Count == 0))
				{
					i++;
					continue;
				}
				int nNameStart = i + (bBegin ? GaebBegin.Length : bEnd ? GaebEnd.Length : 1);
				int nNameEnd = bsText.IndexOf(']', nNameStart);
				if (nNameEnd < 0)
				{
					break;
				}
				string bsName = bsText.Substring(nNameStart, nNameEnd - nNameStart);
				i = nNameEnd + 1;
				if (bEnd)
				{
					if (oOpen.Count > 0)
					{
						oOpen.Pop();
					}
					continue;
				}
				XmlElement oElement = m_Document.CreateElement(XmlConvert.EncodeName(bsName));
				s_Flags.GetOrCreateValue(oElement).m_IsRecord = bBegin;
				if (oOpen.Count > 0)
				{
					oOpen.Peek().AppendChild(oElement);
				}
				else if (oRoot == null)
				{
					oRoot = oElement;
				}
				else
				{
					oRoot.AppendChild(oElement);
				}
				if (bBegin)
				{
					oOpen.Push(oElement);
					continue;
				}
				int nValueEnd = bsText.IndexOf("[end]", i, StringComparison.Ordinal);
				if (nValueEnd < 0)
				{
					break;
				}
				oElement.InnerText = bsText.Substring(i, nValueEnd - i);
				i = nValueEnd + "[end]".Length;
			}
			return oRoot;
		}

		/// <summary>
		/// An element as GAEB 2000 text: a structure with its attributes and value elements as
		/// "[Name]value[end]" lines, the structures inside as blocks.
		/// </summary>
		private void WriteGaeb2000(StringBuilder sb, XmlElement oElement)
		{
			string bsName = XmlConvert.DecodeName(oElement.Name);
			sb.Append(GaebBegin).Append(bsName).Append("]\r\n");
			foreach (XmlAttribute oAttr in oElement.Attributes)
			{
				if (!IsNamespaceDeclaration(oAttr))
				{
					sb.Append('[').Append(XmlConvert.DecodeName(oAttr.Name)).Append(']').Append(oAttr.Value).Append("[end]\r\n");
				}
			}
			for (XmlNode oChild = NextElement(oElement.FirstChild); oChild != null; oChild = NextElement(oChild.NextSibling))
			{
				if (new CsaXmlItem(m_Document, oChild).IsRecord)
				{
					WriteGaeb2000(sb, (XmlElement)oChild);
				}
				else
				{
					sb.Append('[').Append(XmlConvert.DecodeName(oChild.Name)).Append(']').Append(oChild.InnerText).Append("[end]\r\n");
				}
			}
			sb.Append(GaebEnd).Append(bsName).Append("]\r\n");
		}
	}
}
