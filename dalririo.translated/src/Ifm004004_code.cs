/*
 * Declares a dual COM interface for a code object holding a document key, a modal flag, a toolbar
 * subform, an IBelRaum record and an icon path string, plus two bool-returning builder functions
 * and the toolbar select and source members.
 */
using craftsBase.Interfaces;
using craftsMgt.Database;
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;


namespace dalririo.translated
{
    #region Interfaces

    [ComVisible(true),
     Guid("7435426D-10C0-4B3A-9CA3-BF800004B290"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm004004_code
    {
        #region Properties
        string mBelegKey { get; set; }
        bool bModal { get; set; }
        ICraftsSubForm Toolbar { get; set; }
        IBelRaum recBR { get; set; }
        string iconPath { get; set; }
        #endregion

        #region Funktionen
        /// <summary>
        /// Both builders take the room string and report success as a bool; ErrichteTeil also takes
        /// a part string alongside it.
        /// </summary>
        bool ErrichteRaum(string pRaum);
        bool ErrichteTeil(string pRaum, string pTeil);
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
