/*
 * Event handlers for three pages of the article form: the material and labour calculation page
 * (Page1002), the non-ferrous metal surcharge grid (Page1003) and the accessories grid (Page1004).
 * Source_ methods return the text or state a control shows, read from the current article Data or
 * from calls on TC. OnValidate_ and OnClick_ methods write the input into Data, save it at once
 * with DATA.Update and then redraw dependent controls by number through FORM.SubForm.UpdateItem.
 * Grid handlers wrap the subform grid of control 2001 in a typed record, and their insert handlers
 * return true only after filling the new row's key fields.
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

        #region Ereignisprozeduren Subform2 (Material- und Lohnkalkulation)

        /// <summary>
        /// Toggles Kzpos between "L" and blank. Because the labour switch uses the same field,
        /// choosing "L" replaces an "A", so control 2022 is redrawn as well.
        /// </summary>
        public void OnClick_Page1002_C2021()
        {
            // Same switch as "Material" on Page1001: Kzpos "L" is a labour-only article, so no
            // material is charged.
            if (Data.m_Kzpos == "L")
            {
                Data.m_Kzpos = " ";
            }
            else
            {
                Data.m_Kzpos = "L";
            }
            // The change is saved before 2022 is redrawn, and 2022's Source method reads Kzpos
            // again.
            DATA.Update();
            FORM.SubForm.UpdateItem(2022);
        }

        public System.Object Source_Page1002_C2016()
        {
            // Formatted with width 10 and 2 decimals, then left-trimmed so the padding does not
            // show in the control.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(TC.CalcEkAllMat(), 10, 2));
        }

        public void OnValidate_Page1002_C2016()
        { }

        public System.Object Source_Page1002_C2029()
        {
            return CVbsBase.LTrim(SYSTEM.FormatLong(Data.m_Kgmat, 2));
        }

        /// <summary>
        /// Input outside 0 to 99 is dropped without a message, and Data keeps its old group; a
        /// valid number redraws the group text 2031 and the material price 2018.
        /// </summary>
        public void OnValidate_Page1002_C2029()
        {
            int nCID = 0;
            int nNr = 0;

            nCID = 2029;
            nNr = SYSTEM.CastLong(FORM.SubForm.GetControlData(nCID));
            // Groups 1 to 99 carry surcharges (TeilCalc reads no others); 0 means none.
            if (nNr < 0 || nNr > 99)
            {
                return;
            }
            Data.m_Kgmat = nNr;
            DATA.Update();
            FORM.SubForm.UpdateItem(2031);
            FORM.SubForm.UpdateItem(2018);
        }

        public System.Object Source_Page1002_C2031()
        {
            return GetKGMat(Data.m_Kgmat);
        }

        public void OnValidate_Page1002_C2031()
        { }

        /// <summary>
        /// Has no caption text; clicking it opens the group search in OnClick_Page1002_C2030.
        /// </summary>
        public System.Object Source_Page1002_C2030()
        {
            return "";
        }

        public void OnClick_Page1002_C2030()
        {
            string cRet = "";

            // The picked number changed outside control 2029, so 2029 is redrawn along with the
            // group text and the price.
            cRet = BSH.Main.Search_Kalkulationsgruppe(this);
            // An empty answer means the picker was cancelled.
            if (cRet != "")
            {
                Data.m_Kgmat = SYSTEM.CastLong(cRet);
                DATA.Update();
                FORM.SubForm.UpdateItem(2029);
                FORM.SubForm.UpdateItem(2031);
                FORM.SubForm.UpdateItem(2018);
            }
        }

        public System.Object Source_Page1002_C2018()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(TC.CalcVk1Mat(), 10, 2));
        }

        public void OnValidate_Page1002_C2018()
        { }

        public System.Object Source_Page1002_C2019()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Vkm2, 10, 2));
        }

        public void OnValidate_Page1002_C2019()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2019;
            cWert = FORM.SubForm.GetControlData(nCID);
            // Stored as typed; only the per-unit display 2020 depends on it.
            Data.m_Vkm2 = SYSTEM.CastDouble(cWert);
            DATA.Update();
            FORM.SubForm.UpdateItem(2020);
        }

        public System.Object Source_Page1002_C2020()
        {
            double nEinheit = 0;
            double nWert = 0;

            // VK 2 refers to the price unit; per unit of measure it is divided by that unit, for
            // example 12.50 per 100 pieces gives 0.1250 per piece.
            nWert = Data.m_Vkm2;
            nEinheit = TC.CalcEinheit();
            // A unit of 0 or less leaves the price undivided, so there is no division by zero.
            if (nEinheit > 0)
            {
                nWert = nWert / nEinheit;
            }
            // Shown with four decimals, followed by the text of the article's unit of measure.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(nWert, 12, 4)) + " / " + this.BSH.Main.GetMeText(Data.m_Einheit);
        }

        public void OnValidate_Page1002_C2020()
        { }

        public System.Object Source_Page1002_C2022()
        {
            // True while labour is charged, so an "L" article also shows labour as on.
            return Data.m_Kzpos != "A";
        }

        public void OnClick_Page1002_C2022()
        {
            // Same switch as "Lohnanteil" on Page1001: Kzpos "A" charges no labour.
            if (Data.m_Kzpos == "A")
            {
                Data.m_Kzpos = " ";
            }
            else
            {
                Data.m_Kzpos = "A";
            }
            // Setting "A" clears an "L" and the reverse, so the material switch 2021 is redrawn.
            DATA.Update();
            FORM.SubForm.UpdateItem(2021);
        }

        public System.Object Source_Page1002_C2023()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(TC.CalcEkLohn(), 10, 2));
        }

        public void OnValidate_Page1002_C2023()
        { }

        public System.Object Source_Page1002_C2032()
        {
            return CVbsBase.LTrim(SYSTEM.FormatLong(Data.m_Kglohn, 2));
        }

        /// <summary>
        /// Same 0 to 99 rule as the material group; a valid number redraws the group text 2033 and
        /// the labour price 2025.
        /// </summary>
        public void OnValidate_Page1002_C2032()
        {
            int nCID = 0;
            int nNr = 0;

            nCID = 2032;
            nNr = SYSTEM.CastLong(FORM.SubForm.GetControlData(nCID));
            if (nNr < 0 || nNr > 99)
            {
                return;
            }
            Data.m_Kglohn = nNr;
            DATA.Update();
            FORM.SubForm.UpdateItem(2033);
            FORM.SubForm.UpdateItem(2025);
        }

        public System.Object Source_Page1002_C2033()
        {
            return GetKGLohn(Data.m_Kglohn);
        }

        public void OnValidate_Page1002_C2033()
        { }

        public System.Object Source_Page1002_C2034()
        {
            return "";
        }

        public void OnClick_Page1002_C2034()
        {
            string cRet = "";

            cRet = BSH.Main.Search_Kalkulationsgruppe(this);
            if (cRet != "")
            {
                // Same as the material group search, but writes the labour group and redraws 2032,
                // 2033 and 2025.
                Data.m_Kglohn = SYSTEM.CastLong(cRet);
                DATA.Update();
                FORM.SubForm.UpdateItem(2032);
                FORM.SubForm.UpdateItem(2033);
                FORM.SubForm.UpdateItem(2025);
            }
        }

        public System.Object Source_Page1002_C2025()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(TC.CalcVk1Lohn(), 10, 2));
        }

        public void OnValidate_Page1002_C2025()
        { }

        public System.Object Source_Page1002_C2026()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Vkl2, 10, 2));
        }

        public void OnValidate_Page1002_C2026()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2026;
            cWert = FORM.SubForm.GetControlData(nCID);
            // Stored as typed; only the per-hour display 2027 depends on it.
            Data.m_Vkl2 = SYSTEM.CastDouble(cWert);
            DATA.Update();
            FORM.SubForm.UpdateItem(2027);
        }

        public System.Object Source_Page1002_C2027()
        {
            double nWert = 0;

            // The labour price is for the article's minutes; per hour it is scaled by 60 over
            // the time, for example 15.00 for 20 minutes gives 45.00 per hour.
            if (Data.m_Zeit > 0)
            {
                // With a time of 0 or less, nWert stays 0 and the control shows zero per hour.
                nWert = Data.m_Vkl2 * 60 / Data.m_Zeit;
            }
            return CVbsBase.LTrim(SYSTEM.FormatDouble(nWert, 10, 2)) + " / Std.";
        }

        public void OnValidate_Page1002_C2027()
        { }

        #endregion

        #region Ereignisprozeduren Subform3 (Nichteisen)

        public void OnSelect_Page1003()
        {
            // Shows Page1003 in the subform, reloads it and remembers 1003 as the focused subform.
            FORM.SetSubForm("Page1003", 0, 0);
            UpdateSubform();
            mSubformFocus = 1003;
        }

        public System.Object Source_Page1003_C2001()
        {
            // Lkz padded to 2 and Artnr to 18 give the 20-character article prefix, which also
            // opens the 22-character surcharge key used in OnInsert_Page1003_C2001.
            return CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Artnr, 18);
        }

        public void OnValidate_Page1003_C2001()
        {
            IsaGridRecord loGrd = null;
            INeZuschlaege loRgg = null;
            string lsKz = "";

            loGrd = GetSubFormGrid(2001);
            loRgg = new CNeZuschlaege(loGrd);
            // Input columns 1000 and up are the table's fields, as in Grid_OnValidate.
            switch (loGrd.FieldName(loGrd.InputCol - 1000))
            {
                case "NeKz":
                    // The code is upper-cased and right-trimmed before the lookup, so "cu " and
                    // "CU" are the same input.
                    lsKz = CVbsBase.UCase(CVbsBase.RTrim(loGrd.InputText));
                    // Only metals that have a daily price row are taken.
                    if (luNe(lsKz).Recno == 0 || lookupNe.m_Art != lsKz)
                    {
                        // A refused code only beeps; nothing is written and nothing is saved.
                        FORM.Beep();
                        return;
                    }
                    loRgg.o_NeKz = lsKz;
                    break;
                case "BasisPreis":
                    loRgg.o_BasisPreis = SYSTEM.CastDouble(loGrd.InputText);
                    break;
                case "Gebinde":
                    loRgg.o_Gebinde = SYSTEM.CastDouble(loGrd.InputText);
                    break;
                case "Gewicht":
                    loRgg.o_Gewicht = SYSTEM.CastDouble(loGrd.InputText);
                    break;
                case "KgJeBasis":
                    loRgg.o_KgJeBasis = SYSTEM.CastDouble(loGrd.InputText);
                    break;
                // Other columns are left unchanged, and no update is made.
                default:
                    return;
            }
            loRgg.Update();
        }

        public bool OnInsert_Page1003_C2001()
        {
            INeZuschlaege loRgg = null;
            INeZuschlaege loFind = null;
            INichteisen loNe = null;
            string lsMenu = "";
            int liAnz = 0;
            int liWahl = 0;

            loRgg = new CNeZuschlaege(GetSubFormGrid(2001));
            // Surcharges need a current article.
            if (DATA.Recno == 0) return false;
            // Walks the whole metal table in key 0 order; two metals, for example, give entries
            // 1001 and 1002.
            loNe = Create_Nichteisen();
            loNe.CurrentKey = 0;
            loNe.GoTop();
            // One menu entry per metal: 1000 plus its position, the code and the daily price.
            while (loNe.Recno > 0)
            {
                liAnz = liAnz + 1;
                lsMenu = lsMenu + CVbsBase.CStr(1000 + liAnz) + " " + loNe.m_Art + " (" + CVbsBase.LTrim(SYSTEM.FormatDouble(loNe.m_Tagespreis, 10, 2)) + ");";
                loNe.GoNext();
            }
            if (liAnz == 0)
            {
                Confirm("", "Es sind keine Nichteisenmetalle erfasst.");
                return false;
            }
            // "-" adds a separator and 100 is Cancel; an answer of 1000 or less, or one past the
            // last metal, adds no row.
            liWahl = GetMenuChoice(lsMenu + "-;100 Abbrechen;");
            if (liWahl <= 1000 || liWahl > 1000 + liAnz) return false;
            // Rewinds and steps forward to the chosen metal, for example choice 1003 takes two
            // GoNext calls (1001 and 1002).
            loNe.GoTop();
            for (liAnz = 1001; liAnz < liWahl; liAnz++)
            {
                loNe.GoNext();
            }
            // The key is Lkz(2) + Artnr(18) + NeKz(2); a metal the article already has is shown
            // instead of being added twice.
            loFind = loRgg.CreateNewInstance();
            if (loFind.FindFirst(CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Artnr, 18) + CVbsBase.KeyStr(loNe.m_Art, 2), 22))
            {
                // Moves the grid to the existing row; returning false cancels the new one.
                loRgg.SeekTo(loFind.Recno);
                return false;
            }
            // Only the key fields are filled; returning true accepts the row with all other fields
            // empty.
            loRgg.x_Lkz = Data.m_Lkz;
            loRgg.x_Artnr = Data.m_Artnr;
            loRgg.x_NeKz = loNe.m_Art;
            // TeilCalc counts the metal surcharge only for articles marked with a metal share.
            Data.m_NeAnteil = true;
            DATA.Update();
            return true;
        }

        public bool OnDelete_Page1003_C2001()
        {
            // AskDelete's answer decides whether the grid row is deleted.
            return AskDelete("");
        }

        #endregion

        #region Ereignisprozeduren Subform4 (Zubehör)

        public void OnSelect_Page1004()
        {
            // Shows Page1004 in the subform, reloads it and remembers 1004 as the focused subform.
            FORM.SetSubForm("Page1004", 0, 0);
            UpdateSubform();
            mSubformFocus = 1004;
        }

        public System.Object Source_Page1004_C2001()
        {
            // The same 20-character article prefix, which opens the 40-character accessory key
            // used in OnInsert_Page1004_C2001.
            return CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Artnr, 18);
        }

        public void OnClick_Page1004_C2001()
        {
            IKleinteile loRgg = new CKleinteile(GetSubFormGrid(2001));
            // Clicking an accessory moves the main record to that article, as the alternatives
            // page does. A row without a record (Recno 0) is ignored.
            if (loRgg.Recno > 0 && luZube(loRgg.m_RefLkz, loRgg.m_RefArtnr).Recno > 0)
            {
                // The record that luZube found, read from lookupZube, becomes the current article.
                DATA.SeekTo(lookupZube.Recno);
            }
        }

        public void OnValidate_Page1004_C2001()
        {
            IsaGridRecord loGrd = null;
            IKleinteile loRgg = null;

            loGrd = GetSubFormGrid(2001);
            loRgg = new CKleinteile(loGrd);
            // Only the quantity column takes input here; the reference columns come from the
            // insert.
            if (loGrd.FieldName(loGrd.InputCol - 1000) == "RefMenge")
            {
                loRgg.o_RefMenge = SYSTEM.CastDouble(loGrd.InputText);
                loRgg.Update();
                // The accessory cost is kept on the article (Zubehoerdm), so it is summed again.
                TC.CalcZubehoer();
            }
        }

        public bool OnInsert_Page1004_C2001()
        {
            IKleinteile loRgg = null;
            IKleinteile loFind = null;
            IStammpositionen loTeil = null;

            loRgg = new CKleinteile(GetSubFormGrid(2001));
            if (DATA.Recno == 0) return false;
            loTeil = BSH.Main.Search_Stammpositionen(this, Data.m_Lkz, "");
            // The search was cancelled.
            if (SYSTEM.IsEmpty(loTeil)) return false;
            // An article cannot be its own accessory.
            if (loTeil.m_Lkz == Data.m_Lkz && loTeil.m_Artnr == Data.m_Artnr)
            {
                FORM.Beep();
                return false;
            }
            // The key is the article (20) followed by the accessory (20); an accessory that is
            // already listed is shown instead of being added twice.
            loFind = loRgg.CreateNewInstance();
            // Looks for the same 40-character key the new row would get, made of the article's Lkz
            // and Artnr and then the accessory's.
            if (loFind.FindFirst(CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Artnr, 18) + CVbsBase.KeyStr(loTeil.m_Lkz, 2) + CVbsBase.KeyStr(loTeil.m_Artnr, 18), 40))
            {
                loRgg.SeekTo(loFind.Recno);
                return false;
            }
            loRgg.x_Lkz = Data.m_Lkz;
            loRgg.x_Artnr = Data.m_Artnr;
            loRgg.x_RefLkz = loTeil.m_Lkz;
            loRgg.x_RefArtnr = loTeil.m_Artnr;
            // A new accessory starts with a quantity of 1.
            loRgg.x_RefMenge = 1;
            return true;
        }

        public bool OnDelete_Page1004_C2001()
        {
            // AskDelete's answer decides whether the accessory row is deleted.
            return AskDelete("");
        }

        #endregion
    }
}
