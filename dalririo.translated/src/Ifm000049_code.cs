/*
 * Declares a dual COM interface of two toolbar pairs: C2001 with OnChange and C2002 with
 * OnValidate.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004BAF0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000049_code
    {
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
        void OnValidate_Toolbar_C2002();
    }
}
