/*
 * Declares a COM-visible dual interface that COM clients can call either early-bound through its
 * vtable or late-bound through IDispatch. It holds shared state as read/write properties: strings,
 * bool flags, record interfaces from craftsMgt.Database, helper objects and untyped object slots.
 * It also declares a long run of methods whose names pair a page or toolbar name with a C number.
 * Most of those numbered groups are a Source_ method returning object, plus event-style members
 * such as OnValidate_, OnClick_, OnChange_, Enable_, OnInsert_/OnDelete_ and OnProperties_. The
 * interface fixes only signatures, slot order and identity, and sets no order in which members
 * must be called.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    /// <summary>
    /// The GUID is this interface's identity to COM, so changing it cuts off clients built against
    /// it. Because the interface is dual and no member carries a DispId attribute, the runtime
    /// derives dispatch identifiers and vtable slots from declaration order. Each property adds a
    /// get slot and a set slot. Inserting, removing or reordering any member therefore shifts the
    /// slots that existing early-bound clients call. Appending at the end leaves earlier slots
    /// where they are.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B280")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000052_code
    {
        // Public properties
        string mDestType { get; set; }  // As String
        /// <summary>
        /// Under default COM interop, string properties and parameters travel as BSTR. A null BSTR
        /// arrives in .NET as null rather than as an empty string, so implementations of mDestType,
        /// mInsertType and the other string members can receive either.
        /// </summary>
        string mInsertType { get; set; }  // As String
        /// <summary>
        /// Under default COM interop, bool members travel as VARIANT_BOOL, where true is -1 rather
        /// than 1. Late-bound scripting callers therefore see the VARIANT_BOOL form.
        /// </summary>
        bool bModal { get; set; }  // As Boolean
        /// <summary>
        /// Typed as an interface, so COM passes an interface pointer, and the setter lets any
        /// caller replace the object behind it. Ifm000054_code and Ifm000058_code declare a
        /// property with the same name, but each one is a separate slot on its own interface.
        /// </summary>
        craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }
        /// <summary>
        /// This flag and the ones down to bTrech are independent read/write properties. The
        /// interface gives them no default and no link to each other, so setting one does not
        /// change another at this level.
        /// </summary>
        bool bUmsatzEnabled { get; set; }  // As Boolean
        bool bArtikelEnabled { get; set; }  // As Boolean
        bool bIAmGlobal { get; set; }  // As Boolean
        bool bWartungEnabled { get; set; }  // As Boolean
        bool bServiceEnabled { get; set; }  // As Boolean
        bool bAlleAdressen { get; set; }  // As Boolean
        bool bTrech { get; set; }  // As Boolean
        /// <summary>
        /// mToSearch, mSearchField and mSearching are declared independently. The interface does
        /// not couple them, so a caller that sets one has not thereby set the others.
        /// </summary>
        string mToSearch { get; set; }  // As String
        /// <summary>
        /// mRecSearch, luDest and recClip all have the IAdressen type but are separate slots.
        /// Assigning a record to one leaves the other two unchanged.
        /// </summary>
        craftsMgt.Database.IAdressen mRecSearch { get; set; }
        /// <summary>
        /// Helper members are typed by interface, so any COM object implementing IQfwHelper or
        /// IDocHelper can be assigned. Ifm000058_code declares an IQfwHelper property under the
        /// same name.
        /// </summary>
        IQfwHelper oQfwHelper { get; set; }
        IDocHelper oDocHelper { get; set; }
        bool bSimpleDocView { get; set; }  // As Boolean
        string mSearchField { get; set; }  // As String
        bool mSearching { get; set; }  // As Boolean
        craftsMgt.Database.IBuchungszeilen recFibu { get; set; }
        craftsMgt.Database.IZusatztexte recZtxt { get; set; }
        craftsMgt.Database.IAdressen luDest { get; set; }
        /// <summary>
        /// Declared as object, so it crosses COM as a VARIANT and can hold any automation value, an
        /// IDispatch pointer or nothing. Readers get no compile-time type and must check what they
        /// receive. oBrowserEvents and oLizenzer below behave the same way.
        /// </summary>
        object oMapPoint { get; set; }
        craftsMgt.Database.IAdressen recClip { get; set; }
        /// <summary>
        /// lookupObj has the same IWartungsObjekte type that luObjekt returns, so a result from
        /// that method can be stored here without conversion.
        /// </summary>
        craftsMgt.Database.IWartungsObjekte lookupObj { get; set; }
        bool bObjekte { get; set; }  // As Boolean
        DestSkontoHandler oKonditionen { get; set; }
        craftsMgt.Database.IStatusfelder recStatus { get; set; }
        craftsMgt.Database.IStammpositionen recTeil { get; set; }
        object oBrowserEvents { get; set; }
        string iconPath { get; set; }  // As String
        IIdsFunctions oIds { get; set; }
        IWartVertragMgt oWartVertragMgt { get; set; }
        object oLizenzer { get; set; }
        /// <summary>
        /// bCardMode is the last property, so its get/set pair ends the property slots, and the
        /// method slots follow in the order listed below.
        /// </summary>
        bool bCardMode { get; set; }  // As Boolean

        // Public functions
        void UpdateSubform();
        /// <summary>
        /// The void, parameterless methods from here through SearchDataToolbar pass nothing in and
        /// return nothing. Their effect can only be observed through properties or other members. A
        /// .NET exception thrown inside them reaches a COM caller as a failed HRESULT.
        /// </summary>
        void OnSearch_Plz();
        void OnCmdCopyContent();
        void OnAfterInit();
        void SetupOfficePage();
        void OnCmdAlleAdressen();
        void SearchDataToolbar();
        /// <summary>
        /// Takes one string and answers with a bool, which a dual-interface caller receives as
        /// VARIANT_BOOL. The signature does not say which string values give true.
        /// </summary>
        bool IsBelegArtRelevant(string bsBa);
        /// <summary>
        /// Every CalcUserCol_ method shares this shape: a control passed as object, an int column
        /// number, and a string result. Because the shape is uniform, a late-bound caller can look
        /// any of them up by name through IDispatch and call it with the same arguments.
        /// </summary>
        string CalcUserCol_BelegGrid(object oCtl, int nColID);
        /// <summary>
        /// The grid arrives as a VARIANT. Nothing in the signatures of BelegGrid_Journal,
        /// OnKontext_BelegGridEx and the two BelegStatusVerbucht methods makes callers pass the
        /// same kind of object.
        /// </summary>
        void BelegGrid_Journal(object oGrid);
        /// <summary>
        /// Export and import take the same parameter type and return nothing. A failure can reach a
        /// COM caller only as a failed HRESULT raised by an exception.
        /// </summary>
        void BelegExport_XML(object oVorlauf);
        void BelegImport_XML(object oVorlauf);
        bool OnKontext_BelegGridEx(object oGrid);
        /// <summary>
        /// Reset and Set are separate void calls with the same argument. The interface declares no
        /// matching query for the state they change.
        /// </summary>
        void BelegStatusVerbuchtReset(object oGrid);
        void BelegStatusVerbuchtSet(object oGrid);
        /// <summary>
        /// Unlike the OnValidate_ page members further down, this validator returns a bool, so it
        /// can hand a yes/no result back to its caller.
        /// </summary>
        bool OnValidateBelegGrid(object recGrid);
        /// <summary>
        /// Combines a string with an untyped object argument. The signature does not tie the
        /// content of xDATA to the value of xType, so any VARIANT is accepted at this level.
        /// </summary>
        bool InputNewAdressNr(string xType, object xDATA);
        void CLP_CopyAdresse(object rec);
        /// <summary>
        /// Returns an interface reference, which the declared type allows to be null. The
        /// destination is passed as object while the project and document-type arguments are
        /// strings.
        /// </summary>
        craftsMgt.Database.IBelege NeuerBelegFuerKundenAdresse(object paramDest, string paramPrjNr, string paramBelArt);
        /// <summary>
        /// Declared void here, but Ifm000058_code and Ifm000060_code declare OnSearchData returning
        /// int. Each is a separate member of its own interface, and late-bound callers must not
        /// assume the two share a result shape.
        /// </summary>
        void OnSearchData(string szText);
        /// <summary>
        /// GetStatusText and FormatBLZ take no arguments, so the string they return can only be
        /// derived from state the implementation already holds.
        /// </summary>
        string GetStatusText();
        string FormatBLZ();
        string CalcUserCol_Page1008_C2001(object oCtl, int nColID);
        string CalcUserCol_Page1006_C2001(object oCtl, int nColID);
        string CalcUserCol_Page1004_C2001(object oCtl, int nColID);
        string CalcUserCol_Page1009_C2001(object oCtl, int nColID);
        string CalcUserCol_Page1009_C2002(object oCtl, int nColID);
        string CalcUserCol_Page1010_C2001(object oCtl, int nColID);
        /// <summary>
        /// Its name shares Trech with the bTrech flag, but the interface does not say whether a
        /// call reads or changes that property. It takes an int record number and returns a bool.
        /// </summary>
        bool ClearTrech(int nNewRecno);
        /// <summary>
        /// Getter and setter are keyed by the same int option number. The setter reports a bool,
        /// while the getter has no separate failure channel, so an unusable nOpt can show up only
        /// in the returned int or as an exception.
        /// </summary>
        int GetDatanormOption(int nOpt);
        bool SetDatanormOption(int nOpt, int nValue);
        /// <summary>
        /// Returns a double, the only floating-point result in this interface. The record is passed
        /// in untyped.
        /// </summary>
        double CalcRabattGruppe(object oRec);
        /// <summary>
        /// The combo box comes in as a VARIANT together with a group string, and the result is a
        /// string. SelectOmdTypeCombo further down has the same shape without the string argument.
        /// </summary>
        string SelectMaGruppenCombo(object oCombo, string cGrp);
        bool ChangeToDebNr(string cDebNr);
        string CalcUserCol_Page1018_C2001(object oCtl, int nColID);
        /// <summary>
        /// The int returned here has the same type as the mObjektId argument of ErrichteAnlage and
        /// luObjekt, so it can be passed straight on. The interface does not mark any value, such
        /// as 0, as a failure result.
        /// </summary>
        int ErrichteObjekt(string cKdNr);
        int ErrichteAnlage(int mObjektId);
        string CalcUserCol_Page1017_C2003(object oCtl, int nColID);
        string CalcUserCol_Page1017_C2001(object oCtl, int nColID);
        /// <summary>
        /// Keyed by the same customer-number string as ErrichteObjekt and NaechsteObjektnummer, and
        /// returns a bool rather than a count.
        /// </summary>
        bool DeleteWartungsTable(string cKdNr);
        /// <summary>
        /// Returns the same IAdressen type as mRecSearch, luDest and recClip, so a caller can
        /// assign the result to any of those properties.
        /// </summary>
        craftsMgt.Database.IAdressen luAdresse(string mDESTDEBNR);
        string NaechsteObjektnummer(string cKdNr);
        /// <summary>
        /// Takes a string key and returns an int, like ErrichteObjekt, but the key parameter here
        /// is named after the DESTDEBNR field.
        /// </summary>
        int ServiceErrichten(string cDESTDEBNR);
        string CalcUserCol_Page1019_C2001(object oCtl, int nColID);
        /// <summary>
        /// Looks up by the int identifier that ErrichteObjekt returns, and yields the
        /// IWartungsObjekte type that lookupObj holds.
        /// </summary>
        craftsMgt.Database.IWartungsObjekte luObjekt(int mObjektId);
        string CalcUserCol_Kundenpreise_C2001(object oCtl, int nColID);
        /// <summary>
        /// Takes no arguments and returns bool, so its answer can only come from state already held
        /// by the implementation.
        /// </summary>
        bool AlleEnabled();
        /// <summary>
        /// The record number is an int, so it crosses COM as a 32-bit signed value. The same holds
        /// for every other int parameter and result here.
        /// </summary>
        bool AuftragBearbeiten(int lRecno);
        string CalcUserCol_Vertraege_C2001(object oCtl, int nColID);
        string CalcUserCol_Page1025_C2001(object oCtl, int nColID);
        string SelectOmdTypeCombo(object oCombo);
        /// <summary>
        /// Another argument-free string getter; like GetStatusText, it can draw only on state the
        /// implementation already holds.
        /// </summary>
        string GetPeppolAddr();
        string CalcUserCol_Page1006_C2002(object oCtl, int nColID);
        string CalcUserCol_Page1007_C2001(object oCtl, int nColID);
        string CalcUserCol_Page1014_C2001(object oCtl, int nColID);
        string CalcUserCol_Page1013_C2001(object oCtl, int nColID);
        string CalcUserCol_Page1013_C2002(object oCtl, int nColID);
        string CalcUserCol_Page1014_C2002(object oCtl, int nColID);
        string CalcUserCol_Page1016_C2001(object oCtl, int nColID);
        string CalcUserCol_Page1021_C2001(object oCtl, int nColID);
        string CalcUserCol_Page1023_C2001(object oCtl, int nColID);
        /// <summary>
        /// From here on, each page or toolbar block opens with a parameterless OnSelect_ method,
        /// followed by members named after the same block and a C number. The same C number recurs
        /// across blocks as an unrelated member, for example Source_Page1001_C2001 and
        /// Source_Page1002_C2001.
        /// </summary>
        void OnSelect_Page1001();
        /// <summary>
        /// Source_ methods take nothing and return object, which reaches COM as a VARIANT, so the
        /// value can be any automation type or an object reference.
        /// </summary>
        object Source_Page1001_C2002();
        /// <summary>
        /// In this interface, OnSetFocus_ and OnKillFocus_ always appear as a pair for the same
        /// block and C number. Both are void and parameterless.
        /// </summary>
        void OnSetFocus_Page1001_C2002();
        void OnKillFocus_Page1001_C2002();
        /// <summary>
        /// OnValidate_ page members return nothing, so they cannot report an outcome through a
        /// return value. A rejection can reach a COM caller only as a failed HRESULT from an
        /// exception, or through changed state.
        /// </summary>
        void OnValidate_Page1001_C2002();
        object Source_Page1001_C2003();
        void OnValidate_Page1001_C2003();
        object Source_Page1001_C2004();
        void OnValidate_Page1001_C2004();
        object Source_Page1001_C2005();
        void OnValidate_Page1001_C2005();
        object Source_Page1001_C2019();
        void OnValidate_Page1001_C2019();
        object Source_Page1001_C2006();
        void OnValidate_Page1001_C2006();
        object Source_Page1001_C2020();
        void OnClick_Page1001_C2020();
        object Source_Page1001_C2001();
        void OnSetFocus_Page1001_C2001();
        void OnKillFocus_Page1001_C2001();
        void OnValidate_Page1001_C2001();
        object Source_Page1001_C2023();
        void OnClick_Page1001_C2023();
        object Source_Page1001_C2007();
        void OnValidate_Page1001_C2007();
        object Source_Page1001_C2008();
        void OnValidate_Page1001_C2008();
        object Source_Page1001_C2022();
        /// <summary>
        /// Enable_ methods take no arguments and return bool, and each one directly follows the
        /// Source_ method with the same C number.
        /// </summary>
        bool Enable_Page1001_C2022();
        void OnClick_Page1001_C2022();
        object Source_Page1001_C2011();
        void OnValidate_Page1001_C2011();
        /// <summary>
        /// OnProperties_ members are void and parameterless, like OnPrint_ and the OnSelect_ block
        /// openers.
        /// </summary>
        void OnProperties_Page1001_C2011();
        object Source_Page1001_C2024();
        bool Enable_Page1001_C2024();
        void OnClick_Page1001_C2024();
        object Source_Page1001_C2015();
        void OnValidate_Page1001_C2015();
        void OnProperties_Page1001_C2015();
        object Source_Page1001_C2027();
        bool Enable_Page1001_C2027();
        void OnClick_Page1001_C2027();
        object Source_Page1001_C2012();
        void OnValidate_Page1001_C2012();
        void OnProperties_Page1001_C2012();
        object Source_Page1001_C2025();
        bool Enable_Page1001_C2025();
        void OnClick_Page1001_C2025();
        object Source_Page1001_C2016();
        void OnValidate_Page1001_C2016();
        void OnProperties_Page1001_C2016();
        object Source_Page1001_C2028();
        bool Enable_Page1001_C2028();
        void OnClick_Page1001_C2028();
        object Source_Page1001_C2013();
        void OnValidate_Page1001_C2013();
        void OnProperties_Page1001_C2013();
        object Source_Page1001_C2026();
        bool Enable_Page1001_C2026();
        void OnClick_Page1001_C2026();
        object Source_Page1001_C2017();
        void OnValidate_Page1001_C2017();
        void OnProperties_Page1001_C2017();
        object Source_Page1001_C2029();
        bool Enable_Page1001_C2029();
        void OnClick_Page1001_C2029();
        object Source_Page1001_C2014();
        void OnValidate_Page1001_C2014();
        object Source_Page1001_C2018();
        void OnValidate_Page1001_C2018();
        object Source_Page1001_C2009();
        void OnValidate_Page1001_C2009();
        object Source_Page1001_C2010();
        bool Enable_Page1001_C2010();
        void OnClick_Page1001_C2010();
        object Source_Page1001_C2021();
        void OnClick_Page1001_C2021();
        /// <summary>
        /// Page1002 reuses C numbers already used on Page1001. Its members are still distinct
        /// slots, placed after all of Page1001's members.
        /// </summary>
        void OnSelect_Page1002();
        object Source_Page1002_C2002();
        void OnValidate_Page1002_C2002();
        object Source_Page1002_C2001();
        void OnValidate_Page1002_C2001();
        object Source_Page1002_C2003();
        void OnValidate_Page1002_C2003();
        object Source_Page1002_C2004();
        void OnValidate_Page1002_C2004();
        object Source_Page1002_C2005();
        void OnSetFocus_Page1002_C2005();
        void OnKillFocus_Page1002_C2005();
        void OnValidate_Page1002_C2005();
        object Source_Page1002_C2006();
        void OnValidate_Page1002_C2006();
        object Source_Page1002_C2007();
        void OnValidate_Page1002_C2007();
        object Source_Page1002_C2008();
        void OnValidate_Page1002_C2008();
        object Source_Page1002_C2013();
        /// <summary>
        /// OnChange_ members are void and parameterless, like OnValidate_ and OnClick_. Here the
        /// OnChange_ member follows its Source_ method directly, with no OnValidate_ in the group.
        /// </summary>
        void OnChange_Page1002_C2013();
        object Source_Page1002_C2011();
        void OnClick_Page1002_C2011();
        object Source_Page1002_C2009();
        void OnValidate_Page1002_C2009();
        object Source_Page1002_C2027();
        bool Enable_Page1002_C2027();
        void OnClick_Page1002_C2027();
        object Source_Page1002_C2010();
        void OnClick_Page1002_C2010();
        object Source_Page1002_C2012();
        void OnValidate_Page1002_C2012();
        object Source_Page1002_C2021();
        bool Enable_Page1002_C2021();
        void OnClick_Page1002_C2021();
        object Source_Page1002_C2016();
        void OnValidate_Page1002_C2016();
        object Source_Page1002_C2018();
        void OnClick_Page1002_C2018();
        object Source_Page1002_C2024();
        bool Enable_Page1002_C2024();
        /// <summary>
        /// In this group, Enable_ is followed by OnValidate_ rather than OnClick_, so the Enable_
        /// method does not always sit next to a click member.
        /// </summary>
        void OnValidate_Page1002_C2024();
        object Source_Page1002_C2022();
        void OnClick_Page1002_C2022();
        object Source_Page1002_C2014();
        bool Enable_Page1002_C2014();
        void OnValidate_Page1002_C2014();
        object Source_Page1002_C2015();
        bool Enable_Page1002_C2015();
        void OnValidate_Page1002_C2015();
        object Source_Page1002_C2017();
        bool Enable_Page1002_C2017();
        void OnValidate_Page1002_C2017();
        object Source_Page1002_C2023();
        void OnClick_Page1002_C2023();
        object Source_Page1002_C2025();
        void OnValidate_Page1002_C2025();
        object Source_Page1002_C2026();
        void OnClick_Page1002_C2026();
        object Source_Page1002_C2019();
        void OnValidate_Page1002_C2019();
        object Source_Page1002_C2020();
        void OnValidate_Page1002_C2020();
        object Source_Page1002_C2028();
        void OnValidate_Page1002_C2028();
        object Source_Page1002_C2029();
        void OnValidate_Page1002_C2029();
        void OnSelect_Page1003();
        object Source_Page1003_C2001();
        void OnValidate_Page1003_C2001();
        object Source_Page1003_C2002();
        void OnValidate_Page1003_C2002();
        object Source_Page1003_C2003();
        void OnValidate_Page1003_C2003();
        object Source_Page1003_C2004();
        void OnValidate_Page1003_C2004();
        object Source_Page1003_C2007();
        void OnValidate_Page1003_C2007();
        object Source_Page1003_C2008();
        void OnValidate_Page1003_C2008();
        object Source_Page1003_C2005();
        void OnSetFocus_Page1003_C2005();
        void OnKillFocus_Page1003_C2005();
        object Source_Page1003_C2006();
        void OnClick_Page1003_C2006();
        void OnSelect_Page1004();
        object Source_Page1004_C2001();
        void OnClick_Page1004_C2001();
        void OnSetFocus_Page1004_C2001();
        void OnKillFocus_Page1004_C2001();
        void OnValidate_Page1004_C2001();
        /// <summary>
        /// OnInsert_ and OnDelete_ return bool, unlike the void OnValidate_, OnClick_ and OnChange_
        /// members, so these are the grid-style members that give a yes/no answer back to the
        /// caller.
        /// </summary>
        bool OnInsert_Page1004_C2001();
        bool OnDelete_Page1004_C2001();
        void OnProperties_Page1004_C2001();
        void OnPrint_Page1004_C2001();
        void OnSelect_Page1005();
        object Source_Page1005_C2001();
        void OnClick_Page1005_C2001();
        void OnSetFocus_Page1005_C2001();
        void OnKillFocus_Page1005_C2001();
        void OnValidate_Page1005_C2001();
        void OnChange_Page1005_C2001();
        /// <summary>
        /// OnColumnChange_Page1005_C2001 is the only member of its kind in this interface. It is
        /// void and parameterless, so any column it concerns is not passed in.
        /// </summary>
        void OnColumnChange_Page1005_C2001();
        bool OnInsert_Page1005_C2001();
        bool OnDelete_Page1005_C2001();
        void OnProperties_Page1005_C2001();
        /// <summary>
        /// Source_Page1005_C2002 has no event members of its own; every handler in this block
        /// belongs to C2001.
        /// </summary>
        object Source_Page1005_C2002();
        void OnSelect_Page1006();
        object Source_Page1006_C2001();
        void OnValidate_Page1006_C2001();
        void OnChange_Page1006_C2001();
        bool OnInsert_Page1006_C2001();
        bool OnDelete_Page1006_C2001();
        object Source_Page1006_C2002();
        void OnValidate_Page1006_C2002();
        bool OnInsert_Page1006_C2002();
        bool OnDelete_Page1006_C2002();
        void OnSelect_Page1007();
        object Source_Page1007_C2001();
        void OnSetFocus_Page1007_C2001();
        void OnKillFocus_Page1007_C2001();
        void OnValidate_Page1007_C2001();
        bool OnInsert_Page1007_C2001();
        bool OnDelete_Page1007_C2001();
        void OnSelect_Page1008();
        object Source_Page1008_C2001();
        void OnClick_Page1008_C2001();
        bool OnInsert_Page1008_C2001();
        bool OnDelete_Page1008_C2001();
        /// <summary>
        /// RecFilter_ takes no record argument and returns bool, so whatever it tests must come
        /// from state the implementation already holds at the time of the call.
        /// </summary>
        bool RecFilter_Page1008_C2001();
        /// <summary>
        /// Ifm000054_code, Ifm000056_code, Ifm000058_code and Ifm000060_code declare members with
        /// the same Toolbar names. Each is a separate slot under its own interface GUID, so no call
        /// is shared between them.
        /// </summary>
        void OnSelect_Toolbar();
        object Source_Toolbar_C2004();
        bool Enable_Toolbar_C2004();
        void OnClick_Toolbar_C2004();
        object Source_Toolbar_C2001();
        /// <summary>
        /// This Enable_ method is followed by OnChange_ rather than OnClick_ or OnValidate_.
        /// </summary>
        bool Enable_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        /// <summary>
        /// Source_Toolbar_C2002 stands without any handler, the same as Source_Page1005_C2002
        /// above.
        /// </summary>
        object Source_Toolbar_C2002();
        object Source_Toolbar_C2005();
        bool Enable_Toolbar_C2005();
        void OnClick_Toolbar_C2005();
        object Source_Toolbar_C2003();
        void OnClick_Toolbar_C2003();
        void OnSelect_Page1009();
        object Source_Page1009_C2001();
        void OnChange_Page1009_C2001();
        bool OnInsert_Page1009_C2001();
        bool OnDelete_Page1009_C2001();
        object Source_Page1009_C2002();
        bool Enable_Page1009_C2002();
        void OnClick_Page1009_C2002();
        bool OnInsert_Page1009_C2002();
        bool OnDelete_Page1009_C2002();
        void OnSelect_Page1010();
        object Source_Page1010_C2001();
        bool OnInsert_Page1010_C2001();
        bool OnDelete_Page1010_C2001();
        void OnSelect_Page1012();
        object Source_Page1012_C2001();
        void OnValidate_Page1012_C2001();
        /// <summary>
        /// Within a block, members are listed out of numeric order (C2024 sits between C2001 and
        /// C2002). Because slots follow declaration order, sorting them would change the binary
        /// layout.
        /// </summary>
        object Source_Page1012_C2024();
        void OnValidate_Page1012_C2024();
        object Source_Page1012_C2002();
        void OnValidate_Page1012_C2002();
        object Source_Page1012_C2020();
        void OnClick_Page1012_C2020();
        object Source_Page1012_C2003();
        void OnValidate_Page1012_C2003();
        object Source_Page1012_C2023();
        void OnClick_Page1012_C2023();
        object Source_Page1012_C2022();
        void OnClick_Page1012_C2022();
        object Source_Page1012_C2021();
        void OnClick_Page1012_C2021();
        object Source_Page1012_C2004();
        void OnClick_Page1012_C2004();
        object Source_Page1012_C2005();
        void OnClick_Page1012_C2005();
        object Source_Page1012_C2006();
        bool Enable_Page1012_C2006();
        void OnClick_Page1012_C2006();
        object Source_Page1012_C2007();
        bool Enable_Page1012_C2007();
        void OnClick_Page1012_C2007();
        object Source_Page1012_C2008();
        bool Enable_Page1012_C2008();
        void OnClick_Page1012_C2008();
        object Source_Page1012_C2009();
        bool Enable_Page1012_C2009();
        void OnClick_Page1012_C2009();
        object Source_Page1012_C2010();
        void OnClick_Page1012_C2010();
        object Source_Page1012_C2011();
        bool Enable_Page1012_C2011();
        void OnClick_Page1012_C2011();
        object Source_Page1012_C2012();
        void OnClick_Page1012_C2012();
        object Source_Page1012_C2013();
        bool Enable_Page1012_C2013();
        void OnClick_Page1012_C2013();
        object Source_Page1012_C2014();
        bool Enable_Page1012_C2014();
        void OnClick_Page1012_C2014();
        object Source_Page1012_C2025();
        void OnClick_Page1012_C2025();
        object Source_Page1012_C2015();
        void OnClick_Page1012_C2015();
        object Source_Page1012_C2016();
        bool Enable_Page1012_C2016();
        void OnClick_Page1012_C2016();
        object Source_Page1012_C2017();
        bool Enable_Page1012_C2017();
        void OnClick_Page1012_C2017();
        object Source_Page1012_C2018();
        void OnClick_Page1012_C2018();
        object Source_Page1012_C2019();
        bool Enable_Page1012_C2019();
        void OnClick_Page1012_C2019();
        object Source_Page1012_C2026();
        void OnClick_Page1012_C2026();
        void OnSelect_Page1013();
        object Source_Page1013_C2001();
        void OnSetFocus_Page1013_C2001();
        void OnKillFocus_Page1013_C2001();
        void OnChange_Page1013_C2001();
        bool OnInsert_Page1013_C2001();
        bool OnDelete_Page1013_C2001();
        object Source_Page1013_C2002();
        void OnValidate_Page1013_C2002();
        bool OnInsert_Page1013_C2002();
        bool OnDelete_Page1013_C2002();
        void OnSelect_Page1014();
        object Source_Page1014_C2001();
        void OnSetFocus_Page1014_C2001();
        void OnKillFocus_Page1014_C2001();
        void OnValidate_Page1014_C2001();
        void OnChange_Page1014_C2001();
        bool OnInsert_Page1014_C2001();
        bool OnDelete_Page1014_C2001();
        object Source_Page1014_C2002();
        void OnValidate_Page1014_C2002();
        bool OnInsert_Page1014_C2002();
        bool OnDelete_Page1014_C2002();
        void OnSelect_Page1015();
        object Source_Page1015_C2007();
        void OnChange_Page1015_C2007();
        object Source_Page1015_C2019();
        void OnClick_Page1015_C2019();
        object Source_Page1015_C2001();
        void OnSetFocus_Page1015_C2001();
        void OnKillFocus_Page1015_C2001();
        void OnValidate_Page1015_C2001();
        object Source_Page1015_C2002();
        void OnValidate_Page1015_C2002();
        object Source_Page1015_C2003();
        void OnValidate_Page1015_C2003();
        object Source_Page1015_C2004();
        void OnValidate_Page1015_C2004();
        object Source_Page1015_C2005();
        void OnSetFocus_Page1015_C2005();
        void OnKillFocus_Page1015_C2005();
        void OnValidate_Page1015_C2005();
        object Source_Page1015_C2006();
        void OnValidate_Page1015_C2006();
        object Source_Page1015_C2008();
        void OnValidate_Page1015_C2008();
        object Source_Page1015_C2009();
        void OnValidate_Page1015_C2009();
        object Source_Page1015_C2010();
        bool Enable_Page1015_C2010();
        void OnClick_Page1015_C2010();
        object Source_Page1015_C2011();
        void OnValidate_Page1015_C2011();
        object Source_Page1015_C2012();
        void OnValidate_Page1015_C2012();
        object Source_Page1015_C2013();
        void OnValidate_Page1015_C2013();
        object Source_Page1015_C2015();
        void OnValidate_Page1015_C2015();
        object Source_Page1015_C2014();
        void OnValidate_Page1015_C2014();
        object Source_Page1015_C2016();
        void OnValidate_Page1015_C2016();
        object Source_Page1015_C2017();
        void OnValidate_Page1015_C2017();
        object Source_Page1015_C2018();
        void OnValidate_Page1015_C2018();
        /// <summary>
        /// ToolbarAnnr and ToolbarSonstige further down follow the same OnSelect_/Source_ pattern
        /// as the Toolbar block. Their C numbers are independent of it.
        /// </summary>
        void OnSelect_ToolbarAnnr();
        object Source_ToolbarAnnr_C2003();
        /// <summary>
        /// Here Enable_ precedes both an OnValidate_ and an OnChange_ for the same C number.
        /// </summary>
        bool Enable_ToolbarAnnr_C2003();
        void OnValidate_ToolbarAnnr_C2003();
        void OnChange_ToolbarAnnr_C2003();
        void OnSelect_Page1016();
        object Source_Page1016_C2001();
        void OnClick_Page1016_C2001();
        void OnSetFocus_Page1016_C2001();
        void OnKillFocus_Page1016_C2001();
        void OnValidate_Page1016_C2001();
        bool OnInsert_Page1016_C2001();
        bool OnDelete_Page1016_C2001();
        void OnSelect_Page1017();
        object Source_Page1017_C2001();
        void OnClick_Page1017_C2001();
        void OnValidate_Page1017_C2001();
        void OnChange_Page1017_C2001();
        bool OnInsert_Page1017_C2001();
        bool OnDelete_Page1017_C2001();
        object Source_Page1017_C2003();
        void OnClick_Page1017_C2003();
        void OnValidate_Page1017_C2003();
        bool OnInsert_Page1017_C2003();
        bool OnDelete_Page1017_C2003();
        void OnSelect_Page1018();
        object Source_Page1018_C2001();
        void OnValidate_Page1018_C2001();
        /// <summary>
        /// In the Page1018 and Page1023 blocks, OnInsert_ appears without a matching OnDelete_, so
        /// these grids expose only the insert answer.
        /// </summary>
        bool OnInsert_Page1018_C2001();
        void OnProperties_Page1018_C2001();
        void OnPrint_Page1018_C2001();
        void OnSelect_Page1019();
        object Source_Page1019_C2001();
        void OnClick_Page1019_C2001();
        void OnValidate_Page1019_C2001();
        bool OnInsert_Page1019_C2001();
        bool OnDelete_Page1019_C2001();
        void OnSelect_Page1021();
        object Source_Page1021_C2001();
        void OnClick_Page1021_C2001();
        void OnValidate_Page1021_C2001();
        bool OnInsert_Page1021_C2001();
        bool OnDelete_Page1021_C2001();
        void OnProperties_Page1021_C2001();
        void OnSelect_Page1022();
        object Source_Page1022_C2005();
        void OnValidate_Page1022_C2005();
        object Source_Page1022_C2006();
        void OnValidate_Page1022_C2006();
        object Source_Page1022_C2007();
        void OnValidate_Page1022_C2007();
        object Source_Page1022_C2011();
        void OnValidate_Page1022_C2011();
        object Source_Page1022_C2014();
        bool Enable_Page1022_C2014();
        void OnClick_Page1022_C2014();
        object Source_Page1022_C2004();
        bool Enable_Page1022_C2004();
        void OnValidate_Page1022_C2004();
        object Source_Page1022_C2001();
        void OnChange_Page1022_C2001();
        /// <summary>
        /// Kundenpreise and Vertraege are blocks named by word rather than by page number. They
        /// follow the same member pattern and have their own CalcUserCol_ methods declared above.
        /// </summary>
        void OnSelect_Kundenpreise();
        object Source_Kundenpreise_C2001();
        void OnClick_Kundenpreise_C2001();
        void OnSetFocus_Kundenpreise_C2001();
        void OnKillFocus_Kundenpreise_C2001();
        void OnValidate_Kundenpreise_C2001();
        bool OnInsert_Kundenpreise_C2001();
        bool OnDelete_Kundenpreise_C2001();
        void OnProperties_Kundenpreise_C2001();
        object Source_Kundenpreise_C2002();
        void OnClick_Kundenpreise_C2002();
        void OnSelect_ToolbarSonstige();
        object Source_ToolbarSonstige_C2001();
        void OnChange_ToolbarSonstige_C2001();
        object Source_ToolbarSonstige_C2002();
        void OnValidate_ToolbarSonstige_C2002();
        void OnSelect_Page1023();
        object Source_Page1023_C2001();
        void OnClick_Page1023_C2001();
        void OnValidate_Page1023_C2001();
        bool OnInsert_Page1023_C2001();
        void OnProperties_Page1023_C2001();
        void OnSelect_Page1024();
        object Source_Page1024_C2001();
        void OnValidate_Page1024_C2001();
        void OnProperties_Page1024_C2001();
        object Source_Page1024_C2002();
        void OnClick_Page1024_C2002();
        object Source_Page1024_C2003();
        void OnValidate_Page1024_C2003();
        void OnProperties_Page1024_C2003();
        object Source_Page1024_C2004();
        void OnClick_Page1024_C2004();
        object Source_Page1024_C2012();
        void OnValidate_Page1024_C2012();
        object Source_Page1024_C2015();
        void OnValidate_Page1024_C2015();
        object Source_Page1024_C2008();
        void OnValidate_Page1024_C2008();
        object Source_Page1024_C2009();
        void OnValidate_Page1024_C2009();
        object Source_Page1024_C2006();
        void OnValidate_Page1024_C2006();
        object Source_Page1024_C2007();
        void OnProperties_Page1024_C2007();
        object Source_Page1024_C2010();
        void OnClick_Page1024_C2010();
        object Source_Page1024_C2011();
        void OnValidate_Page1024_C2011();
        object Source_Page1024_C2005();
        void OnClick_Page1024_C2005();
        object Source_Page1024_C2013();
        void OnValidate_Page1024_C2013();
        object Source_Page1024_C2014();
        void OnChange_Page1024_C2014();
        void OnSelect_Vertraege();
        object Source_Vertraege_C2001();
        void OnClick_Vertraege_C2001();
        void OnValidate_Vertraege_C2001();
        bool OnInsert_Vertraege_C2001();
        bool OnDelete_Vertraege_C2001();
        void OnProperties_Vertraege_C2001();
        void OnPrint_Vertraege_C2001();
        void OnSelect_Page1025();
        object Source_Page1025_C2001();
        void OnClick_Page1025_C2001();
        void OnValidate_Page1025_C2001();
        bool OnInsert_Page1025_C2001();
        /// <summary>
        /// This is the last member and so takes the last vtable slot. Anything new goes after it,
        /// so that the earlier slots stay where existing early-bound clients expect them.
        /// </summary>
        bool OnDelete_Page1025_C2001();
    }
}
