/*
 * Declares another COM-visible dual interface with one string property and methods whose object
 * parameters and dynamic results cross to COM callers as variants.
 */
using System;
using System.Web;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using craftsBase.Interfaces;

namespace dalririo.translated
{
	/// <summary>
	/// Members take vtable slots in declaration order, so reordering or inserting members shifts
	/// the slots that early-bound callers use.
	/// </summary>
	[Guid("7435426D-10C0-4B3A-9CA3-BF800004AEC0")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface Ifm000112_code
	{
		string iconPath { set; get; }

		void UpdateSubform();
		void CalcTempTableValues();
		bool CreateNewUser(object xDATA);
		bool CreateNewPassword(object mDATA);
		bool CreateNewWebPassword(object mDATA);
		string CalcUserCol_Page1001_C2001(object oCtl, int nColID);
		void OnSelect_Toolbar();
		dynamic Source_Toolbar_C2001();
		void OnChange_Toolbar_C2001();
		dynamic Source_Toolbar_C2002();
		void OnValidate_Toolbar_C2002();
		void OnSelect_Page1001();
		dynamic Source_Page1001_C2001();
		void OnValidate_Page1001_C2001();
		bool OnInsert_Page1001_C2001();
		bool OnDelete_Page1001_C2001();
	}
}
