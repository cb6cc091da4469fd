/*
 * Holds the state for one step of module fm000052: a success flag, an IBelege reference m_Vorlauf,
 * an IAdressen record m_Kunde and an IBelege record m_Projekt. The constructor stores the owning
 * module and sets defaults: the flag is false, m_Vorlauf is null, and the other two get new record
 * objects from the base class factories. The finalizer clears all four again. Callers set and read
 * the public properties in between.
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

namespace dalririo.translated.fm000052_code_classes
{
	public class FM000058 : CVbsClass
	{
		
		public bool m_Success {get; set;}
		public craftsMgt.Database.IBelege m_Vorlauf {get; set;}
		public craftsMgt.Database.IAdressen m_Kunde {get; set;}
		public craftsMgt.Database.IBelege m_Projekt {get; set;}
		public int m_BelArt {get; set;}
		
		private fm000052_code __m_DalriRio;
		
		public FM000058(fm000052_code x_Module)
			: base(x_Module.BSH)
		{
			__m_DalriRio = x_Module;
			Class_Initialize();
		}
		
		~FM000058()
		{
			Class_Terminate();
			__m_DalriRio = null;
		}
		private void Class_Initialize()
		{
			m_Success = false;
			m_Vorlauf = null;
			m_Kunde = Create_Adressen();
			m_Projekt = Create_Belege();
		}
		
		private void Class_Terminate()
		{
			m_Success = false;
			m_Vorlauf = null;
			m_Kunde = null;
			m_Projekt = null;
		}
	}
}
