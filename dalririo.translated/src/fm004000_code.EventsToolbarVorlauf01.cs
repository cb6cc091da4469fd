/*
 * Backs the toolbar and the "Vorlauf01" header subform of a document-position form. Each control
 * id has up to four handlers: Source_ supplies the displayed value, Enable_ decides whether the
 * control is active, and OnClick/OnChange/OnValidate/OnProperties write the user's input back.
 * Most writes go into the shared oBTree state, either the header records mVorlauf and mVorlaufEx
 * or the record filter flags. Every write is followed by UpdateVorlauf/UpdateVorlaufEx or by
 * SetupRecordFilter, so nothing edited here takes effect until that follow-up call runs. Menus are
 * built as semicolon-separated "id text" strings and handed to GetMenuChoice, and the chosen id is
 * dispatched with a switch.
 */
using System;
using Microsoft.Win32.SafeHandles;
using saRecordLib;
using System.Data;
using craftsBase;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using craftsReport.Interfaces;
using craftsBase.Interfaces;
using saXmlHtmlParser;
using saPdfLib;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;

namespace dalririo.translated
{
  public partial class fm004000_code : CVbsFormModule, Ifm004000_code
  {

  // ................................................  
  // button methods 
  public void OnClick_Toolbar_C2021()
  {
    // The menu string is assembled as "id text;" entries with "-;" between groups. Where a
    // condition fails, the same id is appended with a "-" before its text instead of being left
    // out, so every id stays in the list.
    String sMenuItems = "";
    int nMenuChoice = 0;
    int lngBelegArt = 0;
    // SelectToolbar runs before the menu is built, ahead of any reads of oBTree or Data.
    SelectToolbar();
    //------------------
    {
      sMenuItems = "105 &Zu neuem Beleg verarbeiten...;";
      //------------------    
      lngBelegArt = SYSTEM.CastLong(oBTree.mVorlauf.m_BELEGART);
      // && binds tighter than ||, so this tests two ranges: document types 0..9 or 60..69. For
      // example, 65 yields the plain "109" entry and 10 yields the "-" variant.
      if ( lngBelegArt >= 0 && lngBelegArt <= 9 || lngBelegArt >= 60 && lngBelegArt <= 69) {
        sMenuItems += "109 Dokumentenauszug erstellen;";
      }
      else {
        sMenuItems += "109 -Dokumentenauszug erstellen;";
      }
      // Entry 128 depends on the user holding the "Service" right, not on the document's state.
      if (BSH.Main.TestRight("Service"))
      {
        sMenuItems += "128 Servicebericht erstellen;";
      }
      else
      {
        sMenuItems += "128 -Servicebericht erstellen;";
      }
      // The save entry follows FORM.SaveEnabled, so it matches the form's own save state.
      if (FORM.SaveEnabled) {
        sMenuItems += "-;114 Zwischenspeichern;";
      } else {
        sMenuItems += "-;114 -Zwischenspeichern;";
      }
      //------------------
      sMenuItems += "113 Exportieren;"; // OnCmdExport
      sMenuItems += "125 Importieren;"; // OnCmdImport
      //------------------
      if (VorlaufEditable2()) {
        sMenuItems += "-;";
        // Batch processing is offered on the LV root or a title record, or whenever a record
        // filter is active, whatever the current record is.
        if ((Data.m_SatzArt == BSA_LVROOT || Data.m_SatzArt == BSA_TITEL || oBTree.IsRecordFilter())) {
          sMenuItems += "101 Stapel&verarbeitungen...;";
        } else {
          sMenuItems += "101 -Stapel&verarbeitungen...;";
        }
        // Unlike 101, these three entries require a root or title record and no active filter. For
        // example, a title record with a filter on gets the "-" variants.
        if ((Data.m_SatzArt == BSA_LVROOT || Data.m_SatzArt == BSA_TITEL) && !oBTree.IsRecordFilter()) {
            sMenuItems += "118 Einzelpreise aufgliedern...;";
            sMenuItems += "122 Nach Pos.Nr. sortieren...;";
            sMenuItems += "124 Untergeordnete rabattieren...;";
        } else {
            sMenuItems += "118 -Einzelpreise aufgliedern...;";
            sMenuItems += "122 -Nach Pos.Nr. sortieren...;";
            sMenuItems += "124 -Untergeordnete rabattieren...;";
        }
        sMenuItems += "102 &Stapelübernahme Aufmasse...;";
      }
      //------------------
      sMenuItems += "-;";
      sMenuItems += "106 &Nachtrag markieren...;";
      sMenuItems += "110 &Kalkulationsgruppe markieren...;";
      sMenuItems += "121 Von..Bis Pos.Nr. markieren...;";
      // Entry 123 only makes sense with an active filter, so its "-" variant appears when
      // IsRecordFilter is false.
      sMenuItems += (oBTree.IsRecordFilter()) ? "123 Gefilterte markieren..;" : "123 -Gefilterte markieren..;";
      //------------------
      sMenuItems += "-;";
      sMenuItems += "107 &GAEB OZ's berechnen;"; // OnCalcGaebOZs
      if (VorlaufEditable2()) {
        // Both GAEB price transfers need GAEB prices to be loaded in rGaebPrice.
        if (!SYSTEM.IsEmpty(rGaebPrice)) {
          sMenuItems += "108 GAEB &Preise in VK übernehmen;" /* #3012885*/; // 966501
          sMenuItems += "112 GAEB &Preise in EK Mat. übern.;" /* #3012885*/;
        } else {
          sMenuItems += "108 -GAEB &Preise in VK übernehmen;" /* #3012885*/; // 966501
          sMenuItems += "112 -GAEB &Preise in EK Mat. übern.;" /* #3012885*/;
        }
        //------------------
        sMenuItems += "-;";
        sMenuItems += "104 UGL Preise übernehmen (klassisch)...;"; // OnUGLPreiseUebernehmen
        sMenuItems += "126 UGL Preise als Paketteile übernehmen...;"; // OnUGLPreiseUebernehmen
        // The tender block (127, 115, 116, 117) is only added when option 5232 is nonzero. Within
        // it, each entry also needs a non-empty tender number.
        if (BSH.GetFs99OptLong(5232) != 0) {
          sMenuItems += "-;"; // 966501
          if (oTender.GetTenderNo() != "") {
            sMenuItems += "127 &UGL Preise auf Bieter übertragen...;";
          } else {
            sMenuItems += "127 -&UGL Preise auf Bieter übertragen...;";
          }
          // Entry 115 needs both a tender number and loaded GAEB prices. With a tender but no
          // prices it shows the "-" variant.
          if (oTender.GetTenderNo() != "" && !SYSTEM.IsEmpty(rGaebPrice)) {
            sMenuItems += "115 GAEB Preise auf Bieter übertragen;";
          } else {
            sMenuItems += "115 -GAEB Preise auf Bieter übertragen;";
          }
          if (oTender.GetTenderNo() != "") {
            sMenuItems += "116 Zuschlag für einen Bieter erteilen;";
          } else {
            sMenuItems += "116 -Zuschlag für einen Bieter erteilen;";
          }
          if (oTender.GetTenderNo() != "") {
            sMenuItems += "117 EK Material aus Bieterzuschlag übernehmen;";
          } else {
            sMenuItems += "117 -EK Material aus Bieterzuschlag übernehmen;";
          }
        }
        //------------------
      }
      // The version entry is added unconditionally, outside the editable block.
      sMenuItems += "-;120 Versionsinformation...;"; // OnAboutbox
    }
    //-----
    nMenuChoice = GetMenuChoice(sMenuItems);
    //-----
    switch (nMenuChoice)
    {
      // With a filter active, the options dialog is flagged for filtered records and works from
      // the LV root. Otherwise it works on a fresh record instance seeked to the current Recno, so
      // moving that instance does not move DATA.
      case 101: // Stapelverarbeitungen  
        //------------------
        fm004000_code_classes.VorlaufdatenMaske vdm = new fm004000_code_classes.VorlaufdatenMaske(this);
        IBelPos temp;
        if (oBTree.IsRecordFilter()) {
          vdm.m_Gefilterte= true;
          temp = oBTree.LVRoot();
        } else {
          temp = Data.CreateNewInstance();
          ((IsaRecord)temp).SeekTo(((IsaRecord)Data).Recno);
        }
        // The transfer only runs if the options dialog returns true and produced a non-empty mask.
        if ( BelegOptionen(vdm, oBTree.mVorlauf, oBTree.mVorlaufEx, temp)) {
          if (!SYSTEM.IsEmpty(vdm)) {
            if ( oBTree.VorlaufdatenUebernehmen(vdm, temp) ) {
              // Re-seeking the current Recno and calling RefreshEx reloads the grid after oBTree
              // has changed records behind it. UpdateSubform then redraws the header. The same
              // three steps follow each successful batch operation below.
              DATA.SeekTo(DATA.Recno);
              DATA.RefreshEx(true, true);
              UpdateSubform();
            }
          }
        }
        break;
      case 102: // Aufmasse übernehmen  
        // The two lists are filled by the selection dialog. They are only passed on to
        // StapelAufmass when the dialog returns true.
        IsaLongList lstAufmasse = Create_LongList();
        IsaLongList lstJahr = Create_LongList();
        if ( AufmasseAuswaehlen(lstAufmasse, lstJahr, oBTree.mBelegKey) ) {
          if ( oBTree.StapelAufmass(lstAufmasse, lstJahr) ) {
            DATA.SeekTo(DATA.Recno);
            DATA.RefreshEx(true, true);
            UpdateSubform();
          }
        }
        break;
      case 104: // UGL Preise übernehmen
        // The order is looked up by the project number together with mVorlaufEx.m_NrHwGC. If no
        // order is found, nothing is transferred and no refresh happens.
        IBestellungen rBestellKopf = BSH.Main.ProjektBestellungSuchenEx(this, Data.m_PrjNr, oBTree.mVorlaufEx.m_NrHwGC);
        if (!SYSTEM.IsEmpty(rBestellKopf)) {
          if ( oBTree.UGLPreiseUebernehmen(rBestellKopf) ) {
            DATA.SeekTo(DATA.Recno);
            DATA.RefreshEx(true, true);
            UpdateSubform();
          }
        }
        break;

      case 126: // UGL Preise als Paketteile übernehmen
        IBestellungen rBestellKopf2 = BSH.Main.ProjektBestellungSuchenEx(this, Data.m_PrjNr, oBTree.mVorlaufEx.m_NrHwGC);
        if (!SYSTEM.IsEmpty(rBestellKopf2)) {
          // Same lookup as case 104, but the prices go through UGLPreiseUebernehmen2017 instead.
          if ( oBTree.UGLPreiseUebernehmen2017(rBestellKopf2) ) {
            DATA.SeekTo(DATA.Recno);
            DATA.RefreshEx(true, true);
            UpdateSubform();
          }
        }
        break;
      case 127:
        IBestellungen rBestellKopf3 = BSH.Main.ProjektBestellungSuchenEx(this, Data.m_PrjNr, oBTree.mVorlaufEx.m_NrHwGC);
        if (!SYSTEM.IsEmpty(rBestellKopf3)) {
          // The target bidder comes from GetTendererChoice, and the refresh depends on the
          // transfer's result.
          if ( oBTree.StoreUglPricesToTender(rBestellKopf3, oTender, GetTendererChoice("übernehmen auf")) ) {
            DATA.SeekTo(DATA.Recno);
            DATA.RefreshEx(true, true);
            UpdateSubform();
          }
        }
        break;
      case 105: // Beleg verarbeiten
        OnBelegVerarbeiten();
        break;
      case 106: // Nachtrag markieren
        OnNachtragMarkieren();
        break;
      case 107: // GAEB OZ's berechnen
        OnCalcGaebOZs();
        break;
      case 108: // GAEB Preise in VK übernehmen
        OnGaebPreiseUebernehmenEx(false);
        break;
      case 112:
        OnGaebPreiseUebernehmenEx(true);
        break;
      case 109: // Verarbeiten zu eAuswahl
        OnVerarbeitenZuAuswahl();
        break;
      case 110: // Kalk.Grp. markieren
        OnKalkGruppeMarkieren();
        break;
      case 111: // Zeitfaktor setzen
        FORM.PostEvent("OnZeitfaktorSetzen");
        break;
      case 113: // Exportieren
        FORM.PostEvent("OnCmdExport");
        break;
      case 125:
        FORM.PostEvent("OnCmdImport");
        break;
      case 114: // Zwischenspeichern
        FORM.PostEvent("OnCmdSave");
        break;
      case 115: // GAEB Preise auf Bieter übernehmen
        // Unlike the UGL cases, the result of these tender operations is not checked. The grid is
        // refreshed after every call.
        oBTree.StoreGaebPreiseToTender(rGaebPrice, oTender, GetTendererChoice("übernehmen auf"));
        DATA.SeekTo(DATA.Recno);
        DATA.RefreshEx(true, true);
        UpdateSubform();
        break;
      case 116: // Zuschlag Preise an Bieter
        oBTree.BezuschlageTender(oTender, GetTendererChoice("Zuschlag für"));
        DATA.SeekTo(DATA.Recno);
        DATA.RefreshEx(true, true);
        UpdateSubform();
        break;
      case 117: // Preise aus Tender als EK
        oBTree.TenderPreiseAlsEk(oTender);
        DATA.SeekTo(DATA.Recno);
        DATA.RefreshEx(true, true);
        UpdateSubform();
        break;
      case 118: // Preisaufgliederung einschalten
        // The itemising runs only when the confirmation answer is exactly "Yes".
        if ( Confirm("YesNo", "Einzelpreisaufgliederung einschalten?") == "Yes") {
          oBTree.EinzelpreiseAufgliedern(DATA);
          DATA.SeekTo(DATA.Recno);
          DATA.RefreshEx(true, true);
          UpdateSubform();
        }
        break;
      case 119:
        break;
      case 120: // Versionsinfo
        FORM.PostEvent("OnAboutbox");
        break;

      case 121:
        FORM.PostEvent("OnVonBisMarkieren");
        break;
      case 122: // Nach Pos.Nr sortieren
        // Sorting is posted as the "OnSortByPosNr" event, and only after confirmation.
        if ( Confirm("YesNo", "Nach Positionsnummer sortieren ?") == "Yes") {
          FORM.PostEvent("OnSortByPosNr");
        }
        break;
      case 123:
        FORM.PostEvent("OnGefilterteMarkieren");
        break;
      case 124:
        FORM.PostEvent("OnRabattieren");
        break;
      case 128: // 966501 Servicebericht
        FORM.PostEvent("ServiceErrichten");
        break;
    }
  }

