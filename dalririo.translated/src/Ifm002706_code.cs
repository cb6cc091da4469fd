/*
 * Declares the COM-facing contract of a form code object spread over many pages: Toolbar, Wartung,
 * Anlagenteile, Messdaten, Objekt, Meldungen, Anlagendaten, Objektdaten, Monteur and Abrechnen.
 * Its only property is an icon path, so all other state stays in the implementing object. The
 * helpers turn strings into display text, return a double for an object passed in, read and save
 * text for a record passed as object, and run address searches. Per-control callbacks follow the
 * Prefix_Page_Control naming. Binding is by name or by vtable slot, so renaming or reordering
 * members breaks existing callers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using craftsMgt.Database;
using saRecordLib;
using craftsBase.Interfaces;
using craftsBase;
using craftsMgt;
using craftsReport.Interfaces;

namespace dalririo.translated
{
    /// <summary>
    /// This Guid is distinct from the other contracts' identifiers. Reusing one would make COM
    /// treat two different interfaces as the same.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("7435426D-10C0-4B3A-9CA3-BF800004BAB0")]
    public interface Ifm002706_code
    {
        string iconPath { get; set;}

        void UpdateSubform();

        string GetStatusText();

        string CalcUserCol_Wartung_C2002(object oCtl, int nColID);

        string CalcUserCol_Anlagenteile_C2001(object oCtl, int nColID);

        /// <summary>
        /// GetMonteurName, GetDatum and SavedLeft repeat signatures from Ifm002700_code. A class
        /// implementing both interfaces can serve each pair with one public method.
        /// </summary>
        string GetMonteurName(string mMonteur);

        string CalcUserCol_Wartung_C2001(object oCtl, int nColID);

        string GetDatum(string mDatum);

        string GetProjekt();

        string GetComboText(object Ctl, int nDimension);

        string CalcUserCol_Abrechnen_C2001(object oCtl, int nColID);

        string CalcUserCol_Meldungen_C2001(object oCtl, int nColID);

        string GetZahl(string mZahl);

        string GetKundenAdresse();

        /// <summary>
        /// Pairs with SaveMeldungsZeilen: both take the record as object, and the string this
        /// returns matches the string parameter the saver takes for the same record. The saver's
        /// bool is its only result.
        /// </summary>
        string GetMeldungsZeilen(object recMeld);

        bool SaveMeldungsZeilen(object recMeld, string cText);

        string GetStandortAdresse();

        /// <summary>
        /// Takes Termin as object and returns double, so the result can be fractional.
        /// </summary>
        double GetDauer(object Termin);

        /// <summary>
        /// The bool is the only value returned. Because x is passed by value, any data the method
        /// fills can reach the caller only through the object x already points to or through the
        /// implementing object.
        /// </summary>
        bool InitDimensionenArray(int mAnlagenIdent, object x);

        string SavedLeft(string c, int n);

        /// <summary>
        /// Four search entry points share the bool bExtended in, bool out signature. Compared with
        /// Ifm002700_code, this contract adds Mieter and RngAdr and has no Hausmeister search.
        /// </summary>
        bool OnSearchKunde(bool bExtended);

        bool OnSearchStandort(bool bExtended);

        bool OnSearchMieter(bool bExtended);

        bool OnSearchRngAdr(bool bExtended);

        /// <summary>
        /// Takes the new type as a string and returns bool, and the contract does not limit which
        /// strings are accepted.
        /// </summary>
        bool ChangeTypeTo(string bsNewType);

        string CalcUserCol_Anlagenteile_C2002(object oCtl, int nColID);

        string CalcUserCol_Messdaten_C2001(object oCtl, int nColID);

        //=== Controls auf der Page "Toolbar"

        void OnSelect_Toolbar();

        object Source_Toolbar_C2002();

        object Source_Toolbar_C2001();

        object Source_Toolbar_C2006();

        void OnClick_Toolbar_C2006();

        void OnProperties_Toolbar_C2006();

        object Source_Toolbar_C2004();

        object Source_Toolbar_C2007();

        void OnClick_Toolbar_C2007();

        void OnProperties_Toolbar_C2007();

        object Source_Toolbar_C2003();

        object Source_Toolbar_C2005();

        void OnClick_Toolbar_C2005();

        object Source_Toolbar_C2008();

        void OnClick_Toolbar_C2008();

        //=== Controls auf der Page "Wartung"

        void OnSelect_Wartung();

        object Source_Wartung_C2001();

        void OnValidate_Wartung_C2001();

        bool OnInsert_Wartung_C2001();

        bool OnDelete_Wartung_C2001();

        bool RecFilter_Wartung_C2001();

        object Source_Wartung_C2002();

        void OnValidate_Wartung_C2002();

        void OnColumnChange_Wartung_C2002();

        bool OnInsert_Wartung_C2002();

        bool OnDelete_Wartung_C2002();

        //=== Controls auf der Page "Anlagenteile"

        void OnSelect_Anlagenteile();

        object Source_Anlagenteile_C2001();

        void OnValidate_Anlagenteile_C2001();

        void OnChange_Anlagenteile_C2001();

        void OnColumnChange_Anlagenteile_C2001();

        bool OnInsert_Anlagenteile_C2001();

        bool OnDelete_Anlagenteile_C2001();

        object Source_Anlagenteile_C2002();

        void OnValidate_Anlagenteile_C2002();

        bool OnInsert_Anlagenteile_C2002();

        bool OnDelete_Anlagenteile_C2002();

        //=== Controls auf der Page "Messdaten"

        void OnSelect_Messdaten();

        object Source_Messdaten_C2001();

        void OnValidate_Messdaten_C2001();

        bool OnInsert_Messdaten_C2001();

        bool OnDelete_Messdaten_C2001();

        bool RecFilter_Messdaten_C2001();

        object Source_Messdaten_C2003();

        void OnValidate_Messdaten_C2003();

        object Source_Messdaten_C2002();

        void OnClick_Messdaten_C2002();

        object Source_Messdaten_C2004();

        void OnClick_Messdaten_C2004();

        object Source_Messdaten_C2005();

        void OnClick_Messdaten_C2005();

        //=== Controls auf der Page "Objekt"

        void OnSelect_Objekt();

        object Source_Objekt_C2001();

        void OnValidate_Objekt_C2001();

        object Source_Objekt_C2005();

        void OnClick_Objekt_C2005();

        void OnProperties_Objekt_C2005();

        object Source_Objekt_C2002();

        object Source_Objekt_C2003();

        object Source_Objekt_C2004();

        object Source_Objekt_C2008();

        object Source_Objekt_C2006();

        object Source_Objekt_C2007();

        object Source_Objekt_C2009();

        void OnProperties_Objekt_C2009();

        object Source_Objekt_C2010();

        void OnProperties_Objekt_C2010();

        object Source_Objekt_C2011();

        void OnProperties_Objekt_C2011();

        object Source_Objekt_C2012();

        void OnProperties_Objekt_C2012();

        object Source_Objekt_C2013();

        void OnProperties_Objekt_C2013();

        object Source_Objekt_C2014();

        void OnProperties_Objekt_C2014();

        object Source_Objekt_C2015();

        object Source_Objekt_C2016();

        object Source_Objekt_C2017();

        object Source_Objekt_C2018();

        void OnValidate_Objekt_C2018();

        object Source_Objekt_C2027();

        void OnClick_Objekt_C2027();

        void OnProperties_Objekt_C2027();

        object Source_Objekt_C2019();

        object Source_Objekt_C2020();

        object Source_Objekt_C2021();

        object Source_Objekt_C2023();

        void OnProperties_Objekt_C2023();

        object Source_Objekt_C2024();

        void OnProperties_Objekt_C2024();

        object Source_Objekt_C2025();

        void OnProperties_Objekt_C2025();

        object Source_Objekt_C2026();

        void OnProperties_Objekt_C2026();

        //=== Controls auf der Page "Meldungen"

        void OnSelect_Meldungen();

        object Source_Meldungen_C2001();

        void OnClick_Meldungen_C2001();

        /// <summary>
        /// Meldungen C2001 receives both focus events. C2003 has only source and focus callbacks,
        /// with no validate hook.
        /// </summary>
        void OnSetFocus_Meldungen_C2001();

        void OnKillFocus_Meldungen_C2001();

        void OnValidate_Meldungen_C2001();

        void OnChange_Meldungen_C2001();

        void OnColumnChange_Meldungen_C2001();

        bool OnInsert_Meldungen_C2001();

        bool OnDelete_Meldungen_C2001();

        object Source_Meldungen_C2003();

        void OnSetFocus_Meldungen_C2003();

        void OnKillFocus_Meldungen_C2003();

        //=== Controls auf der Page "Anlagendaten"

        void OnSelect_Anlagendaten();

        object Source_Anlagendaten_C2002();

        void OnValidate_Anlagendaten_C2002();

        object Source_Anlagendaten_C2004();

        void OnValidate_Anlagendaten_C2004();

        object Source_Anlagendaten_C2005();

        void OnValidate_Anlagendaten_C2005();

        object Source_Anlagendaten_C2003();

        void OnValidate_Anlagendaten_C2003();

        object Source_Anlagendaten_C2014();

        void OnValidate_Anlagendaten_C2014();

        object Source_Anlagendaten_C2006();

        void OnValidate_Anlagendaten_C2006();

        object Source_Anlagendaten_C2007();

        void OnValidate_Anlagendaten_C2007();

        object Source_Anlagendaten_C2012();

        void OnValidate_Anlagendaten_C2012();

        object Source_Anlagendaten_C2011();

        void OnValidate_Anlagendaten_C2011();

        object Source_Anlagendaten_C2008();

        void OnValidate_Anlagendaten_C2008();

        object Source_Anlagendaten_C2009();

        void OnClick_Anlagendaten_C2009();

        object Source_Anlagendaten_C2010();

        object Source_Anlagendaten_C2001();

        /// <summary>
        /// Anlagendaten C2001 has only source and focus callbacks, and C2010 exposes just a source.
        /// </summary>
        void OnSetFocus_Anlagendaten_C2001();

        void OnKillFocus_Anlagendaten_C2001();

        //=== Controls auf der Page "Objektdaten"

        void OnSelect_Objektdaten();

        object Source_Objektdaten_C2016();

        void OnValidate_Objektdaten_C2016();

        object Source_Objektdaten_C2015();

        void OnValidate_Objektdaten_C2015();

        object Source_Objektdaten_C2017();

        void OnClick_Objektdaten_C2017();

        object Source_Objektdaten_C2004();

        /// <summary>
        /// Five Objektdaten controls here react through OnChange_ rather than OnValidate_, unlike
        /// the page of the same name in Ifm002700_code, whose controls use validate hooks.
        /// </summary>
        void OnChange_Objektdaten_C2004();

        object Source_Objektdaten_C2007();

        void OnChange_Objektdaten_C2007();

        object Source_Objektdaten_C2008();

        void OnChange_Objektdaten_C2008();

        object Source_Objektdaten_C2009();

        void OnChange_Objektdaten_C2009();

        object Source_Objektdaten_C2013();

        void OnChange_Objektdaten_C2013();

        //=== Controls auf der Page "Monteur"

        void OnSelect_Monteur();

        object Source_Monteur_C2001();

        void OnSetFocus_Monteur_C2001();

        void OnKillFocus_Monteur_C2001();

        //=== Controls auf der Page "Abrechnen"

        void OnSelect_Abrechnen();

        object Source_Abrechnen_C2001();

        void OnClick_Abrechnen_C2001();

        void OnValidate_Abrechnen_C2001();

        void OnColumnChange_Abrechnen_C2001();

        bool OnInsert_Abrechnen_C2001();

        bool OnDelete_Abrechnen_C2001();

        /// <summary>
        /// Abrechnen is the only page in this contract whose grid has an OnProperties_ callback
        /// alongside its insert and delete hooks.
        /// </summary>
        void OnProperties_Abrechnen_C2001();
    }

}
