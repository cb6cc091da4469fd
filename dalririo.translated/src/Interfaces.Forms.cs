/*
 * Declares six COM-visible dual interfaces, each listing the members that a form code object
 * exposes to COM clients. Members fall into a few shared state properties, helper methods (status
 * text, lookups, computed grid columns, text load and save) and a long run of methods named by a
 * group or page plus a control identifier. In most groups an OnSelect_ method opens the group;
 * then each control has a Source_ method returning object, followed by whichever OnValidate_,
 * OnChange_, OnClick_, OnSetFocus_, OnKillFocus_, Enable_, OnInsert_, OnDelete_, OnProperties_ or
 * OnPrint_ methods that control needs. None of the interfaces extends another, so a client binds
 * to each one through its own interface ID and slot layout.
 */
namespace dalririo.translated
{
    using craftsBase.Interfaces;
    using craftsMgt.Database;
    using System.Runtime.InteropServices;

    #region Interface Ifm000064_code

    /// <summary>
    /// ComVisible(true) exports the interface to COM even where the assembly default hides types.
    /// The Guid fixes its interface ID, and InterfaceIsDual makes it callable both through vtable
    /// slots and by name through IDispatch. Each of the six Guids must stay distinct, and changing
    /// one cuts off any client built against the old ID.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B670")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000064_code
    {
        /// <summary>
        /// Each read-write property takes a getter slot and a setter slot in the vtable, in
        /// declaration order. Inserting, removing or reordering any member shifts every later slot
        /// and breaks early-bound clients, so new members belong at the end.
        /// </summary>
        bool bModal { get; set; }
        /// <summary>
        /// Toolbar and the other interface-typed properties cross COM as interface pointers of the
        /// craftsBase or craftsMgt types brought in by the using directives.
        /// </summary>
        ICraftsSubForm Toolbar { get; set; }
        /// <summary>
        /// mRecSearch is typed ILangtexte here but IRabWaGruppen in the next two interfaces, so a
        /// late-bound caller reaching it by name gets a different record type depending on the
        /// form.
        /// </summary>
        ILangtexte mRecSearch { get; set; }
        ILangtextzeilen lookupZeile { get; set; }
        /// <summary>
        /// string members use the default COM marshaling for strings, a BSTR, and a null string
        /// crosses as a null BSTR.
        /// </summary>
        string mToSearch { get; set; }
        int nBreite { get; set; }
        string iconPath { get; set; }
        /// <summary>
        /// UpdateSubform, with no parameters, is declared in all six interfaces, and so is
        /// GetStatusText.
        /// </summary>
        void UpdateSubform();
        void OnAfterInit();
        string GetStatusText();
        /// <summary>
        /// Here TextBoxSetup takes two int arguments, while Ifm000068_code declares it with int,
        /// bool and string; a caller must pass the shape of the interface it holds.
        /// </summary>
        string TextBoxSetup(int nCtlId, int nArt);
        void OnSelect_Page1001();
        /// <summary>
        /// Returns object, which crosses COM as a VARIANT, so the control value can be of whatever
        /// type the implementer supplies.
        /// </summary>
        object Source_Page1001_C2001();
        /// <summary>
        /// OnSetFocus_ and OnKillFocus_ form an enter and leave pair for the same control as the
        /// Source_ above them.
        /// </summary>
        void OnSetFocus_Page1001_C2001();
        void OnKillFocus_Page1001_C2001();
        void OnSelect_Toolbar();
        /// <summary>
        /// Each control method shares its control suffix with the Source_ method just before it:
        /// C2001 pairs with OnChange_, C2002 with OnValidate_.
        /// </summary>
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
        void OnValidate_Toolbar_C2002();
        /// <summary>
        /// Page1002 repeats the Page1001 layout for its own C2001 control.
        /// </summary>
        void OnSelect_Page1002();
        object Source_Page1002_C2001();
        void OnSetFocus_Page1002_C2001();
        void OnKillFocus_Page1002_C2001();
    }

    #endregion

    #region Interface Ifm000065_code

    /// <summary>
    /// Same export attributes as above, with its own interface ID.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B7D0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000065_code
    {
        bool bModal { get; set; }
        ICraftsSubForm Toolbar { get; set; }
        string mToSearch { get; set; }
        /// <summary>
        /// mRecSearch follows mToSearch here, the reverse of Ifm000064_code, so the property slots
        /// of the two interfaces differ in order as well as in type.
        /// </summary>
        IRabWaGruppen mRecSearch { get; set; }
        void UpdateSubform();
        string GetStatusText();
        /// <summary>
        /// Takes the control as object and a column ID as int, and returns the column's text as a
        /// string.
        /// </summary>
        string CalcUserCol_Page1001_C2001(object oCtl, int nColID);
        void OnSelect_Page1001();
        object Source_Page1001_C2001();
        void OnValidate_Page1001_C2001();
        /// <summary>
        /// OnInsert_ and OnDelete_ return bool, which COM interop marshals as VARIANT_BOOL by
        /// default on these interfaces.
        /// </summary>
        bool OnInsert_Page1001_C2001();
        bool OnDelete_Page1001_C2001();
        void OnSelect_Toolbar();
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
        void OnValidate_Toolbar_C2002();
    }

