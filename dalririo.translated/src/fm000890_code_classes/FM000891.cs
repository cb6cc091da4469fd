/*
 * Carries values inside module fm000890: an ItmpVert record, an amount, a customer string and a
 * success flag. All four start empty, zero or false at construction, and the finalizer resets them
 * to the same values. Callers set and read them through the public properties.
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

namespace dalririo.translated.fm000890_code_classes
{
	public class FM000891 : CVbsClass
	{
		
		public craftsMgt.Database.ItmpVert m_Tmp {get; set;}
		public double m_Betrag {get; set;}
		public string m_Kunde {get; set;}
		public bool m_Success {get; set;}
		
		private fm000890_code __m_DalriRio;
		
		public FM000891(fm000890_code x_Module)
			: base(x_Module.BSH)
		{
			__m_DalriRio = x_Module;
			Class_Initialize();
		}
		
		~FM000891()
		{
			Class_Terminate();
			__m_DalriRio = null;
		}
		private void Class_Initialize()
		{
			// No ItmpVert is created here; m_Tmp stays null until a caller assigns one.
			m_Tmp = null;
			m_Betrag = 0.0;
			m_Kunde = "";
			m_Success = false;
		}
		
		private void Class_Terminate()
		{
			m_Tmp = null;
			m_Betrag = 0.0;
			m_Kunde = "";
			m_Success = false;
		}
	}
}
