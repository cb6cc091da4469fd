/*
 * Declares a COM-visible dual interface with only methods, some taking a string and returning an
 * int or string, the rest grouped by suffix under Source, Enable, OnValidate, OnChange and OnClick
 * names.
 */
using System;
using System.Web;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using craftsMgt.Database;
using craftsBase.Interfaces;

namespace dalririo.translated
{
	/// <summary>
	/// The Guid and member order together fix the COM contract, so existing clients depend on both
	/// staying unchanged.
	/// </summary>
	[Guid("7435426D-10C0-4B3A-9CA3-BF800004B020")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface Ifm000113_code
	{
		void UpdateSubform();
		void BadPassword();
		int MakeLogCheck1(string cPass);
		string MakeLogCheck2(string cPass);
		string MakeWebKey(string bsName);
		void OnSelect_Page1001();
		dynamic Source_Page1001_C2001();
		bool Enable_Page1001_C2001();
		void OnValidate_Page1001_C2001();
		void OnChange_Page1001_C2001();
		dynamic Source_Page1001_C2002();
		bool Enable_Page1001_C2002();
		void OnValidate_Page1001_C2002();
		dynamic Source_Page1001_C2003();
		bool Enable_Page1001_C2003();
		void OnValidate_Page1001_C2003();
		dynamic Source_Page1001_C2004();
		void OnClick_Page1001_C2004();
		dynamic Source_Page1001_C2005();
		void OnClick_Page1001_C2005();
	}
}
