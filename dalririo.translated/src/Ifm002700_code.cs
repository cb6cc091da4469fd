/*
 * Declares the COM-facing contract of another form's code object, built around IWartungsObjekte
 * search records, IAdressen address records and IWartungsVertraege contract records. The
 * properties carry the search text and record, the looked-up records, the object key records, a
 * focus code and an icon path, and the caller can read and replace each of them. Helper methods
 * return records or text for a given key. Callbacks for the Toolbar, Anlagen, Objektdaten, KndSo,
 * ObjektKunde and Auftraege pages follow the Prefix_Page_Control naming. Members are reached by
 * name or by vtable slot, so their names and order are part of the contract.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using craftsMgt.saScriptLib;
using craftsBase.Interfaces;
using craftsBase;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
    /// <summary>
    /// The same binding rule holds as for the other form contracts: this Guid must stay distinct
    /// from theirs, and the member order sets the vtable slots that early-bound callers use.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("7435426D-10C0-4B3A-9CA3-BF800004B270")]
    public interface Ifm002700_code
    {
        ICraftsSubForm Toolbar { get; set;}

        string mToSearch { get; set;}

        /// <summary>
        /// The search record here is IWartungsObjekte, not IKontenplan as in Ifm002114_code. Search
        /// handling written against one contract's mRecSearch therefore does not type-check against
        /// the other's.
        /// </summary>
        IWartungsObjekte mRecSearch { get; set;}

        //aktueller Kunden-/Mieter datensatz
        IAdressen lookupDest { get; set;}

        //aktueller Vertragsdatensatz
        IWartungsVertraege lookupVertrag { get; set;}

        //Objekt key für Kunden-/Mieter
        IAdressen recOKunde { get; set;}

        //Objekt key für Standort
        IAdressen recOStandort { get; set;}

        //Objekt key für Hausmeister
        IAdressen recOHausMstr { get; set;}

        //Objekt key für Vertrag
        IWartungsVertraege recOVertrag { get; set;}

        //-1=neues Fenster
        //0=Tabstrip
        //1=Anlagen
        //2=Objektkunde
        //3=KndSo
        //4=Auftraege
        int mSubFormFocus { get; set;}

        /// <summary>
        /// The path is a plain string, and the contract imposes no format or existence check on it.
        /// </summary>
        string iconPath { get; set;}

        void UpdateSubform();

        void DoSearchData();

        /// <summary>
        /// This returns the same IAdressen type as lookupDest and the recO address keys, so its
        /// result can be assigned to any of them. It takes its key as a string, while luVertrag
        /// takes an int id.
        /// </summary>
        IAdressen luDest(string cKdNrParam);

        string GetDatum(string mDatum);

        int OnSearchData(string szText);

        string CalcUserCol_Auftraege_C2001(object oCtl, int nColID);

        string GetMonteurName(string mMonteur);

        string GetAnlagenNummer(int mAnlage);

        /// <summary>
        /// Takes an int id and returns IWartungsVertraege, the same type held by lookupVertrag and
        /// recOVertrag.
        /// </summary>
        IWartungsVertraege luVertrag(int VertragId);

        string CalcUserCol_Anlagen_C2001(object oCtl, int nColID);

        string SavedLeft(string c, int n);

        /// <summary>
        /// The three search entry points share one signature, a bool bExtended in and a bool out. A
        /// caller can therefore switch among them without changing how it calls.
        /// </summary>
        bool OnSearchKunde(bool bExtended);

        bool OnSearchStandort(bool bExtended);

        bool OnSearchHausmeister(bool bExtended);

        //=== Controls auf der Page "Toolbar"

        void OnSelect_Toolbar();

        object Source_Toolbar_C2001();

        void OnChange_Toolbar_C2001();

        object Source_Toolbar_C2002();

        void OnValidate_Toolbar_C2002();

        object Source_Toolbar_C2003();

        void OnClick_Toolbar_C2003();

        //=== Controls auf der Page "Seite1"

        void OnSelect_Anlagen();

        object Source_Anlagen_C2001();

        void OnClick_Anlagen_C2001();

        void OnValidate_Anlagen_C2001();

        bool OnInsert_Anlagen_C2001();

        bool OnDelete_Anlagen_C2001();

        //=== Controls auf der Page "Seite2"

        void OnSelect_Objektdaten();

        object Source_Objektdaten_C2001();

        void OnValidate_Objektdaten_C2001();

        object Source_Objektdaten_C2002();

        void OnValidate_Objektdaten_C2002();

        object Source_Objektdaten_C2003();

        void OnValidate_Objektdaten_C2003();

        object Source_Objektdaten_C2004();

        void OnValidate_Objektdaten_C2004();

        object Source_Objektdaten_C2005();

        void OnValidate_Objektdaten_C2005();

        object Source_Objektdaten_C2008();

        void OnClick_Objektdaten_C2008();

        object Source_Objektdaten_C2006();

        object Source_Objektdaten_C2007();

        object Source_Objektdaten_C2010();

        void OnClick_Objektdaten_C2010();

        object Source_Objektdaten_C2009();

        /// <summary>
        /// This is the only kill-focus callback in this contract. C2006 and C2007 above expose a
        /// source but no event handler.
        /// </summary>
        void OnKillFocus_Objektdaten_C2009();

        //=== Controls auf der Page "KndSo"

        void OnSelect_KndSo();

        object Source_KndSo_C2001();

        void OnValidate_KndSo_C2001();

        object Source_KndSo_C2002();

        void OnClick_KndSo_C2002();

        /// <summary>
        /// OnProperties_ callbacks take no arguments and return nothing. Any control state they
        /// need has to come from outside the call.
        /// </summary>
        void OnProperties_KndSo_C2002();

        object Source_KndSo_C2003();

        object Source_KndSo_C2004();

        object Source_KndSo_C2005();

        object Source_KndSo_C2006();

        object Source_KndSo_C2007();

        object Source_KndSo_C2008();

        object Source_KndSo_C2009();

        void OnProperties_KndSo_C2009();

        object Source_KndSo_C2010();

        void OnProperties_KndSo_C2010();

        object Source_KndSo_C2011();

        void OnProperties_KndSo_C2011();

        object Source_KndSo_C2012();

        void OnProperties_KndSo_C2012();

        object Source_KndSo_C2013();

        void OnProperties_KndSo_C2013();

        object Source_KndSo_C2014();

        void OnProperties_KndSo_C2014();

        object Source_KndSo_C2015();

        object Source_KndSo_C2016();

        object Source_KndSo_C2017();

        object Source_KndSo_C2018();

        void OnValidate_KndSo_C2018();

        object Source_KndSo_C2019();

        void OnClick_KndSo_C2019();

        void OnProperties_KndSo_C2019();

        object Source_KndSo_C2020();

        object Source_KndSo_C2021();

        object Source_KndSo_C2022();

        object Source_KndSo_C2023();

        void OnProperties_KndSo_C2023();

        object Source_KndSo_C2024();

        void OnProperties_KndSo_C2024();

        object Source_KndSo_C2025();

        void OnProperties_KndSo_C2025();

        object Source_KndSo_C2026();

        void OnProperties_KndSo_C2026();

        //=== Controls auf der Page "ObjektKunde"

        void OnSelect_ObjektKunde();

        object Source_ObjektKunde_C2001();

        void OnValidate_ObjektKunde_C2001();

        object Source_ObjektKunde_C2017();

        void OnClick_ObjektKunde_C2017();

        void OnProperties_ObjektKunde_C2017();

        object Source_ObjektKunde_C2002();

        object Source_ObjektKunde_C2003();

        object Source_ObjektKunde_C2004();

        object Source_ObjektKunde_C2005();

        object Source_ObjektKunde_C2006();

        object Source_ObjektKunde_C2007();

        object Source_ObjektKunde_C2008();

        void OnProperties_ObjektKunde_C2008();

        object Source_ObjektKunde_C2009();

        void OnProperties_ObjektKunde_C2009();

        object Source_ObjektKunde_C2010();

        void OnProperties_ObjektKunde_C2010();

        object Source_ObjektKunde_C2011();

        void OnProperties_ObjektKunde_C2011();

        object Source_ObjektKunde_C2012();

        void OnProperties_ObjektKunde_C2012();

        object Source_ObjektKunde_C2013();

        void OnProperties_ObjektKunde_C2013();

        object Source_ObjektKunde_C2014();

        object Source_ObjektKunde_C2015();

        object Source_ObjektKunde_C2016();

        //=== Controls auf der Page "Auftraege"

        void OnSelect_Auftraege();

        object Source_Auftraege_C2001();

        void OnClick_Auftraege_C2001();

        void OnValidate_Auftraege_C2001();

        void OnColumnChange_Auftraege_C2001();

        /// <summary>
        /// Insert and delete hooks return bool, while validate, click and column-change hooks
        /// return void, so only insert and delete can report an outcome back to the caller.
        /// </summary>
        bool OnInsert_Auftraege_C2001();

        bool OnDelete_Auftraege_C2001();
    }
}
