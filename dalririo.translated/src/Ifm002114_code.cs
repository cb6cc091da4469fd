/*
 * Declares the COM-facing contract of one form's code object, which a host calls either by member
 * name or by vtable slot. The properties hold form state that the caller can both read and
 * replace: modality, the toolbar subform, a search text with its IKontenplan record, two key
 * filter strings and the SKR map settings. The methods fall into two groups. Helper calculations
 * return display strings, and per-control callbacks are named Prefix_Page_Control and grouped
 * under Page1001, Page1002, Page1003 and Toolbar. Only signatures are declared here, and every
 * behaviour comes from the implementing class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using craftsBase.Interfaces;
using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using craftsReport.Interfaces;

namespace dalririo.translated
{
    /// <summary>
    /// The fixed Guid gives the interface a stable COM identity. InterfaceIsDual publishes it for
    /// IDispatch calls by member name and for early-bound calls by vtable slot, whose order follows
    /// the declaration order here. Renaming a member breaks name-bound callers, and inserting,
    /// removing or reordering members shifts the slots that slot-bound callers rely on.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("7435426D-10C0-4B3A-9CA3-BF800004B320")]
    public interface Ifm002114_code
    {
        bool bModal { get; set;}

        ICraftsSubForm Toolbar { get; set;}

        string mToSearch { get; set;}

        /// <summary>
        /// Because the search record is typed as IKontenplan, callers see only that interface's
        /// members on it. It sits beside the plain search text held in mToSearch.
        /// </summary>
        IKontenplan mRecSearch { get; set;}

        string cKeyFilter { get; set;}

        string cCurrentKeyFilter { get; set;}

        string SkrTyp { get; set;}

        bool ShowSkrMap { get; set;}

        ISkrMap SkrMap { get; set;}

        void UpdateSubform();

        void LockupBank();

        void OnPropertiesKontoart();

        void OnPropertiesBilpos();

        void OnPropertiesKzPrj();

        void UstSchlPflegeLauf();

        void DoSearchData();

        void Mdi_KontenBlatt(string cTyp, string cKonto);

        string GetStatusText();

        /// <summary>
        /// The control is passed as object so that COM callers can hand over any control without a
        /// shared type. nColID selects the column, and the result comes back as text.
        /// </summary>
        string CalcUserCol_Page1001_C2001(object oCtl, int nColID);

        string CalcKontoArt(string cTyp, string cKzKasse, string cKzUst);

        string SelectFilterCombo(object oCtl);

        string FormatBLZ(string cBLZ);

        string CalcUserCol_Page1002_C2002(object oCtl, int nColID);

        string CalcBelegOffen(string cPrjNr, string cBelArt, string cBelNr);

        /// <summary>
        /// This returns bool, whereas OnSearchData in Ifm002700_code and Ifm002709_code returns
        /// int, so callers cannot handle the three the same way.
        /// </summary>
        bool OnSearchData(string mText);

        string CalcDestName(string cKonto);

        string CalcBilanzPos(string cTyp, string cKzKasse, string cBilKz, bool lPassiv);

        string CalcKzProjekt(int nKzPrj);

        bool KontoAufloesen();

        string GetJWKontoA(string mTyp, string mKonto, string mBilZeile);

        string SetJWKontoA(string cKontoParam);

        //=== Controls auf der Page Seite1

        string CalcUserCol_Page1001_C2002(object oCtl, int nColID);

        string CalcUserCol_Page1002_C2001(object oCtl, int nColID);

        void OnSelect_Page1001();

        object Source_Page1001_C2001();

        void OnValidate_Page1001_C2001();

        void OnChange_Page1001_C2001();

        bool OnInsert_Page1001_C2001();

        bool OnDelete_Page1001_C2001();

        object Source_Page1001_C2002();

        void OnValidate_Page1001_C2002();

        bool OnInsert_Page1001_C2002();

        bool OnDelete_Page1001_C2002();

        void OnSelect_Page1002();

        object Source_Page1002_C2001();

        void OnClick_Page1002_C2001();

        void OnValidate_Page1002_C2001();

        void OnChange_Page1002_C2001();

        bool OnInsert_Page1002_C2001();

        bool OnDelete_Page1002_C2001();

        object Source_Page1002_C2002();

        void OnClick_Page1002_C2002();

        void OnValidate_Page1002_C2002();

        bool OnInsert_Page1002_C2002();

        bool OnDelete_Page1002_C2002();

        bool RecFilter_Page1002_C2002();

        //=== Controls auf der Page Seite2

        void OnSelect_Page1003();

        object Source_Page1003_C2001();

        void OnValidate_Page1003_C2001();

        object Source_Page1003_C2002();

        void OnValidate_Page1003_C2002();

        object Source_Page1003_C2004();

        bool Enable_Page1003_C2004();

        void OnClick_Page1003_C2004();

        object Source_Page1003_C2011();

        bool Enable_Page1003_C2011();

        void OnClick_Page1003_C2011();

        object Source_Page1003_C2003();

        void OnValidate_Page1003_C2003();

        object Source_Page1003_C2005();

        bool Enable_Page1003_C2005();

        void OnClick_Page1003_C2005();

        object Source_Page1003_C2010();

        bool Enable_Page1003_C2010();

        void OnValidate_Page1003_C2010();

        object Source_Page1003_C2006();

        bool Enable_Page1003_C2006();

        void OnValidate_Page1003_C2006();

        object Source_Page1003_C2007();

        void OnValidate_Page1003_C2007();

        object Source_Page1003_C2009();

        bool Enable_Page1003_C2009();

        void OnClick_Page1003_C2009();

        object Source_Page1003_C2008();

        void OnValidate_Page1003_C2008();

        //=== Controls auf der Page "Toolbar"

        void OnSelect_Toolbar();

        object Source_Toolbar_C2003();

        void OnChange_Toolbar_C2003();

        object Source_Toolbar_C2001();

        void OnChange_Toolbar_C2001();

        object Source_Toolbar_C2002();

        void OnValidate_Toolbar_C2002();

        object Source_Toolbar_C2004();

        void OnClick_Toolbar_C2004();
    }

}
