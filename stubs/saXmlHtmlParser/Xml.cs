// Stand-in fuer saXmlHtmlParser.Xml der fremden Bibliothek saXmlHtmlParser: ein XML-Knoten auf
// System.Xml. 002 legt ihn an (CVbsBase.Create_XmlItem) und reicht ihn in den Dialog-Parametern
// weiter; 001 baut damit Baeume aus benannten Knoten mit Text (DlgPageMap).
using System.Xml;

namespace saXmlHtmlParser.Xml
{
	public interface IsaXmlItem
	{
		/// <summary>
		/// Name des Knotens; ein neuer Knoten bekommt mit dem ersten Namen sein Element.
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Inhalt des Knotens; gesetzt wird sein Text (null gibt einen leeren Text).
		/// </summary>
		object Data { get; set; }

		string DataAsString { get; }

		/// <summary>
		/// Erster unmittelbarer Unterknoten dieses Namens, null wenn es keinen gibt.
		/// </summary>
		IsaXmlItem FindItemName(string bsName);

		/// <summary>
		/// Haengt einen neuen, leeren Unterknoten an und liefert ihn.
		/// </summary>
		IsaXmlItem AddStructure(string bsName);
	}

	public class CsaXmlItem : IsaXmlItem
	{
		protected XmlDocument m_Document;
		protected XmlNode m_Node;

		/// <summary>
		/// Ein neuer Knoten steht fuer ein leeres Dokument.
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
				return oElement == null ? "" : oElement.Name;
			}
			set
			{
				XmlElement oNew = m_Document.CreateElement(value);
				XmlNode oOld = Element;
				if (oOld == null)
				{
					m_Document.AppendChild(oNew);
				}
				else
				{
					// Umbenennen: Attribute und Unterknoten wandern in das neue Element
					while (oOld.Attributes != null && oOld.Attributes.Count > 0)
					{
						oNew.Attributes.Append(oOld.Attributes[0]);
					}
					while (oOld.FirstChild != null)
					{
						oNew.AppendChild(oOld.FirstChild);
					}
					oOld.ParentNode.ReplaceChild(oNew, oOld);
				}
				m_Node = oNew;
			}
		}

		public object Data
		{
			get { return DataAsString; }
			set { ElementOrRoot().InnerText = value == null ? "" : value.ToString(); }
		}

		public string DataAsString
		{
			get
			{
				XmlNode oElement = Element;
				return oElement == null ? "" : oElement.InnerText;
			}
		}

		public IsaXmlItem FindItemName(string bsName)
		{
			XmlNode oElement = Element;
			if (oElement == null)
			{
				return null;
			}
			foreach (XmlNode oChild in oElement.ChildNodes)
			{
				if (oChild.NodeType == XmlNodeType.Element && oChild.Name == bsName)
				{
					return new CsaXmlItem(m_Document, oChild);
				}
			}
			return null;
		}

		public IsaXmlItem AddStructure(string bsName)
		{
			XmlElement oChild = m_Document.CreateElement(bsName);
			ElementOrRoot().AppendChild(oChild);
			return new CsaXmlItem(m_Document, oChild);
		}

		/// <summary>
		/// Das Element des Knotens; beim Dokument sein Wurzelelement (null, solange es keines gibt).
		/// </summary>
		private XmlNode Element
		{
			get { return m_Node is XmlDocument ? m_Document.DocumentElement : m_Node; }
		}

		/// <summary>
		/// Ein Dokument ohne Wurzel bekommt eine ("Root"), damit es Text und Unterknoten halten kann.
		/// </summary>
		private XmlNode ElementOrRoot()
		{
			if (Element == null)
			{
				Name = "Root";
			}
			return Element;
		}
	}
}