  public object Source_Toolbar_C2022()
  {
    // The leading space is added in front of the looked-up "RootVk" value for display.
    return " " + LuDataField(Data.m_RefKey, "RootVk");
  }

  public void OnValidate_Toolbar_C2022()
  {
    int lngControl = 0;
    lngControl = 2022;
    FORM.SubForm.GetControlData(lngControl);
  }

  public object Source_Toolbar_C2023()
  {
    return GetStatusSelection2();
  }

  public void OnValidate_Toolbar_C2023()
  {
    int lngControl = 0;
    lngControl = 2023;
    FORM.SubForm.GetControlData(lngControl);
  }

  public void OnProperties_Toolbar_C2023()
  {
    string sMenuItems = "";
    sMenuItems = "";
    // The item for the current nStatusSelection2 gets a "+" after its id. Ids 101..105 map to
    // modes 0..4, so choosing 103 sets mode 2 ("DB1 gesamt").
    sMenuItems += "101 " + (nStatusSelection2 == 0 ? "+" : "") + "DB1 je Stunde;";
    sMenuItems += "102 " + (nStatusSelection2 == 1 ? "+" : "") + "DB1 v.H.;";
    sMenuItems += "103 " + (nStatusSelection2 == 2 ? "+" : "") + "DB1 gesamt;";
    sMenuItems += "104 " + (nStatusSelection2 == 3 ? "+" : "") + "DB1 nach Gemeink.;";
    sMenuItems += "105 " + (nStatusSelection2 == 4 ? "+" : "") + "Stunden gesamt;";
    sMenuItems += "-;";
    sMenuItems += "200 Einstellung speichern;";
    sMenuItems += "-;";
    sMenuItems += "100 Abbrechen;";
    //
    int nMenuChoice = GetMenuChoice(sMenuItems);
    //
    switch (nMenuChoice)
    {
      case 101: // DB1 je Stunde
        nStatusSelection2 = 0;
        break;
      case 102: // DB1 v.H.
        nStatusSelection2 = 1;
        break;
      case 103: // DB1 gesamt
        nStatusSelection2 = 2;
        break;
      case 104: // DB1 nach Gemeink.
        nStatusSelection2 = 3;
        break;
      case 105: // Stunden gesamt
        nStatusSelection2 = 4;
        break;
      case 200: // Einstellung speichern
        // Only choice 200 writes the mode to option 5306. Picking a mode alone changes it for this
        // session, and 100 or any other id leaves it unchanged.
        BSH.SetFs99OptLong(5306, nStatusSelection2);
        break;
    }
    // The item is always refreshed, so the display follows the new mode even when only the session
    // value changed.
    Toolbar.UpdateItem(2023);
  }


