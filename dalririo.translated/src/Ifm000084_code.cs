/*
 * Declares a dual COM interface for a form with an icon path property, init and subform update
 * hooks, a computed grid column, and handlers for the Page1001 and toolbar controls.
 */
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    /// <summary>
    /// The GUID identifies this interface to COM clients, and changing it or reordering members
    /// breaks callers bound to the old layout.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B8D0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000084_code
    {
        string iconPath { get; set; }

        void OnAfterInit();

        void UpdateSubform();

        /// <summary>
        /// Takes the control and a column ID and returns a string, matching the CalcUserCol
        /// signature used in the other form interfaces.
        /// </summary>
        string CalcUserCol_Page1001_C2001(object oCtl, int nColID);

        /// form::OnSelect Page1001
        void OnSelect_Page1001();

        /// Source Page1001::Label
        object Source_Page1001_C2001();

        /// OnClick Page1001::Label
        void OnClick_Page1001_C2001();

        /// OnValidate Page1001::Label
        void OnValidate_Page1001_C2001();

        /// OnInsert Page1001::Label
        bool OnInsert_Page1001_C2001();

        /// OnDelete Page1001::Label
        bool OnDelete_Page1001_C2001();

        /// OnProperties Page1001::Label
        void OnProperties_Page1001_C2001();

        /// form::OnSelect Toolbar
        void OnSelect_Toolbar();

        /// Source Toolbar::lbSuche
        object Source_Toolbar_C2001();

        /// OnChange Toolbar::lbSuche
        void OnChange_Toolbar_C2001();

        /// Source Toolbar::lbFilter
        object Source_Toolbar_C2002();

        /// OnValidate Toolbar::lbFilter
        void OnValidate_Toolbar_C2002();
    }
}
