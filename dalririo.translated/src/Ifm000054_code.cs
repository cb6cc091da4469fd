/*
 * Declares a small COM-visible dual interface with four read/write properties: a modal flag, a
 * Toolbar object, search text and an IBankleitzahlen record. Its three Toolbar members have their
 * own slots, separate from the same-named members on the other interfaces.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000054_code
    {
        // Public properties
        bool bModal { get; set; }  // As Boolean
        craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }
        string mToSearch { get; set; }  // As String
        craftsMgt.Database.IBankleitzahlen recSearch { get; set; }

        // Public functions
        void OnSelect_Toolbar();
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
    }
}
