/*
 * Declares the COM-visible dual interface that fm000100_code implements, so COM clients and
 * late-bound script calls reach the form's events, grid hooks and toolbar handlers under one fixed
 * GUID.
 */
using System.Runtime.InteropServices;
using craftsBase.Interfaces;

namespace dalririo.translated {
    /// <summary>
    /// ComVisible, the fixed GUID and InterfaceIsDual together let COM callers bind to these
    /// members through the vtable as well as by name through IDispatch.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("51231ED3-A9E0-4752-806F-47BAA65DC647")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000100_code {
        void DalriRioMain();
        int GetFormNo();
        void OnInit();
        void OnExit();
        void Grid_OnDblClk();
        void OnCmdAccept();
        string GetStatusText();
        bool Grid_OnDeleteRecord();
        bool Grid_OnInsertRecord();
        bool Grid_OnValidate();
        string Grid_CalcUserCol(saRecordLib.IsaGridRecord oCtl, int nColId);
        bool OnBeforeInitSubFormControl(string baseName, int nId);
        bool OnAfterInitSubFormControl(string baseName, int nId);
        void OnSelect_Toolbar();
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
        void OnValidate_Toolbar_C2002();
        ICraftsSubForm CreateSubFormByName(string bsName);
        string GetAutoDlgPages();
    }
}
