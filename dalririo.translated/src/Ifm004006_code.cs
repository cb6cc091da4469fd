/*
 * Declares the dual COM interface of a code object with two page regions. The VorlaufdatenMaske
 * property and the position number and text strings hold state the members share; the
 * Select...Combo functions each take a combo object and return a string, and each page groups, per
 * control ID, a Source getter with optional Enable, OnClick, OnChange or OnValidate members.
 * Early-bound callers depend on the vtable order of members, so reordering or inserting members in
 * the middle shifts their slots.
 */
using craftsBase.Interfaces;
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;
using dalririo.translated.fm004000_code_classes;

namespace dalririo.translated
{
    #region Interfaces

    /// <summary>
    /// Fixed Guid: COM clients that registered this interface bind to it, and changing it detaches
    /// them.
    /// </summary>
    [ComVisible(true),
     Guid("7435426D-10C0-4B3A-9CA3-BF800004B550"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm004006_code
    {
        #region Properties
        /// <summary>
        /// Typed as the concrete VorlaufdatenMaske class from fm004000_code_classes, unlike the
        /// untyped object parameters used elsewhere in this interface.
        /// </summary>
        VorlaufdatenMaske mEingabe { get; set; }
        /// <summary>
        /// Position number and text are plain strings, which cross COM as BSTR values.
        /// </summary>
        string mPosNr { get; set; }
        string mPosText { get; set; }
        #endregion

        #region Flurfunktionen (aus Klasse IFlurfunk)
        void UpdateSubform();
        #endregion

        #region Functions
        /// <summary>
        /// GetStatusText returns a string and CheckAccept a bool; neither takes arguments, so both
        /// can work only from the implementing object's state.
        /// </summary>
        string GetStatusText();
        bool CheckAccept();
        #endregion

        #region SelectRecords
        /// <summary>
        /// The only Select member that takes extra input: two int values alongside the combo
        /// object.
        /// </summary>
        string SelectKzDruckCombo(object oCombo, int nKzDrk1, int nKzDrk2);
        /// <summary>
        /// Each remaining Select...Combo member takes just the combo as an untyped object, so no
        /// compile-time check guards what is passed; the string result is whatever the
        /// implementation builds.
        /// </summary>
        string SelectVK2Combo(object oCombo);
        string SelectLohnCombo(object oCombo);
        string SelectAbwCombo(object oCombo);
        string SelectUPosMengeCombo(object oCombo);
        string SelectZeileCombo(object oCombo);
        string SelectMengeCombo(object oCombo);
        string SelectEPCombo(object oCombo);
        string SelectGPCombo(object oCombo);
        string SelectUPosCombo(object oCombo);
        string SelectUPosPrCombo(object oCombo);
        string SelectZubeCombo(object oCombo);
        string SelectMatCombo(object oCombo);
        string SelectRWegNeCombo(object oCombo);
        string SelectRWegZbCombo(object oCombo);
        #endregion

        #region Events
        #region Page1001
        /// <summary>
        /// OnSelect_Page1001 takes no arguments; controls C2001 and C2002 below it expose only a
        /// Source getter, with no handler.
        /// </summary>
        void OnSelect_Page1001();
        object Source_Page1001_C2001();
        object Source_Page1001_C2002();
        object Source_Page1001_C2003();
        /// <summary>
        /// Where a control has both members, the Source getter returns object, which crosses COM as
        /// a VARIANT, and the paired void handler takes no arguments, so it must read the control's
        /// state through the implementation.
        /// </summary>
        void OnClick_Page1001_C2003();
        object Source_Page1001_C2004();
        void OnClick_Page1001_C2004();
        object Source_Page1001_C2031();
        void OnClick_Page1001_C2031();
        object Source_Page1001_C2009();
        void OnClick_Page1001_C2009();
        object Source_Page1001_C2005();
        void OnClick_Page1001_C2005();
        object Source_Page1001_C2036();
        void OnClick_Page1001_C2036();
        object Source_Page1001_C2006();
        void OnClick_Page1001_C2006();
        object Source_Page1001_C2019();
        void OnChange_Page1001_C2019();
        object Source_Page1001_C2008();
        void OnClick_Page1001_C2008();
        object Source_Page1001_C2020();
        void OnChange_Page1001_C2020();
        object Source_Page1001_C2032();
        void OnClick_Page1001_C2032();
        object Source_Page1001_C2033();
        void OnChange_Page1001_C2033();
        object Source_Page1001_C2010();
        void OnClick_Page1001_C2010();
        object Source_Page1001_C2017();
        void OnChange_Page1001_C2017();
        object Source_Page1001_C2011();
        void OnClick_Page1001_C2011();
        object Source_Page1001_C2012();
        void OnChange_Page1001_C2012();
        object Source_Page1001_C2034();
        void OnClick_Page1001_C2034();
        object Source_Page1001_C2035();
        void OnChange_Page1001_C2035();
        object Source_Page1001_C2013();
        void OnClick_Page1001_C2013();
        object Source_Page1001_C2015();
        void OnChange_Page1001_C2015();
        object Source_Page1001_C2007();
        /// <summary>
        /// From C2007 through C2030 each control adds an Enable getter returning bool between its
        /// Source and its handler; the bool crosses COM as VARIANT_BOOL.
        /// </summary>
        bool Enable_Page1001_C2007();
        void OnClick_Page1001_C2007();
        object Source_Page1001_C2018();
        bool Enable_Page1001_C2018();
        void OnChange_Page1001_C2018();
        object Source_Page1001_C2021();
        bool Enable_Page1001_C2021();
        void OnClick_Page1001_C2021();
        object Source_Page1001_C2023();
        bool Enable_Page1001_C2023();
        void OnChange_Page1001_C2023();
        object Source_Page1001_C2022();
        bool Enable_Page1001_C2022();
        void OnClick_Page1001_C2022();
        object Source_Page1001_C2024();
        bool Enable_Page1001_C2024();
        void OnChange_Page1001_C2024();
        object Source_Page1001_C2025();
        bool Enable_Page1001_C2025();
        void OnClick_Page1001_C2025();
        object Source_Page1001_C2027();
        bool Enable_Page1001_C2027();
        void OnChange_Page1001_C2027();
        object Source_Page1001_C2014();
        bool Enable_Page1001_C2014();
        void OnClick_Page1001_C2014();
        object Source_Page1001_C2016();
        bool Enable_Page1001_C2016();
        void OnChange_Page1001_C2016();
        object Source_Page1001_C2026();
        bool Enable_Page1001_C2026();
        void OnClick_Page1001_C2026();
        object Source_Page1001_C2028();
        bool Enable_Page1001_C2028();
        void OnChange_Page1001_C2028();
        object Source_Page1001_C2029();
        bool Enable_Page1001_C2029();
        void OnClick_Page1001_C2029();
        object Source_Page1001_C2030();
        bool Enable_Page1001_C2030();
        void OnChange_Page1001_C2030();
        /// <summary>
        /// C2037 and C2038 go back to a Source-plus-OnClick pair with no Enable getter.
        /// </summary>
        object Source_Page1001_C2037();
        void OnClick_Page1001_C2037();
        object Source_Page1001_C2038();
        void OnClick_Page1001_C2038();
        #endregion

        #region Page1002
        /// <summary>
        /// Page1002 follows the same pattern, but here OnValidate handlers appear after Enable
        /// getters, while C2022 and C2025 pair Enable with OnClick instead.
        /// </summary>
        void OnSelect_Page1002();
        object Source_Page1002_C2001();
        object Source_Page1002_C2002();
        object Source_Page1002_C2003();
        void OnClick_Page1002_C2003();
        object Source_Page1002_C2007();
        bool Enable_Page1002_C2007();
        void OnValidate_Page1002_C2007();
        object Source_Page1002_C2004();
        void OnClick_Page1002_C2004();
        object Source_Page1002_C2008();
        bool Enable_Page1002_C2008();
        void OnValidate_Page1002_C2008();
        object Source_Page1002_C2005();
        void OnClick_Page1002_C2005();
        object Source_Page1002_C2009();
        bool Enable_Page1002_C2009();
        void OnValidate_Page1002_C2009();
        object Source_Page1002_C2006();
        void OnClick_Page1002_C2006();
        object Source_Page1002_C2010();
        bool Enable_Page1002_C2010();
        void OnValidate_Page1002_C2010();
        object Source_Page1002_C2012();
        void OnClick_Page1002_C2012();
        object Source_Page1002_C2013();
        bool Enable_Page1002_C2013();
        void OnValidate_Page1002_C2013();
        object Source_Page1002_C2011();
        void OnClick_Page1002_C2011();
        object Source_Page1002_C2014();
        void OnClick_Page1002_C2014();
        object Source_Page1002_C2015();
        /// <summary>
        /// C2015 and C2017 use OnChange rather than OnClick or OnValidate.
        /// </summary>
        void OnChange_Page1002_C2015();
        object Source_Page1002_C2016();
        void OnClick_Page1002_C2016();
        object Source_Page1002_C2017();
        void OnChange_Page1002_C2017();
        object Source_Page1002_C2018();
        void OnClick_Page1002_C2018();
        object Source_Page1002_C2019();
        bool Enable_Page1002_C2019();
        void OnValidate_Page1002_C2019();
        object Source_Page1002_C2020();
        void OnClick_Page1002_C2020();
        object Source_Page1002_C2021();
        bool Enable_Page1002_C2021();
        void OnValidate_Page1002_C2021();
        object Source_Page1002_C2022();
        bool Enable_Page1002_C2022();
        void OnClick_Page1002_C2022();
        object Source_Page1002_C2024();
        bool Enable_Page1002_C2024();
        void OnValidate_Page1002_C2024();
        object Source_Page1002_C2025();
        bool Enable_Page1002_C2025();
        void OnClick_Page1002_C2025();
        object Source_Page1002_C2026();
        bool Enable_Page1002_C2026();
        void OnValidate_Page1002_C2026();
        object Source_Page1002_C2023();
        void OnClick_Page1002_C2023();
        /// <summary>
        /// C2027 is the last member; members appended after it leave existing vtable slots in
        /// place.
        /// </summary>
        object Source_Page1002_C2027();
        void OnClick_Page1002_C2027();
        #endregion
        #endregion
    }

    #endregion
}
