using System;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
    public partial class fm000068_code : CVbsFormModule, Ifm000068_code
    {

        #region Ereignisprozeduren Subform7 (Langtext)

        public void OnSelect_Page1007()
        {
            FORM.SetSubForm("Page1007", 0, 0);
            UpdateSubform();
            mSubformFocus = 1007;
        }

        public System.Object Source_Page1007_C2001()
        {
            return CVbsBase.KeyStr(Data.m_Lkz, 2) + Data.m_Artnr;
        }

        public void OnValidate_Page1007_C2001()
        { }

        public System.Object Source_Page1007_C2002()
        {
            return CVbsBase.KeyStr(Data.m_Lkztextnr, 2) + Data.m_Textnr;
        }

        public bool Enable_Page1007_C2002()
        {
            // A private text (text flag 2) is kept under the article's own number.
            return Data.m_Textkz != 2;
        }

        public void OnValidate_Page1007_C2002()
        {
            string lsTemp = "";

            lsTemp = FORM.SubForm.GetControlData(2002);
            // The first 2 characters are the Lkz and the last 18 the number, as on Page1012. An
            // empty entry points the text back to the article's own number.
            if (CVbsBase.RTrim(lsTemp) == "")
            {
                Data.m_Lkztextnr = Data.m_Lkz;
                Data.m_Textnr = Data.m_Artnr;
            }
            else
            {
                Data.m_Lkztextnr = CVbsBase.Left(CVbsBase.KeyStr(lsTemp, 20), 2);
                Data.m_Textnr = CVbsBase.Right(CVbsBase.KeyStr(lsTemp, 20), 18);
            }
            DATA.Update();
            FORM.SubForm.UpdateItem(2004);
            FORM.SubForm.UpdateItem(2005);
        }

        public System.Object Source_Page1007_C2006()
        {
            return "";
        }

        public void OnClick_Page1007_C2006()
        {
            ILangtexte rLtx = null;

            if (Data.m_Textkz == 2) return;
            rLtx = BSH.Main.Search_Langtext42(this, Data.m_Lkztextnr, Data.m_Textnr);
            if (!SYSTEM.IsEmpty(rLtx))
            {
                Data.m_Lkztextnr = rLtx.m_Lkz;
                Data.m_Textnr = rLtx.m_Nr;
                DATA.Update();
                FORM.SubForm.UpdateControls();
            }
        }

        public System.Object Source_Page1007_C2004()
        {
            return TextBoxSetup(2004, Data.m_Textkz == 2, GetTextToShow());
        }

        public void OnSetFocus_Page1007_C2004()
        {
            // The Modify flag is cleared on entry, so leaving saves only a changed text.
            FORM.SubForm.GetTextBox(2004).Modify = false;
        }

        public void OnKillFocus_Page1007_C2004()
        {
            IVbsTextBox ctlText = FORM.SubForm.GetTextBox(2004);
            if (ctlText.Modify)
            {
                SaveTextToShow(ctlText.Text);
            }
        }

        public System.Object Source_Page1007_C2005()
        {
            return TextBoxSetup(2005, false, GetLangtextR());
        }

        public bool Enable_Page1007_C2005()
        {
            // Only shared texts have an invoice text (GetLangtextR).
            return Data.m_Textkz != 2;
        }

        public void OnSetFocus_Page1007_C2005()
        {
            FORM.SubForm.GetTextBox(2005).Modify = false;
        }

        public void OnKillFocus_Page1007_C2005()
        {
            IVbsTextBox ctlText = FORM.SubForm.GetTextBox(2005);
            if (ctlText.Modify)
            {
                SetLangtextR(ctlText.Text);
            }
        }

        public System.Object Source_Page1007_C2007()
        {
            return bShowInvoiceText;
        }

        public void OnClick_Page1007_C2007()
        {
            // The long-text box then shows and saves the invoice text instead (GetTextToShow).
            bShowInvoiceText = !bShowInvoiceText;
            FORM.SubForm.UpdateItem(2004);
        }

        public System.Object Source_Page1007_C2003()
        {
            return Data.m_Textkz == 2;
        }

        public bool Enable_Page1007_C2003()
        {
            // PublicTextToPrivateText only goes one way, so a private text stays private.
            return Data.m_Textkz != 2;
        }

        public void OnClick_Page1007_C2003()
        {
            if (Data.m_Textkz == 2) return;
            if ("Yes" == Confirm("YesNo", "Den Langtext nur für diesen Artikel verwenden?"))
            {
                TC.PublicTextToPrivateText();
            }
            FORM.SubForm.UpdateControls();
        }

        #endregion

        #region Ereignisprozeduren Subform8 (Dimensionstext)

        public void OnSelect_Page1008()
        {
            FORM.SetSubForm("Page1008", 0, 0);
            UpdateSubform();
            mSubformFocus = 1008;
        }

        public System.Object Source_Page1008_C2002()
        {
            string lsText = "";

            lsText = GetDimensionstextAusZeilen();
            // Without lines the stored dimension text is shown as it is.
            if (lsText == "")
            {
                lsText = GetDimensionstext();
            }
            return lsText;
        }

        public System.Object Source_Page1008_C2001()
        {
            return CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Artnr, 18);
        }

        public void OnSetFocus_Page1008_C2001()
        {
            OnColumnChange_Page1008_C2001();
        }

        public void OnKillFocus_Page1008_C2001()
        {
            string lsText = "";

            FORM.SearchEnabled = false;
            // Leaving the lines stores the text they make up as the article's dimension text
            // (blob 90), which documents, StammPos and the DATANORM export read.
            lsText = GetDimensionstextAusZeilen();
            if (lsText != "")
            {
                BSH.SaveTextBlob(90, Data.m_Lkz, Data.m_Artnr, lsText, false);
            }
        }

        /// <summary>
        /// Text of the article's dimension lines in key order: free, bitmap and SBL lines give
        /// their own text, a text block ("T") its long text, an insertion text ("E") its text
        /// followed by the line's own text. Empty when the article has no lines.
        /// </summary>
        private string GetDimensionstextAusZeilen()
        {
            IDimensionstexte loRgg = new CDimensionstexte(BSH.CreateRecord("DIMENSIONSTEXTE"));
            string lsText = "";
            string lsZeile = "";

            loRgg.CurrentKey = 0;
            if (!loRgg.FindFirst(CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Artnr, 18), 20))
            {
                return "";
            }
            while (loRgg.Recno > 0 && loRgg.m_LKZ == Data.m_Lkz && loRgg.m_ARTNR == Data.m_Artnr)
            {
                switch (loRgg.m_KENNUNG)
                {
                    case "T":
                        lsZeile = BSH.LoadTextBlob(11, loRgg.m_LKZTEXTNR, loRgg.m_TEXTNR);
                        break;
                    case "E":
                        lsZeile = BSH.LoadTextBlob(14, loRgg.m_LKZTEXTNR, loRgg.m_TEXTNR);
                        if (CVbsBase.RTrim(loRgg.m_TEXTZEILE) != "")
                        {
                            lsZeile = CVbsBase.RTrim(lsZeile) + " " + loRgg.m_TEXTZEILE;
                        }
                        break;
                    default:
                        lsZeile = loRgg.m_TEXTZEILE;
                        break;
                }
                // Every part ends its own line.
                if (CVbsBase.Right(lsZeile, 2) != "\r\n")
                {
                    lsZeile = lsZeile + "\r\n";
                }
                lsText = lsText + lsZeile;
                loRgg.GoNext();
            }
            return lsText;
        }

        #endregion
    }
}
