/*
 * Declares a COM-visible dual interface of properties and handler methods, so COM clients can call
 * them either late-bound through dispatch or early-bound through the vtable.
 */
using System;
using System.Web;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using craftsBase.Interfaces;
using craftsMgt.Database;

namespace dalririo.translated
{
	/// <summary>
	/// The fixed Guid is the interface's COM identity, and clients registered against it stop
	/// resolving it if it changes.
	/// </summary>
	[Guid("7435426D-10C0-4B3A-9CA3-BF800004B470")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface Ifm000107_code
	{
		bool bModal { set; get; }

		ICraftsSubForm Toolbar { set; get; }

		string mToSearch { set; get; }

		IMengeneinheiten mRecSearch { set; get; }

		void UpdateSubform();
		string GetStatusText();
		string CalcUserCol_Page001_C2001(object oCtl, int nColID);
		void OnSelect_Toolbar();
		dynamic Source_Toolbar_C2001();
		void OnChange_Toolbar_C2001();
		dynamic Source_Toolbar_C2002();
		void OnValidate_Toolbar_C2002();
		void OnSelect_Page001();
		dynamic Source_Page001_C2001();
		void OnValidate_Page001_C2001();
		bool OnInsert_Page001_C2001();
	}
}
