/*
 * Declares the COM-visible dual interface for a form's script hooks: initialization, search, the
 * Beleg grid handlers shared with other form interfaces, status text, and the Source, Enable and
 * event handlers of four toolbar buttons. Because the interface is dual, a client can bind to it
 * by dispatch name or by vtable slot. The fixed GUID and the member order together form the
 * contract, and inserting or reordering members shifts the slots seen by early-bound callers.
 */
using craftsBase.Interfaces;
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    // Locale-spezifische Formfunktionen
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B640")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000073_code
    {
        void OnAfterInit();

        void SearchDataRequested();

        /// <summary>
        /// The signature matches IsBelegArtRelevant in the other form interfaces, so callers can
        /// pass bsBa to any of them in the same way.
        /// </summary>
        bool IsBelegArtRelevant(string bsBa);

        string CalcUserCol_BelegGrid(object oCtl, int nColID);

        void BelegGrid_Journal(object oGrid);

        void BelegExport_XML(object oVorlauf);

        void BelegImport_XML(object oVorlauf);

        bool OnKontext_BelegGridEx(object oGrid);

        void BelegStatusVerbuchtReset(object oGrid);

        void BelegStatusVerbuchtSet(object oGrid);

        bool OnValidateBelegGrid(object recGrid);

        string GetStatusText();

        bool SelectDataKey(int nKey, bool bGoCurrent);

        int OnSearchData(string szText);

        /// Source_Toolbar::Button1
        object Source_Toolbar_C2001();

        /// Enable_Toolbar::Button1
        bool Enable_Toolbar_C2001();

        /// OnChange_Toolbar::Button1
        void OnChange_Toolbar_C2001();

        /// Source_Toolbar::Button2
        object Source_Toolbar_C2002();

        /// OnValidate_Toolbar::Button2
        void OnValidate_Toolbar_C2002();

        /// Source_Toolbar::Button3
        object Source_Toolbar_C2003();

        /// OnClick_Toolbar::Button3
        void OnClick_Toolbar_C2003();


        /// Source_Toolbar::Button4
        object Source_Toolbar_C2004();

        /// Enable_Toolbar::Button4
        bool Enable_Toolbar_C2004();

        /// OnClick_Toolbar::Button4
        void OnClick_Toolbar_C2004();
    }
}
