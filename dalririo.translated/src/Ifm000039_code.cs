using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    /// <summary>
    /// Declares a dual COM interface with four read-write properties, one typed as an
    /// ICraftsSubForm and one as an IStammPosDimensionen record, plus init, status and toolbar
    /// members.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B9C0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000039_code
    {
        bool bModal { get; set; }
        craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }
        string mToSearch { get; set; }
        craftsMgt.Database.IStammPosDimensionen mRecSearch { get; set; }
        void OnAfterInit();
        void UpdateSubform();
        string GetStatusText();
        void OnSelect_Toolbar();
        object Source_Toolbar_C2001();
        /// <summary>
        /// C2001 pairs its Source with OnChange, while C2002 pairs its Source with OnValidate.
        /// </summary>
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
        void OnValidate_Toolbar_C2002();
    }
}
