/*
 * Declares a dual COM interface for form code: two calls take an int and return a typed
 * IBelFormHeader, and the rest are status and toolbar members.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B1B0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000024_code
    {
        craftsMgt.Database.IBelFormHeader CreateNewForm(int nFormNoVorlage);
        string GetStatusText();
        craftsMgt.Database.IBelFormHeader AskCreateNewForm(int nFormNoFrom);
        void OnSelect_Toolbar();
        object Source_Toolbar_C2001();
        object Source_Toolbar_C2002();
        void OnValidate_Toolbar_C2002();
    }
}
