/*
 * Supplies page callbacks for module fm001123 in which both the subform update and the price
 * update refresh the controls of the module form's subform. The search handler is empty and
 * IsIdsForm reports false. The stored module reference is how both update methods reach the form.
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

namespace dalririo.translated.fm001123_code_classes
{
	public partial class Page1002 : CVbsClass
	{
		
		private fm001123_code __m_DalriRio;
		
		public Page1002(fm001123_code x_Module)
			: base(x_Module.BSH)
		{
			__m_DalriRio = x_Module;
			Class_Initialize();
		}
		
		~Page1002()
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
			__m_DalriRio.FORM.SubForm.UpdateControls();
		}
		
		public void UpdatePreis()
		{
			// Does the same refresh as OnUpdateSubform; no price is computed here.
			__m_DalriRio.FORM.SubForm.UpdateControls();
		}
		
		public void Handle_CmdSearch()
		{
		}
		
		public bool IsIdsForm()
		{
			return false;
		}
	}
}
