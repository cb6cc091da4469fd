/*
 * Declares the COM-facing contract of a small form code object with one page, Page1001, and a
 * toolbar. Its member order fixes its vtable slots.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using craftsMgt.saScriptLib;
using craftsMgt.Database;
using craftsBase.Interfaces;

namespace dalririo.translated
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("7435426D-10C0-4B3A-9CA3-BF800004B530")]
    public interface Ifm002702_code
    {
        void UpdateSubform();

        /// <summary>
        /// This takes and returns nothing, so any result it produces shows only through side
        /// effects on the implementing object.
        /// </summary>
        void TestDataPresent();

        string GetStatusText();

        string CalcUserCol_Page1001_C2001(object oCtl, int nColID);

        void OnSelect_Page1001();

        object Source_Page1001_C2001();

        bool Enable_Page1001_C2001();

        void OnValidate_Page1001_C2001();

        bool OnInsert_Page1001_C2001();

        bool OnDelete_Page1001_C2001();

        void OnSelect_Toolbar();

        object Source_Toolbar_C2001();

        void OnChange_Toolbar_C2001();

        object Source_Toolbar_C2002();

        void OnValidate_Toolbar_C2002();
    }

}
