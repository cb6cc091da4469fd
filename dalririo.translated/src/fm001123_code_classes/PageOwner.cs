/*
 * Declares the page objects that the form module places in SubForm.UserData for Page1001 and
 * Page1002. Each holds its owning form module in Owner; their Init methods are empty.
 */
#pragma warning disable 1591

namespace dalririo.translated
{
	using craftsBase = global::craftsBase;
	using craftsMgt = global::craftsMgt;
	using saRecordLib = global::saRecordLib;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	namespace fm001123_code_classes
	{
		public partial class Page1001 : IPage1001
		{
			private fm001123_code Owner{get;}
			
			private void fm001123_code_Page1001_Init()
			{
			}
		}



		public partial class Page1002 : IPage1002
		{
			private fm001123_code Owner{get;}
			
			private void fm001123_code_Page1002_Init()
			{
			}
		}
	}
}