  public object Source_Toolbar_C2024()
  {
    // As with 2022, a leading space is added before the customer short info.
    return " " + GetKundenShortInfo();
  }

  public void OnValidate_Toolbar_C2024()
  {
    int lngControl = 0;
    lngControl = 2024;
    FORM.SubForm.GetControlData(lngControl);
  }

  public object Source_Toolbar_C2004()
  {
    return "";
  }

  public void OnClick_Toolbar_C2004()
  {
    OnBelegVerarbeiten();
  }

  public object Source_Toolbar_C2015()
  {
    return "";
  }

  public bool Enable_Toolbar_C2015()
  {
      return oBTree.Insert_ChildTitel_Enabled(DATA);
  }

  public void OnClick_Toolbar_C2015()
  {
    // The click re-checks insert permission, grid visibility and the tree's own enable test,
    // because it can be raised without Enable_Toolbar_C2015 having been consulted.
    if (!FORM.InsertEnabled || !FORM.GridVisible) return;
    if (!oBTree.Insert_ChildTitel_Enabled(DATA)) return;
    IsaRecord rNewRecord = oBTree.Insert_Titel_OnChild(DATA);
    // The cursor only moves to the new title if the insert returned a record.
    if (!SYSTEM.IsEmpty(rNewRecord)) {
      DATA.SeekTo(rNewRecord.Recno);
    }
  }

