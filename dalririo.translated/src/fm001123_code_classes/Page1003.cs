/*
 * Page callbacks for module fm001123 that do nothing. The update and search handlers are empty,
 * and IsIdsForm returns false. Construction stores the owning module, and the initialize and
 * terminate steps are empty.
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

namespace dalririo.translated.fm001123_code_classes
{
	public class Page1003 : CVbsClass
	{
		
		private fm001123_code __m_DalriRio;
		
		public Page1003(fm001123_code x_Module)
			: base(x_Module.BSH)
		{
			__m_DalriRio = x_Module;
			Class_Initialize();
		}
		
		~Page1003()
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
		
		public void OnUpdateSubform()
		{
		}
		
		public void Handle_CmdSearch()
		{
		}
		
		public bool IsIdsForm()
		{
			// A fixed false, so this page is not handled as an IdsForm.
			return false;
		}
	}
}
