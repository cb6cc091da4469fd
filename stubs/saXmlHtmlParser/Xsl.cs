// Stand-in for saXmlHtmlParser.Xsl and saXmlHtml.Interfaces.Xsl of the outside library
// saXmlHtmlParser: runs an XSLT stylesheet over an XML file into an output file (001's XRechnung
// export) with System.Xml.Xsl.XslCompiledTransform. That processor is XSLT 1.0; a stylesheet that
// needs XSLT 2.0 functions fails with its error message.
using System;
using System.Xml;
using System.Xml.Xsl;

using saXmlHtml.Interfaces.Xsl;

namespace saXmlHtml.Interfaces.Xsl
{
	public interface IXslTransformer
	{
		/// <summary>
		/// Transforms the input file with the stylesheet into the output file; false on any error
		/// (GetErrorMessage tells it).
		/// </summary>
		bool Transform(string bsInputFile, string bsStyleSheet, string bsOutputFile);

		string GetErrorMessage();
	}
}

namespace saXmlHtmlParser.Xsl
{
	public class XslTransformerFactory
	{
		/// <summary>
		/// A transformer for the XSLT version asked for; there is one processor for every version.
		/// </summary>
		public IXslTransformer CreateTransformer(string bsVersion)
		{
			return new CXslTransformer();
		}

		private class CXslTransformer : IXslTransformer
		{
			private string m_ErrorMessage = "";

			public bool Transform(string bsInputFile, string bsStyleSheet, string bsOutputFile)
			{
				m_ErrorMessage = "";
				try
				{
					XslCompiledTransform oTransform = new XslCompiledTransform();
					oTransform.Load(bsStyleSheet, new XsltSettings(true, false), new XmlUrlResolver());
					oTransform.Transform(bsInputFile, bsOutputFile);
					return true;
				}
				catch (Exception ex) when (ex is XsltException || ex is XmlException || ex is System.IO.IOException
					|| ex is UnauthorizedAccessException || ex is ArgumentException)
				{
					m_ErrorMessage = ex.Message;
					return false;
				}
			}

			public string GetErrorMessage()
			{
				return m_ErrorMessage;
			}
		}
	}
}
