/*
 * Declares a dual COM interface with one field-list call taking a drop flag and two toolbar
 * Source-handler pairs, C2001 and C2002.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B990")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000048_code
    {
        bool CreateFieldList(bool fDropExisting);
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
        void OnClick_Toolbar_C2002();
    }
}
