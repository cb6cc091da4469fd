/*
 * Declares a COM-visible dual interface with no properties and six parameterless methods. Only the
 * two Source_ methods return a value, as object, and the rest are void.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B800")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000056_code
    {
        // Public functions
        void OnCmdRecordZoom();
        void OnSelect_Toolbar();
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
        void OnValidate_Toolbar_C2002();
    }
}
