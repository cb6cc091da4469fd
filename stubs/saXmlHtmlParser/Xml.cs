// Stand-in fuer saXmlHtmlParser.Xml der fremden Bibliothek saXmlHtmlParser: ein XML-Knoten auf
// System.Xml. 002 legt ihn nur an (CVbsBase.Create_XmlItem) und reicht ihn in den Dialog-Parametern
// weiter; die Member, die 001 aufruft, kommen mit 001.
using System.Xml;

namespace saXmlHtmlParser.Xml
{
	public interface IsaXmlItem
	{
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
	}
}
