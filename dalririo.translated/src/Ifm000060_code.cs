/*
 * Declares a COM-visible dual interface made only of methods, with no properties, so any state
 * shared between its members is held outside the interface. Besides the Page1001, Page1002 and
 * Toolbar members, it declares a combo filler, a CalcUserCol_ method and an OnSearchData that
 * returns int. Slots follow declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B0F0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000060_code
    {
        // Public functions
        void UpdateSubform();
        void OnAfterInit();
        void SearchDataRequested();
        /// <summary>
        /// The combo box is passed as object and so arrives as a VARIANT, and the result is a
        /// string. The signature does not say whether the combo itself is modified.
        /// </summary>
        string FillKzDrkCombo(object oCombo);
        /// <summary>
        /// Same shape as the CalcUserCol_ methods of Ifm000052_code, an untyped control plus an int
        /// column number returning a string, but it is a separate slot on this interface.
        /// </summary>
        string CalcUserCol_Page1002_C2001(object oCtl, int nColID);
        /// <summary>
        /// Returns int, like the method of the same name on Ifm000058_code, whereas Ifm000052_code
        /// declares its version as void.
        /// </summary>
        int OnSearchData(string szText);
        void OnSelect_Page1001();
        object Source_Page1001_C2005();
        void OnValidate_Page1001_C2005();
        object Source_Page1001_C2006();
        void OnValidate_Page1001_C2006();
        object Source_Page1001_C2007();
        void OnValidate_Page1001_C2007();
        object Source_Page1001_C2008();
        void OnValidate_Page1001_C2008();
        object Source_Page1001_C2009();
        void OnValidate_Page1001_C2009();
        object Source_Page1001_C2010();
        void OnSetFocus_Page1001_C2010();
        void OnKillFocus_Page1001_C2010();
        void OnValidate_Page1001_C2010();
        object Source_Page1001_C2011();
        void OnClick_Page1001_C2011();
        object Source_Page1001_C2002();
        void OnSetFocus_Page1001_C2002();
        void OnKillFocus_Page1001_C2002();
        void OnValidate_Page1001_C2002();
        object Source_Page1001_C2004();
        void OnClick_Page1001_C2004();
        object Source_Page1001_C2012();
        void OnChange_Page1001_C2012();
        object Source_Page1001_C2001();
        void OnSetFocus_Page1001_C2001();
        void OnKillFocus_Page1001_C2001();
        void OnSelect_Page1002();
        object Source_Page1002_C2001();
        /// <summary>
        /// This one C number carries an Enable_ member together with OnClick_, OnValidate_,
        /// OnInsert_, OnDelete_ and RecFilter_, making it the fullest group in this interface.
        /// </summary>
        bool Enable_Page1002_C2001();
        void OnClick_Page1002_C2001();
        void OnValidate_Page1002_C2001();
        bool OnInsert_Page1002_C2001();
        bool OnDelete_Page1002_C2001();
        /// <summary>
        /// It has no parameters and returns bool, so the condition it checks can only come from
        /// state the implementation already holds.
        /// </summary>
        bool RecFilter_Page1002_C2001();
        void OnSelect_Toolbar();
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2002();
        void OnValidate_Toolbar_C2002();
        object Source_Toolbar_C2003();
        void OnClick_Toolbar_C2003();
        object Source_Toolbar_C2004();
        void OnClick_Toolbar_C2004();
    }
}
