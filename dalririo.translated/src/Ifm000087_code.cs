using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    // Lagerplätze definieren
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004BCF0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000087_code
    {
        /// <summary>
        /// Dual COM interface for defining storage locations. New members go only at the end.
        /// </summary>
        void OnAfterInit();

        /// <summary>
        /// Receives the location combo control and returns a string for it.
        /// </summary>
        string SelectLocationCombo(object oCombo);

        /// <summary>
        /// Checks a proposed number, bsNewNr, before it is accepted. The result is true or false.
        /// </summary>
        bool ValidateNr(string bsNewNr);

        /// form::OnSelect Page1001
        void OnSelect_Page1001();

        /// Source Page1001::Label5
        object Source_Page1001_C2002();

        /// Source Page1001::btnEditInhalt
        object Source_Page1001_C2004();

        /// Enable Page1001::btnEditInhalt
        bool Enable_Page1001_C2004();

        /// OnValidate Page1001::btnEditInhalt
        void OnValidate_Page1001_C2004();

        /// Source Page1001::btnAnsehen
        object Source_Page1001_C2001();

        /// Enable Page1001::btnAnsehen
        bool Enable_Page1001_C2001();

        /// OnClick Page1001::btnAnsehen
        void OnClick_Page1001_C2001();

        /// Source Page1001::btnAendern
        object Source_Page1001_C2003();

        /// Enable Page1001::btnAendern
        bool Enable_Page1001_C2003();

        /// OnClick Page1001::btnAendern
        void OnClick_Page1001_C2003();

        /// form::OnSelect Toolbar
        void OnSelect_Toolbar();

        /// Source Toolbar::Button18
        object Source_Toolbar_C2001();

        /// OnChange Toolbar::Button18
        void OnChange_Toolbar_C2001();

        /// Source Toolbar::Button22
        object Source_Toolbar_C2002();

        /// Enable Toolbar::Button22
        bool Enable_Toolbar_C2002();

        /// OnValidate Toolbar::Button22
        void OnValidate_Toolbar_C2002();

        /// Source Toolbar::Button23
        object Source_Toolbar_C2003();

        /// Enable Toolbar::Button23
        bool Enable_Toolbar_C2003();

        /// OnClick Toolbar::Button23
        void OnClick_Toolbar_C2003();


        /// Source Toolbar::Button24
        object Source_Toolbar_C2004();

        /// OnValidate Toolbar::Button24
        void OnValidate_Toolbar_C2004();
    }
}
