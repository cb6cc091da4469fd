/*
 * Declares a dual COM interface for a WebView form that exposes its input record, a scope number
 * and a processed flag as read-write properties.
 */
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004BB90")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000086_code
    {
        ITempInput recInput {
            get;
            set;
        }
        /// <summary>
        /// m_Scope and m_InputProcessed are both read-write over COM, so callers outside the form
        /// can change this state as well as the form itself.
        /// </summary>
        int m_Scope {
            get;
            set;
        }
        bool m_InputProcessed {
            get;
            set;
        }

        void OnAfterInit();

        void UpdateSubform();

        bool OnWebViewReady();

        string GetUrl();

        /// form::OnSelect Page1001
        void OnSelect_Page1001();

        /// Source Page1001::Label
        object Source_Page1001_C2001();

        /// Source Page1001::Label2
        object Source_Page1001_C2002();

        /// OnClick Page1001::Label2
        void OnClick_Page1001_C2002();

        /// Source Page1001::Label6
        object Source_Page1001_C2003();

        /// OnClick Page1001::Label6
        void OnClick_Page1001_C2003();
    }
}
