using craftsBase.Interfaces;
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    // Kunden Stammdaten
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004AEF0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000103_code
    {
        /// <summary>
        /// Dual COM interface. Slots follow declaration order, so add members only after the last
        /// one.
        /// </summary>
        void UpdateSubform();

        /// <summary>
        /// Runs the check on the free options for the current customer record.
        /// </summary>
        void TestFreieOptionen();

        string GetStatusText();

        /// <summary>
        /// Returns the VAT identification number of the current customer as a string.
        /// </summary>
        string GetUStIdentNr();

        /// <summary>
        /// Returns the Peppol address of the current customer as a string.
        /// </summary>
        string GetPeppolAddr();

        /// <summary>
        /// Returns the text for user column nColID of the Page1004 grid, which is the tmpKunden
        /// control.
        /// </summary>
        string CalcUserCol_Page1004_C2001(object oCtl, int nColID);

        /// form::OnSelect Page1001
        void OnSelect_Page1001();

        /// Source Page1001::edNr
        object Source_Page1001_C2001();

        /// Enable Page1001::edNr
        bool Enable_Page1001_C2001();

        /// OnValidate Page1001::edNr
        void OnValidate_Page1001_C2001();

        /// Source Page1001::ed1_1
        object Source_Page1001_C2002();

        /// Enable Page1001::ed1_1
        bool Enable_Page1001_C2002();

        /// OnValidate Page1001::ed1_1
        void OnValidate_Page1001_C2002();

        /// Source Page1001::ed1_2
        object Source_Page1001_C2003();

        /// Enable Page1001::ed1_2
        bool Enable_Page1001_C2003();

        /// OnValidate Page1001::ed1_2
        void OnValidate_Page1001_C2003();

        /// Source Page1001::edPlz
        object Source_Page1001_C2004();

        /// Enable Page1001::edPlz
        bool Enable_Page1001_C2004();

        /// OnValidate Page1001::edPlz
        void OnValidate_Page1001_C2004();

        /// Source Page1001::edOrt
        object Source_Page1001_C2005();

        /// Enable Page1001::edOrt
        bool Enable_Page1001_C2005();

        /// OnValidate Page1001::edOrt
        void OnValidate_Page1001_C2005();

        /// Source Page1001::edTel
        object Source_Page1001_C2006();

        /// Enable Page1001::edTel
        bool Enable_Page1001_C2006();

        /// OnValidate Page1001::edTel
        void OnValidate_Page1001_C2006();

        /// Source Page1001::edFax
        object Source_Page1001_C2007();

        /// Enable Page1001::edFax
        bool Enable_Page1001_C2007();

        /// OnValidate Page1001::edFax
        void OnValidate_Page1001_C2007();

        /// Source Page1001::edMail
        object Source_Page1001_C2008();

        /// Enable Page1001::edMail
        bool Enable_Page1001_C2008();

        /// OnValidate Page1001::edMail
        void OnValidate_Page1001_C2008();

        /// Source Page1001::edHome2
        object Source_Page1001_C2009();

        /// Enable Page1001::edHome2
        bool Enable_Page1001_C2009();

        /// OnValidate Page1001::edHome2
        void OnValidate_Page1001_C2009();

        /// Source Page1001::edHome
        object Source_Page1001_C2010();

        /// Enable Page1001::edHome
        bool Enable_Page1001_C2010();

        /// OnValidate Page1001::edHome
        void OnValidate_Page1001_C2010();

        /// Source Page1001::edStrasse
        object Source_Page1001_C2011();

        /// Enable Page1001::edStrasse
        bool Enable_Page1001_C2011();

        /// OnValidate Page1001::edStrasse
        void OnValidate_Page1001_C2011();

        /// Source Page1001::Combo236
        object Source_Page1001_C2012();

        /// Enable Page1001::Combo236
        bool Enable_Page1001_C2012();

        /// OnValidate Page1001::Combo236
        void OnValidate_Page1001_C2012();

        /// Source Page1001::_Combo238
        object Source_Page1001_C2013();

        /// Enable Page1001::_Combo238
        bool Enable_Page1001_C2013();

        /// OnValidate Page1001::_Combo238
        void OnValidate_Page1001_C2013();

        /// Source Page1001::_Combo239
        object Source_Page1001_C2014();

        /// Enable Page1001::_Combo239
        bool Enable_Page1001_C2014();

        /// OnValidate Page1001::_Combo239
        void OnValidate_Page1001_C2014();

        /// Source Page1001::_Image2
        object Source_Page1001_C2015();

        /// Enable Page1001::_Image2
        bool Enable_Page1001_C2015();

        /// OnValidate Page1001::_Image2
        void OnValidate_Page1001_C2015();

        /// Source Page1001::edUmsIdent
        object Source_Page1001_C2016();

        /// Enable Page1001::edUmsIdent
        bool Enable_Page1001_C2016();

        /// OnValidate Page1001::edUmsIdent
        void OnValidate_Page1001_C2016();

        /// Source Page1001::_Option3
        object Source_Page1001_C2017();

        /// Enable Page1001::_Option3
        bool Enable_Page1001_C2017();

        /// OnValidate Page1001::_Option3
        void OnValidate_Page1001_C2017();

        /// Source Page1001::Option4
        object Source_Page1001_C2018();

        /// Enable Page1001::Option4
        bool Enable_Page1001_C2018();

        /// OnValidate Page1001::Option4
        void OnValidate_Page1001_C2018();

        /// form::OnSelect Toolbar
        void OnSelect_Toolbar();

        /// Source Toolbar::Button14
        object Source_Toolbar_C2001();

        /// OnChange Toolbar::Button14
        void OnChange_Toolbar_C2001();

        /// Source Toolbar::Button2
        object Source_Toolbar_C2002();

        /// OnValidate Toolbar::Button2
        void OnValidate_Toolbar_C2002();

        /// form::OnSelect Page1002
        void OnSelect_Page1002();

        /// Source Page1002::cbFaellt
        object Source_Page1002_C2002();

        /// OnValidate Page1002::cbFaellt
        void OnValidate_Page1002_C2002();

        /// Source Page1002::cbSkWanF
        object Source_Page1002_C2003();

        /// OnValidate Page1002::cbSkWanF
        void OnValidate_Page1002_C2003();

        /// Source Page1002::cbLastsch
        object Source_Page1002_C2004();

        /// OnValidate Page1002::cbLastsch
        void OnValidate_Page1002_C2004();

        /// Source Page1002::cbFrbBel
        object Source_Page1002_C2005();

        /// OnValidate Page1002::cbFrbBel
        void OnValidate_Page1002_C2005();

        /// Source Page1002::cbSperr
        object Source_Page1002_C2007();

        /// OnValidate Page1002::cbSperr
        void OnValidate_Page1002_C2007();

        /// form::OnSelect Page1003
        void OnSelect_Page1003();

        /// Source Page1003::edNr2
        object Source_Page1003_C2001();

        /// Enable Page1003::edNr2
        bool Enable_Page1003_C2001();

        /// OnValidate Page1003::edNr2
        void OnValidate_Page1003_C2001();

        /// Source Page1003::ed2_1
        object Source_Page1003_C2002();

        /// OnValidate Page1003::ed2_1
        void OnValidate_Page1003_C2002();

        /// Source Page1003::ed2_2
        object Source_Page1003_C2003();

        /// OnValidate Page1003::ed2_2
        void OnValidate_Page1003_C2003();

        /// Source Page1003::edEmail
        object Source_Page1003_C2004();

        /// OnValidate Page1003::edEmail
        void OnValidate_Page1003_C2004();

        /// Source Page1003::edTel
        object Source_Page1003_C2005();

        /// OnValidate Page1003::edTel
        void OnValidate_Page1003_C2005();

        /// Source Page1003::edFax
        object Source_Page1003_C2006();

        /// OnValidate Page1003::edFax
        void OnValidate_Page1003_C2006();

        /// Source Page1003::edMobil
        object Source_Page1003_C2007();

        /// OnValidate Page1003::edMobil
        void OnValidate_Page1003_C2007();

        /// form::OnSelect Page1004
        void OnSelect_Page1004();

        /// Source Page1004::tmpKunden
        object Source_Page1004_C2001();

        /// OnValidate Page1004::tmpKunden
        void OnValidate_Page1004_C2001();

        /// OnInsert Page1004::tmpKunden
        bool OnInsert_Page1004_C2001();

        /// OnDelete Page1004::tmpKunden
        bool OnDelete_Page1004_C2001();

        /// form::OnSelect Page1005
        void OnSelect_Page1005();

        /// Source Page1005::edUStIdNr
        object Source_Page1005_C2007();

        /// OnValidate Page1005::edUStIdNr
        void OnValidate_Page1005_C2007();

        /// Source Page1005::Label1
        object Source_Page1005_C2008();

        /// OnValidate Page1005::Label1
        void OnValidate_Page1005_C2008();

        /// Source Page1005::Text2
        object Source_Page1005_C2009();

        /// OnValidate Page1005::Text2
        void OnValidate_Page1005_C2009();

        /// Source Page1005::edGLNr
        object Source_Page1005_C2001();

        /// OnValidate Page1005::edGLNr
        void OnValidate_Page1005_C2001();

        /// Source Page1005::edTelPri
        object Source_Page1005_C2002();

        /// OnValidate Page1005::edTelPri
        void OnValidate_Page1005_C2002();

        /// Source Page1005::Opt2Text1
        object Source_Page1005_C2021();

        /// OnValidate Page1005::Opt2Text1
        void OnValidate_Page1005_C2021();

        /// Source Page1005::Opt2Label1
        object Source_Page1005_C2011();

        /// OnValidate Page1005::Opt2Label1
        void OnValidate_Page1005_C2011();

        /// Source Page1005::Opt2Text2
        object Source_Page1005_C2010();

        /// OnValidate Page1005::Opt2Text2
        void OnValidate_Page1005_C2010();

        /// Source Page1005::Opt2Label2
        object Source_Page1005_C2012();

        /// OnValidate Page1005::Opt2Label2
        void OnValidate_Page1005_C2012();

        /// Source Page1005::Opt2Text3
        object Source_Page1005_C2013();

        /// OnValidate Page1005::Opt2Text3
        void OnValidate_Page1005_C2013();

        /// Source Page1005::Opt2Label3
        object Source_Page1005_C2014();

        /// OnValidate Page1005::Opt2Label3
        void OnValidate_Page1005_C2014();

        /// Source Page1005::Opt3Text1
        object Source_Page1005_C2003();

        /// OnValidate Page1005::Opt3Text1
        void OnValidate_Page1005_C2003();

        /// Source Page1005::Opt3Text2
        object Source_Page1005_C2004();

        /// OnValidate Page1005::Opt3Text2
        void OnValidate_Page1005_C2004();

        /// Source Page1005::Opt3Combo2
        object Source_Page1005_C2023();

        /// OnValidate Page1005::Opt3Combo2
        void OnValidate_Page1005_C2023();

        /// Source Page1005::Opt3Text4
        object Source_Page1005_C2019();

        /// OnValidate Page1005::Opt3Text4
        void OnValidate_Page1005_C2019();

        /// Source Page1005::Opt3Label4
        object Source_Page1005_C2018();

        /// OnValidate Page1005::Opt3Label4
        void OnValidate_Page1005_C2018();

        /// Source Page1005::Opt3Text3
        object Source_Page1005_C2015();

        /// OnValidate Page1005::Opt3Text3
        void OnValidate_Page1005_C2015();

        /// Source Page1005::Opt3Label3
        object Source_Page1005_C2016();

        /// OnValidate Page1005::Opt3Label3
        void OnValidate_Page1005_C2016();

        /// Source Page1005::Opt4Container1_Page5_Opt4Text1
        object Source_Page1005_C2017();

        /// OnValidate Page1005::Opt4Container1_Page5_Opt4Text1
        void OnValidate_Page1005_C2017();

        /// Source Page1005::Opt4Label1
        object Source_Page1005_C2005();

        /// OnValidate Page1005::Opt4Label1
        void OnValidate_Page1005_C2005();

        /// Source Page1005::lbFreieOption41
        object Source_Page1005_C2006();

        /// OnValidate Page1005::lbFreieOption41
        void OnValidate_Page1005_C2006();

        /// Source Page1005::lbFreieOption42
        object Source_Page1005_C2024();

        /// OnValidate Page1005::lbFreieOption42
        void OnValidate_Page1005_C2024();

        /// Source Page1005::Opt4Container2_Page5_Opt4Text1
        object Source_Page1005_C2022();

        /// OnValidate Page1005::Opt4Container2_Page5_Opt4Text1
        void OnValidate_Page1005_C2022();

        /// Source Page1005::Opt4Container3_Page5_Opt4Text1
        object Source_Page1005_C2020();

        /// OnValidate Page1005::Opt4Container3_Page5_Opt4Text1
        void OnValidate_Page1005_C2020();

        /// form::OnSelect Page1006
        void OnSelect_Page1006();

        /// Source Page1006::lbStatus
        object Source_Page1006_C2001();

        /// OnValidate Page1006::lbStatus
        void OnValidate_Page1006_C2001();

        /// Source Page1006::Combo538
        object Source_Page1006_C2002();

        /// OnValidate Page1006::Combo538
        void OnValidate_Page1006_C2002();

        /// Source Page1006::Combo542
        object Source_Page1006_C2003();

        /// OnValidate Page1006::Combo542
        void OnValidate_Page1006_C2003();

        /// Source Page1006::_Combo207
        object Source_Page1006_C2004();

        /// OnValidate Page1006::_Combo207
        void OnValidate_Page1006_C2004();

        /// Source Page1006::_Option1
        object Source_Page1006_C2005();

        /// OnValidate Page1006::_Option1
        void OnValidate_Page1006_C2005();

        /// Source Page1006::_Option2
        object Source_Page1006_C2006();

        /// OnValidate Page1006::_Option2
        void OnValidate_Page1006_C2006();

        /// Source Page1006::ToggleButton2
        object Source_Page1006_C2007();

        /// OnValidate Page1006::ToggleButton2
        void OnValidate_Page1006_C2007();

        /// form::OnSelect Page1007
        void OnSelect_Page1007();

        /// Source Page1007::GNr
        object Source_Page1007_C2004();

        /// OnClick Page1007::GNr
        void OnClick_Page1007_C2004();

        /// Source Page1007::Users
        object Source_Page1007_C2002();

        /// Enable Page1007::Users
        bool Enable_Page1007_C2002();

        /// OnValidate Page1007::Users
        void OnValidate_Page1007_C2002();

        /// Source Page1007::Label155
        object Source_Page1007_C2003();

        /// OnClick Page1007::Label155
        void OnClick_Page1007_C2003();

        /// Source Page1007::edTooltip
        object Source_Page1007_C2001();

        /// Enable Page1007::edTooltip
        bool Enable_Page1007_C2001();

        /// OnValidate Page1007::edTooltip
        void OnValidate_Page1007_C2001();

        /// form::OnSelect Page1008
        void OnSelect_Page1008();

        /// Source Page1008::lbReminder1
        object Source_Page1008_C2001();

        /// OnValidate Page1008::lbReminder1
        void OnValidate_Page1008_C2001();

        /// Source Page1008::lbReminder2
        object Source_Page1008_C2002();

        /// OnValidate Page1008::lbReminder2
        void OnValidate_Page1008_C2002();

        /// Source Page1008::lbCalcDate
        object Source_Page1008_C2003();

        /// OnValidate Page1008::lbCalcDate
        void OnValidate_Page1008_C2003();

        /// Source Page1008::lbFixDate
        object Source_Page1008_C2004();

        /// OnValidate Page1008::lbFixDate
        void OnValidate_Page1008_C2004();
    }
}
