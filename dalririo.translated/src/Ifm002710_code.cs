/*
 * Declares the COM contract for one form's code object. It holds a set of record-reference
 * properties, helper functions for prices, dates, status text and searches, and groups of
 * per-control members for the Toolbar and for each page that has an OnSelect_ member. A COM host
 * binds to these members by position and dispatch ID, so the order of declarations is part of the
 * contract. Within a page, each control's members sit together: a Source_ getter returning object,
 * sometimes an Enable_ check returning bool, then void handlers; only the OnInsert_ and OnDelete_
 * handlers return bool.
 */
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    /// <summary>
    /// ComVisible with InterfaceIsDual exposes the members both through the vtable and through
    /// IDispatch, and the Guid fixes the interface's identity for registered clients. Changing the
    /// GUID, or adding, removing or reordering members under the same GUID, breaks early-bound
    /// callers built against the old layout.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B3A0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm002710_code
    {
        // Properties converted from Dim declarations
        IWartungsAuftraege recAuftrag { get; set; }
        /// <summary>
        /// Every property here, from recAuftrag down, becomes a get/put accessor pair in COM and
        /// takes two interface slots in declaration order.
        /// </summary>
        IWartungsAnlagen recAnlage { get; set; }
        IWartungsObjekte recAObjekt { get; set; }
        /// <summary>
        /// Six properties share the IAdressen type: recAKunde, recAStandort, recHausMstr,
        /// recMieter, recKdNrRng and recAMonteur. Each is a distinct member, so an implementation
        /// can hold a different address record in each.
        /// </summary>
        IAdressen recAKunde { get; set; }
        IAdressen recAStandort { get; set; }
        IAdressen recHausMstr { get; set; }
        IAdressen recMieter { get; set; }
        IAdressen recKdNrRng { get; set; }
        IWartungsPosten recPosten2 { get; set; }
        WartStamm oWartungAuftrag { get; set; }
        IAdressen recAMonteur { get; set; }
        IWartungsMeldungen recAMeldung { get; set; }
        IZeitKladdenKopf recZeitKladdenKopf { get; set; }
        ZeitKladdenHelper oZeitKladdenHelper { get; set; }

        // Methods converted from Sub procedures
        void UpdateSubform();
        /// <summary>
        /// UpdateSubform and SeekPosten2 take no arguments and return nothing, so whatever they
        /// work on must be reached through state outside the call, such as the properties above.
        /// </summary>
        void SeekPosten2();

        // Methods converted from Function procedures
        string GetReportOptions(string bsFrom, string bsTo);
        string GetStatusText();
        /// <summary>
        /// GetEPreis, GetGPreis and GetPreis return double, so amounts cross COM as 8-byte binary
        /// floating point, and sums built from them carry binary rounding rather than decimal
        /// rounding.
        /// </summary>
        double GetEPreis();
        double GetGPreis();
        double GetPreis();
        /// <summary>
        /// GetDate takes and returns a string, so any conversion to or from a date value, and any
        /// choice of format, happens inside the implementation.
        /// </summary>
        string GetDate(string mDatum);
        /// <summary>
        /// RabattNeuBerechnen, IsService and the OnSearch functions return bool. Default COM
        /// interop marshalling for interface members exposes that to dual clients as VARIANT_BOOL,
        /// which is -1 for true and 0 for false.
        /// </summary>
        bool RabattNeuBerechnen();
        string GetStandort();
        bool IsService();
        /// <summary>
        /// Each of the six OnSearch functions takes only the bExtended flag, so any other search
        /// input must come from object state rather than from the caller.
        /// </summary>
        bool OnSearchKunde(bool bExtended);
        bool OnSearchKundeDirect(bool bExtended);
        bool OnSearchStandort(bool bExtended);
        bool OnSearchMieter(bool bExtended);
        bool OnSearchRngAdr(bool bExtended);
        bool OnSearchHausMstr(bool bExtended);
        /// <summary>
        /// CalcUserCol_Zeit_C2001 and CalcUserCol_Dokumente_C2001 share one signature, an object
        /// and an int nColID returning string, and carry the same C2001 suffix as the Zeit and
        /// Dokumente controls further down. The object parameter crosses COM as a VARIANT.
        /// </summary>
        string CalcUserCol_Zeit_C2001(object oCtl, int nColID);
        string CalcUserCol_Dokumente_C2001(object oCtl, int nColID);

        // Controls subprocedures
        void OnSelect_Toolbar();

        /// <summary>
        /// The Toolbar controls are declared in the order C2003, C2014, C2004, C2009, C2016, C2017,
        /// C2015, C2005, C2008, not in numeric order. Keep that order, because dual-interface slots
        /// follow declaration order.
        /// </summary>
        object Source_Toolbar_C2003();

        object Source_Toolbar_C2014();

        object Source_Toolbar_C2004();

        object Source_Toolbar_C2009();

        /// <summary>
        /// Enable_ members take no parameters and return bool, and not every control has one:
        /// C2003, C2014 and C2004 in the toolbar have only a Source_.
        /// </summary>
        bool Enable_Toolbar_C2009();

        void OnClick_Toolbar_C2009();

        void OnProperties_Toolbar_C2009();

        object Source_Toolbar_C2016();

        void OnValidate_Toolbar_C2016();

        object Source_Toolbar_C2017();

        bool Enable_Toolbar_C2017();

        void OnClick_Toolbar_C2017();

        void OnProperties_Toolbar_C2017();

        object Source_Toolbar_C2015();

        bool Enable_Toolbar_C2015();

        /// <summary>
        /// C2015 is the only toolbar control with OnSetFocus_ and OnKillFocus_ members, which it
        /// has alongside its OnValidate_.
        /// </summary>
        void OnSetFocus_Toolbar_C2015();

        void OnKillFocus_Toolbar_C2015();

        void OnValidate_Toolbar_C2015();

        object Source_Toolbar_C2005();

        object Source_Toolbar_C2008();

        void OnClick_Toolbar_C2008();

        /// <summary>
        /// Each page's members begin with a parameterless OnSelect_ for that page (Page1001,
        /// Langtext, Kunde, Standort, Mieter, Rechnungsanschrift, Hausmeister, Dokumente, Zeit),
        /// followed by that page's controls.
        /// </summary>
        void OnSelect_Page1001();

        object Source_Page1001_C2002();

        bool Enable_Page1001_C2002();

        void OnValidate_Page1001_C2002();

        object Source_Page1001_C2010();

        void OnClick_Page1001_C2010();

        /// <summary>
        /// Most Page1001 controls come as Source_, Enable_ and OnValidate_ triples. C2010 and C2018
        /// pair Source_ with OnClick_ only, C2008 and C2009 have OnClick_ after their Enable_, and
        /// C2006, C2007 and C2013 have just a Source_.
        /// </summary>
        object Source_Page1001_C2001();
        bool Enable_Page1001_C2001();
        void OnValidate_Page1001_C2001();
        object Source_Page1001_C2017();
        bool Enable_Page1001_C2017();
        void OnValidate_Page1001_C2017();
        object Source_Page1001_C2018();
        void OnClick_Page1001_C2018();
        object Source_Page1001_C2003();
        bool Enable_Page1001_C2003();
        void OnValidate_Page1001_C2003();
        object Source_Page1001_C2004();
        bool Enable_Page1001_C2004();
        void OnValidate_Page1001_C2004();
        object Source_Page1001_C2005();
        bool Enable_Page1001_C2005();
        void OnValidate_Page1001_C2005();
        object Source_Page1001_C2006();

        object Source_Page1001_C2007();

        object Source_Page1001_C2014();
        bool Enable_Page1001_C2014();
        void OnValidate_Page1001_C2014();
        object Source_Page1001_C2015();
        bool Enable_Page1001_C2015();
        void OnValidate_Page1001_C2015();
        object Source_Page1001_C2016();
        bool Enable_Page1001_C2016();
        void OnValidate_Page1001_C2016();
        object Source_Page1001_C2011();
        bool Enable_Page1001_C2011();
        void OnValidate_Page1001_C2011();
        object Source_Page1001_C2012();
        bool Enable_Page1001_C2012();
        void OnValidate_Page1001_C2012();
        object Source_Page1001_C2008();
        bool Enable_Page1001_C2008();
        void OnClick_Page1001_C2008();
        object Source_Page1001_C2009();
        bool Enable_Page1001_C2009();
        void OnClick_Page1001_C2009();
        object Source_Page1001_C2013();

        void OnSelect_Langtext();

        object Source_Langtext_C2010();
        bool Enable_Langtext_C2010();
        void OnValidate_Langtext_C2010();
        object Source_Langtext_C2001();

        /// <summary>
        /// Langtext C2001 has focus members but no OnValidate_, unlike the toolbar's C2015.
        /// </summary>
        void OnSetFocus_Langtext_C2001();

        void OnKillFocus_Langtext_C2001();

        object Source_Langtext_C2011();

        void OnValidate_Langtext_C2011();

        object Source_Langtext_C2003();
        bool Enable_Langtext_C2003();
        void OnValidate_Langtext_C2003();
        object Source_Langtext_C2005();
        bool Enable_Langtext_C2005();
        void OnClick_Langtext_C2005();
        object Source_Langtext_C2004();
        bool Enable_Langtext_C2004();
        void OnValidate_Langtext_C2004();
        object Source_Langtext_C2006();
        bool Enable_Langtext_C2006();
        void OnValidate_Langtext_C2006();
        object Source_Langtext_C2007();
        bool Enable_Langtext_C2007();
        void OnClick_Langtext_C2007();
        object Source_Langtext_C2009();

        void OnValidate_Langtext_C2009();

        object Source_Langtext_C2008();

        object Source_Langtext_C2012();

        void OnValidate_Langtext_C2012();

        object Source_Langtext_C2013();

        void OnValidate_Langtext_C2013();

        object Source_Langtext_C2014();

        void OnValidate_Langtext_C2014();

        object Source_Langtext_C2002();
        bool Enable_Langtext_C2002();
        void OnClick_Langtext_C2002();
        object Source_Langtext_C2015();

        void OnValidate_Langtext_C2015();

        object Source_Langtext_C2016();

        void OnValidate_Langtext_C2016();

        void OnSelect_Kunde();

        /// <summary>
        /// The Kunde, Mieter, Rechnungsanschrift and Hausmeister pages declare the same control
        /// set. C2001 and C2003 to C2009 have OnValidate_, C2002 has OnClick_ and OnProperties_,
        /// and C2008 and C2009 also have OnProperties_. Only Kunde adds an Enable_ for C2002, and
        /// since each page's members are separate, changing one page's shape leaves the others as
        /// they are.
        /// </summary>
        object Source_Kunde_C2001();

        void OnValidate_Kunde_C2001();

        object Source_Kunde_C2002();
        bool Enable_Kunde_C2002();
        void OnClick_Kunde_C2002();
        void OnProperties_Kunde_C2002();
        object Source_Kunde_C2003();

        void OnValidate_Kunde_C2003();

        object Source_Kunde_C2004();

        void OnValidate_Kunde_C2004();

        object Source_Kunde_C2005();

        void OnValidate_Kunde_C2005();

        object Source_Kunde_C2006();

        void OnValidate_Kunde_C2006();

        object Source_Kunde_C2007();

        void OnValidate_Kunde_C2007();

        object Source_Kunde_C2008();

        void OnValidate_Kunde_C2008();
        void OnProperties_Kunde_C2008();
        object Source_Kunde_C2009();

        void OnValidate_Kunde_C2009();
        void OnProperties_Kunde_C2009();
        void OnSelect_Standort();

        /// <summary>
        /// Standort has a similar shape, but its clicked control is C2009, declared right after
        /// C2001, and its OnProperties_ members are on C2007, C2008 and C2009.
        /// </summary>
        object Source_Standort_C2001();

        void OnValidate_Standort_C2001();

        object Source_Standort_C2009();
        bool Enable_Standort_C2009();
        void OnClick_Standort_C2009();
        void OnProperties_Standort_C2009();
        object Source_Standort_C2002();

        void OnValidate_Standort_C2002();

        object Source_Standort_C2003();

        void OnValidate_Standort_C2003();

        object Source_Standort_C2004();

        void OnValidate_Standort_C2004();

        object Source_Standort_C2005();

        void OnValidate_Standort_C2005();

        object Source_Standort_C2006();

        void OnValidate_Standort_C2006();

        object Source_Standort_C2007();

        void OnValidate_Standort_C2007();
        void OnProperties_Standort_C2007();
        object Source_Standort_C2008();

        void OnValidate_Standort_C2008();
        void OnProperties_Standort_C2008();
        void OnSelect_Mieter();

        object Source_Mieter_C2001();

        void OnValidate_Mieter_C2001();

        object Source_Mieter_C2002();
        void OnClick_Mieter_C2002();
        void OnProperties_Mieter_C2002();
        object Source_Mieter_C2003();

        void OnValidate_Mieter_C2003();

        object Source_Mieter_C2004();

        void OnValidate_Mieter_C2004();

        object Source_Mieter_C2005();

        void OnValidate_Mieter_C2005();

        object Source_Mieter_C2006();

        void OnValidate_Mieter_C2006();

        object Source_Mieter_C2007();

        void OnValidate_Mieter_C2007();

        object Source_Mieter_C2008();

        void OnValidate_Mieter_C2008();
        void OnProperties_Mieter_C2008();
        object Source_Mieter_C2009();

        void OnValidate_Mieter_C2009();
        void OnProperties_Mieter_C2009();
        void OnSelect_Rechnungsanschrift();

        object Source_Rechnungsanschrift_C2001();

        void OnValidate_Rechnungsanschrift_C2001();

        object Source_Rechnungsanschrift_C2002();
        void OnClick_Rechnungsanschrift_C2002();
        void OnProperties_Rechnungsanschrift_C2002();
        object Source_Rechnungsanschrift_C2003();

        void OnValidate_Rechnungsanschrift_C2003();

        object Source_Rechnungsanschrift_C2004();

        void OnValidate_Rechnungsanschrift_C2004();

        object Source_Rechnungsanschrift_C2005();

        void OnValidate_Rechnungsanschrift_C2005();

        object Source_Rechnungsanschrift_C2006();

        void OnValidate_Rechnungsanschrift_C2006();

        object Source_Rechnungsanschrift_C2007();

        void OnValidate_Rechnungsanschrift_C2007();

        object Source_Rechnungsanschrift_C2008();

        void OnValidate_Rechnungsanschrift_C2008();
        void OnProperties_Rechnungsanschrift_C2008();
        object Source_Rechnungsanschrift_C2009();

        void OnValidate_Rechnungsanschrift_C2009();
        void OnProperties_Rechnungsanschrift_C2009();
        void OnSelect_Hausmeister();

        object Source_Hausmeister_C2001();

        void OnValidate_Hausmeister_C2001();

        object Source_Hausmeister_C2002();
        void OnClick_Hausmeister_C2002();
        void OnProperties_Hausmeister_C2002();
        object Source_Hausmeister_C2003();

        void OnValidate_Hausmeister_C2003();

        object Source_Hausmeister_C2004();

        void OnValidate_Hausmeister_C2004();

        object Source_Hausmeister_C2005();

        void OnValidate_Hausmeister_C2005();

        object Source_Hausmeister_C2006();

        void OnValidate_Hausmeister_C2006();

        object Source_Hausmeister_C2007();

        void OnValidate_Hausmeister_C2007();

        object Source_Hausmeister_C2008();

        void OnValidate_Hausmeister_C2008();
        void OnProperties_Hausmeister_C2008();
        object Source_Hausmeister_C2009();

        void OnValidate_Hausmeister_C2009();
        void OnProperties_Hausmeister_C2009();
        void OnSelect_Dokumente();

        /// <summary>
        /// Dokumente and Zeit each have a single control, C2001, whose OnInsert_ and OnDelete_
        /// return bool, unlike the void handlers elsewhere. Zeit's C2001 also has OnChange_ and
        /// OnProperties_, and Dokumente's has OnClick_.
        /// </summary>
        object Source_Dokumente_C2001();
        void OnClick_Dokumente_C2001();
        void OnValidate_Dokumente_C2001();
        bool OnInsert_Dokumente_C2001();
        bool OnDelete_Dokumente_C2001();

        void OnSelect_Zeit();

        object Source_Zeit_C2001();
        void OnValidate_Zeit_C2001();
        void OnChange_Zeit_C2001();
        bool OnInsert_Zeit_C2001();
        bool OnDelete_Zeit_C2001();
        void OnProperties_Zeit_C2001();
    }
}
