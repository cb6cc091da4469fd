/*
 * Declares a dual COM interface with one output method that takes a form and a tree as untyped
 * objects plus a flag for including prices.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Interfaces;
using craftsMgt.Database;

namespace dalririo.translated
{
    #region Interfaces

    [ComVisible(true),
     Guid("7435426D-10C0-4B3A-9CA3-BF8000067980"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ionb2063out
    {
        #region Methods
        void Ausgabe(object oForm, object oBTree, bool fMitPreisen);
        #endregion
    }

    #endregion
}
