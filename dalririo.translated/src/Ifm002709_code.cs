/*
 * Declares the COM-facing contract of a form code object with only a toolbar page. Its helpers
 * return address, object and contract records for a key, return an IsaLongList, convert numbers to
 * text and test strings. Its member order fixes its vtable slots.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using craftsMgt.Database;
using craftsBase.Interfaces;
using craftsMgt;
using craftsBase;
using craftsMgt.saScriptLib;

namespace dalririo.translated
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("7435426D-10C0-4B3A-9CA3-BF800004BED0")]
    public interface Ifm002709_code
    {
        void UpdateSubform();

        void SearchDataToolbar();

        string GetStatusText();

        IAdressen luStandort(int mObjektId);

        IAdressen luKunde(int mObjektId);

        IWartungsObjekte luObjekt(int mObjektId);

        int OnSearchData(string szText);

        /// <summary>
        /// The list comes back as IsaLongList rather than as a plain array type.
        /// </summary>
        IsaLongList GetMarkedList();

        IWartungsVertraege luVertrag(int mVertragId);

        string GetTextFromDouble(double mDouble);

        string GetTextFromLong(int mLong);

        /// <summary>
        /// Unlike the other lu lookups, which take an int id, luMieter is keyed by a string.
        /// </summary>
        IAdressen luMieter(string MietNr);

        bool TestIsDate(string cToTest);

        //=== Controls auf der Page "Toolbar"

        void OnSelect_Toolbar();

        object Source_Toolbar_C2001();

        void OnChange_Toolbar_C2001();

        object Source_Toolbar_C2002();

        void OnValidate_Toolbar_C2002();

        object Source_Toolbar_C2004();

        void OnClick_Toolbar_C2004();

        object Source_Toolbar_C2003();

        void OnClick_Toolbar_C2003();
    }

}
