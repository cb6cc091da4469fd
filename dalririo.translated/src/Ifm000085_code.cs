/*
 * Declares a small dual COM interface for a form with init, subform update, a WebView-ready
 * callback and a menu page getter.
 */
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004BA30")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000085_code
    {
        void OnAfterInit();

        void UpdateSubform();

        bool OnWebViewReady();

        string GetMenuPage();

        /// form::OnSelect Page1001
        void OnSelect_Page1001();

        /// Source Page1001::Label
        object Source_Page1001_C2001();
    }
}
