/*
 * Declares the dual COM interface of a code object holding a search string, an ILagerbewegungen
 * record and two lookup records, an IStammpositionen part and an IBelPos position. It also
 * declares functions that seek those lookups, compute double values from an untyped record, set a
 * flag string on records, and several other bool-returning operations. Page1001 exposes one
 * control with validate, insert and delete members, and the toolbar has a change and a click
 * handler.
 */
using craftsBase.Interfaces;
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;

//util

namespace dalririo.translated
{
    #region Interfaces

    [ComVisible(true),
     Guid("7435426D-10C0-4B3A-9CA3-BF800004B260"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm004013_code
    {
        #region Properties
        ICraftsSubForm Toolbar { get; set; }
        string mToSearch { get; set; }
        ILagerbewegungen mRecSearch { get; set; }
        IStammpositionen luTeil { get; set; }
        IBelPos luPos { get; set; }
        #endregion

        #region Functions NOT EXISTING in UserForms
        void OnAfterInit();
        #endregion

        #region Flurfunktionen (aus Klasse IFlurfunk)
        void UpdateSubform();
        #endregion

        #region Funktionen
        /// <summary>
        /// Takes the control as an untyped object plus an int column ID and returns a string.
        /// </summary>
        string CalcUserCol_Page1001_C2001(object oCtl, int nColID);
        /// <summary>
        /// SeekLuTeil and SeekLuPos each take a key string and report success as a bool.
        /// </summary>
        bool SeekLuTeil(string cArtNr);
        bool SeekLuPos(string cPosRef);
        bool LagerBewegen(object recLabe);
        /// <summary>
        /// CalcPE and CalcNe100 take the record as an untyped object and return a double.
        /// </summary>
        double CalcPE(object rTeil);
        double CalcNe100(object rTeil);
        bool SetAllKzZa(string cKz);
        bool VerdichteNachNr();
        bool VerdichteStammpositionen(bool bTestLager);
        bool LagerVerbuchen();
        #endregion

        #region Events
        #region Page1001
        void OnSelect_Page1001();
        object Source_Page1001_C2001();
        void OnValidate_Page1001_C2001();
        /// <summary>
        /// OnInsert and OnDelete return a bool, unlike the void OnValidate, so the caller receives
        /// a result from them.
        /// </summary>
        bool OnInsert_Page1001_C2001();
        bool OnDelete_Page1001_C2001();
        #endregion

        #region Toolbar
        void OnSelect_Toolbar();
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
        void OnClick_Toolbar_C2002();
        #endregion

        #endregion
    }

    #endregion
}