  public object Source_Toolbar_C2014()
  {
    return "";
  }

  public bool Enable_Toolbar_C2014()
  {
      return oBTree.Insert_ParentTitel_Enabled(DATA);
  }

  public void OnClick_Toolbar_C2014()
  {
    if (!FORM.InsertEnabled || !FORM.GridVisible) return;
    if (!oBTree.Insert_ParentTitel_Enabled(DATA)) return;
    // This mirrors C2015, but inserts the title above the current record through
    // Insert_Titel_OnParent.
    IsaRecord rNewRecord = oBTree.Insert_Titel_OnParent(DATA);
    if (!SYSTEM.IsEmpty(rNewRecord)) {
      DATA.SeekTo(rNewRecord.Recno);
    }
  }

  public object Source_Toolbar_C2011()
  {
    // The toolbar state is true exactly when the print default form m_DefForm is 0.
    return oBTree.mVorlaufPrt.m_DefForm == 0;
  }

  public void OnClick_Toolbar_C2011()
  {
  }

  public object Source_Toolbar_C2005()
  {
    return bDisplayDesign;
  }

  public void OnClick_Toolbar_C2005()
  {
    // The design view is toggled. The current record is only re-seeked when a subform exists,
    // which makes it redraw in the new mode.
    bDisplayDesign = !bDisplayDesign;
    if (FORM.SubFormPresent) {
      DATA.SeekTo(DATA.Recno);
    }
  }

  public object Source_Toolbar_C2026()
  {
    return oBTree.bFltMarkierte;
  }

  public void OnClick_Toolbar_C2026()
  {
    // Each filter toggle flips its flag on oBTree. SetupRecordFilter must follow, or the grid
    // keeps its old filter.
    oBTree.bFltMarkierte = !oBTree.bFltMarkierte;
    SetupRecordFilter();
  }

  public object Source_Toolbar_C2027()
  {
    return oBTree.bFltPosEbene;
  }

  public void OnClick_Toolbar_C2027()
  {
    oBTree.bFltPosEbene = !oBTree.bFltPosEbene;
    SetupRecordFilter();
  }

  public object Source_Toolbar_C2028()
  {
    // This button shows the negation of bFltSatzArten, so it appears pressed while record-type
    // filtering is off.
    return ! oBTree.bFltSatzArten;
  }

  public void OnClick_Toolbar_C2028()
  {
    oBTree.bFltSatzArten = !oBTree.bFltSatzArten;
    SetupRecordFilter();
    // Items 2029..2031 are refreshed because their Enable handlers read bFltSatzArten, which just
    // changed.
    Toolbar.UpdateItem(2029);
    Toolbar.UpdateItem(2030);
    Toolbar.UpdateItem(2031);
  }

  public object Source_Toolbar_C2029()
  {
    return oBTree.bFltSatzArt6;
  }