    #endregion

    #region Interface Ifm000067_code

    /// <summary>
    /// Members match Ifm000065_code one for one except for CalcRabatt, inserted after
    /// GetStatusText. That shifts every later slot by one, so the two interfaces don't share a
    /// layout despite their shared names.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004BA90")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000067_code
    {
        bool bModal { get; set; }
        ICraftsSubForm Toolbar { get; set; }
        string mToSearch { get; set; }
        IRabWaGruppen mRecSearch { get; set; }
        void UpdateSubform();
        string GetStatusText();
        /// <summary>
        /// Takes a record as object and returns a double.
        /// </summary>
        double CalcRabatt(object oRec);
        string CalcUserCol_Page1001_C2001(object oCtl, int nColID);
        void OnSelect_Page1001();
        object Source_Page1001_C2001();
        void OnValidate_Page1001_C2001();
        bool OnInsert_Page1001_C2001();
        bool OnDelete_Page1001_C2001();
        void OnSelect_Toolbar();
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
        void OnValidate_Toolbar_C2002();
    }

    #endregion

    #region Interface Ifm000068_code

    /// <summary>
    /// The widest interface here: state properties, lookup and text helpers, then method groups for
    /// numbered pages and for Toolbar, Merkliste, Dimensionen and OMD.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004BBF0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000068_code
    {
        /// <summary>
        /// This interface has no bModal or Toolbar property; its state is a bool flag, three
        /// doubles and an ILagerbewegungen record.
        /// </summary>
        bool bIAmGlobal { get; set; }
        double mLagerMenge { get; set; }
        double mLagerEK { get; set; }
        double mLagerPE { get; set; }
        /// <summary>
        /// recLuLastEk crosses COM as an interface pointer, and clients can both read and replace
        /// it.
        /// </summary>
        ILagerbewegungen recLuLastEk { get; set; }
        void UpdateSubform();
        void MarkColumnsByDataKey();
        void OnAfterInit();
        void GoToArtikelOnline();
        void OnCmdDlgOptions();
        void SearchDataRequested();
        /// <summary>
        /// Takes the record as object, the input column as int and the typed text as string.
        /// </summary>
        void OnValidateLagerbewegungen(object mRec, int InputCol, string InputText);
        void OnCmdAddToList();
        void OmdWebView_HandleUpdate();
        void OmdWebView_HandleNeedContent();
        void OmdWebView_HandleShowMenu();
        string GetStatusText();
        /// <summary>
        /// Takes search text and returns an int; Ifm000071_code and Ifm000072_code declare the same
        /// signature.
        /// </summary>
        int OnSearchData(string szText);
        /// <summary>
        /// Each Select...Combo method here takes a combo control as object and returns a string.
        /// </summary>
        string SelectKzPreisCombo(object oCombo);
        string SelectPeCombo(object oCombo);
        string SelectArtDimCombo(object oCombo);
        string SelectMwstCombo(object oCombo);
        string SelectKzDrkCombo(object oCombo);
        string CalcUserCol_Page1004_C2001(object oCtl, int nColID);
        string SelectAufschlagMat(object oCombo);
        string SelectAufschlagLohn(object oCombo);
        /// <summary>
        /// The lu methods take string keys and return one typed record interface; luPreis, luPreisM
        /// and luPreisL return a double instead.
        /// </summary>
        INichteisen luNe(string cArt);
        string CalcUserCol_Page1003_C2001(object oCtl, int nColID);
        IStammpositionen luZube(string cRefLkz, string cRefArtnr);
        string CalcUserCol_Page1005_C2001(object oCtl, int nColID);
        string GetLangtext();
        string GetLangtextR();
        /// <summary>
        /// The setters return bool while the getters return string; GetLangtext pairs with
        /// SetLangtext and GetLangtextR with SetLangtextR.
        /// </summary>
        bool SetLangtext(string cText);
        bool SetLangtextR(string cText);
        string GetDimensionstext();
        string GetAlternativenKey(object Rec);
        string CalcDlgPages();
        bool ChangeToArtNr(string cLkz, string cArtnr);
        /// <summary>
        /// Parameter list differs from the TextBoxSetup of Ifm000064_code: int, bool and string
        /// here.
        /// </summary>
        string TextBoxSetup(int nCtlId, bool bPrivat, string cText);
        string CalcUserCol_Page1009_C2001(object oCtl, int nColID);
        double luPreis(string cLkz, string cArtnr);
        /// <summary>
        /// luBeleg takes three string keys and returns an IBelege record.
        /// </summary>
        IBelege luBeleg(string cPrjNr, string cBelArt, string cBelNr);
        double luPreisM(string cLkz, string cArtnr);
        double luPreisL(string cLkz, string cArtnr);
        /// <summary>
        /// Takes an int and returns a string; GetKGLohn has the same shape.
        /// </summary>
        string GetKGMat(int mNr);
        string GetKGLohn(int mNr);
        double CalcMLohnStd(object rTeil);
        /// <summary>
        /// Takes a control ID and a URI string and returns a string.
        /// </summary>
        string UpdateWebViewControl(int nId, string bsUri);
        string CalcUserCol_Page1010_C2001(object oCtl, int nColID);
        string CalcUserCol_Page1008_C2001(object oCtl, int nColID);
        string CalcUserCol_Merkliste_C2001(object oCtl, int nColID);
        string CalcUserCol_Dimensionen_C2001(object oCtl, int nColID);
        /// <summary>
        /// GetTextToShow and SaveTextToShow form a read and write pair, and the save returns bool.
        /// </summary>
        string GetTextToShow();
        bool SaveTextToShow(string bsText);
        /// <summary>
        /// Page1001 control methods follow declaration order rather than control number (C2026
        /// precedes C2007), and that order is what fixes their slots.
        /// </summary>
        void OnSelect_Page1001();
        object Source_Page1001_C2001();
        void OnValidate_Page1001_C2001();
        object Source_Page1001_C2002();
        void OnValidate_Page1001_C2002();
        object Source_Page1001_C2026();
        /// <summary>
        /// Enable_ returns bool and sits between Source_ and OnClick_ for C2026. The same trio
        /// recurs for C2023, with OnChange_ in place of OnClick_.
        /// </summary>
        bool Enable_Page1001_C2026();
        void OnClick_Page1001_C2026();
        object Source_Page1001_C2007();
        void OnValidate_Page1001_C2007();
        object Source_Page1001_C2008();
        void OnValidate_Page1001_C2008();
        object Source_Page1001_C2009();
        void OnValidate_Page1001_C2009();
        object Source_Page1001_C2010();
        void OnValidate_Page1001_C2010();
        object Source_Page1001_C2003();
        void OnValidate_Page1001_C2003();
        object Source_Page1001_C2004();
        void OnValidate_Page1001_C2004();
        object Source_Page1001_C2017();
        void OnClick_Page1001_C2017();
        object Source_Page1001_C2005();
        void OnValidate_Page1001_C2005();
        object Source_Page1001_C2016();
        void OnClick_Page1001_C2016();
        object Source_Page1001_C2018();
        void OnValidate_Page1001_C2018();
        object Source_Page1001_C2022();
        void OnClick_Page1001_C2022();
        object Source_Page1001_C2011();
        void OnChange_Page1001_C2011();
        object Source_Page1001_C2012();
        void OnValidate_Page1001_C2012();
        object Source_Page1001_C2013();
        void OnValidate_Page1001_C2013();
        object Source_Page1001_C2014();
        void OnChange_Page1001_C2014();
        object Source_Page1001_C2015();
        void OnValidate_Page1001_C2015();
        object Source_Page1001_C2023();
        bool Enable_Page1001_C2023();
        void OnChange_Page1001_C2023();
        object Source_Page1001_C2019();
        void OnClick_Page1001_C2019();
        object Source_Page1001_C2020();
        void OnClick_Page1001_C2020();
        object Source_Page1001_C2021();
        void OnValidate_Page1001_C2021();
        object Source_Page1001_C2024();
        void OnChange_Page1001_C2024();
        object Source_Page1001_C2025();
        void OnChange_Page1001_C2025();
        object Source_Page1001_C2006();
        void OnValidate_Page1001_C2006();
        /// <summary>
        /// Toolbar order here is C2001 with OnChange_, C2004 and C2005 with OnClick_, C2002 with
        /// OnValidate_ and C2003 with OnClick_.
        /// </summary>
        void OnSelect_Toolbar();
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2004();
        void OnClick_Toolbar_C2004();
        object Source_Toolbar_C2005();
        void OnClick_Toolbar_C2005();
        object Source_Toolbar_C2002();
        void OnValidate_Toolbar_C2002();
        object Source_Toolbar_C2003();
        void OnClick_Toolbar_C2003();
        /// <summary>
        /// In Page1002 each Source_ pairs with exactly one OnValidate_, OnClick_ or OnChange_
        /// method.
        /// </summary>
        void OnSelect_Page1002();
        object Source_Page1002_C2001();
        void OnValidate_Page1002_C2001();
        object Source_Page1002_C2002();
        void OnClick_Page1002_C2002();
        object Source_Page1002_C2003();
        void OnChange_Page1002_C2003();
        object Source_Page1002_C2004();
        void OnValidate_Page1002_C2004();
        object Source_Page1002_C2005();
        void OnValidate_Page1002_C2005();
        object Source_Page1002_C2006();
        void OnValidate_Page1002_C2006();
        object Source_Page1002_C2007();
        void OnValidate_Page1002_C2007();
        object Source_Page1002_C2008();
        void OnValidate_Page1002_C2008();
        object Source_Page1002_C2009();
        void OnValidate_Page1002_C2009();
        object Source_Page1002_C2010();
        void OnValidate_Page1002_C2010();
        object Source_Page1002_C2011();
        void OnValidate_Page1002_C2011();
        object Source_Page1002_C2036();
        void OnValidate_Page1002_C2036();
        object Source_Page1002_C2028();
        void OnValidate_Page1002_C2028();
        object Source_Page1002_C2012();
        void OnValidate_Page1002_C2012();
        object Source_Page1002_C2013();
        void OnValidate_Page1002_C2013();
        object Source_Page1002_C2014();
        void OnClick_Page1002_C2014();
        object Source_Page1002_C2015();
        void OnValidate_Page1002_C2015();
        object Source_Page1002_C2035();
        void OnClick_Page1002_C2035();
        object Source_Page1002_C2021();
        void OnClick_Page1002_C2021();
        object Source_Page1002_C2016();
        void OnValidate_Page1002_C2016();
        object Source_Page1002_C2029();
        void OnValidate_Page1002_C2029();
        object Source_Page1002_C2031();
        void OnValidate_Page1002_C2031();
        object Source_Page1002_C2030();
        void OnClick_Page1002_C2030();
        object Source_Page1002_C2018();
        void OnValidate_Page1002_C2018();
        object Source_Page1002_C2019();
        void OnValidate_Page1002_C2019();
        object Source_Page1002_C2020();
        void OnValidate_Page1002_C2020();
        object Source_Page1002_C2022();
        void OnClick_Page1002_C2022();
        object Source_Page1002_C2023();
        void OnValidate_Page1002_C2023();
        object Source_Page1002_C2032();
        void OnValidate_Page1002_C2032();
        object Source_Page1002_C2033();
        void OnValidate_Page1002_C2033();
        object Source_Page1002_C2034();
        void OnClick_Page1002_C2034();
        object Source_Page1002_C2025();
        void OnValidate_Page1002_C2025();
        object Source_Page1002_C2026();
        void OnValidate_Page1002_C2026();
        object Source_Page1002_C2027();
        void OnValidate_Page1002_C2027();
        /// <summary>
        /// Grid-style groups such as Page1003 carry OnInsert_ and OnDelete_, each returning bool.
        /// </summary>
        void OnSelect_Page1003();
        object Source_Page1003_C2001();
        void OnValidate_Page1003_C2001();
        bool OnInsert_Page1003_C2001();
        bool OnDelete_Page1003_C2001();
        /// <summary>
        /// The Page1004 grid adds OnClick_ besides validate, insert and delete.
        /// </summary>
        void OnSelect_Page1004();
        object Source_Page1004_C2001();
        void OnClick_Page1004_C2001();
        void OnValidate_Page1004_C2001();
        bool OnInsert_Page1004_C2001();
        bool OnDelete_Page1004_C2001();
        void OnSelect_Page1005();
        object Source_Page1005_C2001();
        void OnValidate_Page1005_C2001();
        bool OnInsert_Page1005_C2001();
        bool OnDelete_Page1005_C2001();
        /// <summary>
        /// The Page1005 grid also takes OnProperties_.
        /// </summary>
        void OnProperties_Page1005_C2001();
        object Source_Page1005_C2012();
        void OnClick_Page1005_C2012();
        object Source_Page1005_C2013();
        void OnClick_Page1005_C2013();
        object Source_Page1005_C2008();
        void OnValidate_Page1005_C2008();
        object Source_Page1005_C2009();
        void OnValidate_Page1005_C2009();
        object Source_Page1005_C2010();
        void OnValidate_Page1005_C2010();
        object Source_Page1005_C2011();
        void OnValidate_Page1005_C2011();
        object Source_Page1005_C2002();
        void OnValidate_Page1005_C2002();
        object Source_Page1005_C2005();
        void OnValidate_Page1005_C2005();
        object Source_Page1005_C2003();
        void OnValidate_Page1005_C2003();
        object Source_Page1005_C2004();
        void OnValidate_Page1005_C2004();
        object Source_Page1005_C2006();
        void OnValidate_Page1005_C2006();
        object Source_Page1005_C2007();
        void OnValidate_Page1005_C2007();
        /// <summary>
        /// C2014 of Page1005 declares only a Source_ method, as does C2016 of Page1006.
        /// </summary>
        object Source_Page1005_C2014();
        /// <summary>
        /// Page1006 uses OnChange_ for C2008 and Enable_ plus OnClick_ for C2014; its other
        /// controls, apart from C2016, use OnValidate_.
        /// </summary>
        void OnSelect_Page1006();
        object Source_Page1006_C2001();
        void OnValidate_Page1006_C2001();
        object Source_Page1006_C2003();
        void OnValidate_Page1006_C2003();
        object Source_Page1006_C2004();
        void OnValidate_Page1006_C2004();
        object Source_Page1006_C2005();
        void OnValidate_Page1006_C2005();
        object Source_Page1006_C2014();
        bool Enable_Page1006_C2014();
        void OnClick_Page1006_C2014();
        object Source_Page1006_C2009();
        void OnValidate_Page1006_C2009();
        object Source_Page1006_C2010();
        void OnValidate_Page1006_C2010();
        object Source_Page1006_C2002();
        void OnValidate_Page1006_C2002();
        object Source_Page1006_C2006();
        void OnValidate_Page1006_C2006();
        object Source_Page1006_C2007();
        void OnValidate_Page1006_C2007();
        object Source_Page1006_C2008();
        void OnChange_Page1006_C2008();
        object Source_Page1006_C2011();
        void OnValidate_Page1006_C2011();
        object Source_Page1006_C2012();
        void OnValidate_Page1006_C2012();
        object Source_Page1006_C2015();
        void OnValidate_Page1006_C2015();
        object Source_Page1006_C2016();
        /// <summary>
        /// Page1007 mixes Enable_ checks with OnValidate_, OnClick_ and focus methods; C2004 and
        /// C2005 both have OnSetFocus_ and OnKillFocus_.
        /// </summary>
        void OnSelect_Page1007();
        object Source_Page1007_C2001();
        void OnValidate_Page1007_C2001();
        object Source_Page1007_C2002();
        bool Enable_Page1007_C2002();
        void OnValidate_Page1007_C2002();
        object Source_Page1007_C2006();
        void OnClick_Page1007_C2006();
        object Source_Page1007_C2004();
        void OnSetFocus_Page1007_C2004();
        void OnKillFocus_Page1007_C2004();
        object Source_Page1007_C2005();
        bool Enable_Page1007_C2005();
        void OnSetFocus_Page1007_C2005();
        void OnKillFocus_Page1007_C2005();
        object Source_Page1007_C2007();
        void OnClick_Page1007_C2007();
        object Source_Page1007_C2003();
        bool Enable_Page1007_C2003();
        void OnClick_Page1007_C2003();
        /// <summary>
        /// Page1008 declares Source_ for C2002 ahead of C2001 and gives C2001 the fullest grid set
        /// here, including OnColumnChange_.
        /// </summary>
        void OnSelect_Page1008();
        object Source_Page1008_C2002();
        object Source_Page1008_C2001();
        void OnSetFocus_Page1008_C2001();
        void OnKillFocus_Page1008_C2001();
        void OnValidate_Page1008_C2001();
        void OnColumnChange_Page1008_C2001();
        bool OnInsert_Page1008_C2001();
        bool OnDelete_Page1008_C2001();
        /// <summary>
        /// Page1009 and Page1010 share one shape: Source_, OnClick_, OnInsert_ and OnDelete_ on
        /// C2001.
        /// </summary>
        void OnSelect_Page1009();
        object Source_Page1009_C2001();
        void OnClick_Page1009_C2001();
        bool OnInsert_Page1009_C2001();
        bool OnDelete_Page1009_C2001();
        void OnSelect_Page1010();
        object Source_Page1010_C2001();
        void OnClick_Page1010_C2001();
        bool OnInsert_Page1010_C2001();
        bool OnDelete_Page1010_C2001();
        /// <summary>
        /// Page1012 alternates OnValidate_ and OnClick_ controls, with an Enable_ check on C2008.
        /// </summary>
        void OnSelect_Page1012();
        object Source_Page1012_C2005();
        void OnValidate_Page1012_C2005();
        object Source_Page1012_C2006();
        void OnClick_Page1012_C2006();
        object Source_Page1012_C2002();
        void OnValidate_Page1012_C2002();
        object Source_Page1012_C2001();
        void OnClick_Page1012_C2001();
        object Source_Page1012_C2007();
        void OnValidate_Page1012_C2007();
        object Source_Page1012_C2008();
        bool Enable_Page1012_C2008();
        void OnClick_Page1012_C2008();
        object Source_Page1012_C2003();
        void OnValidate_Page1012_C2003();
        object Source_Page1012_C2004();
        void OnValidate_Page1012_C2004();
        /// <summary>
        /// Merkliste and Dimensionen are grids named by word rather than number; they pair by name
        /// with the CalcUserCol_Merkliste_C2001 and CalcUserCol_Dimensionen_C2001 methods declared
        /// above.
        /// </summary>
        void OnSelect_Merkliste();
        object Source_Merkliste_C2001();
        void OnClick_Merkliste_C2001();
        void OnValidate_Merkliste_C2001();
        bool OnInsert_Merkliste_C2001();
        bool OnDelete_Merkliste_C2001();
        void OnSelect_Dimensionen();
        object Source_Dimensionen_C2001();
        bool OnInsert_Dimensionen_C2001();
        bool OnDelete_Dimensionen_C2001();
        /// <summary>
        /// OMD declares two Source_ members and an OnClick_ for C2002 only; the OmdWebView_ methods
        /// declared earlier share its prefix.
        /// </summary>
        void OnSelect_OMD();
        object Source_OMD_C2001();
        object Source_OMD_C2002();
        void OnClick_OMD_C2002();
    }

