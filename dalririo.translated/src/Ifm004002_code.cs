/*
 * Declares a dual COM interface for a code object holding a modal flag, a toolbar subform, a
 * document key string and an IBelAufmasse record, plus a toolbar select handler and two toolbar
 * source getters returning object.
 */
using craftsBase.Interfaces;
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    #region Interfaces

    /// <summary>
    /// The Guid is the identity registered COM clients bind to, so changing it detaches them from
    /// this interface.
    /// </summary>
    [ComVisible(true),
     Guid("7435426D-10C0-4B3A-9CA3-BF800004AFD0"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm004002_code
    {
        #region Properties
        bool bModal { get; set; }
        ICraftsSubForm Toolbar { get; set; }
        string mBelegKey { get; set; }
        IBelAufmasse recBelA { get; set; }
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