  public bool Enable_Toolbar_C2029()
  {
    // The three record-type toggles are only active while bFltSatzArten is set.
    return oBTree.bFltSatzArten;
  }

  public void OnClick_Toolbar_C2029()
  {
    oBTree.bFltSatzArt6 = !oBTree.bFltSatzArt6;
    SetupRecordFilter();
  }

  public object Source_Toolbar_C2030()
  {
    return oBTree.bFltSatzArt7;
  }

  public bool Enable_Toolbar_C2030()
  {
    return oBTree.bFltSatzArten;
  }

  public void OnClick_Toolbar_C2030()
  {
    oBTree.bFltSatzArt7 = !oBTree.bFltSatzArt7;
    SetupRecordFilter();
  }

  public object Source_Toolbar_C2031()
  {
    return oBTree.bFltSatzArt8;
  }

  public bool Enable_Toolbar_C2031()
  {
    return oBTree.bFltSatzArten;
  }

  public void OnClick_Toolbar_C2031()
  {
    oBTree.bFltSatzArt8 = !oBTree.bFltSatzArt8;
    SetupRecordFilter();
  }

  public object Source_Toolbar_C2037()
  {
    return oBTree.SelectFltrTypeCombo(Toolbar.Control(2037), oBTree.GetFilterType1());
  }

  public void OnChange_Toolbar_C2037()
  {
    IVbsCombobox txBox = GetComboBox(Toolbar, 2037);

    // The first filter combo uses even type ids: index 0, 1, 2 give types 0, 2, 4. The second
    // (C2039) uses the odd ids 2*index+1.
    int nTypeId = 2 * txBox.CbSelectedIndex;

    oBTree.SetFilterType1(nTypeId);
    // Slots 0, 2 and 4 are reset, which matches the even ids used by this first filter row.
    oBTree.ResetFilter(0);
    oBTree.ResetFilter(2);
    oBTree.ResetFilter(4);

    // Update Combo Boxes
    Toolbar.UpdateItem(2033);
    Toolbar.UpdateItem(2034);
    //
    SetupRecordFilter();
  }

  public object Source_Toolbar_C2033()
  {
    return oBTree.SelectFltrCombo(Toolbar.Control(2033), oBTree.GetFilterType1());
  }

  public void OnClick_Toolbar_C2033()
  {
    // A click fills the field combo for the current type 1. The selection itself is handled in
    // OnChange.
    oBTree.FillFltrCombo(GetComboBox(Toolbar, 2033), oBTree.GetFilterType1());
  }

  public void OnChange_Toolbar_C2033()
  {
    // The value combo 2034 is passed in so the tree can adjust it to the newly chosen field. It is
    // then redrawn.
    oBTree.OnChangeFltrCombo(GetComboBox(Toolbar, 2033), oBTree.GetFilterType1(), GetComboBox(Toolbar, 2034));
    Toolbar.UpdateItem(2034);
    //
    SetupRecordFilter();
  }

  public object Source_Toolbar_C2034()
  {
    return oBTree.SelectFltrValCombo(Toolbar.Control(2034), oBTree.GetFilterType1());
  }

  public void OnClick_Toolbar_C2034()
  {
    oBTree.FillFltrValCombo(GetComboBox(Toolbar, 2034), oBTree.GetFilterType1());
  }

  public void OnChange_Toolbar_C2034()
  {
    oBTree.OnChangeFltrValueCombo(GetComboBox(Toolbar, 2034), oBTree.GetFilterType1());
    //
    SetupRecordFilter();
  }

  public object Source_Toolbar_C2039()
  {
    return oBTree.SelectFltrTypeCombo(Toolbar.Control(2039), oBTree.GetFilterType2());
  }

  public void OnChange_Toolbar_C2039()
  {
    IVbsCombobox txBox = GetComboBox(Toolbar, 2039);
    // For example, index 2 gives type id 5. Slots 1, 3 and 5 are the odd-numbered counterparts
    // reset for this second row.
    int nTypeId = 2 * txBox.CbSelectedIndex + 1;
    //
    oBTree.SetFilterType2(nTypeId);
    oBTree.ResetFilter(1);
    oBTree.ResetFilter(3);
    oBTree.ResetFilter(5);

    // Update Combo Boxes
    Toolbar.UpdateItem(2035);
    Toolbar.UpdateItem(2036);
    //
    SetupRecordFilter();
  }

  public object Source_Toolbar_C2035()
  {
    return oBTree.SelectFltrCombo(Toolbar.Control(2035), oBTree.GetFilterType2());
  }

  public void OnClick_Toolbar_C2035()
  {
    oBTree.FillFltrCombo(GetComboBox(Toolbar, 2035), oBTree.GetFilterType2());
  }

  public void OnChange_Toolbar_C2035()
  {
    // This mirrors OnChange_Toolbar_C2033 for the second filter row, with combos 2035 and 2036.
    oBTree.OnChangeFltrCombo(GetComboBox(Toolbar, 2035), oBTree.GetFilterType2(), GetComboBox(Toolbar, 2036));
    Toolbar.UpdateItem(2036);
    //
    SetupRecordFilter();
  }

  public object Source_Toolbar_C2036()
  {
    return oBTree.SelectFltrValCombo(Toolbar.Control(2036), oBTree.GetFilterType2());
  }

  public void OnClick_Toolbar_C2036()
  {
    oBTree.FillFltrValCombo(GetComboBox(Toolbar, 2036), oBTree.GetFilterType2());
  }

