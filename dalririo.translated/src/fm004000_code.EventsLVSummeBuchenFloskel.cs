/*
 * Handles the controls of several sub-form pages in one form module: Zubehoer, Bild01, LVSumme,
 * Buchen, Floskel and TextDebug. The Bild01, LVSumme, Buchen, Floskel and TextDebug pages are
 * opened by an OnSelect_ handler, which loads the page and then calls UpdateSubform. For each
 * control, a Source_ method supplies the value shown, an Enable_ method decides whether it can be
 * edited, and an OnValidate_ or OnClick_ method writes input back. Most field writes pass the
 * record returned by LuData(Data.m_RefKey) to oBTree.OnFieldValidate, and DATA is refreshed and
 * dependent controls redrawn only when that call returns true. Other handlers write fields
 * directly, on that record or on recCurrPos, set o_Saved to false, call Update and then refresh.
 * LVSumme also edits the header values in oBTree.mVorlauf and oBTree.mVorlaufEx.
 */
using System;
using saRecordLib;
using saPdfLib;
using saXmlHtmlParser;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;
using static craftsBase.Modules.CVbsBase;
namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Applies the entry chosen from the BSH.Main list to the o_Me field of the record found by
        /// Data.m_RefKey. A negative index from GetMeChoice means nothing was chosen, and the
        /// record is left untouched. After the save, DATA is refreshed and control 2007 is redrawn
        /// so the new value is shown.
        /// </summary>
        public void OnClick_Zubehoer_C2008()
        {
            int ChoiceIndi;
            ChoiceIndi = 0;
            ChoiceIndi = BSH.Main.GetMeChoice(this);
            if (ChoiceIndi >= 0)
            {
                IBelPos BelPos = LuData(Data.m_RefKey);
                BelPos.o_Me = BSH.Main.GetMeText(ChoiceIndi);
                // Every direct write in this file sets o_Saved to false before calling Update.
                // Keep that order when adding new directly written fields.
                BelPos.o_Saved = false;
                BelPos.Update();
                DATA.Refresh();
                FORM.SubForm.UpdateItem(2007);
            }
        }
        /// <summary>
        /// Each Zubehoer control here follows one pattern. Source_ returns the named field of the
        /// record at Data.m_RefKey, Enable_ allows editing only while oBTree.IsEditable() is true,
        /// and OnValidate_ passes the raw control text to oBTree.OnFieldValidate.
        /// </summary>
        public object Source_Zubehoer_C2009()
        {
            return LuDataField(Data.m_RefKey, "Brutto");
        }
        public bool Enable_Zubehoer_C2009()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// Reads the typed text of control 2009 and lets OnFieldValidate apply it to "Brutto". Only
        /// when that call returns true is DATA refreshed and control 2013 redrawn, so the EkMat
        /// value shown there is read again from the record.
        /// </summary>
        public void OnValidate_Zubehoer_C2009()
        {
            int EvType;
            string EvText;
            EvType = 2009;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_1 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_1, "Brutto", EvText))
                {
                    // Refresh followed by RefreshEx(false, true) is the refresh pair used after
                    // the price and discount fields. The LVSumme handlers for VkMat, VkLohn, Vk2JN
                    // and BuchGrp pass true as the first argument instead.
                    DATA.Refresh();
                    DATA.RefreshEx(false, true);
                    FORM.SubForm.UpdateItem(2013);
                }
            }
        }
        public object Source_Zubehoer_C2010()
        {
            return LuDataField(Data.m_RefKey, "Rab1");
        }
        public bool Enable_Zubehoer_C2010()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// Same flow for "Rab1". When OnFieldValidate returns false, nothing is refreshed and no
        /// other control is redrawn.
        /// </summary>
        public void OnValidate_Zubehoer_C2010()
        {
            int EvType;
            string EvText;
            EvType = 2010;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_2 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_2, "Rab1", EvText))
                {
                    DATA.Refresh();
                    DATA.RefreshEx(false, true);
                    FORM.SubForm.UpdateItem(2013);
                }
            }
        }
        public object Source_Zubehoer_C2011()
        {
            return LuDataField(Data.m_RefKey, "Rab2");
        }
        public bool Enable_Zubehoer_C2011()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// Same flow for "Rab2", again redrawing only control 2013 after a change.
        /// </summary>
        public void OnValidate_Zubehoer_C2011()
        {
            int EvType;
            string EvText;
            EvType = 2011;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_3 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_3, "Rab2", EvText))
                {
                    DATA.Refresh();
                    DATA.RefreshEx(false, true);
                    FORM.SubForm.UpdateItem(2013);
                }
            }
        }
        /// <summary>
        /// The third argument to TextBoxSetup is true only when Data.m_Ebene is 0.
        /// </summary>
        public object Source_Zubehoer_C2001()
        {
            return TextBoxSetup(recCurrPos, 2001, Data.m_Ebene == 0);
        }
        /// <summary>
        /// Resetting Modify when the box gains focus means OnKillFocus_Zubehoer_C2001 sees true
        /// only if the text was edited during this focus. Leaving the box unchanged therefore
        /// writes nothing.
        /// </summary>
        public void OnSetFocus_Zubehoer_C2001()
        {
            FORM.SubForm.GetTextBox(2001).Modify = false;
        }
        public void OnKillFocus_Zubehoer_C2001()
        {
            IVbsTextBox TextBox;
            TextBox = FORM.SubForm.GetTextBox(2001);
            if (TextBox.Modify)
            {
                // The text goes to recCurrPos through oBTree.SetPosText rather than
                // OnFieldValidate. DATA is then refreshed, but no other control is redrawn.
                oBTree.SetPosText(recCurrPos, TextBox.Text);
                DATA.Refresh();
            }
        }
        public object Source_Zubehoer_C2014()
        {
            return LuDataField(Data.m_RefKey, "PreisJe");
        }
        public bool Enable_Zubehoer_C2014()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// A PreisJe change refreshes DATA but redraws no other control, unlike the Brutto and
        /// discount handlers.
        /// </summary>
        public void OnValidate_Zubehoer_C2014()
        {
            int EvType;
            string EvText;
            EvType = 2014;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_4 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_4, "PreisJe", EvText))
                {
                    DATA.Refresh();
                    DATA.RefreshEx(false, true);
                }
            }
        }
        public object Source_Zubehoer_C2013()
        {
            return LuDataField(Data.m_RefKey, "EkMat");
        }
        public bool Enable_Zubehoer_C2013()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// An EkMat change redraws 2009, 2010 and 2011 (Brutto, Rab1, Rab2). This is the reverse of
        /// those three handlers, which each redraw 2013.
        /// </summary>
        public void OnValidate_Zubehoer_C2013()
        {
            int EvType;
            string EvText;
            EvType = 2013;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_5 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_5, "EkMat", EvText))
                {
                    DATA.Refresh();
                    DATA.RefreshEx(false, true);
                    FORM.SubForm.UpdateItem(2009);
                    FORM.SubForm.UpdateItem(2010);
                    FORM.SubForm.UpdateItem(2011);
                }
            }
        }
        /// <summary>
        /// EkNe is display-only: it has no Enable_ or OnValidate_ handler.
        /// </summary>
        public object Source_Zubehoer_C2012()
        {
            return LuDataField(Data.m_RefKey, "EkNe");
        }
        /// <summary>
        /// Every OnSelect_ handler in this file loads the page with FORM.SetSubForm first and only
        /// then calls UpdateSubform to fill its controls.
        /// </summary>
        public void OnSelect_Bild01()
        {
            FORM.SetSubForm("Bild01", 0, 0);
            UpdateSubform();
        }
        public object Source_Bild01_C2001()
        {
            return oBTree.GetBildName(DATA);
        }
        /// <summary>
        /// Menge is shown as a whole number, cast with SYSTEM.CastLong and then turned into text
        /// with CStr.
        /// </summary>
        public object Source_Bild01_C2002()
        {
            return CStr(SYSTEM.CastLong(LuDataField(Data.m_RefKey, "Menge")));
        }
        /// <summary>
        /// Accepts only whole quantities from 1 to 20. The text is cast with SYSTEM.CastLong, and
        /// any value outside that range returns silently with no write and no message. For example,
        /// "25" or "0" change nothing, while "4" stores 4 in o_Menge. The value is written directly
        /// and does not pass through OnFieldValidate.
        /// </summary>
        public void OnValidate_Bild01_C2002()
        {
            int EvType;
            int NewMenge;
            bool PrevOK;
            EvType = 2002;
            NewMenge = SYSTEM.CastLong(FORM.SubForm.GetControlData(EvType));
            if (NewMenge < 1 || NewMenge > 20)
            {
                return;
            }
            {
                var With_6 = LuData(Data.m_RefKey);
                With_6.o_Menge = NewMenge;
                With_6.o_Saved = false;
                With_6.Update();
            }
            DATA.Refresh();
            // bPreviewOK is read before InvalidatePreviewRefs, so the decision to call
            // PreviewArrange uses the preview state from before the invalidation. When that state
            // was false, the preview is only invalidated, not rearranged.
            PrevOK = oBTree.bPreviewOK;
            oBTree.InvalidatePreviewRefs(DATA);
            if (PrevOK)
            {
                oBTree.PreviewArrange(DATA, PrevOK);
            }
        }
        public object Source_Bild01_C2003()
        {
            return LuDataField(Data.m_RefKey, "MengeVA");
        }
        /// <summary>
        /// MengeVA is stored as the raw control text, with no range check and no preview handling,
        /// unlike Menge.
        /// </summary>
        public void OnValidate_Bild01_C2003()
        {
            int EvType;
            string EvText;
            EvType = 2003;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_7 = LuData(Data.m_RefKey);
                With_7.o_MengeVA = EvText;
                With_7.o_Saved = false;
                With_7.Update();
            }
            DATA.Refresh();
        }
        /// <summary>
        /// When option 7060 equals 1, the context button is set to 2022, label 1015 is blanked, and
        /// controls 2018 and 2019 are disabled and hidden. The 2022 menu offers the same two
        /// m_RWegRoot settings. A non-empty option 5038 replaces the text of label 1013.
        /// </summary>
        public void OnSelect_LVSumme()
        {
            FORM.SetSubForm("LVSumme", 0, 0);
            if (1 == BSH.GetFs99OptLong(7060))
            {
                FORM.SubForm.KontextButton = 2022;
                FORM.SubForm.SetControlText(1015, "");
                FORM.SubForm.Control(2018).Enabled = false;
                FORM.SubForm.Control(2019).Enabled = false;
                FORM.SubForm.ShowItem(2018, false, false);
                FORM.SubForm.ShowItem(2019, false, false);
            }
            if (BSH.GetFs99OptString(5038) != "")
            {
                FORM.SubForm.SetControlText(1013, BSH.GetFs99OptString(5038));
            }
            UpdateSubform();
        }
        /// <summary>
        /// The cost and time fields Zeit, EkFremd, EkMat and EkLohn are display-only on this page.
        /// </summary>
        public object Source_LVSumme_C2001()
        {
            return LuDataField(Data.m_RefKey, "Zeit");
        }
        public object Source_LVSumme_C2003()
        {
            return LuDataField(Data.m_RefKey, "EkFremd");
        }
        public object Source_LVSumme_C2002()
        {
            return LuDataField(Data.m_RefKey, "EkMat");
        }
        public object Source_LVSumme_C2004()
        {
            return LuDataField(Data.m_RefKey, "EkLohn");
        }
        public object Source_LVSumme_C2005()
        {
            return LuDataField(Data.m_RefKey, "VkMat");
        }
        public bool Enable_LVSumme_C2005()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// After a VkMat change, RefreshEx(true, true) runs and controls 2007, 2008, 2010 and 2011
        /// are redrawn (RabattVH, RabattDM, PosPreis, PosDB1). The control being edited is not
        /// among them.
        /// </summary>
        public void OnValidate_LVSumme_C2005()
        {
            int EvType;
            string EvText;
            EvType = 2005;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_8 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_8, "VkMat", EvText))
                {
                    DATA.Refresh();
                    DATA.RefreshEx(true, true);
                    FORM.SubForm.UpdateItem(2007);
                    FORM.SubForm.UpdateItem(2008);
                    FORM.SubForm.UpdateItem(2010);
                    FORM.SubForm.UpdateItem(2011);
                }
            }
        }
        public object Source_LVSumme_C2006()
        {
            return LuDataField(Data.m_RefKey, "VkLohn");
        }
        public bool Enable_LVSumme_C2006()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// VkLohn uses exactly the same refresh and redraw steps as VkMat.
        /// </summary>
        public void OnValidate_LVSumme_C2006()
        {
            int EvType;
            string EvText;
            EvType = 2006;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_9 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_9, "VkLohn", EvText))
                {
                    DATA.Refresh();
                    DATA.RefreshEx(true, true);
                    FORM.SubForm.UpdateItem(2007);
                    FORM.SubForm.UpdateItem(2008);
                    FORM.SubForm.UpdateItem(2010);
                    FORM.SubForm.UpdateItem(2011);
                }
            }
        }
        public object Source_LVSumme_C2007()
        {
            return LuDataField(Data.m_RefKey, "RabattVH");
        }
        public bool Enable_LVSumme_C2007()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// Editing RabattVH redraws RabattDM (2008) and the price displays, and the RabattDM
        /// handler below redraws RabattVH (2007). Either discount edit therefore updates the other
        /// one's display.
        /// </summary>
        public void OnValidate_LVSumme_C2007()
        {
            int EvType;
            string EvText;
            EvType = 2007;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_10 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_10, "RabattVH", EvText))
                {
                    DATA.Refresh();
                    DATA.RefreshEx(false, true);
                    FORM.SubForm.UpdateItem(2008);
                    FORM.SubForm.UpdateItem(2010);
                    FORM.SubForm.UpdateItem(2011);
                }
            }
        }
        public object Source_LVSumme_C2008()
        {
            return LuDataField(Data.m_RefKey, "RabattDM");
        }
        public bool Enable_LVSumme_C2008()
        {
            return oBTree.IsEditable();
        }
        public void OnValidate_LVSumme_C2008()
        {
            int EvType;
            string EvText;
            EvType = 2008;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_11 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_11, "RabattDM", EvText))
                {
                    DATA.Refresh();
                    DATA.RefreshEx(false, true);
                    FORM.SubForm.UpdateItem(2007);
                    FORM.SubForm.UpdateItem(2010);
                    FORM.SubForm.UpdateItem(2011);
                }
            }
        }
        public object Source_LVSumme_C2009()
        {
            return LuDataField(Data.m_RefKey, "Vk2JN");
        }
        /// <summary>
        /// Passes the negation of the current m_Vk2JN, so each click flips the flag. After a
        /// change, the whole sub-form is redrawn rather than single controls.
        /// </summary>
        public void OnClick_LVSumme_C2009()
        {
            {
                var With_12 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_12, "Vk2JN", !With_12.m_Vk2JN))
                {
                    DATA.Refresh();
                    DATA.RefreshEx(true, true);
                    UpdateSubform();
                }
            }
        }
        public object Source_LVSumme_C2011()
        {
            return LuDataField(Data.m_RefKey, "PosDB1");
        }
        public object Source_LVSumme_C2010()
        {
            return LuDataField(Data.m_RefKey, "PosPreis");
        }
        public object Source_LVSumme_C2012()
        {
            return LuDataField(Data.m_RefKey, "Kst");
        }
        /// <summary>
        /// Kst is editable only while oBTree is editable and option 7058 is 0. Ktr (2013) uses the
        /// same condition.
        /// </summary>
        public bool Enable_LVSumme_C2012()
        {
            return (oBTree.IsEditable() && BSH.GetFs99OptLong(7058) == 0);
        }
        public void OnValidate_LVSumme_C2012()
        {
            int EvType;
            string EvText;
            EvType = 2012;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_13 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_13, "Kst", EvText))
                {
                    DATA.Refresh();
                }
            }
        }
        public object Source_LVSumme_C2017()
        {
            return "";
        }
        public bool Enable_LVSumme_C2017()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// Kst picker. If the Kostenstellen table exists, the search dialog is seeded with the
        /// current Kst, and an empty result ends the handler without any change. Without the table,
        /// the current Kst is passed back to OnFieldValidate unchanged. A true result redraws
        /// control 2012.
        /// </summary>
        public void OnClick_LVSumme_C2017()
        {
            string TmpText;
            IKostenstellen Kostenstelle;
            TmpText = LuDataField(Data.m_RefKey, "Kst");
            if (BSH.TestTable("Kostenstellen"))
            {
                Kostenstelle = BSH.Main.Search_Kostenstelle(this, TmpText);
                if (SYSTEM.IsEmpty(Kostenstelle))
                {
                    return;
                }
                TmpText = Kostenstelle.m_KSTNUMMER;
            }
            {
                var With_14 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_14, "Kst", TmpText))
                {
                    DATA.Refresh();
                    FORM.SubForm.UpdateItem(2012);
                }
            }
        }
        /// <summary>
        /// When option 5060 is nonzero, the control shows oBTree.mVorlauf.m_PRJNR instead of the
        /// position's Ktr. OnValidate_LVSumme_C2013 still writes typed input to Ktr.
        /// </summary>
        public object Source_LVSumme_C2013()
        {
            return IIF(BSH.GetFs99OptLong(5060) == 0, LuDataField(Data.m_RefKey, "Ktr"), oBTree.mVorlauf.m_PRJNR);
        }
        public bool Enable_LVSumme_C2013()
        {
            return (oBTree.IsEditable() && BSH.GetFs99OptLong(7058) == 0);
        }
        public void OnValidate_LVSumme_C2013()
        {
            int EvType;
            string EvText;
            EvType = 2013;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_15 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_15, "Ktr", EvText))
                {
                    DATA.Refresh();
                }
            }
        }
        /// <summary>
        /// Controls 2023, 2015 and 2021 return false from Enable_, so they are never editable on
        /// this page.
        /// </summary>
        public object Source_LVSumme_C2023()
        {
            return "";
        }
        public bool Enable_LVSumme_C2023()
        {
            return false;
        }
        /// <summary>
        /// BuchGrp is shown with leading blanks removed by LTrim. Its editability depends on
        /// IsBuchGrpEnabled, not IsEditable.
        /// </summary>
        public object Source_LVSumme_C2014()
        {
            return LTrim(LuDataField(Data.m_RefKey, "BuchGrp"));
        }
        public bool Enable_LVSumme_C2014()
        {
            return this.IsBuchGrpEnabled();
        }
        /// <summary>
        /// After a BuchGrp change, DATA.SeekTo receives DATA's own current Recno, repositioning on
        /// the same record before RefreshEx(true, true). The whole sub-form is then redrawn. The
        /// Buchen page's handler for the same field only refreshes DATA.
        /// </summary>
        public void OnValidate_LVSumme_C2014()
        {
            int EvType;
            string EvText;
            EvType = 2014;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_16 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_16, "BuchGrp", EvText))
                {
                    DATA.Refresh();
                    DATA.SeekTo((CInt(DATA.Recno)));
                    DATA.RefreshEx(true, true);
                    UpdateSubform();
                }
            }
        }
        public object Source_LVSumme_C2020()
        {
            return "";
        }
        public bool Enable_LVSumme_C2020()
        {
            return this.IsBuchGrpEnabled();
        }
        /// <summary>
        /// The search dialog is seeded with the stored BuchGrp without LTrim. An empty result does
        /// nothing. Otherwise the chosen group's m_BuchGrp goes through the same validate, reseek
        /// and redraw steps as typed input.
        /// </summary>
        public void OnClick_LVSumme_C2020()
        {
            string TmpBuchGrp;
            IBuchungsGruppe BuchGrp;
            TmpBuchGrp = LuDataField(Data.m_RefKey, "BuchGrp");
            BuchGrp = BSH.Main.Search_BuchGrp(this, TmpBuchGrp);
            if (!SYSTEM.IsEmpty(BuchGrp))
            {
                var With_17 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_17, "BuchGrp", BuchGrp.m_BuchGrp))
                {
                    DATA.Refresh();
                    DATA.SeekTo((CInt(DATA.Recno)));
                    DATA.RefreshEx(true, true);
                    UpdateSubform();
                }
            }
        }
        /// <summary>
        /// KzMwst is shown as text and kept read-only on this page. The Buchen page's control 2011
        /// is where it can be edited.
        /// </summary>
        public object Source_LVSumme_C2015()
        {
            return CStr(LuDataField(Data.m_RefKey, "KzMwst"));
        }
        public bool Enable_LVSumme_C2015()
        {
            return false;
        }
        public object Source_LVSumme_C2021()
        {
            return "";
        }
        public bool Enable_LVSumme_C2021()
        {
            return false;
        }
        /// <summary>
        /// m_GEMEINK comes from the header record mVorlauf, not the position. It is formatted with
        /// FormatDouble using 14 and 2, then left-trimmed.
        /// </summary>
        public object Source_LVSumme_C2016()
        {
            return LTrim(SYSTEM.FormatDouble(oBTree.mVorlauf.m_GEMEINK, 14, 2));
        }
        public bool Enable_LVSumme_C2016()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// Writes the header value m_GEMEINK. The text is converted with CastDouble, stored and
        /// persisted with UpdateVorlauf. There is no OnFieldValidate call and no DATA refresh.
        /// </summary>
        public void OnValidate_LVSumme_C2016()
        {
            int EvType;
            string EvText;
            EvType = 2016;
            EvText = FORM.SubForm.GetControlData(EvType);
            oBTree.mVorlauf.m_GEMEINK = SYSTEM.CastDouble(EvText);
            oBTree.UpdateVorlauf();
        }
        /// <summary>
        /// Controls 2018 and 2019 both display m_RWegRoot and are enabled only when
        /// mVorlaufEx.m_ProgVers equals 3308. Clicking sets 0 or 1 respectively, persists it with
        /// UpdateVorlaufEx and then recomputes sums with OnCmdSummenAktuell.
        /// </summary>
        public object Source_LVSumme_C2018()
        {
            return oBTree.mVorlaufEx.m_RWegRoot;
        }
        public bool Enable_LVSumme_C2018()
        {
            return oBTree.mVorlaufEx.m_ProgVers == 3308;
        }
        public void OnClick_LVSumme_C2018()
        {
            // The value is persisted before OnCmdSummenAktuell runs, so the recalculation sees the
            // stored setting.
            oBTree.mVorlaufEx.m_RWegRoot = 0;
            oBTree.UpdateVorlaufEx();
            OnCmdSummenAktuell();
        }
        public object Source_LVSumme_C2019()
        {
            return oBTree.mVorlaufEx.m_RWegRoot;
        }
        public bool Enable_LVSumme_C2019()
        {
            return oBTree.mVorlaufEx.m_ProgVers == 3308;
        }
        public void OnClick_LVSumme_C2019()
        {
            oBTree.mVorlaufEx.m_RWegRoot = 1;
            oBTree.UpdateVorlaufEx();
            OnCmdSummenAktuell();
        }
        public object Source_LVSumme_C2024()
        {
            return oBTree.mVorlaufEx.m_RWegRoot;
        }
        /// <summary>
        /// Posts the "AktivateMwstSplit" event through FORM.PostEvent and changes nothing else
        /// itself.
        /// </summary>
        public void OnClick_LVSumme_C2024()
        {
            FORM.PostEvent("AktivateMwstSplit");
        }
        public object Source_LVSumme_C2022()
        {
            return "";
        }
        /// <summary>
        /// Builds a menu of "number text;" entries with "-" as a separator. A "+" is placed after
        /// the number of whichever entry matches the current m_RWegRoot (101 for 1, 102 for 0).
        /// Choosing 101 sets 1 and choosing 102 sets 0, each persisted and followed by a sum
        /// recalculation. 100 or any other answer leaves everything unchanged.
        /// </summary>
        public void OnClick_LVSumme_C2022()
        {
            int Answer;
            string sMenue;
            sMenue = IIF(oBTree.mVorlaufEx.m_RWegRoot == 1, "101 +&USt. Update 2007;", "101 &USt. Update 2007;");
            sMenue += IIF(oBTree.mVorlaufEx.m_RWegRoot == 0, "102 +&USt. wie Version 3.3;", "102 &USt. wie Version 3.3;");
            sMenue += "-;100 Abbrechen;";
            Answer = GetMenuChoice(sMenue);
            switch (Answer)
            {
                case 101:
                    oBTree.mVorlaufEx.m_RWegRoot = 1;
                    oBTree.UpdateVorlaufEx();
                    OnCmdSummenAktuell();
                    break;
                case 102:
                    oBTree.mVorlaufEx.m_RWegRoot = 0;
                    oBTree.UpdateVorlaufEx();
                    OnCmdSummenAktuell();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Loads the Buchen page at 382, 104. A non-empty option 5038 sets label 1002 to that text
        /// followed by a dot leader.
        /// </summary>
        public void OnSelect_Buchen()
        {
            FORM.SetSubForm("Buchen", 382, 104);
            if (BSH.GetFs99OptString(5038) != "")
            {
                FORM.SubForm.SetControlText(1002, BSH.GetFs99OptString(5038) + ". . . . . . . . . . . . . . . . .");
            }
            UpdateSubform();
        }
        public object Source_Buchen_C2011()
        {
            return CStr(LuDataField(Data.m_RefKey, "KzMwst"));
        }
        public bool Enable_Buchen_C2011()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// KzMwst is editable here under IsEditable, while LVSumme shows it read-only. A change
        /// only refreshes DATA.
        /// </summary>
        public void OnValidate_Buchen_C2011()
        {
            int EvType;
            string EvText;
            EvType = 2011;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_18 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_18, "KzMwst", EvText))
                {
                    DATA.Refresh();
                }
            }
        }
        public object Source_Buchen_C2009()
        {
            return LTrim(LuDataField(Data.m_RefKey, "BuchGrp"));
        }
        public bool Enable_Buchen_C2009()
        {
            return this.IsBuchGrpEnabled();
        }
        /// <summary>
        /// A BuchGrp change here only refreshes DATA, with no reseek and no sub-form redraw, unlike
        /// LVSumme control 2014.
        /// </summary>
        public void OnValidate_Buchen_C2009()
        {
            int EvType;
            string EvText;
            EvType = 2009;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_19 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_19, "BuchGrp", EvText))
                {
                    DATA.Refresh();
                }
            }
        }
        public object Source_Buchen_C2010()
        {
            return "";
        }
        public bool Enable_Buchen_C2010()
        {
            return this.IsBuchGrpEnabled();
        }
        /// <summary>
        /// Same search flow as LVSumme control 2020. After a change, only control 2009 is redrawn.
        /// </summary>
        public void OnClick_Buchen_C2010()
        {
            string TmpBuchGrp;
            IBuchungsGruppe BuchGrp;
            TmpBuchGrp = LuDataField(Data.m_RefKey, "BuchGrp");
            BuchGrp = BSH.Main.Search_BuchGrp(this, TmpBuchGrp);
            if (!SYSTEM.IsEmpty(BuchGrp))
            {
                var With_20 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_20, "BuchGrp", BuchGrp.m_BuchGrp))
                {
                    DATA.Refresh();
                    FORM.SubForm.UpdateItem(2009);
                }
            }
        }
        /// <summary>
        /// On this page, Kst and Ktr are gated by IsBuchGrpEnabled, not by IsEditable and option
        /// 7058 as on LVSumme.
        /// </summary>
        public object Source_Buchen_C2001()
        {
            return LuDataField(Data.m_RefKey, "Kst");
        }
        public bool Enable_Buchen_C2001()
        {
            return this.IsBuchGrpEnabled();
        }
        public void OnValidate_Buchen_C2001()
        {
            int EvType;
            string EvText;
            EvType = 2001;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_21 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_21, "Kst", EvText))
                {
                    DATA.Refresh();
                }
            }
        }
        public object Source_Buchen_C2005()
        {
            return "";
        }
        public bool Enable_Buchen_C2005()
        {
            return this.IsBuchGrpEnabled();
        }
        /// <summary>
        /// Same Kostenstellen picker as LVSumme control 2017, including passing the unchanged Kst
        /// back when the table is absent. It redraws control 2001 afterwards.
        /// </summary>
        public void OnClick_Buchen_C2005()
        {
            string TmpText;
            IKostenstellen Kostenstelle;
            TmpText = LuDataField(Data.m_RefKey, "Kst");
            if (BSH.TestTable("Kostenstellen"))
            {
                Kostenstelle = BSH.Main.Search_Kostenstelle(this, TmpText);
                if (SYSTEM.IsEmpty(Kostenstelle))
                {
                    return;
                }
                TmpText = Kostenstelle.m_KSTNUMMER;
            }
            {
                var With_22 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_22, "Kst", TmpText))
                {
                    DATA.Refresh();
                    FORM.SubForm.UpdateItem(2001);
                }
            }
        }
        /// <summary>
        /// Uses the same display rule as LVSumme control 2013: option 5060 nonzero shows m_PRJNR
        /// instead of Ktr.
        /// </summary>
        public object Source_Buchen_C2002()
        {
            return IIF(BSH.GetFs99OptLong(5060) == 0, LuDataField(Data.m_RefKey, "Ktr"), oBTree.mVorlauf.m_PRJNR);
        }
        public bool Enable_Buchen_C2002()
        {
            return this.IsBuchGrpEnabled();
        }
        public void OnValidate_Buchen_C2002()
        {
            int EvType;
            string EvText;
            EvType = 2002;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_23 = LuData(Data.m_RefKey);
                if (oBTree.OnFieldValidate(With_23, "Ktr", EvText))
                {
                    DATA.Refresh();
                }
            }
        }
        public object Source_Buchen_C2008()
        {
            return "";
        }
        public void OnSelect_Floskel()
        {
            FORM.SetSubForm("Floskel", 382, 104);
            UpdateSubform();
        }
        public object Source_Floskel_C2001()
        {
            return recCurrPos.m_ArtNr;
        }
        /// <summary>
        /// Writes the typed text to Data.m_ArtNr and calls DATA.Update directly. It does not touch
        /// o_Saved or refresh the preview, unlike the menu handler on control 2002, which writes
        /// recCurrPos.
        /// </summary>
        public void OnValidate_Floskel_C2001()
        {
            int EvType;
            string EvText;
            EvType = 2001;
            EvText = FORM.SubForm.GetControlData(EvType);
            Data.m_ArtNr = EvText;
            DATA.Update();
        }
        public object Source_Floskel_C2002()
        {
            return "";
        }
        /// <summary>
        /// Lets the user pick the Floskel line type of the current position from a menu built from
        /// the form's line types. Entry 100 clears o_ArtNr, each found type gets a number from 101
        /// upward, and 99 cancels.
        /// </summary>
        public void OnClick_Floskel_C2002()
        {
            IBelFormLineTypes LineTypes;
            string sMenue;
            int ISloskel;
            int Answer;
            LineTypes = Create_BelFormLineTypes();
            // WaitCount is raised only while the line-type table is scanned and lowered again
            // before the menu opens.
            WaitCount = WaitCount + 1;
            ISloskel = 100;
            sMenue = "100 (automatisch);-;";
            // FindFirst positions on the first record keyed by the form number, padded to 8
            // characters. The loop then stops at the first record with a different m_FormNr or
            // when Recno is no longer positive.
            LineTypes.FindFirst(SYSTEM.FormatLong(oBTree.mVorlaufPrt.m_FormNr, 8), 8);
            while (LineTypes.Recno > 0 && LineTypes.m_FormNr == oBTree.mVorlaufPrt.m_FormNr)
            {
                // Only line types with m_SubTyp 0 whose name starts with "Floskel" and is longer
                // than seven characters are listed. A name that is exactly "Floskel" is skipped.
                if (LineTypes.m_SubTyp == 0 && Len(LineTypes.m_ZeilenTyp) > 7 && Left(LineTypes.m_ZeilenTyp, 7) == "Floskel")
                {
                    ISloskel = ISloskel + 1;
                    // Each listed entry is "NNN name;" with a three-digit number, so the first
                    // match becomes "101 Floskel…" and the next "102 Floskel…".
                    sMenue = sMenue + SYSTEM.FormatLong(ISloskel, 3) + " " + LineTypes.m_ZeilenTyp + ";";
                }
                LineTypes.GoNext();
            }
            sMenue += "-;99 Abbrechen;";
            WaitCount = WaitCount - 1;
            Answer = GetMenuChoice(sMenue);
            // Choosing 100 stores an empty o_ArtNr. Answers 99 and below, including cancel, fall
            // through both branches and change nothing.
            if (Answer == 100)
            {
                recCurrPos.o_ArtNr = "";
                recCurrPos.o_Saved = false;
                recCurrPos.Update();
                DATA.Refresh();
                UpdateSubform();
                RefreshAndLinkPreview(DATA);
                return;
            }
            if (Answer > 100)
            {
                // For answer 101 the token index is 2. The tokens before the first listed type are
                // the automatic entry and the "-" separator.
                sMenue = SYSTEM.Token(sMenue, Answer - 99, ASC(";"));
                if (Len(sMenue) > 4)
                {
                    // Dropping the first four characters removes the three-digit number and its
                    // space, leaving only the type name. For example, "101 FloskelA" becomes
                    // "FloskelA", which is then stored in upper case.
                    sMenue = Right(sMenue, Len(sMenue) - 4);
                    recCurrPos.o_ArtNr = UCase(sMenue);
                    recCurrPos.o_Saved = false;
                    recCurrPos.Update();
                    DATA.Refresh();
                    UpdateSubform();
                    RefreshAndLinkPreview(DATA);
                }
            }
        }
        public object Source_Floskel_C2003()
        {
            return recCurrPos.m_DrkIndi;
        }
        /// <summary>
        /// Each click inverts m_DrkIndi, then saves, refreshes DATA, redraws the sub-form and
        /// refreshes the linked preview.
        /// </summary>
        public void OnClick_Floskel_C2003()
        {
            recCurrPos.o_DrkIndi = !recCurrPos.m_DrkIndi;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            DATA.Refresh();
            UpdateSubform();
            RefreshAndLinkPreview(DATA);
        }
        public object Source_Floskel_C2004()
        {
            return recCurrPos.m_KzDrk2;
        }
        /// <summary>
        /// Controls 2004 to 2011 form one group over m_KzDrk2. Each Source_ returns the same field,
        /// and each click stores a fixed value, from 0 for 2004 up to 7 for 2011, followed by the
        /// same save and refresh steps.
        /// </summary>
        public void OnClick_Floskel_C2004()
        {
            recCurrPos.o_KzDrk2 = 0;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            DATA.Refresh();
            UpdateSubform();
            RefreshAndLinkPreview(DATA);
        }
        public object Source_Floskel_C2005()
        {
            return recCurrPos.m_KzDrk2;
        }
        public void OnClick_Floskel_C2005()
        {
            recCurrPos.o_KzDrk2 = 1;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            DATA.Refresh();
            UpdateSubform();
            RefreshAndLinkPreview(DATA);
        }
        public object Source_Floskel_C2006()
        {
            return recCurrPos.m_KzDrk2;
        }
        public void OnClick_Floskel_C2006()
        {
            recCurrPos.o_KzDrk2 = 2;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            DATA.Refresh();
            UpdateSubform();
            RefreshAndLinkPreview(DATA);
        }
        public object Source_Floskel_C2007()
        {
            return recCurrPos.m_KzDrk2;
        }
        public void OnClick_Floskel_C2007()
        {
            recCurrPos.o_KzDrk2 = 3;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            DATA.Refresh();
            UpdateSubform();
            RefreshAndLinkPreview(DATA);
        }
        public object Source_Floskel_C2008()
        {
            return recCurrPos.m_KzDrk2;
        }
        public void OnClick_Floskel_C2008()
        {
            recCurrPos.o_KzDrk2 = 4;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            DATA.Refresh();
            UpdateSubform();
            RefreshAndLinkPreview(DATA);
        }
        public object Source_Floskel_C2009()
        {
            return recCurrPos.m_KzDrk2;
        }
        public void OnClick_Floskel_C2009()
        {
            recCurrPos.o_KzDrk2 = 5;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            DATA.Refresh();
            UpdateSubform();
            RefreshAndLinkPreview(DATA);
        }
        public object Source_Floskel_C2010()
        {
            return recCurrPos.m_KzDrk2;
        }
        public void OnClick_Floskel_C2010()
        {
            recCurrPos.o_KzDrk2 = 6;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            DATA.Refresh();
            UpdateSubform();
            RefreshAndLinkPreview(DATA);
        }
        public object Source_Floskel_C2011()
        {
            return recCurrPos.m_KzDrk2;
        }
        public void OnClick_Floskel_C2011()
        {
            recCurrPos.o_KzDrk2 = 7;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            DATA.Refresh();
            UpdateSubform();
            RefreshAndLinkPreview(DATA);
        }
        /// <summary>
        /// The TextDebug page is loaded at 0, 0 and filled by UpdateSubform.
        /// </summary>
        public void OnSelect_TextDebug()
        {
            FORM.SetSubForm("TextDebug", 0, 0);
            UpdateSubform();
        }
        public object Source_TextDebug_C2001()
        {
            return recCurrPos.m_Ktxt1;
        }
        public bool Enable_TextDebug_C2001()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// Clears the position text cache before writing Ktxt1 and sets oBTree.modified before
        /// Update. The value is written directly, without OnFieldValidate.
        /// </summary>
        public void OnValidate_TextDebug_C2001()
        {
            int EvType;
            string EvText;
            EvType = 2001;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_24 = LuData(Data.m_RefKey);
                oBTree.ClearPosTextCache();
                With_24.o_Ktxt1 = EvText;
                With_24.o_Saved = false;
                oBTree.modified = true;
                With_24.Update();
            }
            DATA.Refresh();
        }
        public object Source_TextDebug_C2002()
        {
            return recCurrPos.m_Ktxt2;
        }
        public bool Enable_TextDebug_C2002()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// Ktxt2 additionally invalidates the preview references of the record before the write. In
        /// this handler, oBTree.modified is set after Update rather than before.
        /// </summary>
        public void OnValidate_TextDebug_C2002()
        {
            int EvType;
            string EvText;
            EvType = 2002;
            EvText = FORM.SubForm.GetControlData(EvType);
            {
                var With_25 = LuData(Data.m_RefKey);
                oBTree.ClearPosTextCache();
                oBTree.InvalidatePreviewRefs(With_25);
                With_25.o_Ktxt2 = EvText;
                With_25.o_Saved = false;
                With_25.Update();
                oBTree.modified = true;
            }
            DATA.Refresh();
        }
        /// <summary>
        /// Shows recCurrPos.m_Ktxt3, editable under the same IsEditable rule as the other two text
        /// fields.
        /// </summary>
        public object Source_TextDebug_C2003()
        {
            return recCurrPos.m_Ktxt3;
        }
        public bool Enable_TextDebug_C2003()
        {
            return oBTree.IsEditable();
        }
    }
}
