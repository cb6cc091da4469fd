/*
 * Declares a COM-visible dual interface that exposes search state, an IBelege record, an
 * IBelegInit object, a string mNummer with an int mNrKreis, a helper object and Toolbar members.
 * Properties and methods take their slots in declaration order, so reordering members changes the
 * binary layout that early-bound clients rely on.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004BAC0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000058_code
    {
        // Public properties
        bool bModal { get; set; }  // As Boolean
        craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }
        string mToSearch { get; set; }  // As String
        craftsMgt.Database.IBelege mRecSearch { get; set; }
        IBelegInit oInit { get; set; }
        string mNummer { get; set; }  // As String
        int mNrKreis { get; set; }  // As Integer
        IQfwHelper oQfwHelper { get; set; }

        // Public functions
        void UpdateSubform();
        void SearchDataRequested();
        /// <summary>
        /// Returns the same IBelege type as mRecSearch, so the result can be assigned to that
        /// property directly. The declared type also permits null.
        /// </summary>
        craftsMgt.Database.IBelege NeuesProjektAnlegen(string paramKdNr);
        string GetStatusText();
        /// <summary>
        /// Returns int here, while Ifm000052_code declares OnSearchData as void, so late-bound
        /// callers must not assume a single result shape across the interfaces.
        /// </summary>
        int OnSearchData(string szText);
        bool TesteNummer(string bsNr);
        void OnSelect_Toolbar();
        object Source_Toolbar_C2003();
        /// <summary>
        /// OnSetFocus_Toolbar_C2003 has no OnKillFocus_ counterpart in this interface.
        /// </summary>
        void OnSetFocus_Toolbar_C2003();
        void OnValidate_Toolbar_C2003();
        object Source_Toolbar_C2004();
        void OnClick_Toolbar_C2004();
        object Source_Toolbar_C2006();
        bool Enable_Toolbar_C2006();
        void OnClick_Toolbar_C2006();
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
        void OnValidate_Toolbar_C2002();
        object Source_Toolbar_C2005();
        void OnClick_Toolbar_C2005();
    }
}