    #endregion

    #region Interface Ifm000071_code

    /// <summary>
    /// Declares no properties; it opens with helper methods and then carries fifteen named method
    /// groups.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B380")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000071_code
    {
        void UpdateSubform();
        void MarkKeyColumn();
        void OnAfterInit();
        void SetupOfficePage();
        void SearchDataToolbar();
        /// <summary>
        /// The block from IsBelegArtRelevant through OnValidateBelegGrid reappears in
        /// Ifm000072_code with identical signatures and order, but at a different position, so the
        /// slots don't line up between the two interfaces.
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
        /// <summary>
        /// Takes a string and returns an IBelege record.
        /// </summary>
        IBelege NeuesProjektAnlegen(string paramKdNr);
        string GetStatusText();
        int OnSearchData(string szText);
        /// <summary>
        /// SaveBelegBemerkung returns bool and LoadBelegBemerkung returns the text; both take the
        /// record as object.
        /// </summary>
        bool SaveBelegBemerkung(object oVorlauf, string cText);
        string LoadBelegBemerkung(object oVorlauf);
        /// <summary>
        /// These CalcUserCol_ methods pair by name with the grid groups from Angebote to Lager;
        /// those for Page1017 and bestellt come further down.
        /// </summary>
        string CalcUserCol_Angebote_C2001(object oCtl, int nColID);
        string CalcUserCol_Auftrge_C2001(object oCtl, int nColID);
        string CalcUserCol_Lieferscheine_C2001(object oCtl, int nColID);
        string CalcUserCol_Materialscheine_C2001(object oCtl, int nColID);
        string CalcUserCol_Reserve_C2001(object oCtl, int nColID);
        string CalcUserCol_Rechnungen_C2001(object oCtl, int nColID);
        string CalcUserCol_Lager_C2001(object oCtl, int nColID);
        /// <summary>
        /// Takes a number as string and returns bool.
        /// </summary>
        bool ValidateKundenNr(string cNr);
        string SelectBauPhaCombo(object oCombo);
        string CalcDlgPageCollection();
        IStatusfelder luState(string cStateName, string cPrjNr);
        /// <summary>
        /// Takes the record as object and returns an int.
        /// </summary>
        int GetNextTrNummer(object rPrj);
        string CalcUserCol_Page1017_C2001(object oCtl, int nColID);
        IWartungsAnlagen luAnlage(int paramID);
        IWartungsObjekte luObjekt(int paramID);
        /// <summary>
        /// SelectDataKey here takes an int key and a bool, whereas Ifm000072_code declares it with
        /// the bool alone.
        /// </summary>
        bool SelectDataKey(int nKey, bool bGoCurrent);
        bool AuftragBearbeiten(int lRecno);
        string CalcUserCol_bestellt_C2001(object oCtl, int nColID);
        /// <summary>
        /// Each BelegGrid_On method takes a control ID as int and returns bool; OnInsert and
        /// OnDelete also take string arguments.
        /// </summary>
        bool BelegGrid_OnClick(int nId);
        bool BelegGrid_OnInsert(int nId, string bsArten, int nDefArt, string bsPermission);
        bool BelegGrid_OnDelete(int nId, string bsPermission);
        bool BelegGrid_OnProperties(int nId, bool bAll);
        /// <summary>
        /// Toolbar methods run C2004, C2001, C2002, C2003, the same sequence as in Ifm000072_code.
        /// </summary>
        void OnSelect_Toolbar();
        object Source_Toolbar_C2004();
        void OnClick_Toolbar_C2004();
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
        void OnValidate_Toolbar_C2002();
        object Source_Toolbar_C2003();
        void OnClick_Toolbar_C2003();
        /// <summary>
        /// Vorgaben controls mostly use OnValidate_, with OnChange_ on C2001 and OnClick_ on C2008,
        /// C2012 and C2013.
        /// </summary>
        void OnSelect_Vorgaben();
        object Source_Vorgaben_C2001();
        void OnChange_Vorgaben_C2001();
        object Source_Vorgaben_C2002();
        void OnValidate_Vorgaben_C2002();
        object Source_Vorgaben_C2003();
        void OnValidate_Vorgaben_C2003();
        object Source_Vorgaben_C2004();
        void OnValidate_Vorgaben_C2004();
        object Source_Vorgaben_C2005();
        void OnValidate_Vorgaben_C2005();
        object Source_Vorgaben_C2006();
        void OnValidate_Vorgaben_C2006();
        object Source_Vorgaben_C2007();
        void OnValidate_Vorgaben_C2007();
        object Source_Vorgaben_C2008();
        void OnClick_Vorgaben_C2008();
        object Source_Vorgaben_C2009();
        void OnValidate_Vorgaben_C2009();
        object Source_Vorgaben_C2010();
        void OnValidate_Vorgaben_C2010();
        object Source_Vorgaben_C2011();
        void OnValidate_Vorgaben_C2011();
        object Source_Vorgaben_C2012();
        void OnClick_Vorgaben_C2012();
        object Source_Vorgaben_C2013();
        void OnClick_Vorgaben_C2013();
        object Source_Vorgaben_C2014();
        void OnValidate_Vorgaben_C2014();
        /// <summary>
        /// In Kunde most controls declare only Source_; C2001 and C2015 add OnValidate_, C2002 adds
        /// OnClick_, and C2019 adds Enable_ and OnClick_.
        /// </summary>
        void OnSelect_Kunde();
        object Source_Kunde_C2001();
        void OnValidate_Kunde_C2001();
        object Source_Kunde_C2002();
        void OnClick_Kunde_C2002();
        object Source_Kunde_C2003();
        object Source_Kunde_C2004();
        object Source_Kunde_C2005();
        object Source_Kunde_C2006();
        object Source_Kunde_C2007();
        object Source_Kunde_C2008();
        object Source_Kunde_C2009();
        object Source_Kunde_C2010();
        object Source_Kunde_C2011();
        object Source_Kunde_C2012();
        object Source_Kunde_C2013();
        object Source_Kunde_C2014();
        object Source_Kunde_C2015();
        void OnValidate_Kunde_C2015();
        object Source_Kunde_C2016();
        object Source_Kunde_C2017();
        object Source_Kunde_C2018();
        object Source_Kunde_C2019();
        bool Enable_Kunde_C2019();
        void OnClick_Kunde_C2019();
        /// <summary>
        /// Bemerkung has a single control with focus enter and leave methods.
        /// </summary>
        void OnSelect_Bemerkung();
        object Source_Bemerkung_C2001();
        void OnSetFocus_Bemerkung_C2001();
        void OnKillFocus_Bemerkung_C2001();
        /// <summary>
        /// Angebote, Auftrge, Lieferscheine, Rechnungen, bestellt, Materialscheine and Reserve
        /// share one ten-member layout, from OnSelect_ through OnPrint_.
        /// </summary>
        void OnSelect_Angebote();
        object Source_Angebote_C2001();
        void OnClick_Angebote_C2001();
        void OnSetFocus_Angebote_C2001();
        void OnKillFocus_Angebote_C2001();
        void OnValidate_Angebote_C2001();
        bool OnInsert_Angebote_C2001();
        bool OnDelete_Angebote_C2001();
        void OnProperties_Angebote_C2001();
        void OnPrint_Angebote_C2001();
        void OnSelect_Auftrge();
        object Source_Auftrge_C2001();
        void OnClick_Auftrge_C2001();
        void OnSetFocus_Auftrge_C2001();
        void OnKillFocus_Auftrge_C2001();
        void OnValidate_Auftrge_C2001();
        bool OnInsert_Auftrge_C2001();
        bool OnDelete_Auftrge_C2001();
        void OnProperties_Auftrge_C2001();
        void OnPrint_Auftrge_C2001();
        void OnSelect_Lieferscheine();
        object Source_Lieferscheine_C2001();
        void OnClick_Lieferscheine_C2001();
        void OnSetFocus_Lieferscheine_C2001();
        void OnKillFocus_Lieferscheine_C2001();
        void OnValidate_Lieferscheine_C2001();
        bool OnInsert_Lieferscheine_C2001();
        bool OnDelete_Lieferscheine_C2001();
        void OnProperties_Lieferscheine_C2001();
        void OnPrint_Lieferscheine_C2001();
        void OnSelect_Rechnungen();
        object Source_Rechnungen_C2001();
        void OnClick_Rechnungen_C2001();
        void OnSetFocus_Rechnungen_C2001();
        void OnKillFocus_Rechnungen_C2001();
        void OnValidate_Rechnungen_C2001();
        bool OnInsert_Rechnungen_C2001();
        bool OnDelete_Rechnungen_C2001();
        void OnProperties_Rechnungen_C2001();
        void OnPrint_Rechnungen_C2001();
        /// <summary>
        /// Office follows a similar layout but adds OnChange_, ends with OnProperties_, and
        /// declares a second Source_ for C2002.
        /// </summary>
        void OnSelect_Office();
        object Source_Office_C2001();
        void OnClick_Office_C2001();
        void OnSetFocus_Office_C2001();
        void OnKillFocus_Office_C2001();
        void OnValidate_Office_C2001();
        void OnChange_Office_C2001();
        bool OnInsert_Office_C2001();
        bool OnDelete_Office_C2001();
        void OnProperties_Office_C2001();
        object Source_Office_C2002();
        /// <summary>
        /// The Service group consists of this single Source_ member.
        /// </summary>
        object Source_Service_C2001();
        void OnSelect_bestellt();
        object Source_bestellt_C2001();
        void OnClick_bestellt_C2001();
        void OnSetFocus_bestellt_C2001();
        void OnKillFocus_bestellt_C2001();
        void OnValidate_bestellt_C2001();
        bool OnInsert_bestellt_C2001();
        bool OnDelete_bestellt_C2001();
        void OnProperties_bestellt_C2001();
        void OnPrint_bestellt_C2001();
        void OnSelect_Materialscheine();
        object Source_Materialscheine_C2001();
        void OnClick_Materialscheine_C2001();
        void OnSetFocus_Materialscheine_C2001();
        void OnKillFocus_Materialscheine_C2001();
        void OnValidate_Materialscheine_C2001();
        bool OnInsert_Materialscheine_C2001();
        bool OnDelete_Materialscheine_C2001();
        void OnProperties_Materialscheine_C2001();
        void OnPrint_Materialscheine_C2001();
        void OnSelect_Reserve();
        object Source_Reserve_C2001();
        void OnClick_Reserve_C2001();
        void OnSetFocus_Reserve_C2001();
        void OnKillFocus_Reserve_C2001();
        void OnValidate_Reserve_C2001();
        bool OnInsert_Reserve_C2001();
        bool OnDelete_Reserve_C2001();
        void OnProperties_Reserve_C2001();
        void OnPrint_Reserve_C2001();
        /// <summary>
        /// The Lager grid declares only validate, insert, delete and properties methods.
        /// </summary>
        void OnSelect_Lager();
        object Source_Lager_C2001();
        void OnValidate_Lager_C2001();
        bool OnInsert_Lager_C2001();
        bool OnDelete_Lager_C2001();
        void OnProperties_Lager_C2001();
        void OnSelect_Page1017();
        object Source_Page1017_C2001();
        void OnClick_Page1017_C2001();
        bool OnInsert_Page1017_C2001();
        bool OnDelete_Page1017_C2001();
        /// <summary>
        /// RecFilter_ returns bool and is declared only for Page1017.
        /// </summary>
        bool RecFilter_Page1017_C2001();
        void OnProperties_Page1017_C2001();
    }