  public void OnChange_Toolbar_C2036()
  {
    oBTree.OnChangeFltrValueCombo(GetComboBox(Toolbar, 2036), oBTree.GetFilterType2());
    //
    SetupRecordFilter();
  }

  public object Source_Toolbar_C2038()
  {
    return oBTree.SelectKGrpFltrCombo(Toolbar.Control(2038), oBTree.nKGrpFilter);
  }

  public void OnClick_Toolbar_C2038()
  {
    oBTree.FillKGrpFltrCombo(GetComboBox(Toolbar, 2038), oBTree.nKGrpFilter);
  }

  public void OnChange_Toolbar_C2038()
  {
    IVbsCombobox cbx = GetComboBox(Toolbar, 2038);
    int lngKGrpId = 0;
    // The first entry stores -1 instead of a parsed group. Any other entry parses the selected
    // text as a number, so "12" becomes group 12.
    if (cbx.CbSelectedIndex == 0) {
      lngKGrpId = -1;
    } else {
      lngKGrpId = SYSTEM.CastLong(cbx.CbSelectedText);
    }
    oBTree.nKGrpFilter = lngKGrpId;
    SetupRecordFilter();
  }

  public object Source_Toolbar_C2032()
  {
    return oBTree.cFltArtNr;
  }

  public void OnValidate_Toolbar_C2032()
  {
    int lngControl = 0;
    string sValue = "";
    lngControl = 2032;
    sValue = Toolbar.GetControlData(lngControl);
    // The entered article number goes through KeyStr with length 20, then has trailing blanks
    // trimmed, before it is stored as the filter.
    oBTree.cFltArtNr = RTrim(KeyStr(sValue, 20));
    //
    SetupRecordFilter();
  }

  public void OnProperties_Toolbar_C2032()
  {
    // This toggles the article filter. If it differs from the current record's article number it
    // is set to that number, and if it already matches it is cleared to "".
    if (oBTree.cFltArtNr != Data.m_ArtNr) {
      oBTree.cFltArtNr = Data.m_ArtNr;
    } else {
      oBTree.cFltArtNr = "";
    }
    // The edit control is refreshed so it shows the value set here, not what the user last typed.
    Toolbar.UpdateItem(2032);
    //
    SetupRecordFilter();
  }

  public object Source_Toolbar_C2003()
  {
    return "";
  }

  public void OnClick_Toolbar_C2003()
  {
    OnViewOptions();
  }

  public object Source_Toolbar_C2041()
  {
    return "";
  }

  public void OnClick_Toolbar_C2041()
  {
    FORM.PostEvent("UpdateStatus");
  }

  // Right panel ---------------------------------------------------- 
  public object Source_Panel_C2001()
  {
    // The panel shows the document key held in oBTree.mBelegKey.
    return oBTree.mBelegKey;
  }

  public void OnSelect_Vorlauf01()
  {
    // Loads the "Vorlauf01" page into the subform at 382 by 240.
    FORM.SetSubForm("Vorlauf01", 382, 240);
    // UserData gets a NoAutoUpdatePage bound to this module, and this happens before
    // UpdateControls.
    FORM.SubForm.UserData = new fm004000_code_classes.NoAutoUpdatePage(this);
    FORM.SubForm.UpdateControls();
    // The four reference captions come from form strings 5267, 5271, 5275 and 5279, with
    // "Referenz".."Referenz 4" as defaults.
    FORM.SubForm.SetControlText(1025, GetFS_String2(5267, "Referenz"));
    FORM.SubForm.SetControlText(1028, GetFS_String2(5271, "Referenz 2"));
    FORM.SubForm.SetControlText(1031, GetFS_String2(5275, "Referenz 3"));
    FORM.SubForm.SetControlText(1034, GetFS_String2(5279, "Referenz 4"));
  }

  public object Source_Vorlauf01_C2001()
  {
    return oBTree.BelegDatum();
  }

  public bool Enable_Vorlauf01_C2001()
  {
    return VorlaufEditable();
  }

  public void OnValidate_Vorlauf01_C2001()
  {
    int lngControl = 0;
    string sValue = "";
    lngControl = 2001;
    // The entered date is normalised by BSH.DateStr and split by position: the last four
    // characters become the year, SubStr(…, 4, 2) the month, and the first two the day.
    sValue = BSH.DateStr(FORM.SubForm.GetControlData(lngControl));
    oBTree.mVorlauf.m_JAHR = Right(sValue, 4);
    oBTree.mVorlauf.m_MONAT = SubStr(sValue, 4, 2);
    oBTree.mVorlauf.m_TAG = Left(sValue, 2);
    // Each header edit writes into mVorlauf and then calls UpdateVorlauf. Fields of mVorlaufEx
    // call UpdateVorlaufEx instead.
    oBTree.UpdateVorlauf();
  }

  public object Source_Vorlauf01_C2002()
  {
    return oBTree.mVorlauf.m_UNSERZEI;
  }

  public bool Enable_Vorlauf01_C2002()
  {
    // Date, internal reference, type text, subjects and project description use VorlaufEditable.
    // The construction dates, masks and GAEB flags use VorlaufEditable2.
    return VorlaufEditable();
  }

  public void OnValidate_Vorlauf01_C2002()
  {
    int lngControl = 0;
    string sValue = "";
    lngControl = 2002;
    sValue = FORM.SubForm.GetControlData(lngControl);
    oBTree.mVorlauf.m_UNSERZEI = sValue;
    oBTree.UpdateVorlauf();
  }

