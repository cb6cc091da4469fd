/*
 * Runs the menu commands, shortcuts and follow-up actions of a form that edits one document, whose
 * positions form a tree held in oBTree. Menu commands build a semicolon-separated string of
 * numeric ids and labels, pass it to GetMenuChoice, and dispatch on the returned id. Commands that
 * change positions usually first move recCurrPos to the grid's current record, then call oBTree,
 * then refresh the grid data, the subform and the preview. Some work is deferred by posting named
 * form events (SetFocusToGrid, OnNavigateToRecno) that this class also handles; recToNavigate
 * carries the target record from the poster to the handler. View state lives in mViewType (bit
 * flags), mDlgPageView and the layout name, and OnSaveCurrentViewType can write it to the local
 * profile.
 */
using System;
using System.Windows.Forms;

using craftsBase.Modules;
using craftsMgt.Database;
using craftsBase.Interfaces;
using saRecordLib;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// OnCmdDlgOptions
        /// </summary>
        public void OnCmdDlgOptions()
        {
            string sListe = "";
            string sInfo = "";
            int iChoice = 0;

            SelectToolbar();

            // sInfo holds the current table layout name. Each table entry below is compared
            // against it, so only the active layout gets the " +" marker.
            sInfo = this.DATA.LayoutName;
            sListe = "";
            // Each entry is written as the command id, then " +" when the option is active or a
            // single space otherwise, then the label. Example: mViewType = 5 (bits 1 and 4) yields
            // "103 E&igenschaften;", "104 +V&orlaufdaten;" and "101 +&LV Struktur;".
            sListe = sListe + "103" + this.IIF(this.SYSTEM.bAnd(mViewType, 2) != 0, " +", " ") + "E&igenschaften;";
            sListe = sListe + "104" + this.IIF(this.SYSTEM.bAnd(mViewType, 4) != 0, " +", " ") + "V&orlaufdaten;";
            // A "-;" entry separates the groups of the menu.
            sListe += "-;";
            sListe = sListe + "101" + this.IIF(this.SYSTEM.bAnd(mViewType, 1) != 0, " +", " ") + "&LV Struktur;";
            sListe += "-;";
            sListe = sListe + "301" + this.IIF(sInfo == "browse", " +", " ") + "Tabelle '&Erfassung';";
            sListe = sListe + "302" + this.IIF(sInfo == "Erweitert", " +", " ") + "Tabelle 'Er&weitert';";
            sListe = sListe + "303" + this.IIF(sInfo == "Verpreisen", " +", " ") + "Tabelle '&Verpreisen';";
            sListe = sListe + "304" + this.IIF(sInfo == "Aufmessen", " +", " ") + "Tabelle '&Aufmessen';";
            sListe = sListe + "305" + this.IIF(sInfo == "Kalkulation", " +", " ") + "Tabelle '&Kalkulation';";
            // The GAEB price and EP share layouts are offered only with the "Gaeb" right, although
            // the switch below handles ids 306 and 307 either way.
            if (this.BSH.Main.TestRight("Gaeb"))
            {
                sListe = sListe + "306" + this.IIF(sInfo == "GaebPreise", " +", " ") + "Tabelle '&GAEB Preise';";
                sListe = sListe + "307" + this.IIF(sInfo == "EPAnteile", " +", " ") + "Tabelle 'EP Anteile';";
            }
            // The bidder price layout needs four things: the option read by GetFs99OptLong(5232)
            // must be non-zero, both the "Gaeb" and "HWP700" rights must be present, and the
            // "Tender" table must exist.
            if (this.BSH.GetFs99OptLong(5232) != 0 && this.BSH.Main.TestRight("Gaeb") && this.BSH.Main.TestRight("HWP700") && this.BSH.TestTable("Tender"))
            {
                sListe = sListe + "308" + this.IIF(sInfo == "BieterPreise", " +", " ") + "Tabelle 'BieterPreise';";
            }
            sListe += "-;";
            // Only the entry whose PGV_ constant equals mDlgPageView gets the marker.
            sListe = sListe + "401" + this.IIF(mDlgPageView == PGV_DEFAULT, " +", " ") + "Details 'Standard';";
            sListe = sListe + "402" + this.IIF(mDlgPageView == PGV_SHORT, " +", " ") + "Details 'Kurz';";
            sListe = sListe + "403" + this.IIF(mDlgPageView == PGV_DETAILS, " +", " ") + "Details 'Ausführlich';";
            sListe = sListe + "404" + this.IIF(mDlgPageView == PGV_MEASURE, " +", " ") + "Details 'Aufmessen';";
            sListe = sListe + "405" + this.IIF(mDlgPageView == PGV_CALCULATE, " +", " ") + "Details 'Kalkulation';";
            sListe = sListe + "406" + this.IIF(mDlgPageView == PGV_NAVIGATE, " +", " ") + "Details 'Navigation';";
            // The column-after-insert entry is offered only while the grid is visible. It is
            // marked when the grid's current column is already the stored column returned by
            // CalcColumnAfterInsert.
            if (this.FORM.GridVisible)
            {
                sListe += "-;";
                if (this.DATA.CurrentColumn == CalcColumnAfterInsert())
                {
                    sListe += "501 +Focusspalte nach Einfügen;";
                }
                else
                {
                    sListe += "501 Focusspalte nach Einfügen;";
                }
            }
            sListe += "-;";

            // When bit 2 of mViewType is clear, entry 203 carries the "-" prefix, the same form
            // this file uses for entries whose right or condition is missing.
            if (this.SYSTEM.bAnd(mViewType, 2) != 0)
            {
                sListe += "203 Dialogseiten verwalten;";
            }
            else
            {
                sListe += "203 -Dialogseiten verwalten;";
            }
            sListe += "202 Ansicht speichern;";

            // CHR(9) puts a tab between the label and the "->" text of the last entry.
            sListe = sListe + "201 Optionen" + CVbsBase.CHR(9) + "   ->;";
            // The id of the chosen entry comes back here. Any id the switch does not handle,
            // including no choice, only leads to the toolbar update at the end.
            iChoice = this.GetMenuChoice(sListe);

            switch (iChoice)
            {
                case 101: // Struktur-Ansicht
                    // 101 only sets bit 1. Choosing it while the bit is already set changes
                    // nothing, so the structure view cannot be switched off from this menu.
                    if ((mViewType & 1) == 0) ChangeViewType(this.SYSTEM.bOr(mViewType, 1));
                    break;
                case 103: // Ansicht Details
                    OnShortCut_DetailsOnOff();
                    break;
                case 104: // Ansicht Vorlauf
                    // 104 toggles bit 4. Example: 5 becomes bAnd(5, bNeg(4)) = 1, and 1 becomes
                    // bOr(1, 4) = 5.
                    if (this.SYSTEM.bAnd(mViewType, 4) != 0)
                    {
                        ChangeViewType(this.SYSTEM.bAnd(mViewType, this.SYSTEM.bNeg(4)));
                    }
                    else
                    {
                        ChangeViewType(this.SYSTEM.bOr(mViewType, 4));
                    }
                    break;
                case 201: // Optionen
                    OnViewOptions();
                    break;
                case 202: // Aktuelle Ansicht speichern
                    OnSaveCurrentViewType();
                    break;
                case 203: // Seiten verwalten
                    // The same command manages the Vorlauf dialog pages when bit 4 is set, and the
                    // position dialog pages otherwise.
                    if (this.SYSTEM.bAnd(mViewType, 4) != 0)
                    {
                        VorlaufSeitenVerwalten();
                    }
                    else
                    {
                        PositionsSeitenVerwalten();
                    }
                    break;
                case 301: // Tabellen-Ansicht Erfassung
                    // The grid data's layout name is set first, and the form's layout is then
                    // copied from it, so the two stay equal.
                    this.DATA.LayoutName = "browse";
                    this.FORM.LayoutName = this.DATA.LayoutName;
                    break;
                case 302: // Tabellen-Ansicht Erweitert
                    this.DATA.LayoutName = "Erweitert";
                    this.FORM.LayoutName = this.DATA.LayoutName;
                    break;
                case 303: // Tabellen-Ansicht Verpreisen
                    this.DATA.LayoutName = "Verpreisen";
                    this.FORM.LayoutName = this.DATA.LayoutName;
                    break;
                case 304: // Tabellen-Ansicht Aufmessen
                    this.DATA.LayoutName = "Aufmessen";
                    this.FORM.LayoutName = this.DATA.LayoutName;
                    break;
                case 305: // Tabellen-Ansicht Kalkulation
                    this.DATA.LayoutName = "Kalkulation";
                    this.FORM.LayoutName = this.DATA.LayoutName;
                    break;
                case 306: // Tabellen-Ansicht GAEB Preise
                    this.DATA.LayoutName = "GaebPreise";
                    this.FORM.LayoutName = this.DATA.LayoutName;
                    break;
                case 307: // Tabellen-Ansicht EP Anteile
                    this.DATA.LayoutName = "EPAnteile";
                    this.FORM.LayoutName = this.DATA.LayoutName;
                    break;
                case 308: // Tabellen-Ansicht Bieterpreise
                    // The bidder layout is applied at once if a tender number is already set.
                    // Otherwise OeffneBieterVergleich must succeed first. If neither holds, the
                    // user gets a message and the layout stays unchanged.
                    if (oTender.GetTenderNo() != "")
                    {
                        this.DATA.LayoutName = "BieterPreise";
                        this.FORM.LayoutName = this.DATA.LayoutName;
                    }
                    else if (OeffneBieterVergleich())
                    {
                        this.DATA.LayoutName = "BieterPreise";
                        this.FORM.LayoutName = this.DATA.LayoutName;
                    }
                    else
                    {
                        this.Confirm("", "Bitte öffnen Sie zuerst den Bietervergleich.");
                    }
                    break;
                case 401: // Dialogseite 'Standard'
                    ChangeDlgPageView(PGV_DEFAULT);
                    break;
                case 402: // Dialogseite 'Kurz'
                    ChangeDlgPageView(PGV_SHORT);
                    break;
                case 403: // Dialogseite 'Ausführlich'
                    ChangeDlgPageView(PGV_DETAILS);
                    break;
                case 404: // Dialogseite 'Aufmessen'
                    ChangeDlgPageView(PGV_MEASURE);
                    break;
                case 405: // Dialogseite 'Kalkulation'
                    ChangeDlgPageView(PGV_CALCULATE);
                    break;
                case 406: // Dialogseite 'Navigation'
                    ChangeDlgPageView(PGV_NAVIGATE);
                    break;
                case 501: // Spalte nach Einfügen
                    // 501 toggles. If the current column already is the stored column, the setting
                    // is reset with 0. Otherwise the current column is stored.
                    if (this.DATA.CurrentColumn == CalcColumnAfterInsert())
                    {
                        SetColumnAfterInsert(0);
                    }
                    else
                    {
                        SetColumnAfterInsert(this.DATA.CurrentColumn);
                    }
                    break;
            }
            // The toolbar is refreshed after every choice, so marker-dependent buttons reflect the
            // new view state.
            Toolbar.UpdateControls();
        }

        /// <summary>
        /// OnAfterInsertRecord
        /// Normales (Legacy) Einfügen von Sätzen im Browse-Modus
        /// </summary>
        public void OnAfterInsertRecord()
        {
            // Unless m_FREMDPROJ is set, the position numbers are regenerated and the grid is
            // refreshed. recCurrPos is then moved to the grid's record so the branches below work
            // on the inserted record.
            if (!oBTree.mVorlauf.m_FREMDPROJ)
            {
                oBTree.GenAutoPosNr(this.DATA);
                this.DATA.RefreshEx(true, false);
                ((IsaRecord)recCurrPos).SeekTo(this.DATA.Recno);
                UpdateSubform();
            }
            // The branches below are chosen by record kind, and the first one that matches
            // returns. Every path ends with the same three calls, which link the preview, post
            // focus to the grid and post the column-after-insert step.
            if (Data.m_SatzArt == BSA_TEXT)
            {
                // A long-text lookup runs for a text record only when manual-positions mode
                // (m_MANUELL) is off.
                if (!oBTree.mVorlauf.m_MANUELL) OnSearchLangtext();
                RefreshAndLinkPreview(this.DATA);
                PostSetFocusToGrid();
                PostSetColumnAfterInsert();
                return;
            }
            // Records of kind 6 to 8 get an article-number lookup, again only outside
            // manual-positions mode.
            if (Data.m_SatzArt >= 6 && Data.m_SatzArt <= 8)
            {
                if (!oBTree.mVorlauf.m_MANUELL)
                {
                    OnSearchArtikelNr();
                    // When the record is expanded and has a first child, the grid seeks back to
                    // the record. Otherwise the grid does a full refresh. Either way recCurrPos is
                    // refreshed afterwards so it matches the updated row.
                    if (Data.m_Expanded && !this.SYSTEM.IsEmpty(oBTree.GetFirstChild(this.DATA)))
                    {
                        this.DATA.SeekTo(this.DATA.Recno);
                    }
                    else
                    {
                        this.DATA.RefreshEx(true, true);
                    }
                    ((IsaRecord)recCurrPos).Refresh();
                    UpdateSubform();
                }
                RefreshAndLinkPreview(this.DATA);
                PostSetFocusToGrid();
                PostSetColumnAfterInsert();
                return;
            }
            if (Data.m_SatzArt == BSA_SUSP)
            {
                // A sum-memory record always runs its lookup, whatever the manual-positions mode,
                // then refreshes recCurrPos and the subform.
                OnSearchSummenspeicher();
                ((IsaRecord)recCurrPos).Refresh();
                UpdateSubform();
                RefreshAndLinkPreview(this.DATA);
                PostSetFocusToGrid();
                PostSetColumnAfterInsert();
                return;
            }
            if (Data.m_SatzArt == BSA_ZWISU)
            {
                ((IsaRecord)recCurrPos).SeekTo(this.DATA.Recno);
                // For a subtotal record, the current ZSAbStart value is passed through
                // oBTree.OnFieldValidate as if it had just been entered. The grid is then fully
                // refreshed to show the result.
                oBTree.OnFieldValidate(recCurrPos, "ZSAbStart", recCurrPos.m_ZSAbStart);
                this.DATA.RefreshEx(true, true);
                UpdateSubform();
                RefreshAndLinkPreview(this.DATA);
                PostSetFocusToGrid();
                PostSetColumnAfterInsert();
                return;
            }
            if (Data.m_SatzArt == BSA_TITEL)
            {
                // For a title record with m_DrkFF set but no previous sibling, the flag is cleared
                // and saved. recCurrPos is then refreshed to pick up the stored value.
                if (Data.m_DrkFF)
                {
                    IsaRecord PrevSib = oBTree.GetPrevSibling(this.DATA);
                    if (this.SYSTEM.IsEmpty(PrevSib))
                    {
                        Data.m_DrkFF = false;
                        this.DATA.Update();
                        ((IsaRecord)recCurrPos).Refresh();
                    }
                }
                UpdateSubform();
                RefreshAndLinkPreview(this.DATA);
                PostSetFocusToGrid();
                PostSetColumnAfterInsert();
                return;
            }
            // For a record on level 0, the root totals are recalculated before the refresh.
            if (Data.m_Ebene == 0)
            {
                oBTree.RootSummieren();
                this.DATA.RefreshEx(true, false);
                ((IsaRecord)recCurrPos).Refresh();
                UpdateSubform();
                RefreshAndLinkPreview(this.DATA);
                PostSetFocusToGrid();
                PostSetColumnAfterInsert();
                return;
            }
            // Any other record only gets the preview link and the two posted follow-ups.
            RefreshAndLinkPreview(this.DATA);
            PostSetFocusToGrid();
            PostSetColumnAfterInsert();
        }

        /// <summary>
        /// OnChangeBeleg
        /// </summary>
        public void OnChangeBeleg()
        {
            // oBelegToChange must be set before this call. Without it nothing happens.
            if (this.SYSTEM.IsEmpty(oBelegToChange)) return;

            SelectToolbar();

            // The old document is closed, its tender is closed and it is detached from the form
            // before the swap, and only then is the new tree attached. Attaching before detaching
            // would leave two trees bound to the same form.
            oBTree.BelegSchliessen(this.FORM);
            oTender.Close();
            oBTree.SetFORM(null, null);
            oBTree = oBelegToChange;
            // The field is cleared right after the swap so that a repeated call returns at the
            // first check.
            oBelegToChange = null;

            oBTree.SetFORM(this.FORM, ThisObject());

            // A read-only document disables both insert and save.
            this.FORM.InsertEnabled = !oBTree.mReadOnly;
            this.FORM.SaveEnabled = !oBTree.mReadOnly;

            SetFormTitle();

            // The grid filter is switched to the new document's key prefix and moved to the top,
            // so the rows of the old document disappear.
            this.DATA.ChangeKeyFilter(-1, Grid_GenKeyPrefix(), -1);
            this.DATA.GoTop();

            Toolbar.UpdateControls();

            UpdateSubform();
        }

        /// <summary>
        /// SetFormTitle
        /// </summary>
        public void SetFormTitle()
        {
            string sInfo = "";
            // The title is the document type's name, the type code in parentheses, then the
            // document number. Example: a name "Name", type "7" and number "4711" give "Name(7)
            // 4711".
            sInfo = this.BSH.Main.BelArtName(oBTree.mVorlauf.m_BELEGART) + "(" + oBTree.mVorlauf.m_BELEGART + ") " + oBTree.mVorlauf.m_BELEGNR;
            this.FORM.Title = sInfo;
            this.FORM.UpdateFormLayout(false);
        }
        
        /// <summary>
        /// OnBelegVerarbeiten
        /// </summary>
        public void OnBelegVerarbeiten()
        {
            // The confirmation appears only when processing reports success. A false result shows
            // nothing here.
            if (oBTree.VerarbeitenWithForm(this.FORM)) this.Confirm("", "Verarbeitung OK.");
        }
        
        /// <summary>
        /// Search is enabled only while the grid has focus. Grid_OnKillFocus turns it off again.
        /// </summary>
        public override void Grid_OnSetFocus()
        {
            this.FORM.SearchEnabled = true;
        }

        public override void Grid_OnKillFocus()
        {
            this.FORM.SearchEnabled = false;
        }
        
        public override void OnCmdSearch()
        {
            // The search command is forwarded only when the grid data holds the focus.
            if (this.DATA.Focus) Grid_OnCmdSearch();
        }

        /// <summary>
        /// Grid_OnCmdSearch
        /// </summary>
        public void Grid_OnCmdSearch()
        {
            IBelPos oBG, oBL;
            int iCol = 0;

            iCol = this.DATA.CurrentColumn;

            // No field search runs while the design display is switched on.
            if (bDisplayDesign) return;

            // Columns 2004 to 2999 are searched through SearchForFieldContent on the record found
            // by m_RefKey, using the column's help text. A result of 1 refreshes the record and
            // the subform, 2 posts a full refresh, and any other value does nothing more.
            if (iCol > 2003 && iCol < 3000)
            {
                oBG = Data;
                oBL = LuData(oBG.m_RefKey);

                switch (SearchForFieldContent(oBL, this.DATA.GetColumnHelp(iCol)))
                {
                    case 1:
                        ((IsaRecord)oBG).Refresh();
                        UpdateSubform();
                        break;
                    case 2:
                        PostRefreshAll();
                        break;
                }
                return;
            }
            // Column 3001 shows a message only for package or service records. Every path that
            // reaches the end, column 3001 included, sets the "no field help" status text.
            if (iCol == 3001)
            {
                oBG = Data;
                oBL = LuData(oBG.m_RefKey);
                if (oBL.m_SatzArt == BSA_PAKET || oBL.m_SatzArt == BSA_LSTG)
                {
                    this.Confirm("", "Position aufmessen");
                }
            }
            this.FORM.StatusText = "keine Feldauskunft vorhanden.";
        }

        /// <summary>
        /// OnNachtragMarkieren
        /// </summary>
        public void OnNachtragMarkieren()
        {
            int iNachtragsNo = 0;

            // The input allows two characters and is cast to a number. Only 1 to 61 mark a
            // supplement, 0 returns silently, and any other value beeps.
            iNachtragsNo = this.SYSTEM.CastLong(this.TextInput("Nachtrags-Nr.", "", 2));
            if (iNachtragsNo < 1 || iNachtragsNo > 61)
            {
                if (iNachtragsNo != 0) this.FORM.Beep();
                return;
            }

            // WaitCount is raised for the duration of the marking and lowered at the end.
            this.WaitCount++;

            ((IsaRecord)recCurrPos).SeekTo(this.DATA.Recno);
            oBTree.NachtragMarkieren(recCurrPos, iNachtragsNo);

            // If the grid has no current record (Recno 0), it goes to the top. Otherwise it
            // refreshes in place.
            if (this.DATA.Recno == 0)
            {
                this.DATA.GoTop();
            }
            else
            {
                this.DATA.RefreshEx(true, true);
            }

            UpdateSubform();

            this.WaitCount--;
        }
        
        /// <summary>
        /// OnSaveCurrentViewType
        /// </summary>
        public void OnSaveCurrentViewType()
        {
            // Five values are written to section "Beleg" of the local profile: view bits, dialog
            // page view, layout name, preview-with-details flag and toolbar space.
            this.SYSTEM.WriteProfile(this.BSH.Main.GetLocalProfile(), "Beleg", "ViewType", mViewType);
            this.SYSTEM.WriteProfile(this.BSH.Main.GetLocalProfile(), "Beleg", "DlgPageView", mDlgPageView);
            this.SYSTEM.WriteProfile(this.BSH.Main.GetLocalProfile(), "Beleg", "Layout", this.DATA.LayoutName);
            this.SYSTEM.WriteProfile(this.BSH.Main.GetLocalProfile(), "Beleg", "PreviewWithDetails", bPreviewWithDetails);
            this.SYSTEM.WriteProfile(this.BSH.Main.GetLocalProfile(), "Beleg", "ToolSpace", this.FORM.ToolSpace);
        }
        
        /// <summary>
        /// OnViewOptions
        /// </summary>
        public void OnViewOptions()
        {
            int iChoice = 0;
            string sListe = "";

            SelectToolbar();

            sListe = "";
            // The toolbar entry uses two ids. With ToolSpace above 20 it is shown checked as 206,
            // and choosing it sets -1. Otherwise it is shown unchecked as 207, and choosing it
            // sets 42. Example: ToolSpace 42 shows "206 +", and after the choice the next menu
            // shows "207".
            sListe += this.IIF(this.FORM.ToolSpace > 20, "206 +Erweiterte Toolbar;", "207 Erweiterte Toolbar;");
            if (oBTree.IsRecordFilterSet())
            {
                // With a record filter set, 208 is checked when the filter is not disabled.
                // Without a filter, the entry always gets the "-" prefix, plus the marker when the
                // filter is not disabled.
                sListe += this.IIF(oBTree.bDisableFilter, "208 Filter anwenden;", "208 +Filter anwenden;");
            }
            else
            {
                sListe += this.IIF(oBTree.bDisableFilter, "208 -Filter anwenden;", "208 -+Filter anwenden;");
            }
            sListe += "-;";
            sListe += this.IIF(oBTree.mVorlauf.m_MANUELL, "103 +&Manuelle Positionen;", "103 &Manuelle Positionen;");
            sListe += this.IIF(oBTree.mVorlaufEx.m_CalcEk2Vk, "104 +&EK Kalk. ändert VK;", "104 &EK Kalk. ändert VK;");
            sListe += this.IIF(oBTree.mVorlaufEx.m_CalcAuf2Vk, "106 +Sollaufschlag ändert &Positionen;", "106 Sollaufschlag ändert &Positionen;");
            sListe = sListe + this.IIF(oBTree.mKGruppenAufschlag, "209 +", "209 ") + "Kalk.Grp. ändert Aufschlag;";
            sListe += this.IIF(oBTree.mSollAufToNepPos, "109 +Sollaufschlag ändert Alternativen;", "109 Sollaufschlag ändert Alternativen;");
            sListe += this.IIF(oBTree.mUseSollEkJe1, "110 +Soll EK je 1 übernehmen;", "110 Soll EK je 1 übernehmen;");
            sListe += "-;";
            sListe += this.IIF(bDisplayDesign, "102 +&Steuerung anzeigen;", "102 &Steuerung anzeigen;");
            sListe += this.IIF(bEnableHauptTitel, "202 +&Hauptitel nachtragen;", "202 &Hauptitel nachtragen;");
            // Unlike the others, entry 204 is marked when mbDropSetItems is false.
            sListe += this.IIF(oBTree.mbDropSetItems, "204 Paketteile additiv einfügen;", "204 +Paketteile additiv einfügen;");
            sListe += this.IIF(oBTree.bAutoXmlSave, "203 +XML automatisch speichern;", "203 XML automatisch speichern;");
            // The auto-save option is a profile setting, not a field, so its state is read back
            // from the profile each time.
            if (this.SYSTEM.GetProfileBool(this.BSH.Main.GetLocalProfile(), "Beleg", "SaveViewType"))
            {
                sListe += "201 +Ansicht automatisch speichern;";
            }
            else
            {
                sListe += "201 Ansicht automatisch speichern;";
            }

            iChoice = this.GetMenuChoice(sListe);

            switch (iChoice)
            {
                case 102: // Steuerung anzeigen
                    bDisplayDesign = !bDisplayDesign;
                    // After the design display is toggled, the current record is sought again, but
                    // only when a subform is present.
                    if (this.FORM.SubFormPresent) this.DATA.SeekTo(this.DATA.Recno);
                    break;
                case 103: // Manuelle Positionen
                    // Manual-positions and the two calculation flags are saved through
                    // UpdateVorlauf or UpdateVorlaufEx. Choices 109, 110 and 209 only change the
                    // flags held in oBTree, and 109 also copies its new value into
                    // mVorlaufEx.m_CalcNEP.
                    oBTree.mVorlauf.m_MANUELL = !oBTree.mVorlauf.m_MANUELL;
                    oBTree.UpdateVorlauf();
                    break;
                case 104: // EK-Kalk-Ändert-VK
                    oBTree.mVorlaufEx.m_CalcEk2Vk = !oBTree.mVorlaufEx.m_CalcEk2Vk;
                    oBTree.UpdateVorlaufEx();
                    break;
                case 106: // Aufschlag-Aktiv-Ändert-Positionen
                    oBTree.mVorlaufEx.m_CalcAuf2Vk = !oBTree.mVorlaufEx.m_CalcAuf2Vk;
                    oBTree.UpdateVorlaufEx();
                    break;
                case 109: // Sollaufschlag ändert Alternativen
                    oBTree.mSollAufToNepPos = !oBTree.mSollAufToNepPos;
                    oBTree.mVorlaufEx.m_CalcNEP = oBTree.mSollAufToNepPos;
                    break;
                case 110: // Soll EK je 1 übernehmen
                    oBTree.mUseSollEkJe1 = !oBTree.mUseSollEkJe1;
                    break;
                case 201: // AnsichtAutomatischSichern
                    // The profile flag is inverted by reading it and writing back the opposite
                    // value.
                    if (this.SYSTEM.GetProfileBool(this.BSH.Main.GetLocalProfile(), "Beleg", "SaveViewType"))
                    {
                        this.SYSTEM.WriteProfile(this.BSH.Main.GetLocalProfile(), "Beleg", "SaveViewType", false);
                    }
                    else
                    {
                        this.SYSTEM.WriteProfile(this.BSH.Main.GetLocalProfile(), "Beleg", "SaveViewType", true);
                    }
                    break;
                case 202: // FindHauptTitel
                    bEnableHauptTitel = !bEnableHauptTitel;
                    break;
                case 203: // AutoXmlSave
                    oBTree.SetAutoXmlSave(!oBTree.bAutoXmlSave);
                    break;
                case 204:
                    oBTree.SetDropSetItems(!oBTree.mbDropSetItems);
                    break;
                case 206: // Erweiterte Toolbar
                    this.FORM.ToolSpace = -1;
                    Toolbar.UpdateControls();
                    break;
                case 207: // Erweiterte Toolbar
                    this.FORM.ToolSpace = 42;
                    Toolbar.UpdateControls();
                    break;
                case 208: // Filter anwenden
                    oBTree.bDisableFilter = !oBTree.bDisableFilter;
                    // After the filter flag is toggled, SetupRecordFilter applies the new state.
                    SetupRecordFilter();
                    break;
                case 209: // Kalkstufen ändern Aufschlag
                    oBTree.mKGruppenAufschlag = !oBTree.mKGruppenAufschlag;
                    break;
            }

            Toolbar.UpdateControls();
        }
        
        /// <summary>
        /// OnSelectNextViewType
        /// </summary>
        public void OnSelectNextViewType()
        {
            this.Confirm("", "fm004000.OnSelectNextViewType");
        }
        
        /// <summary>
        /// OnSelectPropViewType
        /// </summary>
        public void OnSelectPropViewType()
        {
            SelectToolbar();

            // When bit 4 is clear, the view becomes 6 (bits 2 and 4). Otherwise it becomes 3 (bits
            // 1 and 2), the grid is refreshed and focused.
            if (this.SYSTEM.bAnd(mViewType, 4) == 0)
            {
                ChangeViewType(6);
                Toolbar.UpdateControls();
                return;
            }
            ChangeViewType(3);
            Toolbar.UpdateControls();
            this.DATA.RefreshEx(true, true);
            this.DATA.Focus = true;
        }
        
        public override void OnCmdImport()
        {
            int iChoice = 0;
            string sListe = "";
            string sFileName = "";
            // The two rights are read once. The measurement imports need "Aufmass", and the GAEB
            // entries need both "HWPGAEB" and "Gaeb".
            bool bMod = this.BSH.Main.TestRight("Aufmass");
            bool bAofUse = this.BSH.Main.TestRight("HWPGAEB") && this.BSH.Main.TestRight("Gaeb");

            SelectToolbar();

            sListe = "";
            // Both groups also require VorlaufEditable2(). When the check fails, the same ids are
            // listed with the "-" prefix.
            if (bAofUse && VorlaufEditable2())
            {
                sListe += "101 &Preise mit GAEB-Datei vergleichen...;";
                sListe += "102 Inhalt aus GAEB-Datei ersetzen...;";
            }
            else
            {
                sListe += "101 -&Preise mit GAEB-Datei vergleichen...;";
                sListe += "102 -Inhalt aus GAEB-Datei ersetzen...;";
            }

            if (bMod && VorlaufEditable2())
            {
                sListe += "-;214 Excel Handaufmaß einlesen...;";
                sListe += "215 REB-Datei einlesen...;";
                sListe += "216 GAEB-DA31 einlesen...;";
            }
            else
            {
                sListe += "-;214 -Excel Handaufmaß einlesen...;";
                sListe += "215 -REB-Datei einlesen...;";
                sListe += "216 -GAEB-DA31 einlesen...;";
            }
            sListe += "-;100 Abbrechen;";

            iChoice = this.GetMenuChoice(sListe);
            switch (iChoice)
            {
                case 101:
                    // The GAEB dialog gets the OZ mask from the document's m_GaebOz, and the
                    // chosen price file name is handed to SelectGaebPriceTable.
                    GAEBFileSelect dlgGaeb = new GAEBFileSelect(this);
                    dlgGaeb.SetOzMaskeExtern(oBTree.mVorlaufEx.m_GaebOz);
                    sFileName = dlgGaeb.OpenTempPriceTable();
                    SelectGaebPriceTable(sFileName);
                    break;
                case 102:
                    ReplaceFromGaeb();
                    break;
                case 214:
                    OnImportHandaufmass();
                    break;
                case 215:
                    OnImportREBaufmass();
                    break;
                case 216:
                    OnImportDA31aufmass();
                    break;
            }
        }
        
        /// <summary>
        /// OnCalcGaebOZs
        /// </summary>
        public void OnCalcGaebOZs()
        {
            oBTree.CalcGaebOZs();
            // After the OZ recalculation, the grid seeks the current record again to show the new
            // values.
            this.DATA.SeekTo(this.DATA.Recno);
        }

        /// <summary>
        /// OnGaebPreiseUebernehmen
        /// </summary>
        public void OnGaebPreiseUebernehmen()
        {
            // This command is OnGaebPreiseUebernehmenEx with the flag false.
            OnGaebPreiseUebernehmenEx(false);
        }
        
        /// <summary>
        /// OnCmdCopyPositions
        /// </summary>
        public void OnCmdCopyPositions()
        {
            // Positions can be copied only from a root, title or package record. The record's
            // m_Marked flag is passed along, and paste is then enabled or disabled from the
            // clipboard content.
            if (Data.m_SatzArt == BSA_LVROOT || Data.m_SatzArt == BSA_TITEL || Data.m_SatzArt == BSA_PAKET)
            {
                oBTree.CopyPositionenInAblage(this.DATA, Data.m_Marked);
                this.FORM.PasteEnabled = TestClipboardContent();
            }
        }
        
        /// <summary>
        /// OnCmdCopyContent
        /// </summary>
        public void OnCmdCopyContent()
        {
            // Nothing is copied when the grid's Recno is 0. Otherwise the record goes to the
            // clipboard store and paste is re-evaluated.
            if (this.DATA.Recno != 0)
            {
                this.BSH.Main.DropDataToAblage(true, (IsaRecord)this.DATA);
                this.FORM.PasteEnabled = TestClipboardContent();
            }
        }
            
        /// <summary>
        /// OnCmdPasteContent
        /// </summary>
        public void OnCmdPasteContent()
        {
            if (this.FORM.GridVisible)
            {
                // The newest clipboard entry is dropped through Grid_OnDropData, as though it had
                // been dragged onto the grid. This happens only while the grid is visible and the
                // entry has a non-zero Recno.
                IsaRecord FromData = this.BSH.Main.FindLastClipboardEntry();
                if (!this.SYSTEM.IsEmpty(FromData) && FromData.Recno != 0)
                {
                    Grid_OnDropData(true, FromData);
                }
            }
        }
        
        /// <summary>
        /// OnCmdPastePositions
        /// </summary>
        public void OnCmdPastePositions()
        {
            this.Confirm("", "TODO OnCmdPastePositions");
        }
        
        /// <summary>
        /// OnShortCut_DetailsOnOff
        /// </summary>
        public void OnShortCut_DetailsOnOff()
        {
            // When bit 2 is set, bits 2 and 4 are cleared together (mask 6). Otherwise only bit 2
            // is set. Example: 7 becomes 1, and 1 becomes 3.
            if (this.SYSTEM.bAnd(mViewType, 2) != 0)
            {
                ChangeViewType(this.SYSTEM.bAnd(mViewType, this.SYSTEM.bNeg(6)));
                return;
            }
            ChangeViewType(this.SYSTEM.bOr(mViewType, 2));
        }
        
        /// <summary>
        /// OnShortCut_NewTextAfter
        /// </summary>
        public void OnShortCut_NewTextAfter()
        {
            // The command beeps and stops when insert is disabled or the document is not editable.
            if (!this.FORM.InsertEnabled)
            {
                this.FORM.Beep();
                return;
            }

            if (!oBTree.IsEditable())
            {
                this.FORM.Beep();
                return;
            }

            // The new text position follows the record found by m_RefKey. The grid moves to it and
            // links the preview only if it was created.
            IBelPos oRefGruppe = LuData(Data.m_RefKey);
            IBelPos oNewGruppe = oBTree.CreateNextTextPos(oRefGruppe);

            if (!this.SYSTEM.IsEmpty(oNewGruppe))
            {
                this.DATA.SeekTo(((IsaRecord)oNewGruppe).Recno);
                RefreshAndLinkPreview(this.DATA);
            }
        }
        
        /// <summary>
        /// OnShortCut_NewTextChild
        /// </summary>
        public void OnShortCut_NewTextChild()
        {
            if (!this.FORM.InsertEnabled)
            {
                this.FORM.Beep();
                return;
            }

            if (!oBTree.IsEditable())
            {
                this.FORM.Beep();
                return;
            }

            // A child text can be created only under a root, title, package or service record. Any
            // other kind beeps.
            if (Data.m_SatzArt != BSA_LVROOT && Data.m_SatzArt != BSA_TITEL && Data.m_SatzArt != BSA_PAKET && Data.m_SatzArt != BSA_LSTG)
            {
                this.FORM.Beep();
                return;
            }

            IBelPos oRefGruppe = LuData(Data.m_RefKey);
            IBelPos oNewGruppe = oBTree.CreateChildTextPos(oRefGruppe);

            if (!this.SYSTEM.IsEmpty(oNewGruppe))
            {
                this.DATA.SeekTo(((IsaRecord)oNewGruppe).Recno);
                RefreshAndLinkPreview(this.DATA);
            }
        }
        
        /// <summary>
        /// OnCmdSummenAktuell
        /// </summary>
        public void OnCmdSummenAktuell()
        {
            this.WaitCount++;
            // All totals are recalculated, then the current record is sought again and the grid
            // refreshed, with WaitCount raised during the work.
            oBTree.AllesNeuSummieren();
            this.DATA.SeekTo(this.DATA.Recno);
            this.DATA.RefreshEx(true, true);
            UpdateSubform();
            this.WaitCount--;
        }
        
        /// <summary>
        /// OnGruppenSummenListe
        /// </summary>
        public void OnGruppenSummenListe()
        {
            this.Confirm("", "TODO OnGruppenSummenListe");
        }
        
        /// <summary>
        /// OnExcelBeleg
        /// </summary>
        public void OnExcelBeleg()
        {
            this.Confirm("", "TODO OnExcelBeleg");
        }
        
        /// <summary>
        /// OnExcelKalkulation
        /// </summary>
        public void OnExcelKalkulation()
        {
            this.Confirm("", "TODO OnExcelKalkulation");
        }

        /// <summary>
        /// OnExcelHandaufmass
        /// </summary>
        public void OnExcelHandaufmass()
        {
            this.Confirm("", "TODO OnExcelHandaufmass");
        }
        
        /// <summary>
        /// OnExcelAufmassUebersicht
        /// </summary>
        public void OnExcelAufmassUebersicht()
        {
            this.Confirm("", "TODO OnExcelAufmassUebersicht");
        }

        /// <summary>
        /// OnExcelBPAufmassListe
        /// </summary>
        public void OnExcelBPAufmassListe()
        {
            this.Confirm("", "TODO OnExcelBPAufmassliste");
        }
        
        /// <summary>
        /// OnKalkGruppeMarkieren
        /// </summary>
        public void OnKalkGruppeMarkieren()
        {
            int iKAGruppe = 0;
            iKAGruppe = this.SYSTEM.CastLong(this.TextInput("Kalkulationsgruppe", "", 2));
            // The check lets 1 to 99 through. 0 still returns without marking, so only 1 to 99
            // mark a group.
            if (iKAGruppe < 1 || iKAGruppe > 99)
            {
                if (iKAGruppe != 0) this.FORM.Beep();
                return;
            }
            // The marking follows the same steps as OnNachtragMarkieren: sync recCurrPos, mark,
            // then go to the top or refresh depending on Recno.
            this.WaitCount++;
            ((IsaRecord)recCurrPos).SeekTo(this.DATA.Recno);
            oBTree.KalkGruppeMarkieren(recCurrPos, iKAGruppe);
            if (this.DATA.Recno == 0)
            {
                this.DATA.GoTop();
            }
            else
            {
                this.DATA.RefreshEx(true, true);
            }
            UpdateSubform();
            this.WaitCount--;
        }
        
        /// <summary>
        /// OnSearchPosNr
        /// </summary>
        public void OnSearchPosNr()
        {
            string sInfo = "";
            IBelPos oPos = null;

            // The prompt is prefilled with the current position number and allows 20 characters.
            // Commas become dots, so "1,2" is searched as "1.2".
            sInfo = this.TextInput("Pos.Nr. ?", Data.m_PosNr, 20);
            sInfo = CVbsBase.Replace(sInfo, ",", ".");

            // Empty input ends the search without a beep.
            if (sInfo == "") return;

            oPos = oBTree.PositionsNummerSuchen(sInfo);

            if (!this.SYSTEM.IsEmpty(oPos))
            {
                // Navigation is deferred. The target goes to recToNavigate and the posted
                // OnNavigateToRecno event moves the grid to it. If no position is found, the form
                // beeps.
                recToNavigate = oPos;
                this.FORM.PostEvent("OnNavigateToRecno");
            }
            else
            {
                this.FORM.Beep();
            }
        }
        
        /// <summary>
        /// OnExcelForm20001
        /// </summary>
        public void OnExcelForm20001()
        {
            this.Confirm("", "TODO OnExcelForm20002");
        }
        
        /// <summary>
        /// OnExcelForm20002
        /// </summary>
        public void OnExcelForm20002()
        {
            this.Confirm("", "TODO OnExcelForm20002");
        }
        
        /// <summary>
        /// OnExcelForm20003
        /// </summary>
        public void OnExcelForm20003()
        {
            this.Confirm("", "TODO OnExcelForm20003");
        }
        
        /// <summary>
        /// OnCmdOfficeExport
        /// </summary>
        public void OnCmdOfficeExport()
        {
            string sListe = "";
            int iChoice = 0;

            // The export menu is not shown while printing is disabled.
            if (!this.FORM.PrintEnabled) return;

            SelectToolbar();

            sListe = "";
            sListe += "214 W11001 Anschreiben mit Word;";
            // Each group is listed plainly when its rights are present, and with the "-" prefix
            // otherwise. The Word letter (214) and the short LV (218) are always listed.
            if (this.BSH.Main.TestRight("Aufmass"))
            {
                sListe += "212 F10001 Excel Handaufmaß;";
                sListe += "213 F10007 Excel Aufmaßübersicht;";
            }
            else
            {
                sListe += "212 -F10001 Excel Handaufmaß;";
                sListe += "213 -F10007 Excel Aufmaßübersicht;";
            }

            if (this.BSH.Main.TestRight("Kalkulation") && this.BSH.Main.TestRight("HWP700"))
            {
                sListe += "209 F10002 Excel Kalkulation-A;";
            }
            else
            {
                sListe += "209 -F10002 Excel Kalkulation-A;";
            }
            if (this.BSH.Main.TestRight("Kalkulation") && this.BSH.Main.TestRight("HWP500"))
            {
                sListe += "211 F10003 Excel Kalkulation-B;";
                sListe += "210 Excel Beleg;";
                sListe += "217 F10011 Excel für MS-Project;";
            }
            else
            {
                sListe += "211 -F10003 Excel Kalkulation-B;";
                sListe += "210 -Excel Beleg;";
                sListe += "217 -F10011 Excel für MS-Project;";
            }
            sListe += "218 F10014 Excel Kurz LV;";

            if (this.BSH.Main.TestRight("Gaeb"))
            {
                sListe += "215 F10008 Excel Formblätter 221..223;";
            }
            else
            {
                sListe += "215 -F10008 Excel Formblätter 221..223;";
            }

            sListe += "-;100 Abbrechen;";

            iChoice = this.GetMenuChoice(sListe);

            switch (iChoice)
            {
                case 209: OnGruppenSummenListe(); break;
                case 210: OnExcelBeleg(); break;
                case 211: OnExcelKalkulation(); break;
                case 212: OnExcelHandaufmass(); break;
                case 213: OnExcelAufmassUebersicht(); break;
                case 905: OnExcelBPAufmassListe(); break;
                case 214:
                    // The Word letter is built by DocHelper from the whole document tree with the
                    // template name "Formular11001".
                    DocHelper oDoc = new DocHelper(this);
                    oDoc.CreateOleDoc4Beleg(oBTree, "Formular11001");
                    break;
                case 215: OnExcelEFB223(); break;
                case 218: OnExcelKurzLV01(); break;
                case 901: OnExcelAngebotsblatt(); break;
                case 902: OnExcelAuftragsblatt(); break;
                case 906: OnExcelForm20001(); break;
                case 907: OnExcelForm20002(); break;
                case 908: OnExcelForm20003(); break;
            }
        }
        
        /// <summary>
        /// OnZeitfaktorSetzen
        /// </summary>
        public void OnZeitfaktorSetzen()
        {
            this.Confirm("", "TODO FM004000::OnZeitfaktorSetzen");
        }
        
        /// <summary>
        /// OnExcelAngebotsblatt
        /// </summary>
        public void OnExcelAngebotsblatt()
        {
            this.Confirm("", "TODO OnExcelAngebotsBlatt");
        }
        
        /// <summary>
        /// OnExcelAuftragsblatt
        /// </summary>
        public void OnExcelAuftragsblatt()
        {
            this.Confirm("", "TODO OnExcelAngebotsBlatt");
        }

        /// <summary>
        /// OnLagerWieFrueher
        /// </summary>
        public void OnLagerWieFrueher()
        {
            // Modal page 4013 runs only when the temporary stock table was created, and that table
            // is closed afterwards.
            if (oBTree.CreateTempLagerPosten())
            {
                this.RunModalPage(4013, oBTree);
                this.BSH.CloseTable("tmpLagerPosten");
            }
        }
        
        /// <summary>
        /// OnNavigateToRecno
        /// </summary>
        public void OnNavigateToRecno()
        {
            // This is the handler of the event posted by OnSearchPosNr. It seeks the grid only
            // when PositionSichtbarMachen succeeds, and it clears recToNavigate either way so a
            // stale target is not used again.
            if (!this.SYSTEM.IsEmpty(recToNavigate))
            {
                if (oBTree.PositionSichtbarMachen(recToNavigate))
                {
                    this.DATA.SeekTo(((IsaRecord)recToNavigate).Recno);
                }
                recToNavigate = null;
            }
        }
        
        /// <summary>
        /// ReplaceFromGaeb
        /// </summary>
        public void ReplaceFromGaeb()
        {
            // Replacing from GAEB is called with an empty string, and on success the grid returns
            // to the top.
            if (oBTree.ReplaceFromGaeb("")) this.DATA.GoTop();
        }
        
        /// <summary>
        /// OnVerarbeitenZuAuswahl
        /// </summary>
        public void OnVerarbeitenZuAuswahl()
        {
            int i = 0;
            // The document type is cast to a number, and processing runs only for 0 to 9 or 60 to
            // 69. Example: "62" passes, while "15" does nothing.
            i = this.SYSTEM.CastLong(oBTree.mVorlauf.m_BELEGART);
            if ((i >= 0 && i <= 9) || (i >= 60 && i <= 69))
            {
                oBTree.VerarbeitenZuAuswahl(this.FORM);
            }
        }
        
        /// <summary>
        /// OnExcelEFB223
        /// </summary>
        public void OnExcelEFB223()
        {
            this.Confirm("", "TODO OnExcelForm20003");
        }
        
        /// <summary>
        /// SetFocusToGrid
        /// </summary>
        public void SetFocusToGrid()
        {
            // This is the handler of the event posted by PostSetFocusToGrid. It focuses the grid
            // only when the grid is visible and not already focused.
            if (this.FORM.GridVisible && !this.DATA.Focus) this.DATA.Focus = true;
        }
        
        /// <summary>
        /// PostSetFocusToGrid
        /// </summary>
        public void PostSetFocusToGrid()
        {
            this.FORM.PostEvent("SetFocusToGrid");
        }
    }
}