    #endregion

    #region Interface Ifm000072_code

    /// <summary>
    /// Declares no properties and opens with filter, initialization and search helpers ahead of the
    /// shared BelegGrid block.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B4E0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000072_code
    {
        void UpdateSubform();
        void OnCmdFilter();
        void OnAfterInit();
        void SearchDataRequested();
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
        /// <summary>
        /// Takes only a bool, unlike the two-argument SelectDataKey of Ifm000071_code.
        /// </summary>
        bool SelectDataKey(bool bGoCurrent);
        int OnSearchData(string szText);
        string CalcUserCol_Gebucht_C2001(object oCtl, int nColID);
        string CalcUserCol_Mehrwertsteuer_C2001(object oCtl, int nColID);
        string GetMwstSummenKeyVal();
        /// <summary>
        /// luZwac takes no key and returns an IZahlBelege record.
        /// </summary>
        IZahlBelege luZwac();
        /// <summary>
        /// Gebucht's two grids pair by name with separate CalcUserCol_ methods, C2001 and C2002,
        /// declared apart from each other.
        /// </summary>
        string CalcUserCol_Gebucht_C2002(object oCtl, int nColID);
        string CalcUserCol_Kladdenzeilen_C2001(object oCtl, int nColID);
        void OnSelect_Toolbar();
        object Source_Toolbar_C2004();
        void OnClick_Toolbar_C2004();
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
        void OnValidate_Toolbar_C2002();
        object Source_Toolbar_C2003();
        void OnClick_Toolbar_C2003();
        /// <summary>
        /// Gebucht holds two grids: C2001 with validate, change, insert and delete, and C2002 with
        /// validate, insert and delete.
        /// </summary>
        void OnSelect_Gebucht();
        object Source_Gebucht_C2001();
        void OnValidate_Gebucht_C2001();
        void OnChange_Gebucht_C2001();
        bool OnInsert_Gebucht_C2001();
        bool OnDelete_Gebucht_C2001();
        object Source_Gebucht_C2002();
        void OnValidate_Gebucht_C2002();
        bool OnInsert_Gebucht_C2002();
        bool OnDelete_Gebucht_C2002();
        /// <summary>
        /// Mehrwertsteuer and Kladdenzeilen share one grid layout: Source_, OnValidate_, OnInsert_
        /// and OnDelete_ on C2001.
        /// </summary>
        void OnSelect_Mehrwertsteuer();
        object Source_Mehrwertsteuer_C2001();
        void OnValidate_Mehrwertsteuer_C2001();
        bool OnInsert_Mehrwertsteuer_C2001();
        bool OnDelete_Mehrwertsteuer_C2001();
        void OnSelect_Kladdenzeilen();
        object Source_Kladdenzeilen_C2001();
        void OnValidate_Kladdenzeilen_C2001();
        bool OnInsert_Kladdenzeilen_C2001();
        bool OnDelete_Kladdenzeilen_C2001();
    }

    #endregion

}
