using craftsBase.Interfaces;
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    // Locale-spezifische Formfunktionen
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B7A0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000074_code
    {
        /// form::UpdateSubform
        void UpdateSubform();

        /// form::RefreshProjekt
        void RefreshProjekt();

        /// form::SetupOfficePage
        void SetupOfficePage();


        /// <summary>
        /// Declaration order fixes the vtable layout of this dual interface, so add new members
        /// only at the end of the list.
        /// </summary>
        bool IsBelegArtRelevant(string bsBa);

        string CalcUserCol_BelegGrid(object oCtl, int nColID);

        void BelegGrid_Journal(object oGrid);

        void BelegExport_XML(object oVorlauf);

        void BelegImport_XML(object oVorlauf);

        bool OnKontext_BelegGridEx(object oGrid);

        void BelegStatusVerbuchtReset(object oGrid);

        void BelegStatusVerbuchtSet(object oGrid);

        bool OnValidateBelegGrid(object recGrid);

        string GetStatusText();

        /// <summary>
        /// The CalcUserCol_* members each fill the user-defined column nColID of the grid passed as
        /// oCtl. The page and control suffix tells you which grid.
        /// </summary>
        string CalcUserCol_Mahnungen_C2001(object oCtl, int nColID);

        string CalcUserCol_Lager_C2001(object oCtl, int nColID);

        /// <summary>
        /// Returns the remark text for the record passed as oVorlauf.
        /// </summary>
        string LoadBelegBemerkung(object oVorlauf);

        /// <summary>
        /// Writes cText as the remark for oVorlauf. The bool result reports whether the save went
        /// through.
        /// </summary>
        bool SaveBelegBemerkung(object oVorlauf, string cText);

        /// <summary>
        /// Receives the combo control and returns a string for it.
        /// </summary>
        string SelectBauPhaCombo(object oCombo);

        string CalcDlgPages();

        /// <summary>
        /// Checks a proposed customer number given as a string. The result is true or false.
        /// </summary>
        bool ValidateKundenNr(string cNr);

        string CalcUserCol_Projektpreise_C2001(object oCtl, int nColID);

        string CalcUserCol_bestellt_C2001(object oCtl, int nColID);

        // Auskunftsblatt gedruckt holen
        bool Auskunftsblatt(object mRec);

        // Belegliste für Mail-Anhang holen
        bool BelegListe(object mRec);

        /// <summary>
        /// Two separate grid controls on the Ueberw page, C2001 and C2002, each have their own
        /// column callback.
        /// </summary>
        string CalcUserCol_Ueberw_C2001(object oCtl, int nColID);

        string CalcUserCol_Ueberw_C2002(object oCtl, int nColID);

        /// form::OnSelect Toolbar
        void OnSelect_Toolbar();

        /// Source Toolbar::Button1
        object Source_Toolbar_C2001();

        /// Source Toolbar::Button2
        object Source_Toolbar_C2002();

        /// form::OnSelect Vorgaben
        void OnSelect_Vorgaben();

        /// Source Vorgaben::cbBaPh
        object Source_Vorgaben_C2008();

        /// OnChange Vorgaben::cbBaPh
        void OnChange_Vorgaben_C2008();

        /// Source Vorgaben::edPnr
        object Source_Vorgaben_C2002();

        /// OnValidate Vorgaben::edPnr
        void OnValidate_Vorgaben_C2002();

        /// Source Vorgaben::edOrtKunde
        object Source_Vorgaben_C2004();

        /// OnValidate Vorgaben::edOrtKunde
        void OnValidate_Vorgaben_C2004();

        /// Source Vorgaben::edBaOrt
        object Source_Vorgaben_C2006();

        /// OnValidate Vorgaben::edBaOrt
        void OnValidate_Vorgaben_C2006();

        /// Source Vorgaben::edAnspr1
        object Source_Vorgaben_C2003();

        /// OnValidate Vorgaben::edAnspr1
        void OnValidate_Vorgaben_C2003();

        /// Source Vorgaben::edAnspr2
        object Source_Vorgaben_C2005();

        /// OnValidate Vorgaben::edAnspr2
        void OnValidate_Vorgaben_C2005();

        /// Source Vorgaben::edTel1
        object Source_Vorgaben_C2007();

        /// OnValidate Vorgaben::edTel1
        void OnValidate_Vorgaben_C2007();

        /// Source Vorgaben::_Button1
        object Source_Vorgaben_C2001();

        /// OnClick Vorgaben::_Button1
        void OnClick_Vorgaben_C2001();

        /// Source Vorgaben::edOrtBau
        object Source_Vorgaben_C2009();

        /// OnValidate Vorgaben::edOrtBau
        void OnValidate_Vorgaben_C2009();

        /// Source Vorgaben::slNrBu
        object Source_Vorgaben_C2010();

        /// OnValidate Vorgaben::slNrBu
        void OnValidate_Vorgaben_C2010();

        /// Source Vorgaben::slKdNr
        object Source_Vorgaben_C2011();

        /// OnValidate Vorgaben::slKdNr
        void OnValidate_Vorgaben_C2011();

        /// form::OnSelect Office
        void OnSelect_Office();

        /// Source Office::COFFICE
        object Source_Office_C2001();

        /// OnClick Office::COFFICE
        void OnClick_Office_C2001();

        /// OnSetFocus Office::COFFICE
        void OnSetFocus_Office_C2001();

        /// OnKillFocus Office::COFFICE
        void OnKillFocus_Office_C2001();

        /// OnValidate Office::COFFICE
        void OnValidate_Office_C2001();

        /// OnChange Office::COFFICE
        void OnChange_Office_C2001();

        /// OnInsert Office::COFFICE
        bool OnInsert_Office_C2001();

        /// OnDelete Office::COFFICE
        bool OnDelete_Office_C2001();

        /// Source Office::Label2
        object Source_Office_C2002();

        /// form::OnSelect bestellt
        void OnSelect_bestellt();

        /// Source bestellt::Office
        object Source_bestellt_C2001();

        /// OnClick bestellt::Office
        void OnClick_bestellt_C2001();

        /// OnSetFocus bestellt::Office
        void OnSetFocus_bestellt_C2001();

        /// OnKillFocus bestellt::Office
        void OnKillFocus_bestellt_C2001();

        /// OnValidate bestellt::Office
        void OnValidate_bestellt_C2001();

        /// OnInsert bestellt::Office
        bool OnInsert_bestellt_C2001();

        /// OnDelete bestellt::Office
        bool OnDelete_bestellt_C2001();

        /// OnProperties bestellt::Office
        void OnProperties_bestellt_C2001();

        /// OnPrint bestellt::Office
        void OnPrint_bestellt_C2001();

        /// form::OnSelect Service
        void OnSelect_Service();

        /// Source Service::Office
        object Source_Service_C2001();

        /// form::OnSelect Mahnungen
        void OnSelect_Mahnungen();

        /// Source Mahnungen::COFFICE
        object Source_Mahnungen_C2001();

        /// OnClick Mahnungen::COFFICE
        void OnClick_Mahnungen_C2001();

        /// OnValidate Mahnungen::COFFICE
        void OnValidate_Mahnungen_C2001();

        /// OnInsert Mahnungen::COFFICE
        bool OnInsert_Mahnungen_C2001();

        /// OnDelete Mahnungen::COFFICE
        bool OnDelete_Mahnungen_C2001();

        /// OnProperties Mahnungen::COFFICE
        void OnProperties_Mahnungen_C2001();

        /// OnPrint Mahnungen::COFFICE
        void OnPrint_Mahnungen_C2001();

        /// form::OnSelect Ueberw
        void OnSelect_Ueberw();

        /// Source Ueberw::COFFICE
        object Source_Ueberw_C2001();

        /// OnClick Ueberw::COFFICE
        void OnClick_Ueberw_C2001();

        /// OnSetFocus Ueberw::COFFICE
        void OnSetFocus_Ueberw_C2001();

        /// OnKillFocus Überw::COFFICE
        void OnKillFocus_Ueberw_C2001();

        /// OnChange Ueberw::COFFICE
        void OnChange_Ueberw_C2001();

        /// OnInsert Ueberw::COFFICE
        bool OnInsert_Ueberw_C2001();

        /// OnDelete Ueberw::COFFICE
        bool OnDelete_Ueberw_C2001();

        /// OnPrint Ueberw::COFFICE
        void OnPrint_Ueberw_C2001();

        /// Source Ueberw::Office
        object Source_Ueberw_C2002();

        /// OnSetFocus Ueberw::Office
        void OnSetFocus_Ueberw_C2002();

        /// OnKillFocus Ueberw::Office
        void OnKillFocus_Ueberw_C2002();

        /// OnInsert Ueberw::Office
        bool OnInsert_Ueberw_C2002();

        /// OnDelete Ueberw::Office
        bool OnDelete_Ueberw_C2002();

        /// OnPrint Ueberw::Office
        void OnPrint_Ueberw_C2002();

        /// Source Fortschritt::Office
        object Source_Fortschritt_C2001();

        /// form::OnSelect Lager
        void OnSelect_Lager();

        /// Source Lager::COFFICE
        object Source_Lager_C2001();

        /// OnValidate Lager::COFFICE
        void OnValidate_Lager_C2001();

        /// OnInsert Lager::COFFICE
        bool OnInsert_Lager_C2001();

        /// OnDelete Lager::COFFICE
        bool OnDelete_Lager_C2001();

        /// OnProperties Lager::COFFICE
        void OnProperties_Lager_C2001();

        /// form::OnSelect Bemerkung
        void OnSelect_Bemerkung();

        /// Source Bemerkung::tmpOffice
        object Source_Bemerkung_C2001();

        /// OnSetFocus Bemerkung::tmpOffice
        void OnSetFocus_Bemerkung_C2001();

        /// OnKillFocus Bemerkung::tmpOffice
        void OnKillFocus_Bemerkung_C2001();

        /// form::OnSelect Kunde
        void OnSelect_Kunde();

        /// Source Kunde::Office
        object Source_Kunde_C2001();

        /// OnValidate Kunde::Office
        void OnValidate_Kunde_C2001();

        /// Source Kunde::lbField2
        object Source_Kunde_C2002();

        /// OnClick Kunde::lbField2
        void OnClick_Kunde_C2002();

        /// Source Kunde::lbField3
        object Source_Kunde_C2003();

        /// Source Kunde::lbField4
        object Source_Kunde_C2004();

        /// Source Kunde::lbField5
        object Source_Kunde_C2005();

        /// Source Kunde::lbField6
        object Source_Kunde_C2006();

        /// Source Kunde::lbField7
        object Source_Kunde_C2007();

        /// Source Kunde::lbField8
        object Source_Kunde_C2008();

        /// Source Kunde::lbField9
        object Source_Kunde_C2009();

        /// Source Kunde::lbField10
        object Source_Kunde_C2010();

        /// Source Kunde::lbField11
        object Source_Kunde_C2011();

        /// Source Kunde::lbField12
        object Source_Kunde_C2012();

        /// Source Kunde::lbField13
        object Source_Kunde_C2013();

        /// Source Kunde::lbField14
        object Source_Kunde_C2014();

        /// Source Kunde::lbField15
        object Source_Kunde_C2015();

        /// Source Kunde::lbField16
        object Source_Kunde_C2016();

        /// Source Kunde::lbField17
        object Source_Kunde_C2017();

        /// Source Kunde::lbField18
        object Source_Kunde_C2018();

        /// Source Kunde::lbField19
        object Source_Kunde_C2019();

        /// Enable Kunde::lbField19
        bool Enable_Kunde_C2019();

        /// OnClick Kunde::lbField19
        void OnClick_Kunde_C2019();

        /// form::OnSelect Projektpreise
        void OnSelect_Projektpreise();

        /// Source Projektpreise::Office
        object Source_Projektpreise_C2001();

        /// OnSetFocus Projektpreise::Office
        void OnSetFocus_Projektpreise_C2001();

        /// OnKillFocus Projektpreise::Office
        void OnKillFocus_Projektpreise_C2001();

        /// OnValidate Projektpreise::Office
        void OnValidate_Projektpreise_C2001();


        /// OnInsert Projektpreise::Office
        bool OnInsert_Projektpreise_C2001();

        /// OnDelete Projektpreise::Office
        bool OnDelete_Projektpreise_C2001();
    }
}
