/*
 * Page object for module fm004000 whose OnUpdate does nothing and which reports itself as a global
 * page. Apart from storing the owning module, construction and finalization do no work.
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

namespace dalririo.translated.fm004000_code_classes
{
	public class NoAutoUpdatePage : CVbsClass
	{
		
		private fm004000_code __m_DalriRio;
		
		public NoAutoUpdatePage(fm004000_code x_Module)
			: base(x_Module.BSH)
		{
			__m_DalriRio = x_Module;
			Class_Initialize();
		}
		
		~NoAutoUpdatePage()
		{
			Class_Terminate();
			__m_DalriRio = null;
		}
		private void Class_Initialize()
		{
		}
		
		private void Class_Terminate()
		{
		}
		
		public void OnUpdate()
		{
		}
		
		public bool IsGlobalPage()
		{
			// Always true, so callers treat this page as global.
			return true;
		}
	}
}