  public object Source_Vorlauf01_C2003()
  {
    return oBTree.mVorlauf.m_BELARTTEXT;
  }

  public bool Enable_Vorlauf01_C2003()
  {
    return VorlaufEditable();
  }

  public void OnValidate_Vorlauf01_C2003()
  {
    int lngControl = 0;
    string sValue = "";
    lngControl = 2003;
    sValue = FORM.SubForm.GetControlData(lngControl);
    oBTree.mVorlauf.m_BELARTTEXT = sValue;
    oBTree.UpdateVorlauf();
  }

  public object Source_Vorlauf01_C2004()
  {
    return oBTree.mVorlauf.m_PRJNR;
  }

  /// <summary>
  /// Project number, document type and document number are displayed but have empty validators, so
  /// input to them is not stored.
  /// </summary>
  public void OnValidate_Vorlauf01_C2004()
  {
  }

  public object Source_Vorlauf01_C2005()
  {
    return oBTree.mVorlauf.m_BELEGART;
  }

  public void OnValidate_Vorlauf01_C2005()
  {
  }

  public object Source_Vorlauf01_C2006()
  {
    return oBTree.mVorlauf.m_BELEGNR;
  }

  public void OnValidate_Vorlauf01_C2006()
  {
  }

  public object Source_Vorlauf01_C2007()
  {
    return oBTree.mVorlauf.m_VORHABEN;
  }

  public bool Enable_Vorlauf01_C2007()
  {
    return VorlaufEditable();
  }

  public void OnValidate_Vorlauf01_C2007()
  {
    int lngControl = 0;
    string sValue = "";
    lngControl = 2007;
    sValue = FORM.SubForm.GetControlData(lngControl);
    // The project description is stored upper-cased, whatever case was typed.
    oBTree.mVorlauf.m_VORHABEN = UCase(sValue);
    oBTree.UpdateVorlauf();
  }

  public object Source_Vorlauf01_C2020()
  {
    // Leading blanks of the order number are stripped with LTrimEx for display only. The stored
    // value is not changed.
    return LTrimEx(oBTree.mVorlaufEx.m_NrHwGC);
  }

  public void OnValidate_Vorlauf01_C2020()
  {
  }

  public object Source_Vorlauf01_C2021()
  {
    return "";
  }

  public bool Enable_Vorlauf01_C2021()
  {
    // The order button is only active when the header carries an order number.
    return oBTree.mVorlaufEx.m_NrHwGC != "";
  }

  public void OnClick_Vorlauf01_C2021()
  {
    // The order opens only if a "BestellKopf" table exists. Otherwise the click does nothing.
    if (BSH.TestTable("BestellKopf")) {
      BSH.Main.EditBestellung(oBTree.mVorlaufEx.m_NrHwGC);
    }
  }

  public object Source_Vorlauf01_C2008()
  {
    // Dates are stored in BSH.DateStr form and formatted for display through DisplayDate.
    return DisplayDate(BSH.DateStr(oBTree.mVorlauf.m_BAUBEGINN));
  }

  public bool Enable_Vorlauf01_C2008()
  {
    return VorlaufEditable2();
  }

  public void OnValidate_Vorlauf01_C2008()
  {
    int lngControl = 0;
    string sValue = "";
    lngControl = 2008;
    sValue = FORM.SubForm.GetControlData(lngControl);
    oBTree.mVorlauf.m_BAUBEGINN = BSH.DateStr(sValue);
    oBTree.UpdateVorlauf();
  }

  public object Source_Vorlauf01_C2009()
  {
    return DisplayDate(BSH.DateStr(oBTree.mVorlauf.m_BAUFERTIG));
  }

  public bool Enable_Vorlauf01_C2009()
  {
    return VorlaufEditable2();
  }

  public void OnValidate_Vorlauf01_C2009()
  {
    int lngControl = 0;
    string sValue = "";
    lngControl = 2009;
    sValue = FORM.SubForm.GetControlData(lngControl);
    oBTree.mVorlauf.m_BAUFERTIG = BSH.DateStr(sValue);
    oBTree.UpdateVorlauf();
  }

  public object Source_Vorlauf01_C2010()
  {
    return DisplayDate(BSH.DateStr(oBTree.mVorlauf.m_SUBMISSION));
  }

  public bool Enable_Vorlauf01_C2010()
  {
    return VorlaufEditable2();
  }

  public void OnValidate_Vorlauf01_C2010()
  {
    int lngControl = 0;
    string sValue = "";
    lngControl = 2010;
    sValue = FORM.SubForm.GetControlData(lngControl);
    oBTree.mVorlauf.m_SUBMISSION = BSH.DateStr(sValue);
    oBTree.UpdateVorlauf();
  }

  public object Source_Vorlauf01_C2011()
  {
    return DisplayDate(BSH.DateStr(oBTree.mVorlaufEx.m_ZuschFrist));
  }

  public bool Enable_Vorlauf01_C2011()
  {
    return VorlaufEditable2();
  }

  public void OnValidate_Vorlauf01_C2011()
  {
    int lngControl = 0;
    string sValue = "";
    lngControl = 2011;
    sValue = FORM.SubForm.GetControlData(lngControl);
    // This date lives in mVorlaufEx, so it is persisted with UpdateVorlaufEx rather than
    // UpdateVorlauf.
    oBTree.mVorlaufEx.m_ZuschFrist = BSH.DateStr(sValue);
    oBTree.UpdateVorlaufEx();
  }

