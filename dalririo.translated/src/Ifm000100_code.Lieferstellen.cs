/*
 * Declares the dual COM interface for the Lieferstellen form, with a status text getter and
 * toolbar handlers for lbSuche and lbFilter.
 */
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    // Form Lieferstellen
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004AAD0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000100_code
    {
        /// <summary>
        /// Returns the status as a string, with the same signature as GetStatusText in the other
        /// form interfaces.
        /// </summary>
        string GetStatusText();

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
