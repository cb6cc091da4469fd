/*
 * Declares a dual COM interface with init and select handlers and Source getters for C2001 and
 * C2002, only C2001 having an OnChange.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B120")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000051_code
    {
        void OnAfterInit();
        void OnSelect_Toolbar();
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
    }
}
