/*
 * Declares a dual COM interface for a code object holding a toolbar subform and a document key
 * string, with a subform update method and the toolbar select handler and two source getters.
 */
using craftsBase.Interfaces;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using craftsMgt.Database;
using calriDex;

namespace dalririo.translated
{
    #region Interfaces

    [ComVisible(true),
     Guid("7435426D-10C0-4B3A-9CA3-BF800004B3F0"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm004005_code
    {
        #region Properties
        ICraftsSubForm Toolbar { get; set; }
        string mBelegKey { get; set; }
        #endregion

        #region Flurfunktionen (aus Klasse IFlurfunk)
        /// <summary>
        /// Takes no arguments, so whatever it works on must come from the implementing object's own
        /// state, such as mBelegKey.
        /// </summary>
        void UpdateSubform();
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
