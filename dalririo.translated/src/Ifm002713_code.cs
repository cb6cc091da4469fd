/*
 * Declares the COM dual interface for a form's code object that holds one recLookupFields record.
 * It offers lu* lookups that map a string or int key to an IAdressen, IWartungsObjekte,
 * IWartungsAnlagen or IWartungsMeldungen record, alongside search, key-selection and filter
 * helpers and toolbar control members. As with the other dual interfaces, member order fixes COM
 * slots.
 */
using craftsMgt.Database;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B7C0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm002713_code
    {
        // Properties converted from Dim declaration
        IWartungsAuftraege_Lookup recLookupFields { get; set; }

        // Methods converted from Sub procedures
        void UpdateSubform();
        void OnCmdFilter();
        void UpdateView();
        void SearchDataToolbar();

        // Methods converted from Function procedures
        string GetStatusText();
        /// <summary>
        /// luKunde and luMonteur take string keys and both return IAdressen, while luObjekt,
        /// luAnlage and luMeldung take int keys.
        /// </summary>
        IAdressen luKunde(string mDESTDEBNR);
        IAdressen luMonteur(string mAnnr);
        IWartungsObjekte luObjekt(int mIdent);
        int OnSearchData(string szText);
        IWartungsAnlagen luAnlage(int mIdent);
        /// <summary>
        /// SelectDataKey and SelectKeyAndOrder each take one flag and return bool; OnSearchData
        /// returns an int for its text rather than a record.
        /// </summary>
        bool SelectDataKey(bool bGoCurrent);
        IWartungsMeldungen luMeldung(int mIdent);
        bool SelectKeyAndOrder(bool bGoTop);
        string SelectFilterCombo(object oCombo);

        // Controls subprocedures
        void OnSelect_Toolbar();

        object Source_Toolbar_C2005();
        void OnChange_Toolbar_C2005();
        object Source_Toolbar_C2006();
        bool Enable_Toolbar_C2006();
        void OnValidate_Toolbar_C2006();
        object Source_Toolbar_C2007();
        bool Enable_Toolbar_C2007();
        void OnClick_Toolbar_C2007();
        object Source_Toolbar_C2004();
        bool Enable_Toolbar_C2004();
        void OnClick_Toolbar_C2004();
        /// <summary>
        /// C2005 and C2001 are the toolbar controls with OnChange_ handlers, and C2001 also has an
        /// Enable_.
        /// </summary>
        object Source_Toolbar_C2001();
        bool Enable_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();

        void OnValidate_Toolbar_C2002();

        object Source_Toolbar_C2003();
        void OnClick_Toolbar_C2003();
    }
}
