/*
 * Binds the controls of the VorlaufOenorm subform to fields of oBTree.mVorlaufEx. Each Source_
 * method supplies a control's value, each Enable_ method allows editing only while
 * oBTree.IsEditable() is true, and each OnValidate_ or OnClick_ method writes the new value back
 * and then calls UpdateVorlaufEx. The same partial class reacts to grid record changes, switches
 * view types that choose split mode and dialog pages, filters toolbar controls while subforms are
 * built, and creates subforms by page name. At close, QueryCloseEnabled asks whether to save
 * oBTree and oTender. OnExit_CloseDocument may save automatically, then closes both and clears the
 * references.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using craftsReport;
using saRecordLib;
using saXmlHtmlParser;
using System;
using static craftsBase.Modules.CVbsBase;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Control 2001 can be edited only while oBTree reports the document as editable. Controls
        /// 2002 to 2006 use the same rule below.
        /// </summary>
        public bool Enable_VorlaufOenorm_C2001()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// Reads the current text of control 2001 from the active subform and stores it unchanged
        /// in m_ONLB_Kenn. The later handlers follow the same read, assign and UpdateVorlaufEx
        /// sequence.
        /// </summary>
        public void OnValidate_VorlaufOenorm_C2001()
        {
            int nCol = 0;
            string sValue = "";
            nCol = 2001;
            // The column id passed to GetControlData must match the control this handler serves. A
            // different number would copy another control's value into this field.
            sValue = FORM.SubForm.GetControlData(nCol);
            oBTree.mVorlaufEx.m_ONLB_Kenn = sValue;
            // UpdateVorlaufEx is called after every single field change, not once per page, so
            // each edit reaches oBTree immediately.
            oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufOenorm_C2002()
        {
            return oBTree.mVorlaufEx.m_ONLB_Bez;
        }
        public bool Enable_VorlaufOenorm_C2002()
        {
            return oBTree.IsEditable();
        }
        public void OnValidate_VorlaufOenorm_C2002()
        {
            int nCol = 0;
            string sValue = "";
            nCol = 2002;
            sValue = FORM.SubForm.GetControlData(nCol);
            oBTree.mVorlaufEx.m_ONLB_Bez = sValue;
            oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufOenorm_C2003()
        {
            return oBTree.mVorlaufEx.m_ONLB_Name;
        }
        public bool Enable_VorlaufOenorm_C2003()
        {
            return oBTree.IsEditable();
        }
        public void OnValidate_VorlaufOenorm_C2003()
        {
            int nCol = 0;
            string sValue = "";
            nCol = 2003;
            sValue = FORM.SubForm.GetControlData(nCol);
            oBTree.mVorlaufEx.m_ONLB_Name = sValue;
            oBTree.UpdateVorlaufEx();
        }
        /// <summary>
        /// m_ONLB_Vers is numeric, so it is turned into a string with CStr for display.
        /// OnValidate_VorlaufOenorm_C2004 converts it back.
        /// </summary>
        public object Source_VorlaufOenorm_C2004()
        {
            return CStr(oBTree.mVorlaufEx.m_ONLB_Vers);
        }
        public bool Enable_VorlaufOenorm_C2004()
        {
            return oBTree.IsEditable();
        }
        public void OnValidate_VorlaufOenorm_C2004()
        {
            int nCol = 0;
            string sValue = "";
            nCol = 2004;
            sValue = FORM.SubForm.GetControlData(nCol);
            // The entered text is converted with SYSTEM.CastLong before it is stored. The result
            // for empty or non-numeric input is whatever CastLong returns.
            oBTree.mVorlaufEx.m_ONLB_Vers = SYSTEM.CastLong(sValue);
            oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufOenorm_C2005()
        {
            return oBTree.mVorlaufEx.m_ONLB_Date;
        }
        public bool Enable_VorlaufOenorm_C2005()
        {
            return oBTree.IsEditable();
        }
        public void OnValidate_VorlaufOenorm_C2005()
        {
            int nCol = 0;
            string sValue = "";
            nCol = 2005;
            sValue = FORM.SubForm.GetControlData(nCol);
            oBTree.mVorlaufEx.m_ONLB_Date = sValue;
            oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufOenorm_C2006()
        {
            return oBTree.mVorlaufEx.m_ONLB_Frei;
        }
        public bool Enable_VorlaufOenorm_C2006()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// Control 2006 acts as a toggle and reads no control data. Each click inverts m_ONLB_Frei,
        /// so two clicks restore the original value.
        /// </summary>
        public void OnClick_VorlaufOenorm_C2006()
        {
            oBTree.mVorlaufEx.m_ONLB_Frei = !oBTree.mVorlaufEx.m_ONLB_Frei;
            oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufOenorm_C2007()
        {
            // Control 2007 on this page always shows an empty string.
            return "";
        }
        /// <summary>
        /// Runs when the grid's current record changes. It moves recCurrPos to the same record
        /// number, recomputes Delete, Copy and Paste availability and refreshes the toolbar. If a
        /// subform is present or visible, it then either rebuilds the dialog pages or only
        /// refreshes the existing controls.
        /// </summary>
        public override void Grid_OnRecordChange()
        {
            (recCurrPos as IsaRecord).SeekTo(DATA.Recno);
            // Deleting is allowed only when the tree is not read-only and the current record is
            // not of type BSA_LVROOT.
            FORM.DeleteEnabled = (!oBTree.mReadOnly && !(Data.m_SatzArt == BSA_LVROOT));
            // Copy availability is whatever DropDataToAblage returns for the current DATA when
            // called with false.
            FORM.CopyEnabled = BSH.Main.DropDataToAblage(false, DATA);
            FORM.PasteEnabled = TestClipboardContent();
            Toolbar.UpdateControls();
            if (FORM.SubFormPresent || FORM.SubFormVisible)
            {
                // mLastPosType caches the last record type seen, so pages are recalculated only
                // when the type changes. Moving between two records of the same type keeps the
                // pages and goes to the else branch.
                if (mLastPosType != Data.m_SatzArt)
                {
                    mLastPosType = Data.m_SatzArt;
                    FORM.DlgPages = CalcBelPosPages();
                }
                else
                {
                    // The refresh needs an existing subform. If the subform is only flagged
                    // visible but not present, nothing is updated here.
                    if (FORM.SubFormPresent)
                    {
                        FORM.SubForm.UpdateControls();
                    }
                }
            }
        }
        /// <summary>
        /// Returns the view type actually in effect, which can differ from nNewType because
        /// SetupViewType remaps some values. For example, passing 5 returns 7. Passing the current
        /// value changes nothing and performs no setup.
        /// </summary>
        private int ChangeViewType(int nNewType)
        {
            if (nNewType != mViewType)
            {
                mViewType = nNewType;
                SetupViewType();
            }
            return mViewType;
        }
        /// <summary>
        /// Sets split mode and dialog pages from mViewType. 1 sets split mode 1 only. 3 uses split
        /// mode 3 with CalcBelPosPages. 7 uses split mode 3 and 6 uses split mode 2, both with
        /// CalcVorlaufPages. Values 5 and 4 are rewritten to 7 and 6, and any other value to 3,
        /// followed by one recursive call. mViewType therefore always ends as 1, 3, 6 or 7.
        /// </summary>
        private void SetupViewType()
        {
            switch (mViewType)
            {
                case 1:
                    FORM.SplitMode = 1;
                    break;
                case 3:
                    FORM.SplitMode = 3;
                    FORM.DlgPages = CalcBelPosPages();
                    break;
                case 5:
                    mViewType = 7;
                    SetupViewType();
                    break;
                case 7:
                    FORM.SplitMode = 3;
                    FORM.DlgPages = CalcVorlaufPages();
                    break;
                case 4:
                    mViewType = 6;
                    SetupViewType();
                    break;
                case 6:
                    FORM.SplitMode = 2;
                    FORM.DlgPages = CalcVorlaufPages();
                    break;
                default:
                    // Any unlisted value, for example 0 or 2, falls back to view type 3 and is
                    // then set up as such.
                    mViewType = 3;
                    SetupViewType();
                    break;
            }
        }
        /// <summary>
        /// On the Toolbar page, controls 2008 and 2009 are refused by returning false. The
        /// CreateSubForm_ builders then skip creating and adding them. Every other control is
        /// decided by the base class.
        /// </summary>
        public override bool OnBeforeCreateSubFormControl(ICraftsSubForm sf, int ControlId)
        {
            if (sf.PageName == "Toolbar" && ControlId >= 2008 && ControlId <= 2009)
            {
                return false;
            }
            return base.OnBeforeCreateSubFormControl(sf, ControlId);
        }
        public override void OnAfterCreateSubFormControl(ICraftsSubForm sf, int ControlId, ICraftsControl Control)
        {
            // On the Toolbar page, controls 2007 and 2025 are forced visible and return early, so
            // the base handler never runs for them. All other controls go through the base
            // handler.
            if (sf.PageName == "Toolbar")
            {
                if (ControlId == 2007 || ControlId == 2025)
                {
                    Control.Visible = true;
                    return;
                }
            }
            base.OnAfterCreateSubFormControl(sf, ControlId, Control);
        }
        /// <summary>
        /// Builds a CBelegAnhang from the current record of grid 2001 and points web view control
        /// 2002 at a preview. PDF attachments show their exported file, and any other extension
        /// shows NoPreviewAvailable.html from the HTML path. Always returns an empty string.
        /// </summary>
        private string Dokumente_C2002_Update()
        {
            string cUrl = "";
            CBelegAnhang recAnhang = new CBelegAnhang((IsaRecord)GetSubFormGrid(2001));
            // The extension is lower-cased with LCase before the comparison, so "PDF" and "pdf"
            // both take the preview branch.
            if (LCase(recAnhang.m_Extension) == "pdf")
            {
                // The export file name is derived from the attachment's m_Stamp, and MapLocalFile
                // turns it into the address the web view opens.
                cUrl = FORM.MapLocalFile(BSH.Main.GetFileRefExportName(this, recAnhang.m_Stamp, true, true, false));
            }
            else
            {
                cUrl = BSH.Main.GetHtmlPath() + "NoPreviewAvailable.html";
            }
            FORM.SubForm.GetWebViewControl(2002).NavigateTo(cUrl);
            return "";
        }
        private string CalcUserCol_Panel_C2001(object oCtl, int nColID)
        {
            // The user column shows its own column id as text; for example, column 7 displays "7".
            return nColID.ToString();
        }
        /// <summary>
        /// The Panel grid's insert and delete handlers both return false and do nothing else. The
        /// remaining Panel handlers are empty.
        /// </summary>
        private bool OnInsert_Panel_C2001()
        {
            return false;
        }
        private bool OnDelete_Panel_C2001()
        {
            return false;
        }
        private void OnPrint_Panel_C2001()
        {
        }
        private void OnClick_Panel_C2001()
        {
        }
        private void OnValidate_Panel_C2001()
        {
        }
        private void OnChange_Panel_C2001()
        {
        }
        private void OnProperties_Panel_C2001()
        {
        }
        /// <summary>
        /// Only when the document is editable: asks for a from/to position range and adds it
        /// through AddVonBisToSusp for the current record's m_ArtNr. It then moves grid 2001 to its
        /// first row. The method returns false on every path.
        /// </summary>
        public bool OnInsert_SuSpMembers_C2001()
        {
            if (!oBTree.IsEditable())
            {
                return false;
            }
            fm004015_Result rVonBis = fm004015_code.SelectVonBisPosNr(oBTree);
            // A null result means the selection produced no range, so nothing is added and the
            // grid is not moved.
            if (rVonBis == null)
            {
                return false;
            }
            oBTree.AddVonBisToSusp(Data.m_ArtNr, rVonBis.GetVonPos(), rVonBis.GetBisPos());
            GetSubFormGrid(2001).GoTop();
            return false;
        }
        /// <summary>
        /// Sets the text box limits by record type, with 32000 always as the first limit. Type 0
        /// uses m_CxVtNtPos on the root and m_CxTextPos elsewhere, type 1 uses m_CxTextPos, and any
        /// other type uses m_CxLstgPos. rPos only selects the limits; the returned text comes from
        /// recCurrPos, plain or extended depending on bDispPosTextEx.
        /// </summary>
        private string TextBoxSetup(IBelPos rPos, int nCtlId, bool bOnRoot)
        {
            IVbsTextBox oCtl = FORM.SubForm.GetTextBox(nCtlId);
            switch (rPos.m_SatzArt)
            {
                case 0:
                    oCtl.SetFixedLimits(32000, (bOnRoot) ? oBTree.mVorlaufEx.m_CxVtNtPos : oBTree.mVorlaufEx.m_CxTextPos);
                    break;
                case 1:
                    oCtl.SetFixedLimits(32000, oBTree.mVorlaufEx.m_CxTextPos);
                    break;
                default:
                    oCtl.SetFixedLimits(32000, oBTree.mVorlaufEx.m_CxLstgPos);
                    break;
            }
            oCtl.Enabled = TextBoxEnabled();
            if (!bDispPosTextEx)
            {
                return oBTree.GetPosText(recCurrPos);
            }
            return oBTree.GetPosTextEx(recCurrPos).Text;
        }
        /// <summary>
        /// Debug variant chosen by mDebugTextArt. Values 4 and 5 set bDispPosTextEx and delegate to
        /// TextBoxSetup, and the flag stays changed for later TextBoxSetup calls.
        /// </summary>
        private string DebugTextBoxSetup(IBelPos rPos, int nCtlId, bool bOnRoot)
        {
            switch (mDebugTextArt)
            {
                case 4:
                    bDispPosTextEx = false;
                    return TextBoxSetup(rPos, nCtlId, bOnRoot);
                case 5:
                    bDispPosTextEx = true;
                    return TextBoxSetup(rPos, nCtlId, bOnRoot);
                default:
                    // For any other mDebugTextArt, limits depend only on whether the record is
                    // BSA_TEXT. Editing follows IsEditable instead of TextBoxEnabled. The text is
                    // loaded by BSH.LoadBelegText, using mDebugTextArt and recCurrPos's project,
                    // type, number and reference key.
                    IVbsTextBox oCtl = FORM.SubForm.GetTextBox(nCtlId);
                    if (rPos.m_SatzArt == BSA_TEXT)
                    {
                        oCtl.SetFixedLimits(32000, (bOnRoot) ? oBTree.mVorlaufEx.m_CxVtNtPos : oBTree.mVorlaufEx.m_CxTextPos);
                    }
                    else
                    {
                        oCtl.SetFixedLimits(32000, oBTree.mVorlaufEx.m_CxLstgPos);
                    }
                    oCtl.Enabled = oBTree.IsEditable();
                    return BSH.LoadBelegText(mDebugTextArt, recCurrPos.m_PrjNr, recCurrPos.m_BelArt, recCurrPos.m_BelNr, recCurrPos.m_RefKey);
            }
        }
        /// <summary>
        /// Marks the chosen from/to range in oBTree and then repositions the data. With Recno 0 it
        /// goes to the top; otherwise it refreshes DATA in place. Finally it updates the subform.
        /// If no range is chosen, nothing happens.
        /// </summary>
        public void OnVonBisMarkieren()
        {
            fm004015_Result rVonBis = fm004015_code.SelectVonBisPosNr(oBTree);
            if (rVonBis != null)
            {
                oBTree.MarkiereVonBis(rVonBis.GetVonPos(), rVonBis.GetBisPos());
                if (DATA.Recno == 0)
                {
                    DATA.GoTop();
                }
                else
                {
                    DATA.RefreshEx(true, true);
                }
                UpdateSubform();
            }
        }
        /// <summary>
        /// Packs both lists and the document key into fm004007_Parameters and calls InitList only
        /// after they are assigned. It runs modal page 4007 and, once the page returns, reads the
        /// result from m_Success of that same parameter object.
        /// </summary>
        private bool AufmasseAuswaehlen(IsaLongList oAList, IsaLongList oBList, string cBelegKey)
        {
            fm004007_Parameters rParams = new fm004007_Parameters(BSH);
            rParams.m_AList = oAList;
            rParams.m_BList = oBList;
            rParams.m_BelegKey = cBelegKey;
            rParams.InitList();
            RunModalPage(4007, rParams);
            return rParams.m_Success;
        }
        /// <summary>
        /// Returns true at once when neither oBTree nor oTender needs saving. Otherwise it asks
        /// Yes/No/Cancel. With m_BELARTTEXT "X" and m_BELEGNR " 42 ", the title is "X Nr. 42
        /// speichern?". The question names what will be saved.
        /// </summary>
        public bool QueryCloseEnabled()
        {
            bool bBelegSpeichern = oBTree.NeedToSave(FORM, GetFS_Bool(5370));
            bool bPreisspiegelSpeichern = (oTender != null) && oTender.NeedToSave();
            if (!(bBelegSpeichern || bPreisspiegelSpeichern))
            {
                return true;
            }
            string cTitle = oBTree.mVorlauf.m_BELARTTEXT + " Nr. " + oBTree.mVorlauf.m_BELEGNR.Trim() + " speichern?";
            string cQuestion = (bBelegSpeichern) ? (((bPreisspiegelSpeichern) ? "Beleg und Preisspiegel" : "Beleg")) : ("Preisspiegel");
            cQuestion = "Gespeichert wird " + cQuestion + ".";
            // "No" clears both flags, so nothing is saved but closing continues. "Cancel" returns
            // false and leaves everything untouched. Any other answer saves whatever needed it.
            switch (Confirm2("YesNoCancel", cTitle, cQuestion))
            {
                case "No":
                    bBelegSpeichern = false;
                    bPreisspiegelSpeichern = false;
                    break;
                case "Cancel":
                    return false;
            }
            if (bBelegSpeichern)
            {
                oBTree.BelegSpeichern(FORM);
            }
            if (bPreisspiegelSpeichern)
            {
                oTender.Save();
            }
            // Reached after "Yes" or "No". It sets the disable flag that OnExit_CloseDocument
            // checks, so that method does not save automatically a second time.
            oBTree.DisableSaveAlways(true);
            return true;
        }
        /// <summary>
        /// Closes the document and releases it. The final assignments set oBTree to null, so a
        /// second call returns at the first check.
        /// </summary>
        private void OnExit_CloseDocument()
        {
            if ((oBTree == null))
            {
                return;
            }
            // Automatic saving happens only when setting 5422 is on and QueryCloseEnabled has not
            // already handled saving.
            if (GetFS_Bool(5422) && !oBTree.bDisableSaveAlways)
            {
                if (oBTree.NeedToSave(FORM, false))
                {
                    oBTree.BelegSpeichern(FORM);
                }
                if ((oTender != null) && oTender.NeedToSave())
                {
                    oTender.Save();
                }
            }
            // The order matters. oBTree is closed and detached from the form, and oTender is
            // closed, before both references are cleared at the end. The view type is saved only
            // if the local profile key Beleg/SaveViewType is true.
            oBTree.DisableSaveAlways(true);
            oBTree.BelegSchliessenEx(FORM, false);
            oBTree.SetFORM(null, null);
            if (oTender != null)
            {
                oTender.Close();
            }
            if (SYSTEM.GetProfileBool(BSH.Main.GetLocalProfile(), "Beleg", "SaveViewType"))
            {
                OnSaveCurrentViewType();
            }
            FORM.SetSubForm("", 0, 0);
            SelectGaebPriceTable("");
            oTender = null;
            oBTree = null;
        }
        /// <summary>
        /// Maps a page name to its builder; any unknown name returns null. The accepted names are
        /// the same as those listed by GetAutoDlgPages.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            switch (bsName)
            {
                case "Page1001":
                    return CreateSubForm_Page1001();
                case "Toolbar":
                    return CreateSubForm_Toolbar();
                case "Vorlauf01":
                    return CreateSubForm_Vorlauf01();
                case "Vorlauf02":
                    return CreateSubForm_Vorlauf02();
                case "Kunde01":
                    return CreateSubForm_Kunde01();
                case "Text01":
                    return CreateSubForm_Text01();
                case "Text02":
                    return CreateSubForm_Text02();
                case "Vorlauf03":
                    return CreateSubForm_Vorlauf03();
                case "Page1002":
                    return CreateSubForm_Page1002();
                case "Position":
                    return CreateSubForm_Position();
                case "ZwiSu":
                    return CreateSubForm_ZwiSu();
                case "SuSp":
                    return CreateSubForm_SuSp();
                case "Aufmass":
                    return CreateSubForm_Aufmass();
                case "TeilRech":
                    return CreateSubForm_TeilRech();
                case "Mwst":
                    return CreateSubForm_Mwst();
                case "BtrZeile":
                    return CreateSubForm_BtrZeile();
                case "ZuBePos":
                    return CreateSubForm_ZuBePos();
                case "NeDaten":
                    return CreateSubForm_NeDaten();
                case "KalkLstg":
                    return CreateSubForm_KalkLstg();
                case "KalkSumme":
                    return CreateSubForm_KalkSumme();
                case "KalkTitel":
                    return CreateSubForm_KalkTitel();
                case "KalkPaket":
                    return CreateSubForm_KalkPaket();
                case "KalkLstg1":
                    return CreateSubForm_KalkLstg1();
                case "KalkPaket1":
                    return CreateSubForm_KalkPaket1();
                case "SuSpTypen":
                    return CreateSubForm_SuSpTypen();
                case "SuSpMembers":
                    return CreateSubForm_SuSpMembers();
                case "Titel":
                    return CreateSubForm_Titel();
                case "BelAufmasse":
                    return CreateSubForm_BelAufmasse();
                case "Raumbuch":
                    return CreateSubForm_Raumbuch();
                case "Zubehoer":
                    return CreateSubForm_Zubehoer();
                case "Bild01":
                    return CreateSubForm_Bild01();
                case "LVSumme":
                    return CreateSubForm_LVSumme();
                case "Buchen":
                    return CreateSubForm_Buchen();
                case "Floskel":
                    return CreateSubForm_Floskel();
                case "TextDebug":
                    return CreateSubForm_TextDebug();
                case "KGruppen":
                    return CreateSubForm_KGruppen();
                case "UStNachw":
                    return CreateSubForm_UStNachw();
                case "Gewinn":
                    return CreateSubForm_Gewinn();
                case "Historie":
                    return CreateSubForm_Historie();
                case "KGrpSchema":
                    return CreateSubForm_KGrpSchema();
                case "SuSpRefs":
                    return CreateSubForm_SuSpRefs();
                case "BelKGruppen":
                    return CreateSubForm_BelKGruppen();
                case "Referenzen":
                    return CreateSubForm_Referenzen();
                case "GAEBVorlauf":
                    return CreateSubForm_GAEBVorlauf();
                case "EPAnteile":
                    return CreateSubForm_EPAnteile();
                case "Bieter":
                    return CreateSubForm_Bieter();
                case "BieterPreise":
                    return CreateSubForm_BieterPreise();
                case "Dimensionen":
                    return CreateSubForm_Dimensionen();
                case "Gemeinkosten":
                    return CreateSubForm_Gemeinkosten();
                case "TextDebugS":
                    return CreateSubForm_TextDebugS();
                case "Suchvorschlag":
                    return CreateSubForm_Suchvorschlag();
                case "MwstSplit":
                    return CreateSubForm_MwstSplit();
                case "MwstTotals":
                    return CreateSubForm_MwstTotals();
                case "MWStKennzeichen":
                    return CreateSubForm_MWStKennzeichen();
                case "Dokumente":
                    return CreateSubForm_Dokumente();
                case "VorlaufMore":
                    return CreateSubForm_VorlaufMore();
                case "VorlaufSimple":
                    return CreateSubForm_VorlaufSimple();
                case "VorlaufXR":
                    return CreateSubForm_VorlaufXR();
                case "VorlaufOenorm":
                    return CreateSubForm_VorlaufOenorm();
                default:
                    return null;
            }
        }
        public override string GetAutoDlgPages()
        {
            // A semicolon-separated list of page names, in the same order as the cases in
            // CreateSubFormByName, ending with a trailing semicolon.
            return "Page1001;Vorlauf01;Vorlauf02;Kunde01;Text01;Text02;Vorlauf03;Page1002;Position;ZwiSu;SuSp;Aufmass;TeilRech;Mwst;BtrZeile;ZuBePos;NeDaten;KalkLstg;KalkSumme;KalkTitel;KalkPaket;KalkLstg1;KalkPaket1;SuSpTypen;SuSpMembers;Titel;BelAufmasse;Raumbuch;Zubehoer;Bild01;LVSumme;Buchen;Floskel;TextDebug;KGruppen;UStNachw;Gewinn;Historie;KGrpSchema;SuSpRefs;BelKGruppen;Referenzen;GAEBVorlauf;EPAnteile;Bieter;BieterPreise;Dimensionen;Gemeinkosten;TextDebugS;Suchvorschlag;MwstSplit;MwstTotals;MWStKennzeichen;Dokumente;VorlaufMore;VorlaufSimple;VorlaufXR;VorlaufOenorm;";
        }
        /// <summary>
        /// Control 2001 is built only if OnBeforeCreateSubFormControl allows it; otherwise an empty
        /// subform is returned. After the control is added, OnAfterCreateSubFormControl runs,
        /// matching the hooks overridden above.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm rSubForm = FORM.Create_SubForm("Page1001");
            if (OnBeforeCreateSubFormControl(rSubForm, 2001))
            {
                IVbsSubFormGrid oGrid = Create_Page1001_IVbsSubFormGrid_2001();
                rSubForm.AddControl(oGrid);
                OnAfterCreateSubFormControl(rSubForm, 2001, oGrid);
            }
            return rSubForm;
        }
        /// <summary>
        /// Creates the grid for TMPBELTREE using key 5 and a key filter length of 24. The Text
        /// value names an ini file, section and control. All properties and event handlers are
        /// assigned before OnAfterInit, which is called last.
        /// </summary>
        private IVbsSubFormGrid Create_Page1001_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid oCtl = FORM.Create_IVbsSubFormGrid("C2001");
            oCtl.Text = "..\\VBS\\FM004000.ini;Page1001;C2001;";
            oCtl.x = 2;
            oCtl.y = 2;
            oCtl.cx = -2;
            oCtl.cy = -2;
            oCtl.Visible = true;
            oCtl.Enabled = true;
            oCtl.TabStop = true;
            oCtl.TableName = "TMPBELTREE";
            oCtl.CurrentKey = 5;
            oCtl.KeyFilterLen = 24;
            oCtl.InvertOrder = false;
            oCtl.OnDesign += base.OnDesignGridLayout;
            oCtl.OnCalcUserColumn += CalcUserCol_Page1001_C2001;
            oCtl.OnRecordFilter += RecFilter_Page1001_C2001;
            oCtl.OnInsert += OnInsert_Page1001_C2001;
            oCtl.OnDelete += OnDelete_Page1001_C2001;
            oCtl.OnGetSource += Source_Page1001_C2001;
            oCtl.OnClick += OnClick_Page1001_C2001;
            oCtl.OnValidate2 += OnValidate_Page1001_C2001;
            oCtl.OnAfterInit();
            return oCtl;
        }
    }
}