  public object Source_Vorlauf01_C2042()
  {
    return oBTree.mVorlauf.m_BETREFF1;
  }

  public bool Enable_Vorlauf01_C2042()
  {
    return VorlaufEditable();
  }

  public void OnValidate_Vorlauf01_C2042()
  {
    int lngControl = 0;
    string sValue = "";
    lngControl = 2042;
    sValue = FORM.SubForm.GetControlData(lngControl);
    oBTree.mVorlauf.m_BETREFF1 = sValue;
    oBTree.UpdateVorlauf();
    // Unlike the other two subject lines, changing subject 1 also refreshes the toolbar controls.
    Toolbar.UpdateControls();
  }

  public object Source_Vorlauf01_C2043()
  {
    return oBTree.mVorlauf.m_BETREFF2;
  }

  public bool Enable_Vorlauf01_C2043()
  {
    return VorlaufEditable();
  }

  public void OnValidate_Vorlauf01_C2043()
  {
    int lngControl = 0;
    string sValue = "";
    lngControl = 2043;
    sValue = FORM.SubForm.GetControlData(lngControl);
    oBTree.mVorlauf.m_BETREFF2 = sValue;
    oBTree.UpdateVorlauf();
  }

  public object Source_Vorlauf01_C2044()
  {
    return oBTree.mVorlauf.m_BETREFF3;
  }

  public bool Enable_Vorlauf01_C2044()
  {
    return VorlaufEditable();
  }

  public void OnValidate_Vorlauf01_C2044()
  {
    int lngControl = 0;
    string sValue = "";
    lngControl = 2044;
    sValue = FORM.SubForm.GetControlData(lngControl);
    oBTree.mVorlauf.m_BETREFF3 = sValue;
    oBTree.UpdateVorlauf();
  }

  public object Source_Vorlauf01_C2014()
  {
    return oBTree.oOzCalc.GetOzMaske();
  }

  public bool Enable_Vorlauf01_C2014()
  {
    // The OZ mask is only editable when the header is editable, GAEB article mode is off and no OZ
    // formula is set.
    return VorlaufEditable2() 
      && !oBTree.mVorlaufEx.m_GAEBArtMo 
      && oBTree.mVorlaufEx.m_OzFormel == "";
  }

  public void OnValidate_Vorlauf01_C2014()
  {
    int lngControl = 0;
    string sValue = "";
    lngControl = 2014;
    sValue = FORM.SubForm.GetControlData(lngControl);
    oBTree.oOzCalc.SetOzMaske(sValue);
    // Both header records are written and every subform control is refreshed after the mask
    // changes.
    oBTree.UpdateVorlauf();
    oBTree.UpdateVorlaufEx();
    FORM.SubForm.UpdateControls();
  }

  public object Source_Vorlauf01_C2015()
  {
    // The checkbox shows the negation of m_FREMDPROJ, so it is ticked when that flag is false.
    return !oBTree.mVorlauf.m_FREMDPROJ;
  }

  public bool Enable_Vorlauf01_C2015()
  {
    // While GAEB article mode is on this checkbox is locked. C2012 forces m_FREMDPROJ to true in
    // that mode.
    return VorlaufEditable2() 
      && !oBTree.mVorlaufEx.m_GAEBArtMo;
  }

  public void OnClick_Vorlauf01_C2015()
  {
    oBTree.mVorlauf.m_FREMDPROJ = !oBTree.mVorlauf.m_FREMDPROJ;
    oBTree.UpdateVorlauf();
  }

  public object Source_Vorlauf01_C2019()
  {
    return oBTree.oOzCalc.GetGaebOzMaske();
  }

  public bool Enable_Vorlauf01_C2019()
  {
    return VorlaufEditable2() 
      && !oBTree.mVorlaufEx.m_GAEBArtMo 
      && oBTree.mVorlaufEx.m_OzFormel == "";
  }

  public void OnValidate_Vorlauf01_C2019()
  {
    int lngControl = 0;
    string sValue = "";
    lngControl = 2019;
    sValue = FORM.SubForm.GetControlData(lngControl);
    oBTree.oOzCalc.SetGaebOzMaske(sValue);
    oBTree.UpdateVorlauf();
    oBTree.UpdateVorlaufEx();
    FORM.SubForm.UpdateControls();
  }

  public object Source_Vorlauf01_C2012()
  {
    return oBTree.mVorlaufEx.m_GAEBArtMo;
  }

  public bool Enable_Vorlauf01_C2012()
  {
    return VorlaufEditable2();
  }

  public void OnClick_Vorlauf01_C2012()
  {
    oBTree.mVorlaufEx.m_GAEBArtMo = !oBTree.mVorlaufEx.m_GAEBArtMo;
    oBTree.UpdateVorlaufEx();
    // Turning GAEB article mode on also sets m_FREMDPROJ. Turning it off leaves m_FREMDPROJ as it
    // is.
    if (oBTree.mVorlaufEx.m_GAEBArtMo) {
      oBTree.mVorlauf.m_FREMDPROJ = true;
      oBTree.UpdateVorlauf();
    }
    // Controls 2014, 2015 and 2019 read m_GAEBArtMo in their Enable handlers, so the whole subform
    // is refreshed.
    FORM.SubForm.UpdateControls();
  }

  public object Source_Vorlauf01_C2022()
  {
    return oBTree.oOzCalc.GetOenormMaske();
  }
  }
}
