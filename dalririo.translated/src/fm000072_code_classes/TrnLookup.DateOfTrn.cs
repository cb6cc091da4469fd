/*
 * Looks up a line in an IBuchungszeilen table by its key and returns that line's date as
 * day.month.two-digit year. The record object is created once at construction and reused by every
 * DateOfTRN call, so all calls share its index and position.
 */
using craftsBase.Modules;
using saPdfLib;
using saRecordLib;
using System.Collections.Concurrent;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.Serialization;
using dalririo.translated;
using System.Windows.Forms.Design;
using saXmlHtmlParser;

namespace dalririo.translated.fm000072_code_classes
{
	public partial class TrnLookup : CVbsClass
	{
		
		public craftsMgt.Database.IBuchungszeilen m_recTRN {get; set;}
		
		private fm000072_code __m_DalriRio;
		
		public TrnLookup(fm000072_code x_Module)
			: this((CVbsBase) x_Module)
		{
			__m_DalriRio = x_Module;
			Class_Initialize();
		}
		
		~TrnLookup()
		{
			Class_Terminate();
			__m_DalriRio = null;
		}
		private void Class_Initialize()
		{
			m_recTRN = Create_Buchungszeilen();
		}
		
		private void Class_Terminate()
		{
			m_recTRN = null;
		}
		
		public string DateOfTRN( string cTRN)
		{
			string cDatum;
			cDatum = "";
			// Index 1 is selected on each call, so FindFirst searches that index whatever the
			// record was used for before.
			m_recTRN.CurrentKey = 1;
			// The key is padded by KeyStr to 8 characters. If m_Tag is "05", m_Monat "03" and
			// m_Jahr "2024", the result is "05.03.24". A miss gives an empty string.
			if (m_recTRN.FindFirst(KeyStr(cTRN, 8), 8))
			{
				cDatum = m_recTRN.m_Tag + "." + m_recTRN.m_Monat + "." + Right( m_recTRN.m_Jahr, 2);
			}
			else
			{
				cDatum = "";
			}
			return cDatum;
		}
	}
}
