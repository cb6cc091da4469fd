/*
 * Declares the COM dual interface for a second form's code object. It has one parameterless
 * UpdateSubform and per-page control members for Eigenschaften, Special, Adressen and
 * Vertragsabrechnung, each page opened by its OnSelect_ member. Controls expose a Source_ getter
 * returning object plus void handlers, and only four have an Enable_ check. Declaration order
 * fixes slot and dispatch positions, so members must not be reordered or removed under the same
 * GUID.
 */
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    /// <summary>
    /// The Guid differs from those on the other form interfaces, so each interface is registered on
    /// its own. It shares only member names such as UpdateSubform with them, not a base interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B500")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm002711_code
    {
        // Methods converted from Sub procedures
        void UpdateSubform();

        // Controls subprocedures
        void OnSelect_Eigenschaften();

        object Source_Eigenschaften_C2001();

        void OnValidate_Eigenschaften_C2001();

        /// <summary>
        /// Eigenschaften control IDs are not in numeric order, and a control with OnValidate_ is
        /// often followed directly by one with OnClick_, as C2001 then C2034, or C2019 then C2022.
        /// </summary>
        object Source_Eigenschaften_C2034();
        void OnClick_Eigenschaften_C2034();
        object Source_Eigenschaften_C2033();

        void OnValidate_Eigenschaften_C2033();

        object Source_Eigenschaften_C2035();
        void OnClick_Eigenschaften_C2035();
        object Source_Eigenschaften_C2002();

        void OnValidate_Eigenschaften_C2002();

        object Source_Eigenschaften_C2003();

        void OnValidate_Eigenschaften_C2003();

        object Source_Eigenschaften_C2036();

        void OnValidate_Eigenschaften_C2036();

        object Source_Eigenschaften_C2004();

        void OnValidate_Eigenschaften_C2004();

        object Source_Eigenschaften_C2005();

        void OnValidate_Eigenschaften_C2005();

        object Source_Eigenschaften_C2008();

        void OnValidate_Eigenschaften_C2008();

        object Source_Eigenschaften_C2014();

        void OnValidate_Eigenschaften_C2014();

        object Source_Eigenschaften_C2015();
        /// <summary>
        /// C2015 through C2018 are the only Eigenschaften controls with an Enable_ member, and they
        /// alternate OnValidate_ and OnClick_.
        /// </summary>
        bool Enable_Eigenschaften_C2015();
        void OnValidate_Eigenschaften_C2015();
        object Source_Eigenschaften_C2016();
        bool Enable_Eigenschaften_C2016();
        void OnClick_Eigenschaften_C2016();
        object Source_Eigenschaften_C2017();
        bool Enable_Eigenschaften_C2017();
        void OnValidate_Eigenschaften_C2017();
        object Source_Eigenschaften_C2018();
        bool Enable_Eigenschaften_C2018();
        void OnClick_Eigenschaften_C2018();
        object Source_Eigenschaften_C2019();

        void OnValidate_Eigenschaften_C2019();

        object Source_Eigenschaften_C2022();
        void OnClick_Eigenschaften_C2022();
        object Source_Eigenschaften_C2020();

        void OnValidate_Eigenschaften_C2020();

        object Source_Eigenschaften_C2023();
        void OnClick_Eigenschaften_C2023();
        object Source_Eigenschaften_C2021();

        void OnValidate_Eigenschaften_C2021();

        object Source_Eigenschaften_C2024();
        void OnClick_Eigenschaften_C2024();
        object Source_Eigenschaften_C2009();

        void OnValidate_Eigenschaften_C2009();

        object Source_Eigenschaften_C2011();
        void OnClick_Eigenschaften_C2011();
        object Source_Eigenschaften_C2025();

        void OnValidate_Eigenschaften_C2025();

        object Source_Eigenschaften_C2026();
        void OnClick_Eigenschaften_C2026();
        object Source_Eigenschaften_C2029();

        void OnValidate_Eigenschaften_C2029();

        object Source_Eigenschaften_C2031();
        void OnClick_Eigenschaften_C2031();
        object Source_Eigenschaften_C2030();

        void OnValidate_Eigenschaften_C2030();

        object Source_Eigenschaften_C2032();
        void OnClick_Eigenschaften_C2032();
        object Source_Eigenschaften_C2042();

        void OnValidate_Eigenschaften_C2042();

        object Source_Eigenschaften_C2043();

        void OnValidate_Eigenschaften_C2043();

        object Source_Eigenschaften_C2045();

        void OnValidate_Eigenschaften_C2045();

        /// <summary>
        /// From C2007 to the end of this page, every control has only Source_ and OnClick_, with no
        /// OnValidate_.
        /// </summary>
        object Source_Eigenschaften_C2007();
        void OnClick_Eigenschaften_C2007();
        object Source_Eigenschaften_C2028();
        void OnClick_Eigenschaften_C2028();
        object Source_Eigenschaften_C2006();
        void OnClick_Eigenschaften_C2006();
        object Source_Eigenschaften_C2010();
        void OnClick_Eigenschaften_C2010();
        object Source_Eigenschaften_C2012();
        void OnClick_Eigenschaften_C2012();
        object Source_Eigenschaften_C2027();
        void OnClick_Eigenschaften_C2027();
        object Source_Eigenschaften_C2037();
        void OnClick_Eigenschaften_C2037();
        object Source_Eigenschaften_C2040();
        void OnClick_Eigenschaften_C2040();
        object Source_Eigenschaften_C2038();
        void OnClick_Eigenschaften_C2038();
        object Source_Eigenschaften_C2039();
        void OnClick_Eigenschaften_C2039();
        object Source_Eigenschaften_C2041();
        void OnClick_Eigenschaften_C2041();
        object Source_Eigenschaften_C2013();
        void OnClick_Eigenschaften_C2013();
        object Source_Eigenschaften_C2044();
        void OnClick_Eigenschaften_C2044();
        void OnSelect_Special();

        /// <summary>
        /// Special has eight controls, C2001 to C2008, each a Source_/OnClick_ pair, declared in
        /// the order C2003, C2004, C2005, C2001, C2002, C2006, C2007, C2008.
        /// </summary>
        object Source_Special_C2003();
        void OnClick_Special_C2003();
        object Source_Special_C2004();
        void OnClick_Special_C2004();
        object Source_Special_C2005();
        void OnClick_Special_C2005();
        object Source_Special_C2001();
        void OnClick_Special_C2001();
        object Source_Special_C2002();
        void OnClick_Special_C2002();
        object Source_Special_C2006();
        void OnClick_Special_C2006();
        object Source_Special_C2007();
        void OnClick_Special_C2007();
        object Source_Special_C2008();
        void OnClick_Special_C2008();
        void OnSelect_Adressen();

        /// <summary>
        /// Adressen gives C2001 to C2004 an OnValidate_, and only C2005 has an OnClick_.
        /// </summary>
        object Source_Adressen_C2001();

        void OnValidate_Adressen_C2001();

        object Source_Adressen_C2002();

        void OnValidate_Adressen_C2002();

        object Source_Adressen_C2003();

        void OnValidate_Adressen_C2003();

        object Source_Adressen_C2004();

        void OnValidate_Adressen_C2004();

        object Source_Adressen_C2005();

        void OnClick_Adressen_C2005();

        void OnSelect_Vertragsabrechnung();

        /// <summary>
        /// Vertragsabrechnung handles C2002, C2006 and C2008 with OnClick_ and its other five
        /// controls with OnValidate_.
        /// </summary>
        object Source_Vertragsabrechnung_C2001();

        void OnValidate_Vertragsabrechnung_C2001();

        object Source_Vertragsabrechnung_C2002();

        void OnClick_Vertragsabrechnung_C2002();

        object Source_Vertragsabrechnung_C2003();

        void OnValidate_Vertragsabrechnung_C2003();

        object Source_Vertragsabrechnung_C2004();

        void OnValidate_Vertragsabrechnung_C2004();

        object Source_Vertragsabrechnung_C2005();

        void OnValidate_Vertragsabrechnung_C2005();

        object Source_Vertragsabrechnung_C2006();

        void OnClick_Vertragsabrechnung_C2006();

        object Source_Vertragsabrechnung_C2007();

        void OnValidate_Vertragsabrechnung_C2007();

        object Source_Vertragsabrechnung_C2008();
        void OnClick_Vertragsabrechnung_C2008();
    }
}
