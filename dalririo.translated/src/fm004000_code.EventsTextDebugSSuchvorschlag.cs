/*
 * Handles the event callbacks of several subform pages of a form module: overhead distribution,
 * position texts and dimensions, search suggestions, VAT grids, document attachments and a summary
 * page. Each page is opened by an OnSelect handler that installs a named subform. Each control
 * number then has a Source handler for its displayed value, an Enable handler for its editable
 * state, and action handlers such as OnValidate, OnClick, OnChange, OnInsert, OnDelete and
 * OnProperties. Most edits fetch the current position by Data.m_RefKey, write its o_ fields, clear
 * o_Saved, call Update, set oBTree.modified and refresh DATA and dependent controls. Several
 * handlers share state across calls through oBTree.mVorlauf, mDebugTextArt and
 * bsSuchVorschlagString.
 */
#pragma warning disable CS1591

namespace dalririo.translated
{
    #region com class
    public partial class fm004000_code : craftsBase.Modules.CVbsFormModule, Ifm004000_code
    {
        //--------------------------------------------------------------------------------------------------
        // C000 Gemeinkosten:2009
        //
        public void OnClick_Gemeinkosten_C2009()
        {
            // Offers a menu to accept the entered overhead or to move the undistributed overhead
            // (m_GEMEINK) into one cost field of the current position. Any amount the field
            // actually absorbs is moved from m_GEMEINK into the distributed total m_GEMEINKVH.
            // Choices 102 to 105 only pick the field name, and the common block below does the
            // work.
            string sMenue = "";
            craftsMgt.craftsMgtTextML oMltxt;
            craftsMgt.Database.IBelPos recData;
            double CurEKPos = 0;
            double NewEKPos = 0;
            double DelGK = 0;
            string EKArt = "";


            // Entries use the form "code label;", and a bare "-;" adds a separator. GetMenuChoice
            // returns the numeric code, and 100 cancels.
            sMenue = "";
            sMenue +=     "101 Erfassung übernehmen;-;";
            sMenue +=     "105 Kosten auf Gesamt-EK umlegen;-;";
            sMenue +=     "102 Kosten auf Material umlegen;";
            sMenue +=     "103 Kosten auf Lohn umlegen;";
            sMenue +=     "104 Kosten auf Fremdleistung umlegen;";
            sMenue +=     "-;100 Abbrechen;";
            EKArt = "";
            // Choice 101 and cancel leave EKArt empty, so the distribution block below is skipped
            // for them.
            switch (GetMenuChoice(sMenue))
            {
            case 101: 
                oMltxt = Create_TextML();
                oMltxt.Text = GetKalkulationText(DATA);
                // Only the part not yet distributed becomes m_GEMEINK. For example, a calculation
                // text summing to 500 with 120 already distributed gives 380.
                oBTree.mVorlauf.m_GEMEINK = oMltxt.ValueOfAll() - oBTree.mVorlauf.m_GEMEINKVH;
                oBTree.UpdateVorlauf();
                UpdateSubform();
                break;
            case 102: EKArt = "PosEkMat"; break;
            case 103: EKArt = "PosEkLohn"; break;
            case 104: EKArt = "PosEkFremd"; break;
            case 105: EKArt = "PosEk"; break;
            }
            // The empty string marks that no cost field was chosen.
            if (EKArt != "")
            {
                recData = LuData(Data.m_RefKey);
                // The current field value is read before the change so that the difference
                // actually applied can be measured afterwards.
                CurEKPos = SYSTEM.CastDouble(oBTree.CalcFieldX(recData, EKArt, false));
                NewEKPos = CurEKPos + oBTree.mVorlauf.m_GEMEINK;
                // The target value goes through the tree's field validation as formatted text, not
                // by direct assignment, so the field's own rules and recalculation apply. Nothing
                // moves if validation fails.
                if (oBTree.OnFieldValidate(recData, EKArt, SYSTEM.FormatDouble(NewEKPos, 14, 2)))
                {
                    // The field is read again because validation may store a value other than the
                    // requested one. Only the effective difference is transferred.
                    NewEKPos = SYSTEM.CastDouble(oBTree.CalcFieldX(recData, EKArt, false));
                    // Example: the current value is 1000 and 380 is requested, giving 1380. If the
                    // stored value reads back as 1379.50, then DelGK is 379.50, m_GEMEINK drops to
                    // 0.50 and m_GEMEINKVH rises by 379.50. The sum of both stays unchanged.
                    DelGK = NewEKPos - CurEKPos;
                    oBTree.mVorlauf.m_GEMEINK = oBTree.mVorlauf.m_GEMEINK - DelGK;
                    oBTree.mVorlauf.m_GEMEINKVH = oBTree.mVorlauf.m_GEMEINKVH + DelGK;
                    // The plain refresh and the extended refresh both run before the overhead is
                    // saved and the toolbar and subform are redrawn, so every view shows the new
                    // values.
                    DATA.Refresh();
                    DATA.RefreshEx(true, true);
                    oBTree.UpdateVorlauf();
                    Toolbar.UpdateControls();
                    UpdateSubform();
                }
            }
        }
        /// <summary>
        /// Displays total overhead as the sum of the undistributed and distributed parts, which the
        /// distribution handler above keeps constant, left-trimmed after formatting.
        /// </summary>
        public object Source_Gemeinkosten_C2007()
        {
            return LTrim(SYSTEM.FormatDouble(oBTree.mVorlauf.m_GEMEINK 
                                            + oBTree.mVorlauf.m_GEMEINKVH, 14, 2));
        }
        public void OnValidate_Gemeinkosten_C2007()
        {
        }

