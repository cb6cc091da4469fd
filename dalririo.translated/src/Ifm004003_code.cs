/*
 * Declares a dual COM interface for a code object holding a modal flag, a toolbar subform, a
 * document key string and an IBelBauabschnitte record, plus a toolbar select handler and two
 * toolbar source getters.
 */
using craftsBase.Interfaces;
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace dalririo.translated
{
    #region Interfaces

    /// <summary>
    /// Same member shape as Ifm004002_code except for the record property's type; the distinct Guid
    /// keeps the two interfaces apart for COM.
    /// </summary>
    [ComVisible(true),
     Guid("7435426D-10C0-4B3A-9CA3-BF800004B130"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm004003_code
    {
        #region Properties
        bool bModal { get; set; }
        ICraftsSubForm Toolbar { get; set; }
        string mBelegKey { get; set; }
        IBelBauabschnitte recBA { get; set; }
        #endregion

        #region Events
        #region Toolbar
        void OnSelect_Toolbar();
        object Source_Toolbar_C2001();
        object Source_Toolbar_C2002();
        #endregion
        #endregion
    }

    #endregion
}
