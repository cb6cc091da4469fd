/*
 * Declares a dual COM interface with one output method that takes a form and a tree as untyped
 * objects, price and invoice flags, a file extension and a tag name.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true),
     Guid("7435426D-10C0-4B3A-9CA3-BF8000059B50"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ion2011out
    {
        #region Methods
        void Ausgabe(object oForm, object oBTree, bool bPreise, bool bRechnung, string bsExtension, string bsLVTagName);
        #endregion
    }
}
