/*
 * Declares the dual COM interface of a search frame. It exposes the toolbar subform, the search
 * text and a search record as read-write properties, alongside the toolbar handlers.
 */
using craftsBase.Interfaces;
using craftsMgt;
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    // Frame WebView Suche
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B350")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000080_code
    {
        ICraftsSubForm Toolbar { get; set; }
        /// <summary>
        /// The property is read-write, so COM clients can both set and read the search text through
        /// this interface.
        /// </summary>
        string mToSearch { get; set; }
        ItmpBelDisplay mRecSearch { get; set; }

        /// form::OnSelect Toolbar
        void OnSelect_Toolbar();

        /// Source Toolbar::lbSuche
        object Source_Toolbar_C2001();

        /// Enable Toolbar::lbSuche
        bool Enable_Toolbar_C2001();

        /// OnChange Toolbar::lbSuche
        void OnChange_Toolbar_C2001();

        /// Source Toolbar::lbFilter
        object Source_Toolbar_C2002();
    }
}
