/*
 * Declares the COM-facing contract of a form code object with three grid pages and a toolbar,
 * whose helpers deal with article dimension types. Like the other form contracts it is bound by
 * name or by vtable slot, so member order is part of the contract.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlTypes;
using craftsBase.Interfaces;
using craftsBase;
using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saScriptLib;

namespace dalririo.translated
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("7435426D-10C0-4B3A-9CA3-BF800004B3D0")]
    public interface Ifm002701_code
    {
        void UpdateSubform();

        string GetStatusText();

        string CalcUserCol_Page1001_C2001(object oCtl, int nColID);

        /// <summary>
        /// Both dimension-type helpers take the same Lkz and ArtNr key. One returns only a display
        /// name as a string, and the other returns the full IArtikelDimensionsTypen record.
        /// </summary>
        string LookupDimTypName(string Lkz, string ArtNr);

        IArtikelDimensionsTypen LookupDimTyp(string Lkz, string ArtNr);

        /// <summary>
        /// The record arrives as an untyped object, so the contract does not fix which record type
        /// is expected.
        /// </summary>
        string GetDimTypFilter(object recKoan);

        string CalcUserCol_Page1002_C2001(object oCtl, int nColID);

        string CalcUserCol_Page1003_C2001(object oCtl, int nColID);

        string CalcUserCol_Page1001_C2002(object oCtl, int nColID);

        void OnSelect_Page1001();

        object Source_Page1001_C2001();

        void OnChange_Page1001_C2001();

        bool OnInsert_Page1001_C2001();

        bool OnDelete_Page1001_C2001();

        bool RecFilter_Page1001_C2001();

        object Source_Page1001_C2002();

        void OnValidate_Page1001_C2002();

        bool OnInsert_Page1001_C2002();

        bool OnDelete_Page1001_C2002();

        void OnSelect_Page1002();

        object Source_Page1002_C2001();

        bool OnInsert_Page1002_C2001();

        bool OnDelete_Page1002_C2001();

        bool RecFilter_Page1002_C2001();

        void OnSelect_Page1003();

        object Source_Page1003_C2001();

        bool OnInsert_Page1003_C2001();

        bool OnDelete_Page1003_C2001();

        void OnSelect_Toolbar();

        object Source_Toolbar_C2001();

        void OnChange_Toolbar_C2001();

        object Source_Toolbar_C2002();

        void OnValidate_Toolbar_C2002();
    }

}