        //--------------------------------------------------------------------------------------------------
        // C000 TextDebugS
        //
        public void OnSelect_TextDebugS()
        {
            // Switching the subform alone does not fill its controls, so UpdateSubform follows to
            // pull all Source values.
            FORM.SetSubForm("TextDebugS", 0, 0);
            UpdateSubform();
        }
        public object Source_TextDebugS_C2001()
        {
            // Reads from recCurrPos, while the matching validate handler writes to the record
            // looked up by Data.m_RefKey.
            return recCurrPos.m_Ktxt1;
        }
        public bool Enable_TextDebugS_C2001()
        {
            // All editable controls on this page share the tree's editable state, so a read-only
            // document locks them together.
            return oBTree.IsEditable();
        }
        /// <summary>
        /// Writes the first short-text line of the position straight into its record, bypassing the
        /// tree's field validation.
        /// </summary>
        public void OnValidate_TextDebugS_C2001()
        {
            int nControlNo = 0;
            string sValue = "";
            nControlNo = 2001;
            // GetControlData returns the control's current text, which is stored without trimming
            // or checks.
            sValue= FORM.SubForm.GetControlData(nControlNo);
            craftsMgt.Database.IBelPos recData = LuData(Data.m_RefKey);
            // The text cache and preview references are cleared before the write, so no later read
            // can serve the old text.
            oBTree.ClearPosTextCache();
            oBTree.InvalidatePreviewRefs(recData);
            recData.o_Ktxt1 = sValue;
            // Clearing o_Saved before Update marks the position as changed in the record, and
            // oBTree.modified marks the document as changed.
            recData.o_Saved = false;
            recData.Update();
            oBTree.modified = true;
            DATA.Refresh();
            DATA.RefreshEx(true, false);
            // Control 2012 is a text box built from the position's fields, so it is redrawn after
            // every text or print-flag change on this page.
            FORM.SubForm.UpdateItem(2012);
        }
        public object Source_TextDebugS_C2002()
        {
            return recCurrPos.m_Ktxt2;
        }
        public bool Enable_TextDebugS_C2002()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// Uses the same write-and-refresh sequence as the first line, but for Ktxt2.
        /// </summary>
        public void OnValidate_TextDebugS_C2002()
        {
            int nControlNo = 0;
            string sValue = "";
            nControlNo = 2002;
            sValue= FORM.SubForm.GetControlData(nControlNo);
            craftsMgt.Database.IBelPos recData = LuData(Data.m_RefKey);
            oBTree.ClearPosTextCache();
            oBTree.InvalidatePreviewRefs(recData);
            recData.o_Ktxt2 = sValue;
            recData.o_Saved = false;
            recData.Update();
            oBTree.modified = true;
            DATA.Refresh();
            DATA.RefreshEx(true, false);
            FORM.SubForm.UpdateItem(2012);
        }
        public object Source_TextDebugS_C2003()
        {
            return recCurrPos.m_Ktxt3;
        }
        public bool Enable_TextDebugS_C2003()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// Uses the same write-and-refresh sequence, for Ktxt3.
        /// </summary>
        public void OnValidate_TextDebugS_C2003()
        {
            int nControlNo = 0;
            string sValue = "";
            nControlNo = 2003;
            sValue= FORM.SubForm.GetControlData(nControlNo);
            craftsMgt.Database.IBelPos recData = LuData(Data.m_RefKey);
            oBTree.ClearPosTextCache();
            oBTree.InvalidatePreviewRefs(recData);
            recData.o_Ktxt3 = sValue;
            recData.o_Saved = false;
            recData.Update();
            oBTree.modified = true;
            DATA.Refresh();
            DATA.RefreshEx(true, false);
            FORM.SubForm.UpdateItem(2012);
        }
        public object Source_TextDebugS_C2004()
        {
            return recCurrPos.m_TxtNr;
        }
        public bool Enable_TextDebugS_C2004()
        {
            return oBTree.IsEditable();
        }
        public void OnValidate_TextDebugS_C2004()
        {
            int nControlNo = 0;
            string sValue = "";
            nControlNo = 2004;
            sValue= FORM.SubForm.GetControlData(nControlNo);
            craftsMgt.Database.IBelPos recData = LuData(Data.m_RefKey);
            // Unlike the short texts, the text number goes through the tree's field validation,
            // which decides what is stored. The refresh below runs whatever the validation
            // returns.
            oBTree.OnFieldValidate(recData, "TxtNr", sValue);
            DATA.Refresh();
            UpdateSubform();
            // Preview references are invalidated after the refresh, so they are rebuilt from the
            // updated DATA.
            oBTree.InvalidatePreviewRefs(DATA);
        }
        public void OnProperties_TextDebugS_C2004()
        {
            // Opening properties on the text-number field runs the same long-text search as button
            // 2005, then puts focus back on the text-number field.
            OnClick_TextDebugS_C2005();
            FORM.SubForm.FocusControl = 2004;
        }
        public object Source_TextDebugS_C2005()
        {
            return "";
        }
        public bool Enable_TextDebugS_C2005()
        {
            return oBTree.IsEditable();
        }
        public void OnClick_TextDebugS_C2005()
        {
            // Preview and subform are refreshed only when the search reports that a text was taken
            // over.
            if (OnSearchLangtextEx(false))
            {
                oBTree.InvalidatePreviewRefs(DATA);
                UpdateSubform();
            }
        }
        public object Source_TextDebugS_C2006()
        {
            return SelectKzDrk1Combo(FORM.SubForm.Control(2006));
        }
        public bool Enable_TextDebugS_C2006()
        {
            return oBTree.IsEditable();
        }
        public void OnChange_TextDebugS_C2006()
        {
            craftsBase.Interfaces.IVbsCombobox oCombo = GetComboBox(FORM.SubForm, 2006);
            craftsMgt.Database.IBelPos recData = LuData(Data.m_RefKey);
            oBTree.ClearPosTextCache();
            oBTree.InvalidatePreviewRefs(recData);
            // The combo's selected index is stored as the value itself, so the order of the
            // combo's entries defines the stored codes.
            recData.o_KzDrk1 = oCombo.CbSelectedIndex;
            recData.o_Saved = false;
            recData.Update();
            oBTree.modified = true;
            DATA.RefreshEx(true, false);
            FORM.SubForm.UpdateItem(2012);
        }
        public object Source_TextDebugS_C2007()
        {
            return recCurrPos.m_DrkLF;
        }
        public bool Enable_TextDebugS_C2007()
        {
            // These print options are disabled for records whose SatzArt is BSA_LVROOT, as well as
            // in read-only documents.
            return (oBTree.IsEditable() && !(recCurrPos.m_SatzArt == BSA_LVROOT));
        }
        public void OnClick_TextDebugS_C2007()
        {
            // Toggles the flag directly on recCurrPos rather than on a looked-up record.
            // RefreshAndLinkPreview then updates DATA's preview.
            recCurrPos.o_DrkLF = !recCurrPos.m_DrkLF;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            oBTree.modified = true;
            DATA.Refresh();
            RefreshAndLinkPreview(DATA);
        }
        public object Source_TextDebugS_C2008()
        {
            return recCurrPos.m_DrkFF;
        }
        public bool Enable_TextDebugS_C2008()
        {
            return (oBTree.IsEditable() && !(recCurrPos.m_SatzArt == BSA_LVROOT));
        }
        public void OnClick_TextDebugS_C2008()
        {
            // Uses the same toggle as the flag above, for m_DrkFF.
            recCurrPos.o_DrkFF = !recCurrPos.m_DrkFF;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            oBTree.modified = true;
            DATA.Refresh();
            RefreshAndLinkPreview(DATA);
        }
        public object Source_TextDebugS_C2009()
        {
            return Data.m_FloskelJN;
        }
        public bool Enable_TextDebugS_C2009()
        {
            return oBTree.IsEditable();
        }
        public void OnClick_TextDebugS_C2009()
        {
            // Toggles m_FloskelJN on recCurrPos and redraws only the debug text box, not the
            // preview.
            recCurrPos.o_FloskelJN = !recCurrPos.m_FloskelJN;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            oBTree.modified = true;
            DATA.Refresh();
            FORM.SubForm.UpdateItem(2012);
        }
        public object Source_TextDebugS_C2010()
        {
            // Shows as checked for any value above zero.
            return (recCurrPos.m_KzDrk2 > 0);
        }
        public bool Enable_TextDebugS_C2010()
        {
            return (oBTree.IsEditable() && !(recCurrPos.m_SatzArt == BSA_LVROOT));
        }
        public void OnClick_TextDebugS_C2010()
        {
            craftsMgt.Database.IBelPos recData = LuData(Data.m_RefKey);
            oBTree.ClearPosTextCache();
            oBTree.InvalidatePreviewRefs(recData);
            // Toggles between 0 and 1. Any nonzero value, for example 2, becomes 0 on the next
            // click.
            recData.o_KzDrk2 = IIF(recData.m_KzDrk2 == 0, 1, 0);
            recData.o_Saved = false;
            recData.Update();
            oBTree.modified = true;
            DATA.RefreshEx(true, false);
            FORM.SubForm.UpdateItem(2012);
        }
        public object Source_TextDebugS_C2011()
        {
            return SelectTextDebugCombo(2011);
        }
        public void OnChange_TextDebugS_C2011()
        {
            craftsBase.Interfaces.IVbsCombobox oCombo = GetComboBox(FORM.SubForm, 2011);
            // The selected index is kept in mDebugTextArt, which lasts across calls. Control 2012
            // is redrawn so it can reflect the new selection.
            mDebugTextArt = oCombo.CbSelectedIndex;
            FORM.SubForm.UpdateItem(2012);
        }
        public object Source_TextDebugS_C2012()
        {
            // The third argument is true only for records at level zero (Data.m_Ebene == 0).
            return DebugTextBoxSetup(recCurrPos, 2012, Data.m_Ebene == 0);
        }
        public void OnSetFocus_TextDebugS_C2012()
        {
            craftsBase.Interfaces.IVbsTextBox oTextBox = FORM.SubForm.GetTextBox(2012);
            // Resetting Modify on focus means the kill-focus handler only sees edits made while
            // the box had focus.
            oTextBox.Modify = false;
        }
        public void OnKillFocus_TextDebugS_C2012()
        {
            craftsBase.Interfaces.IVbsTextBox oTextBox = FORM.SubForm.GetTextBox(2012);
            // The conditions short-circuit, so DebugTextBoxValidate runs only for a changed box in
            // an editable document. Preview references are invalidated only when it reports
            // success.
            if (oTextBox.Modify
                && oBTree.IsEditable()
                && DebugTextBoxValidate(oTextBox.Text))
            {
                oBTree.InvalidatePreviewRefs(DATA);
            }
        }
        public object Source_TextDebugS_C2013()
        {
            // The dimension grid is sourced by the document key followed by the position's
            // reference key.
            return (oBTree.mBelegKey + Data.m_RefKey);
        }
        public void OnClick_TextDebugS_C2013()
        {
            craftsMgt.Database.IBelPosDimension recData = new craftsMgt.Database.CBelPosDimension(GetSubFormGrid(2013));
            // An empty attachment stamp means no file is linked, so there is nothing to export or
            // open.
            if (recData.m_AttmStamp != "")
            {
                BSH.Main.GetFileRefExportName(this, recData.m_AttmStamp, true, true, true);
            }
        }
        public void OnValidate_TextDebugS_C2013()
        {
            // Edits in read-only documents are dropped silently.
            if (!(oBTree.IsEditable()))
            {
                return;
            }
            saRecordLib.IsaGridRecord recGridEx = GetSubFormGrid(2013);
            craftsMgt.Database.IBelPosDimension recData = new craftsMgt.Database.CBelPosDimension(recGridEx);
            string sFeld = "";
            string sWert = "";
            sFeld = "";
            sWert = recGridEx.InputText;
            // Grid input columns map to dimension field names. Input in any other column leaves
            // sFeld empty, and nothing is written.
            switch (recGridEx.InputCol)
            {
            case 1006: sFeld = "DimValue"; break;
            case 1007: sFeld = "Quantity"; break;
            case 1008: sFeld = "Comment"; break;
            case 1009: sFeld = "CalcSumm"; break;
            }
            if (sFeld != "")
            {
                craftsMgt.Database.IBelPos recBelPos = LuData(Data.m_RefKey);
                // The tree validates and stores the dimension field. The document is marked
                // modified and the text box redrawn only on success.
                if (oBTree.OnDimFieldValidate(recBelPos, recData, sFeld, sWert))
                {
                    oBTree.modified = true;
                    FORM.SubForm.UpdateItem(2012);
                }
            }
        }
        /// <summary>
        /// Fills a new dimension row either from a manually entered code or from a chosen preset.
        /// Returns true only when the grid record has been filled. It returns false when the
        /// document is read-only, the input is empty, the entry already exists, or the menu is
        /// cancelled.
        /// </summary>
        public bool OnInsert_TextDebugS_C2013()
        {
            string sMenue = "";
            string sKey = "";
            string sFindKey = "";
            craftsMgt.Database.IBelPosDimension recData;
            craftsMgt.Database.IStammPosDimensionen recVorgabe;
            string sDimCode = "";
            string sDimValue = "";
            string sComment = "";
            bool bCalcSumm = false;
            string sAttmStamp = "";
            double dQuantity = 0;
            craftsMgt.Database.IBelPos recBelPos;
            if (!(oBTree.IsEditable()))
            {
                return false;
            }
            craftsMgt.Database.IBelPosDimension recGridEx = new craftsMgt.Database.CBelPosDimension(GetSubFormGrid(2013));
            sMenue = "";
            sMenue +=     "101 Manuelle Dimension...;";
            sMenue +=     "102 Vorgabedimension...;";
            sMenue +=     "-;100 Abbrechen;";
            // A separate instance is used for the duplicate lookup, while recGridEx receives the
            // new row's fields.
            recData = recGridEx.CreateNewInstance();
            switch (GetMenuChoice(sMenue))
            {
            case 101:
                sKey = "";
                // The entered code is trimmed and upper-cased, so codes that differ only in case
                // or surrounding spaces count as duplicates. TextInput receives 20 as its length.
                sKey = UCase(LTrim(RTrim(TextInput("Dimensionscode", sKey, 20))));
                if (sKey == "")
                {
                    return false;
                }
                else
                {
                    // The key is the document key, the reference key and the code padded by KeyStr
                    // to 20. FindFirst matches on that full length, so a manual code counts as a
                    // duplicate if any row of this position has the same code, whatever its value.
                    sFindKey = oBTree.mBelegKey + Data.m_RefKey + KeyStr(sKey, 20);
                    if (recData.FindFirst(sFindKey, Len(sFindKey)))
                    {
                        Confirm("", "Dieser Eintrag ist bereits vorhanden.");
                        return false;
                    }
                    recGridEx.x_PrjNr = Data.m_PrjNr;
                    recGridEx.x_BelArt = Data.m_BelArt;
                    recGridEx.x_BelNr = Data.m_BelNr;
                    recGridEx.x_RefKey = Data.m_RefKey;
                    recGridEx.x_DimCode = sKey;
                    // A manual dimension starts with an empty value, zero quantity, no comment,
                    // summing off and no attachment.
                    recGridEx.x_DimValue = "";
                    recGridEx.x_Quantity = 0;
                    recGridEx.x_Comment = "";
                    recGridEx.x_CalcSumm = false;
                    recGridEx.x_AttmStamp = "";
                    oBTree.modified = true;
                    return true;
                }
            case 102:
                // An empty search result is treated as a cancel.
                recVorgabe = BSH.Main.Search_Dimension(this);
                if (!(SYSTEM.IsEmpty(recVorgabe)))
                {
                    dQuantity = 0;
                    sDimCode = recVorgabe.m_DimCode;
                    sDimValue = recVorgabe.m_DimValue;
                    sComment = recVorgabe.m_Comment;
                    bCalcSumm = recVorgabe.m_CalcSumm;
                    sAttmStamp = recVorgabe.m_AttmStamp;
                    // The preset quantity is copied only for BSA_LSTG positions. Other records
                    // keep 0.
                    if (Data.m_SatzArt == BSA_LSTG)
                    {
                        dQuantity = recVorgabe.m_Quantity;
                    }
                    if (sDimCode == "")
                    {
                        return false;
                    }
                    else
                    {
                        // Unlike the manual path, the preset duplicate key also includes the value
                        // padded to 20. The same code with a different value is therefore
                        // accepted.
                        sKey = oBTree.mBelegKey + Data.m_RefKey + KeyStr(sDimCode, 20) + KeyStr(sDimValue, 20);
                        if (recData.FindFirst(sKey, Len(sKey)))
                        {
                            Confirm("", "Dieser Eintrag ist bereits vorhanden.");
                            return false;
                        }
                        recGridEx.x_PrjNr = Data.m_PrjNr;
                        recGridEx.x_BelArt = Data.m_BelArt;
                        recGridEx.x_BelNr = Data.m_BelNr;
                        recGridEx.x_RefKey = Data.m_RefKey;
                        recGridEx.x_DimCode = sDimCode;
                        recGridEx.x_DimValue = sDimValue;
                        recGridEx.x_Quantity = dQuantity;
                        recGridEx.x_Comment = sComment;
                        recGridEx.x_CalcSumm = bCalcSumm;
                        recGridEx.x_AttmStamp = sAttmStamp;
                        oBTree.modified = true;
                        // For presets marked for summing, bit 4 of the position's flags is set and
                        // saved. OnCmdDimSummenBilden is then posted so the sum building runs as a
                        // later event.
                        if (recVorgabe.m_CalcSumm)
                        {
                            recBelPos = LuData(Data.m_RefKey);
                            recBelPos.o_Flags = SYSTEM.bSetBit(recBelPos.m_Flags, 4, true);
                            recBelPos.o_Saved = false;
                            recBelPos.Update();
                            DATA.Refresh();
                            FORM.PostEvent("OnCmdDimSummenBilden");
                        }
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            // Reached for cancel (100) and any code not handled above.
            return false;
        }
        public bool OnDelete_TextDebugS_C2013()
        {
            if (!(oBTree.IsEditable()))
            {
                return false;
            }
            if (!(AskDelete("")))
            {
                return false;
            }
            // The row about to be deleted is read so that an event can be posted for rows that
            // take part in summing.
            craftsMgt.Database.IBelPosDimension recData = new craftsMgt.Database.CBelPosDimension(GetSubFormGrid(2013));
            if (recData.m_CalcSumm)
            {
                FORM.PostEvent("OnAfterDeleteDimension");
            }
            oBTree.modified = true;
            return true;
        }
        public void OnProperties_TextDebugS_C2013()
        {
            string sMenue = "";
            bool bIns = false;
            bool bSplit = false;
            craftsMgt.Database.IBelPosDimension recData;
            if (!(oBTree.IsEditable()))
            {
                return;
            }
            craftsMgt.Database.IBelPosDimension recGridEx =new craftsMgt.Database.CBelPosDimension(GetSubFormGrid(2013));
            // A nonzero Recno means a grid row is current, which enables remove and distribute.
            // Otherwise those labels get a leading "-".
            if (recGridEx.Recno != 0)
            {
                bIns = true;
                bSplit = true;
            }
            else
            {
                bIns = false;
                bSplit = false;
            }
            sMenue=     "101 Einfügen...;";
            sMenue = sMenue + IIF(bIns,   "102 Entfernen...;", "102 -Entfernen...;");
            sMenue = sMenue + IIF(bSplit, "103 Verteilen...;", "103 -Verteilen...;");
            sMenue =     sMenue + "-;100 Abbrechen;";
            switch (GetMenuChoice(sMenue))
            {
            // Cancel and any unknown code leave the grid unchanged.
            default:
                return;
            case 101:
                recGridEx.Insert();
                return;
            case 102:
                recGridEx.Delete();
                return;
            case 103:
                // A separate instance is positioned on the current row, so VerteileDimension gets
                // its own record and not the grid's.
                recData = recGridEx.CreateNewInstance();
                recData.SeekTo(recGridEx.Recno);
                if ("Yes" == Confirm("YesNo", "Dimensionwert verteilen ?"))
                {
                    oBTree.VerteileDimension(DATA, recData);
                    DATA.RefreshEx(true, false);
                }
                return;
            }
        }

        //
        // END C000 TextDebugS
        //--------------------------------------------------------------------------------------------------

        //--------------------------------------------------------------------------------------------------
        // C000 Suchvorschlag
        //
        public void OnSelect_Suchvorschlag()
        {
            FORM.SetSubForm("Suchvorschlag", 0, 0);
            UpdateSubform();
        }
        public object Source_Suchvorschlag_C2001()
        {
            // Shows the position text through the read-only setup variant, with the same
            // level-zero flag as the debug text box.
            return DebugTextBoxSetupRO(recCurrPos, 2001, Data.m_Ebene == 0);
        }
        public bool Enable_Suchvorschlag_C2001()
        {
            return oBTree.IsEditable();
        }
        public void OnSetFocus_Suchvorschlag_C2001()
        {
            craftsBase.Interfaces.IVbsTextBox oTextBox = FORM.SubForm.GetTextBox(2001);
            oTextBox.Modify = false;
        }
        public void OnKillFocus_Suchvorschlag_C2001()
        {
            craftsBase.Interfaces.IVbsTextBox oTextBox = FORM.SubForm.GetTextBox(2001);
            _ = oTextBox.Modify;
        }
        public object Source_Suchvorschlag_C2002()
        {
            return SelectSuchvorschlagsCombo(FORM.SubForm.Control(2002));
        }
        public bool Enable_Suchvorschlag_C2002()
        {
            return oBTree.IsEditable();
        }
        public void OnClick_Suchvorschlag_C2002()
        {
            craftsBase.Interfaces.IVbsTextBox oTextBox = FORM.SubForm.GetTextBox(2001);
            craftsBase.Interfaces.IVbsCombobox oCombo = GetComboBox(FORM.SubForm, 2002);
            // The suggestion combo is refilled from the current text of box 2001, and the
            // search-string box 2003 is redrawn.
            FillSuchvorschlagsCombo(oCombo, oTextBox.Text);
            FORM.SubForm.UpdateItem(2003);
        }
        public void OnChange_Suchvorschlag_C2002()
        {
            craftsBase.Interfaces.IVbsCombobox oCombo = GetComboBox(FORM.SubForm, 2002);
            // Index 0 resets the search string to the automatic value in bsSuchVorschlagAuto. Any
            // other index appends the chosen text to the string.
            if (oCombo.CbSelectedIndex > 0)
            {
                // If the string is still the automatic value, it is cleared first. Picking "Y"
                // then gives "Y", and picking "Z" afterwards gives "Y Z". LTrim removes the
                // leading space on the first append.
                if (bsSuchVorschlagString == bsSuchVorschlagAuto )
                {
                    bsSuchVorschlagString = "";
                }
                bsSuchVorschlagString = LTrim(bsSuchVorschlagString + " " + oCombo.CbSelectedText);
                FORM.SubForm.UpdateItem(2003);
            }
            else
            {
                bsSuchVorschlagString = bsSuchVorschlagAuto;
                FORM.SubForm.UpdateItem(2003);
            }
            // The search runs immediately after every combo change, so the result grid follows the
            // new string.
            OnClick_Suchvorschlag_C2004();
        }
        public object Source_Suchvorschlag_C2003()
        {
            return bsSuchVorschlagString;
        }
        public bool Enable_Suchvorschlag_C2003()
        {
            return oBTree.IsEditable();
        }
        public void OnChange_Suchvorschlag_C2003()
        {
            int nControlNo = 0;
            string sValue = "";
            nControlNo = 2003;
            sValue = FORM.SubForm.GetControlData(nControlNo);
            // Free text typed into the box replaces the shared search string used by the search
            // and by the takeover.
            bsSuchVorschlagString = sValue;
        }
        public object Source_Suchvorschlag_C2004()
        {
            return "";
        }
        public bool Enable_Suchvorschlag_C2004()
        {
            return oBTree.IsEditable();
        }
        public void OnClick_Suchvorschlag_C2004()
        {
            saRecordLib.IsaGridRecord recGrid = GetSubFormGrid(2006);
            // MatchQfw marks matching rows in the result grid. When it returns a count above zero,
            // only the marked rows are shown. Otherwise all rows are shown again. The grid returns
            // to the top in both cases.
            if (CQfwHelper.CreateInstance(BSH, "Stammpositionen")
                    .MatchQfw(recGrid, bsSuchVorschlagString, 0, false) > 0)
            {
                recGrid.MarkedOnly = true;
                recGrid.GoTop();
            }
            else
            {
                recGrid.MarkedOnly = false;
                recGrid.GoTop();
            }
        }
        public object Source_Suchvorschlag_C2006()
        {
            return GetSearchResultKey(FORM.SubForm.Control(2006));
        }
        public bool Enable_Suchvorschlag_C2006()
        {
            return oBTree.IsEditable();
        }
        public void OnClick_Suchvorschlag_C2006()
        {
            // Clicking a result row starts the same takeover as button 2005.
            OnClick_Suchvorschlag_C2005();
        }
        public void OnValidate_Suchvorschlag_C2006()
        {
        }
        public bool OnInsert_Suchvorschlag_C2006()
        {
            return false;
        }
        public bool OnDelete_Suchvorschlag_C2006()
        {
            return false;
        }
        public object Source_Suchvorschlag_C2005()
        {
            return "";
        }
        public bool Enable_Suchvorschlag_C2005()
        {
            return oBTree.IsEditable();
        }
        public void OnClick_Suchvorschlag_C2005()
        {
            craftsMgt.Database.IStammpositionen recSource;
            craftsMgt.Database.IStammpositionen recCopy;
            string sKeyValue;
            recSource = new craftsMgt.Database.CStammpositionen(GetSubFormGrid(2006));
            // Recno 0 means no result row is current, so nothing is taken over.
            if (recSource.Recno != 0)
            {
                if ("Yes" == Confirm("YesNo", "Artikeldaten übernehmen ?"))
                {
                    // A separate instance positioned on the chosen row is passed on, so the grid's
                    // own record is not used as the source.
                    recCopy = recSource.CreateNewInstance();
                    recCopy.SeekTo(recSource.Recno);
                    var hintMgt = new calriDex.Revised.CSearchHintMgt(BSH);
                    // Search hints are updated twice: once for the typed search string and once
                    // for a string built from the article's descriptions, feature and EAN code,
                    // each with its own numeric and boolean arguments.
                    hintMgt.SuchVorschlagPflegen(bsSuchVorschlagString, 8, true);
                    sKeyValue = recCopy.m_Bez1 + " " + recCopy.m_Bez2 + " " + recCopy.m_Merkmal + " " + recCopy.m_EANcode;
                    hintMgt.SuchVorschlagPflegen(sKeyValue, 4, false);
                    // After the article data is written into the current position, DATA is
                    // repositioned to that record before the subform and preview are refreshed.
                    oBTree.SetPositionStammdaten(recCurrPos, recCopy, true);
                    DATA.SeekTo(recCurrPos.Recno);
                    UpdateSubform();
                    RefreshAndLinkPreview(DATA);
                }
            }
        }

        //
        // END C000 Suchvorschlag
        //--------------------------------------------------------------------------------------------------


        //--------------------------------------------------------------------------------------------------
        // C000 MwstSplit
        //
        public void OnSelect_MwstSplit()
        {
            FORM.SetSubForm("MwstSplit", 0, 0);
            UpdateSubform();
        }
        public object Source_MwstSplit_C2001()
        {
            // The VAT split grid uses the same document-plus-position key as the dimension grid.
            // Rows can be neither inserted nor deleted there.
            return (oBTree.mBelegKey + Data.m_RefKey);
        }
        public void OnValidate_MwstSplit_C2001()
        {
        }
        public bool OnInsert_MwstSplit_C2001()
        {
            return false;
        }
        public bool OnDelete_MwstSplit_C2001()
        {
            return false;
        }

        //
        // END C000 MwstSplit
        //--------------------------------------------------------------------------------------------------
        // C000 MwstTotals
        //
        public void OnSelect_MwstTotals()
        {
            FORM.SetSubForm("MwstTotals", 0, 0);
            UpdateSubform();
        }
        public object Source_MwstTotals_C2001()
        {
            // The VAT totals grid is sourced by the document key alone.
            return oBTree.mBelegKey;
        }
        public void OnValidate_MwstTotals_C2001()
        {
        }
        public bool OnInsert_MwstTotals_C2001()
        {
            return false;
        }
        public bool OnDelete_MwstTotals_C2001()
        {
            bool result = false;
            craftsMgt.Database.IBelegMwstSummen recData;
            recData = new craftsMgt.Database.CBelegMwstSummen(GetSubFormGrid(2001));
            // Only rows with a zero net amount in an editable document can be deleted, and only
            // after confirmation. Every other row is refused without a prompt.
            if ((recData.m_Netto == 0) && oBTree.IsEditable())
            {
                result = AskDelete("Datensatz löschen?");
            }
            else
            {
                result = false;
            }
            return result;
        }

        //
        // END C000 MwstTotals
        //--------------------------------------------------------------------------------------------------
        // C000 MWStKennzeichen
        //
        public void OnSelect_MWStKennzeichen()
        {
            FORM.SetSubForm("MWStKennzeichen", 0, 0);
            UpdateSubform();
        }
        public object Source_MWStKennzeichen_C2001()
        {
            return oBTree.mBelegKey;
        }
        public void OnValidate_MWStKennzeichen_C2001()
        {
        }
        public bool OnInsert_MWStKennzeichen_C2001()
        {
            return false;
        }
        public bool OnDelete_MWStKennzeichen_C2001()
        {
            return false;
        }

        public void OnSelect_Dokumente()
        {
            FORM.SetSubForm("Dokumente", 0, 0);
            UpdateSubform();
        }
        public object Source_Dokumente_C2001()
        {
            return oBTree.mBelegKey;
        }
        public void OnClick_Dokumente_C2001()
        {
            // Opens the linked file through its stamp. Rows with an empty stamp are ignored.
            craftsMgt.Database.IBelegAnhang recData = new craftsMgt.Database.CBelegAnhang(GetSubFormGrid(2001));
            if (recData.m_Stamp != "")
            {
                BSH.Main.GetFileRefExportName(this, recData.m_Stamp, true, true, true);
            }
        }
        public void OnValidate_Dokumente_C2001()
        {
            // Attachments follow the editability of the document header (VorlaufEditable), not of
            // the position tree.
            if (!(VorlaufEditable()))
            {
                return;
            }
            saRecordLib.IsaGridRecord recGridEx = GetSubFormGrid(2001);
            craftsMgt.Database.IBelegAnhang recData = new craftsMgt.Database.CBelegAnhang(recGridEx);
            // Column 1011 edits the comment and column 1014 the attachment text. Input in other
            // columns is dropped.
            switch (recGridEx.InputCol)
            {
            case 1011:
                recData.o_Comment = recGridEx.InputText;
                recData.Update();
                oBTree.modified = true;
                break;
            case 1014:
                recData.o_Attachment = recGridEx.InputText;
                recData.Update();
                oBTree.modified = true;
                break;
            }
        }
        public void OnChange_Dokumente_C2001()
        {
            // Moving in the attachment grid redraws control 2002, whose content is built from the
            // current attachment row.
            FORM.SubForm.UpdateItem(2002);
        }
        public bool OnInsert_Dokumente_C2001()
        {
            string sFile = "";
            string sStamp = "";
            string sOrgName = "";
            craftsMgt.Database.IBelegAnhang recData;
            int nLfdNr = 0;
            if (!(VorlaufEditable()))
            {
                return false;
            }
            // Only a PDF can be picked. An empty result means the dialog was cancelled.
            sFile = BSH.AskOpenFileName(this, "*.pdf", "pdf", false);
            if (sFile == "")
            {
                return false;
            }
            // The file is registered with the file-reference store, and the returned stamp is what
            // the row keeps to reach the file later.
            sStamp = BSH.Main.GetFileRefStamp(sFile, true, true);
            // sOrgName receives the file extension and is stored in x_Extension, while x_OrgName
            // receives the full chosen path.
            sOrgName = new DocHelper(this).FileExtension(sFile);
            craftsMgt.Database.IBelegAnhang recGrid = new craftsMgt.Database.CBelegAnhang(GetSubFormGrid(2001));
            recData = recGrid.CreateNewInstance();
            // Key 0 is searched with the first 18 characters, the document key, to find the last
            // attachment of this document. If that row has LfdNr 3, the new row gets 4, and a
            // document without attachments starts at 1.
            recData.CurrentKey = 0;
            if (recData.FindLast(oBTree.mBelegKey, 18))
            {
                nLfdNr = recData.m_LfdNr + 1;
            }
            else
            {
                nLfdNr = 1;
            }
            recGrid.x_PrjNr = oBTree.mVorlauf.m_PRJNR;
            recGrid.x_BelArt = oBTree.mVorlauf.m_BELEGART;
            recGrid.x_BelNr = oBTree.mVorlauf.m_BELEGNR;
            recGrid.x_LfdNr = nLfdNr;
            recGrid.x_DocType = 0;
            recGrid.x_ContType = 0;
            recGrid.x_Prozessed = true;
            recGrid.x_Stamp = sStamp;
            recGrid.x_OrgName = sFile;
            recGrid.x_Extension = sOrgName;
            recGrid.x_Comment = "";
            oBTree.modified = true;
            return true;
        }
        public bool OnDelete_Dokumente_C2001()
        {
            bool result = false;
            // When the header is not editable, the user is told why before the delete is refused.
            if (!(VorlaufEditable()))
            {
                Confirm("", "Anlagen zu diesem Beleg dürfen nicht entfernt werden.");
                result = false;
                return result;
            }
            if (AskDelete("Anhangszuordnung entfernen?"))
            {
                result = true;
                oBTree.modified = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        public void OnProperties_Dokumente_C2001()
        {
            craftsMgt.Database.IBelegAnhang recData;
            int nSelect = 0;
            string sMenue = "";
            saRecordLib.IsaGridRecord recGridEx = GetSubFormGrid(2001);
            recData = new craftsMgt.Database.CBelegAnhang(recGridEx);
            // The menu depends on the column: column 2002 offers adding and viewing, and column
            // 2004 chooses the document type. Other columns do nothing.
            switch (recGridEx.CurrentColumn)
            {
            case 2002:
                if (VorlaufEditable())
                {
                    sMenue =  "103 Hinzufügen;";
                }
                else
                {
                    sMenue =  "103 -Hinzufügen;";
                }
                sMenue = sMenue + "-;";
                sMenue = sMenue + "101 Im Browser anzeigen;";
                sMenue = sMenue + "-;";
                sMenue = sMenue + "102 -Untersuchen;";
                sMenue = sMenue + "-;";
                sMenue = sMenue + "100 Abbrechen";
                nSelect = GetMenuChoice(sMenue);
                if (nSelect == 101)
                {
                    // Viewing is posted as the click event, so it runs after the menu has closed.
                    FORM.PostEvent("OnClick_Dokumente_C2001");
                }
                else
                {
                    if (nSelect == 103)
                    {
                        recData.Insert();
                    }
                }

                return;
            case 2004:
                if (VorlaufEditable())
                {
                    // The type picker starts from the current type, and its result is saved at
                    // once.
                    recData.o_DocType = SelectBelegAnhangDocType(FORM, recData.m_DocType);
                    recData.Update();
                    oBTree.modified = true;
                }
                return;
            default:
                return;
            }
        }
        public object Source_Dokumente_C2002()
        {
            return Dokumente_C2002_Update();
        }
        public void OnSelect_VorlaufMore()
        {
            // Only posts an event. The actual expansion of the header pages happens in its
            // handler.
            FORM.PostEvent("ExpandVorlaufPages");
        }
        public void OnSelect_VorlaufSimple()
        {
            // This page has a fixed size. Its UserData is a NoAutoUpdatePage wrapper, and it is
            // filled with UpdateControls instead of UpdateSubform.
            FORM.SetSubForm("VorlaufSimple", 382, 240);
            FORM.SubForm.UserData = new dalririo.translated.fm004000_code_classes.NoAutoUpdatePage(this);
            FORM.SubForm.UpdateControls();
            FORM.StatusText = "Vorlauf Zusammenfassung";
        }
        public object Source_VorlaufSimple_C2002()
        {
            return oBTree.BelegDatum();
        }
        public bool Enable_VorlaufSimple_C2002()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufSimple_C2002()
        {
            int nControlNo = 0;
            string sDat = "";
            nControlNo = 2002;
            // DateStr normalises the input. The year is taken from the last four characters, the
            // month from two characters at position 4 and the day from the first two, which fits a
            // day, month, year string with separators.
            sDat = BSH.DateStr(FORM.SubForm.GetControlData(nControlNo));
            oBTree.mVorlauf.m_JAHR = Right(sDat, 4);
            oBTree.mVorlauf.m_MONAT = SubStr(sDat, 4, 2);
            oBTree.mVorlauf.m_TAG = Left(sDat, 2);
            // The header is saved first, then the page controls are redrawn so they show the
            // stored date.
            oBTree.UpdateVorlauf();
            FORM.SubForm.UpdateControls();
        }
        public object Source_VorlaufSimple_C2003()
        {
            return oBTree.mVorlauf.m_UNSERZEI;
        }
        public bool Enable_VorlaufSimple_C2003()
        {
            return VorlaufEditable();
        }
    }
    #endregion
}
