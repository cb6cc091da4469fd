/*
 * Handles the stock page (Page1005) and the cash-price page (Page1006) of the article form. Each
 * control has a Source_ method that builds its display value from the current article record Data.
 * Most editable controls also have an OnValidate_, OnClick_ or OnChange_ method that writes the
 * entry back, saves it through DATA.Update or a TC calculation, and redraws the controls that
 * depend on it with UpdateItem. Selecting a page sets its sub form, refreshes it and records the
 * page number in mSubformFocus. LetzteLagerbewegung walks the article's stock movements backwards
 * to find the date of the last posted one.
 */
using System;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
    public partial class fm000068_code : CVbsFormModule, Ifm000068_code
    {

        #region Ereignisprozeduren Subform5 (Lager)

        public void OnSelect_Page1005()
        {
            // The sub form is set first, so UpdateSubform and later UpdateItem calls work on
            // Page1005, and mSubformFocus records 1005 as the page in front.
            FORM.SetSubForm("Page1005", 0, 0);
            UpdateSubform();
            mSubformFocus = 1005;
        }

        public System.Object Source_Page1005_C2001()
        {
            // Lkz padded to 2 and Artnr to 18 give the same 20-character key that
            // LetzteLagerbewegung searches with, so the grid and the date fields cover the same
            // article's movements.
            return CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Artnr, 18);
        }

        public void OnValidate_Page1005_C2001()
        {
            IsaGridRecord loGrd = GetSubFormGrid(2001);
            // The grid's input column and text are passed on, so OnValidateLagerbewegungen checks
            // the value just typed and not the stored one.
            OnValidateLagerbewegungen(loGrd, loGrd.InputCol, loGrd.InputText);
        }

        public bool OnInsert_Page1005_C2001()
        {
            IsaGridRecord loGrd = null;
            int liRecno = 0;

            // An article with record number 0 has not been saved yet, so no movement can belong to
            // it and no row is added.
            if (DATA.Recno == 0) return false;
            // OnInsertLagerbewegungen asks for the kind and writes the movement itself, so the
            // grid inserts nothing and only moves to the new row.
            liRecno = OnInsertLagerbewegungen(Data);
            // The grid is refreshed before SeekTo so that the new record is there to move to.
            // Control 2012 shows Data.m_Kzlager and is redrawn as well.
            if (liRecno > 0)
            {
                loGrd = GetSubFormGrid(2001);
                loGrd.Refresh();
                loGrd.SeekTo(liRecno);
                FORM.SubForm.UpdateItem(2012);
            }
            return false;
        }

        public bool OnDelete_Page1005_C2001()
        {
            // Wraps the grid's current row as a movement record, so its posting flags can be read.
            ILagerbewegungen loRgg = new CLagerbewegungen(GetSubFormGrid(2001));
            // A posted movement has changed the stock, so it stays.
            if (loRgg.m_VERBUCHT || loRgg.m_VerbFibu)
            {
                Confirm("", "Dieser Posten ist bereits gebucht.");
                return false;
            }
            // An unposted row is deleted only when AskDelete returns true.
            return AskDelete("");
        }

        public void OnProperties_Page1005_C2001()
        {
            ILagerbewegungen loRgg = new CLagerbewegungen(GetSubFormGrid(2001));
            string lsMenu = "";

            // Record number 0 means the grid has no current row, so no menu is shown.
            if (loRgg.Recno == 0) return;
            // A movement comes from a document, a supplier order or an article journal; each
            // source that the row names can be opened.
            lsMenu = MenuStr(101, CVbsBase.RTrim(loRgg.m_BelNr) != "", "Beleg bearbeiten");
            // The bool passed to MenuStr is true when the row's field is non-blank after trimming.
            lsMenu = lsMenu + MenuStr(102, CVbsBase.RTrim(loRgg.m_NRHW) != "", "Bestellung bearbeiten");
            lsMenu = lsMenu + MenuStr(103, CVbsBase.RTrim(loRgg.m_Kladde) != "", "Artikelkladde öffnen");
            // A separator and entry 100 close the menu. Choosing 100 matches no case, so nothing
            // is opened.
            lsMenu = lsMenu + "-;100 Abbrechen;";
            switch (GetMenuChoice(lsMenu))
            {
                case 101:
                    // The document is opened by the row's project, document kind and document
                    // number.
                    BSH.BelegBearbeiten(loRgg.m_PrjNr, loRgg.m_BelArt, loRgg.m_BelNr);
                    break;
                case 102:
                    BSH.Main.EditBestellung(loRgg.m_NRHW);
                    break;
                case 103:
                    BSH.Main.Mdi_ArtikelKladde(loRgg.m_Kladde);
                    break;
            }
        }

        public System.Object Source_Page1005_C2012()
        {
            // The box is checked only for "J"; the click handler writes only "J" or "N".
            return Data.m_Kzlager == "J";
        }

        public void OnClick_Page1005_C2012()
        {
            // Any value other than "J", blank included, becomes "J". The change is saved at once.
            if (Data.m_Kzlager == "J")
            {
                Data.m_Kzlager = "N";
            }
            else
            {
                Data.m_Kzlager = "J";
            }
            DATA.Update();
        }

        public System.Object Source_Page1005_C2013()
        {
            // The status value is a double; any non-zero value counts as counted.
            return BSH.Main.GetArtikelStatusD(Data, "InvErfasst") != 0;
        }

        public void OnClick_Page1005_C2013()
        {
            // The mark says the stocktake count of this article was taken, so a count of 0 can be
            // told from an article that was not counted.
            BSH.Main.SetArtikelStatusD(Data, "InvErfasst", IIF(BSH.Main.GetArtikelStatusD(Data, "InvErfasst") != 0, 0, 1));
        }

        public System.Object Source_Page1005_C2008()
        {
            // Passes kind "3" so that only movements with m_KZ_ZA "3" are searched; C2009 passes
            // "" for any kind.
            return LetzteLagerbewegung("3");
        }

        public void OnValidate_Page1005_C2008()
        { }

        public System.Object Source_Page1005_C2009()
        {
            return LetzteLagerbewegung("");
        }

        public void OnValidate_Page1005_C2009()
        { }

        public System.Object Source_Page1005_C2010()
        {
            // The average cost is shown with 6 decimals in a width of 15, with leading spaces
            // removed.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Durchek, 15, 6));
        }

        public void OnValidate_Page1005_C2010()
        {
            int nCID = 0;
            double nWert = 0;

            nCID = 2010;
            nWert = SYSTEM.CastDouble(FORM.SubForm.GetControlData(nCID));
            // A negative entry returns before anything is assigned, so m_Durchek and the stock
            // value keep their old values. For example, "-5" is ignored and "12.5" is stored as
            // 12.5.
            if (nWert < 0)
            {
                return;
            }
            Data.m_Durchek = nWert;
            // The stock value is the average cost times the stock; CalcLagerwert saves the record.
            TC.CalcLagerwert();
            // Control 2011 shows m_Lagerwert, which CalcLagerwert has just changed.
            FORM.SubForm.UpdateItem(2011);
        }

        public System.Object Source_Page1005_C2011()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Lagerwert, 15, 2));
        }

        public void OnValidate_Page1005_C2011()
        { }

        public System.Object Source_Page1005_C2002()
        {
            // Stock quantities are shown with 3 decimals.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Lagbest, 14, 3));
        }

        public void OnValidate_Page1005_C2002()
        { }

        public System.Object Source_Page1005_C2005()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Invbest, 14, 3));
        }

        public void OnValidate_Page1005_C2005()
        {
            int nCID = 0;
            double nWert = 0;

            nCID = 2005;
            nWert = SYSTEM.CastDouble(FORM.SubForm.GetControlData(nCID));
            // As with the average cost, a negative count is dropped without a message.
            if (nWert < 0)
            {
                return;
            }
            Data.m_Invbest = nWert;
            // The count is saved before the status mark is set.
            DATA.Update();
            // Entering a count marks the article as counted.
            BSH.Main.SetArtikelStatusD(Data, "InvErfasst", 1);
            // Control 2013 shows the counted mark that was just set.
            FORM.SubForm.UpdateItem(2013);
        }

        public System.Object Source_Page1005_C2003()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Wekum, 15, 3));
        }

        /// <summary>
        /// The empty handler writes nothing, so these quantities are display only.
        /// </summary>
        public void OnValidate_Page1005_C2003()
        { }

        public System.Object Source_Page1005_C2004()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Wakum, 15, 3));
        }

        public void OnValidate_Page1005_C2004()
        { }

        public System.Object Source_Page1005_C2006()
        {
            // Minimum stock comes from the article status fields as a double and is formatted like
            // the other quantities.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(BSH.Main.GetArtikelStatusD(Data, "MinBest"), 14, 3));
        }

        public void OnValidate_Page1005_C2006()
        {
            double nWert = SYSTEM.CastDouble(FORM.SubForm.GetControlData(2006));
            // Minimum and order stock are kept per article in Statusfelder, as StdAufwand is.
            if (nWert >= 0)
            {
                // Zero is accepted; a negative value leaves the stored one unchanged.
                BSH.Main.SetArtikelStatusD(Data, "MinBest", nWert);
            }
        }

        public System.Object Source_Page1005_C2007()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(BSH.Main.GetArtikelStatusD(Data, "BstBest"), 14, 3));
        }

        public void OnValidate_Page1005_C2007()
        {
            double nWert = SYSTEM.CastDouble(FORM.SubForm.GetControlData(2007));
            if (nWert >= 0)
            {
                BSH.Main.SetArtikelStatusD(Data, "BstBest", nWert);
            }
        }

        public System.Object Source_Page1005_C2014()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Resbest, 15, 3));
        }

        /// <summary>
        /// Date of the newest posted movement of the article, of kind cKzZa ("" for any kind);
        /// empty when there is none.
        /// </summary>
        private string LetzteLagerbewegung(string cKzZa)
        {
            ILagerbewegungen recBew = Create_Lagerbewegungen("Lagerbewegungen");
            string cKey = CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Artnr, 18);

            // Key 0 orders the movements of an article by date, so the walk goes back from the
            // newest one.
            recBew.CurrentKey = 0;
            // FindLast with the 20-character key moves to the article's last movement and returns
            // false when it has none.
            if (!recBew.FindLast(cKey, 20))
            {
                return "";
            }
            // The walk stops at record number 0 or at the first row whose trimmed m_ARTNR differs
            // from the trimmed key.
            while (recBew.Recno > 0 && CVbsBase.RTrim(recBew.m_ARTNR) == CVbsBase.RTrim(cKey))
            {
                // Unposted rows are skipped. For example, if the newest row is unposted and of
                // kind "3" and the one before is posted and of kind "1", a call with "3" keeps
                // walking, while a call with "" returns the date of the kind "1" row.
                if (recBew.m_VERBUCHT && (cKzZa == "" || recBew.m_KZ_ZA == cKzZa))
                {
                    // The date is joined as day.month.year from the stored fields, without added
                    // padding.
                    return recBew.m_TAG + "." + recBew.m_MONAT + "." + recBew.m_JAHR;
                }
                recBew.GoPrev();
            }
            return "";
        }

        #endregion

        #region Ereignisprozeduren Subform6 (Kassenpreis)

        public void OnSelect_Page1006()
        {
            FORM.SetSubForm("Page1006", 0, 0);
            UpdateSubform();
            mSubformFocus = 1006;
        }

        public System.Object Source_Page1006_C2001()
        {
            // Unlike Page1005, Artnr is appended here without padding to 18.
            return CVbsBase.KeyStr(Data.m_Lkz, 2) + Data.m_Artnr;
        }

        public void OnValidate_Page1006_C2001()
        { }

        public System.Object Source_Page1006_C2003()
        {
            return CVbsBase.RTrim(Data.m_Bez1);
        }

        public void OnValidate_Page1006_C2003()
        { }

        public System.Object Source_Page1006_C2004()
        {
            return CVbsBase.RTrim(Data.m_Bez2);
        }

        public void OnValidate_Page1006_C2004()
        { }

        public System.Object Source_Page1006_C2005()
        {
            return CVbsBase.RTrim(Data.m_Merkmal);
        }

        public void OnValidate_Page1006_C2005()
        { }

        public System.Object Source_Page1006_C2014()
        {
            // The button has no data of its own; Enable_Page1006_C2014 decides whether it can be
            // used.
            return "";
        }

        public bool Enable_Page1006_C2014()
        {
            // The picture can be opened only when the article has a non-blank picture number.
            return CVbsBase.RTrim(Data.m_Bildnummer) != "";
        }

        public void OnClick_Page1006_C2014()
        {
            BSH.ShowFileInBrowser(this, TC.GetPictureFileName());
        }

        public System.Object Source_Page1006_C2009()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(luPreis(Data.m_Lkz, Data.m_Artnr), 10, 2));
        }

        public void OnValidate_Page1006_C2009()
        { }

        public System.Object Source_Page1006_C2010()
        {
            // Example: Vkm2 50, unit 100 and Vkl2 2 give 50 / 100 + 2 = 2.50. With a unit of 0 the
            // division is skipped, which gives 50 + 2 = 52.00.
            double nEinheit = TC.CalcEinheit();
            double nWert = Data.m_Vkm2;

            // Unit price from VK 2: material per unit of measure plus labour, as luPreis does
            // for VK 1.
            if (nEinheit != 0)
            {
                nWert = nWert / nEinheit;
            }
            return CVbsBase.LTrim(SYSTEM.FormatDouble(nWert + Data.m_Vkl2, 10, 2));
        }

        public void OnValidate_Page1006_C2010()
        { }

        public System.Object Source_Page1006_C2002()
        {
            return CVbsBase.RTrim(Data.m_EANcode);
        }

        public void OnValidate_Page1006_C2002()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2002;
            cWert = FORM.SubForm.GetControlData(nCID);
            // The EAN is stored in upper case and saved at once.
            Data.m_EANcode = CVbsBase.UCase(cWert);
            DATA.Update();
        }

        public System.Object Source_Page1006_C2006()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Bruttoek, 10, 2));
        }

        public void OnValidate_Page1006_C2006()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2006;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_Bruttoek = SYSTEM.CastDouble(cWert);
            // Entering a purchase price also stamps the price date. CalcNetto runs before Update,
            // so the derived values are saved with it, and controls 2009 and 2011 are then
            // redrawn.
            Data.m_Datumpreis = this.BSH.DateStr("H");
            TC.CalcNetto();
            DATA.Update();
            FORM.SubForm.UpdateItem(2009);
            FORM.SubForm.UpdateItem(2011);
        }

        public System.Object Source_Page1006_C2007()
        {
            // The unit code is shown as its text.
            return this.BSH.Main.GetMeText(Data.m_Einheit);
        }

        public void OnValidate_Page1006_C2007()
        { }

        public System.Object Source_Page1006_C2008()
        {
            return SelectMwstCombo(FORM.SubForm.Control(2008));
        }

        public void OnChange_Page1006_C2008()
        {
            IVbsCombobox oCtl = GetComboBox(FORM.SubForm, 2008);
            // The combo's selected index is stored directly as m_Kzmwst, so the order of its
            // entries has to match the VAT codes. The two shop prices depend on it and are
            // redrawn.
            Data.m_Kzmwst = oCtl.CbSelectedIndex;
            DATA.Update();
            FORM.SubForm.UpdateItem(2011);
            FORM.SubForm.UpdateItem(2012);
        }

        public System.Object Source_Page1006_C2011()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(TC.CalcVkLaden(true, false), 10, 2));
        }

        public void OnValidate_Page1006_C2011()
        { }

        public System.Object Source_Page1006_C2012()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(TC.CalcVkLaden(true, true), 10, 2));
        }

        public void OnValidate_Page1006_C2012()
        {
            int nCID = 0;
            double nWert = 0;

            nCID = 2012;
            nWert = SYSTEM.CastDouble(FORM.SubForm.GetControlData(nCID));
            // The shop price is per piece with VAT; VK 2 is kept per price unit without VAT, the
            // reverse of CalcVkLaden.
            nWert = nWert * 100 / (100 + TC.CalcMwstSatz());
            // Example: a shop price of 11.90 with a VAT rate of 19 gives 11.90 × 100 / 119 =
            // 10.00, and with a unit of 100, Vkm2 becomes 1000.
            Data.m_Vkm2 = nWert * TC.CalcEinheit();
            DATA.Update();
            // Control 2010 shows the VK 2 unit price, which is derived from the new Vkm2.
            FORM.SubForm.UpdateItem(2010);
        }

        public System.Object Source_Page1006_C2015()
        {
            return CVbsBase.RTrim(Data.m_Lagerort);
        }

        public void OnValidate_Page1006_C2015()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2015;
            cWert = FORM.SubForm.GetControlData(nCID);
            // The storage place is stored as typed, without the upper-casing used for the EAN.
            Data.m_Lagerort = cWert;
            DATA.Update();
        }

        public System.Object Source_Page1006_C2016()
        {
            // The web view is given the same picture file that the picture button opens.
            return UpdateWebViewControl(2016, TC.GetPictureFileName());
        }

        #endregion
    }
}
