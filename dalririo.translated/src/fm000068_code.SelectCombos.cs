/*
 * Supplies the data-dependent pieces of an article master form: it fills and selects combo boxes
 * from the current record `Data`, computes text for calculated grid columns on several sub-pages,
 * and reads and writes text blobs keyed by a text number. It also builds the dialog page list,
 * runs the OMD price menu and handles the stock-movement kind list. Grid delete, validate and
 * search events are handled here, along with small cached record lookups. Public wrappers cast the
 * untyped argument to a combobox, or wrap the record's `innerRecord` in a typed database class,
 * and hand it to a private helper. Each combo is filled only while it is empty, and its selection
 * is then set from the record on every call. The grid search path depends on state shared across
 * calls: `bTrech`, `mToSearch` and `bNurLager`.
 */
using System;
using saRecordLib;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using Modules = craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm000068_code : CVbsFormModule, Ifm000068_code
    {
        #region pub procs
        
        /// <summary>
        /// Passes null through as null; any other object is cast explicitly to `IVbsCombobox`, so a
        /// non-combobox argument throws `InvalidCastException` here, before the helper runs.
        /// </summary>
        public string SelectKzPreisCombo(object oCombo)
        {
            return private_SelectKzPreisCombo(oCombo != null ? (IVbsCombobox)oCombo : null);
        }
        public string SelectPeCombo(object oCombo)
        {
            return private_SelectPeCombo(oCombo != null ? (IVbsCombobox)oCombo : null);
        }
        public string SelectArtDimCombo(object oCombo)
        {
            return private_SelectArtDimCombo(oCombo != null ? (IVbsCombobox)oCombo : null);
        }
        public string SelectMwstCombo(object oCombo)
        {
            return private_SelectMwstCombo(oCombo != null ? (IVbsCombobox)oCombo : null);
        }
        public string SelectKzDrkCombo(object oCombo)
        {
            return private_SelectKzDrkCombo(oCombo != null ? (IVbsCombobox)oCombo : null);
        }
        
        /// <summary>
        /// Wraps the grid row's `innerRecord` in a `CKleinteile` so the helper reads typed fields;
        /// the argument must implement `IsaRecord`, otherwise the cast throws.
        /// </summary>
        public string CalcUserCol_Page1004_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Page1004_C2001(oCtl != null ? new craftsMgt.Database.CKleinteile(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        
        public string SelectAufschlagMat(object oCombo)
        {
            return private_SelectAufschlagMat(oCombo != null ? (IVbsCombobox)oCombo : null);
        }
        public string SelectAufschlagLohn(object oCombo)
        {
            return private_SelectAufschlagLohn(oCombo != null ? (IVbsCombobox)oCombo : null);
        }
        
        /// <summary>
        /// Same wrapping as the Page1004 wrapper, but the row is treated as a `CNeZuschlaege`
        /// record.
        /// </summary>
        public string CalcUserCol_Page1003_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Page1003_C2001(oCtl != null ? new craftsMgt.Database.CNeZuschlaege(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        
        /// <summary>
        /// Same wrapping, with the row treated as a `CLagerbewegungen` record.
        /// </summary>
        public string CalcUserCol_Page1005_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Page1005_C2001(oCtl != null ? new craftsMgt.Database.CLagerbewegungen(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        
        /// <summary>
        /// Returns an empty string when `TC` yields no text number; otherwise it loads the long
        /// text from blob type 11, or type 13 when `Data.m_Textkz` is 2. `SetLangtext` makes the
        /// same choice, so a text that is saved is read back from the same blob.
        /// </summary>
        public string GetLangtext()
        {
            string result = "";
            string cNummer = "";
            result = "";
            cNummer = TC.GetTextNummer();
            if ((cNummer != ""))
            {
                if ((Data.m_Textkz != 2))
                {
                    // The key is split in two: the first 2 characters, and the last 18 of the
                    // first 20 characters (for a 20-character number, positions 3 to 20).
                    result = BSH.LoadTextBlob(11, Modules.CVbsBase.Left(cNummer, 2), Modules.CVbsBase.Right(Modules.CVbsBase.Left(cNummer, 20), 18));
                }
                else
                {
                    result = BSH.LoadTextBlob(13, Modules.CVbsBase.Left(cNummer, 2), Modules.CVbsBase.Right(Modules.CVbsBase.Left(cNummer, 20), 18));
                }
                
            }
            
            return result;
        }
        
        /// <summary>
        /// Reads the invoice text from blob type 12. It keeps the placeholder "(kein
        /// Rechnungstext)" when there is no text number, and also when `m_Textkz` is 2, because
        /// that mode has no separate invoice text.
        /// </summary>
        public string GetLangtextR()
        {
            string result = "";
            string cNummer = "";
            result = "(kein Rechnungstext)";
            cNummer = TC.GetTextNummer();
            if (((cNummer != "") 
                        && (Data.m_Textkz != 2)))
            {
                result = BSH.LoadTextBlob(12, Modules.CVbsBase.Left(cNummer, 2), Modules.CVbsBase.Right(Modules.CVbsBase.Left(cNummer, 20), 18));
            }
            
            return result;
        }
        
        /// <summary>
        /// Reports true in every case, including when the text number is empty and nothing is
        /// written, so callers cannot learn from the result whether a save took place.
        /// </summary>
        public bool SetLangtext(string cText)
        {
            bool result = false;
            string cNummer = "";
            cNummer = TC.GetTextNummer();
            if ((cNummer != ""))
            {
                if ((Data.m_Textkz != 2))
                {
                    // The blob type and the split key must match `GetLangtext` exactly, or the
                    // saved text will not be found on the next read.
                    BSH.SaveTextBlob(11, Modules.CVbsBase.Left(cNummer, 2), Modules.CVbsBase.Right(Modules.CVbsBase.Left(cNummer, 20), 18), cText, false);
                }
                else
                {
                    BSH.SaveTextBlob(13, Modules.CVbsBase.Left(cNummer, 2), Modules.CVbsBase.Right(Modules.CVbsBase.Left(cNummer, 20), 18), cText, false);
                }
                
            }
            
            result = true;
            return result;
        }
        
        /// <summary>
        /// Writes to blob type 12 only under the same condition that `GetLangtextR` reads it; with
        /// `m_Textkz` equal to 2 the text is dropped, yet true is still returned.
        /// </summary>
        public bool SetLangtextR(string cText)
        {
            bool result = false;
            string cNummer = "";
            cNummer = TC.GetTextNummer();
            if (((cNummer != "") 
                        && (Data.m_Textkz != 2)))
            {
                BSH.SaveTextBlob(12, Modules.CVbsBase.Left(cNummer, 2), Modules.CVbsBase.Right(Modules.CVbsBase.Left(cNummer, 20), 18), cText, false);
            }
            
            result = true;
            return result;
        }

        /// <summary>
        /// Dimension text lives in blob type 90, keyed directly by the record's `m_Lkz` and
        /// `m_Artnr` values rather than by a text number.
        /// </summary>
        public string GetDimensionstext()
        {
            string result;
            
            result = BSH.LoadTextBlob(90, Data.m_Lkz, Data.m_Artnr);
            return result;
        }
        
        public string GetAlternativenKey(object Rec)
        {
            return private_GetAlternativenKey(Rec != null ? new craftsMgt.Database.CStammpositionen(((IsaRecord)Rec).innerRecord) : null);
        }
        
        /// <summary>
        /// Builds a semicolon-terminated list of page names in display order. Optional pages are
        /// inserted only when their feature flag, table or right is present. Example: flag 5414
        /// off, stock table and "Lager" right present, no "HWP700", no Merkliste gives
        /// "Page1001;Page1002;Page1007;Page1008;Page1003;Page1004;Page1005;Page1006;Page1009;Page1010;Page1012;".
        /// </summary>
        public string CalcDlgPages()
        {
            string result = "";
            result = "Page1001;";
            if (GetFS_Bool(5414))
            {
                result = (result + "OMD;");
            }
            
            // Every appended fragment ends in ";", so each name stays separated without extra
            // delimiter logic.
            result = (result + "Page1002;Page1007;Page1008;Page1003;Page1004;");
            if ((BSH.TestTable("Lagerbewegungen") && BSH.Main.TestRight("Lager")))
            {
                result = (result + "Page1005;");
            }
            
            result = (result + "Page1006;Page1009;Page1010;Page1012;");
            if ((BSH.Main.TestRight("HWP700") && BSH.TestTable("StammPosDimensionen")))
            {
                result = (result + "Dimensionen;");
            }
            
            // Merkliste is prepended instead of appended, so when enabled it becomes the first
            // page.
            if (UseMerkListe)
            {
                result = ("Merkliste;" + result);
            }
            
            return result;
        }
        
        /// <summary>
        /// Jumps the grid to the article with the given key and returns true; if no record matches,
        /// it returns false and changes no state.
        /// </summary>
        public bool ChangeToArtNr(string cLkz, string cArtnr)
        {
            bool result = false;
            IsaRecord rec = null;
            rec = BSH.CreateRecord("Stammpositionen");
            // The key is the country code padded to 2 plus the article number padded to 18, 20
            // characters in all, which matches the key length passed to `FindFirst`. `luZube` and
            // `luPreis` build the same key.
            if (rec.FindFirst((Modules.CVbsBase.KeyStr(cLkz, 2) 
                            + Modules.CVbsBase.KeyStr(cArtnr, 18)), 20))
            {
                // Switches searching to match mode (see `OnSearchData`) and clears the search text
                // and the marked-only view, so the sought record is not hidden by an earlier
                // filter.
                bTrech = true;
                mToSearch = "";
                DATA.MarkedOnly = false;
                DATA.SeekTo(rec.Recno);
                Toolbar.UpdateControls();
                // Resets the toolbar hit counter label to "Alle", as the empty-search branch of
                // `OnSearchData` does.
                Toolbar.SetControlText(2002, "Alle");
                result = true;
            }
            
            return result;
        }
        
        /// <summary>
        /// Columns 2003 to 2008 are calculated from the current row; any other column id yields an
        /// empty string.
        /// </summary>
        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
        {
            string result = "";
            switch (nColId)
            {
                case 2003:
                    // The "00:" prefix appears on icon results here and in the Page1009 column
                    // 2004, but not in the Page1004 icon column.
                    result = "00:" + iconPath + "16bp07.ico";
                    break;
                case 2004:
                    // Sums the two price fields and formats them with 2 decimals in a width of 10,
                    // then trims the leading padding. Example: 12.5 and 3.25 give 15.75.
                    result = Modules.CVbsBase.LTrim(SYSTEM.FormatDouble((Data.x_Vkm2 + Data.x_Vkl2), 10, 2));
                    break;
                case 2005:
                    result = Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(luPreis(Data.x_Lkz, Data.x_Artnr), 10, 2));
                    break;
                case 2006:
                    result = Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(luPreisM(Data.x_Lkz, Data.x_Artnr), 10, 2));
                    break;
                case 2007:
                    result = Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(luPreisL(Data.x_Lkz, Data.x_Artnr), 10, 2));
                    break;
                case 2008:
                    result = luLastEk(Data.x_Lkz, Data.x_Artnr);
                    break;
                default:
                    result = "";
                    break;
            }
            
            return result;
        }
        
        /// <summary>
        /// Sets the limits of text box `nCtlId` to 32000 and `nBreite`, raising the second value to
        /// 55 for a private text when `nBreite` is smaller. Example: `nBreite` 40 gives 55 if
        /// `bPrivat` is true and 40 otherwise; `nBreite` 60 stays 60. `cText` is returned
        /// unchanged.
        /// </summary>
        public string TextBoxSetup(int nCtlId, bool bPrivat, string cText)
        {
            string result = "";
            FORM.SubForm.GetTextBox(nCtlId).SetFixedLimits(32000, (bPrivat 
                                && (nBreite < 55)) ? 55 : nBreite);
            result = cText;
            return result;
        }
        
        public string CalcUserCol_Page1009_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Page1009_C2001(oCtl != null ? new craftsMgt.Database.CBelPos(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        #endregion

        #region helpers
        
        /// <summary>
        /// Fills three fixed entries the first time, then maps `m_Preiskz` to a position: 2 selects
        /// index 1, 3 selects index 2, and every other value, 0 and 1 included, selects index 0.
        /// `OmdWebView_HandleShowMenu` stores 3, which shows the third entry.
        /// </summary>
        private string private_SelectKzPreisCombo(IVbsCombobox oCombo)
        {
            if ((oCombo.CbGetCount == 0))
            {
                oCombo.CbAppendString("Brutto");
                oCombo.CbAppendString("Netto");
                oCombo.CbAppendString("OMD");
            }
            
            switch (Data.m_Preiskz)
            {
                case 2:
                    oCombo.CbSelectedIndex = 1;
                    break;
                case 3:
                    oCombo.CbSelectedIndex = 2;
                    break;
                default:
                    oCombo.CbSelectedIndex = 0;
                    break;
            }
            
            return oCombo.CbSelectedText;
        }

        /// <summary>
        /// Lists every price-unit record in table order as "number - factor". The selected index is
        /// taken straight from `m_Pe`, so a list position must equal the unit number; an `m_Pe` of
        /// 1 selects the second entry.
        /// </summary>
        private string private_SelectPeCombo(IVbsCombobox oCombo)
        {
            if ((oCombo.CbGetCount == 0))
            {
                craftsMgt.Database.IPreiseinheiten recPe = Create_Preiseinheiten();
                recPe.GoTop();
                // Iteration ends when `Recno` drops to 0 or below after `GoNext`, the end-of-table
                // signal used by every record loop in this class.
                while (recPe.Recno > 0)
                {
                    oCombo.CbAppendString(Modules.CVbsBase.LTrim(Modules.CVbsBase.CStr(recPe.m_Nr)) + " - " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(recPe.m_Faktor, 5, 0)));
                    recPe.GoNext();
                }
                
            }
            
            oCombo.CbSelectedIndex = SYSTEM.CastLong(Data.m_Pe);
            return oCombo.CbSelectedText;
        }
        
        /// <summary>
        /// When `mRecArtDim` is empty, a single "???" entry is shown. Otherwise entry 0 means no
        /// dimension, and each dimension record follows as its number padded to 5 plus its name.
        /// </summary>
        private string private_SelectArtDimCombo(IVbsCombobox oCombo)
        {
            if ((SYSTEM.IsEmpty(mRecArtDim)))
            {
                if ((oCombo.CbGetCount == 0))
                {
                    oCombo.CbAppendString("???");
                }
                
                oCombo.CbSelectedIndex = 0;
            }
            else
            {
                if ((oCombo.CbGetCount == 0))
                {
                    oCombo.CbAppendString("(keine Wartungsdimension)");
                    // Switching to key 0 before `GoTop` fixes the listing order, even if another
                    // caller left the shared record on a different key.
                    mRecArtDim.CurrentKey = 0;
                    mRecArtDim.GoTop();
                    while (mRecArtDim.Recno > 0)
                    {
                        oCombo.CbAppendString(Modules.CVbsBase.KeyStr(mRecArtDim.m_Nr, 5) + " " + mRecArtDim.m_Bez);
                        mRecArtDim.GoNext();
                    }
                    
                }
                
                // An empty `m_D6` selects the "none" entry. Any other value is selected by text,
                // using the same five-wide key that begins each dimension entry.
                if ((Data.m_D6 == ""))
                {
                    oCombo.CbSelectedIndex = 0;
                }
                else
                {
                    oCombo.CbSelectedText = Modules.CVbsBase.KeyStr(Data.m_D6, 5);
                }
                
            }
            
            return oCombo.CbSelectedText;
        }

        /// <summary>
        /// The four entries are tax codes 0 to 3, each with its rate from `BSH.MwstSatz`. The code
        /// value `m_Kzmwst` is used directly as the index, so code 2 selects "2 (...)".
        /// </summary>
        private string private_SelectMwstCombo(IVbsCombobox oCombo)
        {
            if ((oCombo.CbGetCount == 0))
            {
                oCombo.CbAppendString("0 (keine)");
                oCombo.CbAppendString("1 (" + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(BSH.MwstSatz(1), 5, 2)) + "%)");
                oCombo.CbAppendString("2 (" + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(BSH.MwstSatz(2), 5, 2)) + "%)");
                oCombo.CbAppendString("3 (" + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(BSH.MwstSatz(3), 5, 2)) + "%)");
            }
            
            oCombo.CbSelectedIndex = Data.m_Kzmwst;
            return oCombo.CbSelectedText;
        }
        
        /// <summary>
        /// Entries 0 to 9 correspond to digit codes in `m_Kzdrk1`. Entries 10 to 15 (R, U, V, X, Y,
        /// Z) are the "LR" variants of codes 1, 3, 4, 6, 8 and 9, used when `m_Kzdrk2` is above 0.
        /// </summary>
        private string private_SelectKzDrkCombo(IVbsCombobox oCombo)
        {
            if ((oCombo.CbGetCount == 0))
            {
                oCombo.CbAppendString("0- 1+2");
                oCombo.CbAppendString("1- L");
                oCombo.CbAppendString("2- 1+D");
                oCombo.CbAppendString("3- L+D");
                oCombo.CbAppendString("4- 1+3+L");
                oCombo.CbAppendString("5- 1+3+D");
                oCombo.CbAppendString("6- 1+3+L+D");
                oCombo.CbAppendString("7- 1+2+3");
                oCombo.CbAppendString("8- 1+2+L+3");
                oCombo.CbAppendString("9- L+3");
                oCombo.CbAppendString("R- LR");
                oCombo.CbAppendString("U- LR+D");
                oCombo.CbAppendString("V- 1+3+LR");
                oCombo.CbAppendString("X- 1+3+LR+D");
                oCombo.CbAppendString("Y- 1+2+LR+3");
                oCombo.CbAppendString("Z- LR+3");
            }
            
            // Example: `m_Kzdrk1` 6 with `m_Kzdrk2` 1 selects index 13, "X- 1+3+LR+D". With
            // `m_Kzdrk1` 2 no LR variant exists, so `m_Kzdrk2` is reset to 0 and the record is
            // saved.
            if ((Data.m_Kzdrk2 > 0))
            {
                switch (Data.m_Kzdrk1)
                {
                    case 1:
                        oCombo.CbSelectedIndex = 10;
                        break;
                    case 3:
                        oCombo.CbSelectedIndex = 11;
                        break;
                    case 4:
                        oCombo.CbSelectedIndex = 12;
                        break;
                    case 6:
                        oCombo.CbSelectedIndex = 13;
                        break;
                    case 8:
                        oCombo.CbSelectedIndex = 14;
                        break;
                    case 9:
                        oCombo.CbSelectedIndex = 15;
                        break;
                    default:
                        Data.m_Kzdrk2 = 0;
                        DATA.Update();
                        break;
                }
            }
            
            // This check must follow the switch: after a reset in the default branch, it selects
            // the plain digit entry, so every non-negative `m_Kzdrk2` value leaves the combo with
            // a selection.
            if ((Data.m_Kzdrk2 == 0))
            {
                oCombo.CbSelectedIndex = Data.m_Kzdrk1;
            }
            
            return oCombo.CbSelectedText;
        }
        
        /// <summary>
        /// Column 2006 is an icon path, while 2003 to 2005 describe the referenced article found
        /// through `luZube`; any other column returns an empty string.
        /// </summary>
        private string private_CalcUserCol_Page1004_C2001(craftsMgt.Database.IKleinteile oCtl, int nColID)
        {
            string result = "";
            switch (nColID)
            {
                case 2006:
                    result = iconPath + "16BP08.ico";
                    break;
                
                case 2003:
                    result = luZube(oCtl.x_RefLkz, oCtl.x_RefArtnr).m_Bez1;
                    break;
                case 2004:
                    result = luZube(oCtl.x_RefLkz, oCtl.x_RefArtnr).m_Merkmal;
                    break;
                case 2005:
                    // Divides the referenced article's `m_Ekmat` by `ZU.CalcEinheit()` and adds
                    // `ZU.CalcEkNe100()` divided by 100, formatted with 3 decimals. Example: 50 /
                    // 10 + 20 / 100 = 5.2, shown as 5.200.
                    result = Modules.CVbsBase.LTrim(SYSTEM.FormatDouble((luZube(oCtl.x_RefLkz, oCtl.x_RefArtnr).m_Ekmat / ZU.CalcEinheit() 
                                    + ZU.CalcEkNe100() / 100d), 12, 3));
                    break;
            }
            
            return result;
        }
        
        /// <summary>
        /// Lists calculation groups with their material markup. Group numbers below 10 are shown as
        /// digits, 10 to 15 as letters A to F, and numbers above 15 are not listed. Example: group
        /// 12 with markup 25 becomes "C = 25.00".
        /// </summary>
        private string private_SelectAufschlagMat(IVbsCombobox oCombo)
        {
            if ((oCombo.CbGetCount == 0))
            {
                craftsMgt.Database.IKalkulationsgruppen rec = Create_Kalkulationsgruppen();
                rec.GoTop();
                while (rec.Recno > 0)
                {
                    if ((SYSTEM.CastLong(rec.m_Nr) < 10))
                    {
                        oCombo.CbAppendString(Modules.CVbsBase.LTrim(rec.m_Nr) + " = " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(rec.m_VhMat, 10, 2)));
                    }
                    else
                    {
                        switch (SYSTEM.CastLong(rec.m_Nr))
                        {
                            case 10:
                                oCombo.CbAppendString("A = " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(rec.m_VhMat, 10, 2)));
                                break;
                            case 11:
                                oCombo.CbAppendString("B = " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(rec.m_VhMat, 10, 2)));
                                break;
                            case 12:
                                oCombo.CbAppendString("C = " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(rec.m_VhMat, 10, 2)));
                                break;
                            case 13:
                                oCombo.CbAppendString("D = " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(rec.m_VhMat, 10, 2)));
                                break;
                            case 14:
                                oCombo.CbAppendString("E = " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(rec.m_VhMat, 10, 2)));
                                break;
                            case 15:
                                oCombo.CbAppendString("F = " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(rec.m_VhMat, 10, 2)));
                                break;
                        }
                    }
                    rec.GoNext();
                }
            }
            
            // The index is taken directly from `m_Kgmat`, so list positions must match group
            // numbers; this holds when groups are numbered from 0 without gaps.
            oCombo.CbSelectedIndex = SYSTEM.CastLong(Data.m_Kgmat);
            return oCombo.CbSelectedText;
        }
        
        /// <summary>
        /// Same layout as the material combo, but it shows `m_VhLohn` and selects by `m_Kglohn`;
        /// changes to the letter mapping must be made in both helpers.
        /// </summary>
        private string private_SelectAufschlagLohn(IVbsCombobox oCombo)
        {
            if ((oCombo.CbGetCount == 0))
            {
                craftsMgt.Database.IKalkulationsgruppen rec = Create_Kalkulationsgruppen();
                rec.GoTop();
                while (rec.Recno > 0)
                {
                    if ((SYSTEM.CastLong(rec.m_Nr) < 10))
                    {
                        oCombo.CbAppendString(Modules.CVbsBase.LTrim(rec.m_Nr) + " = " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(rec.m_VhLohn, 10, 2)));
                    }
                    else
                    {
                        switch (SYSTEM.CastLong(rec.m_Nr))
                        {
                            case 10:
                                oCombo.CbAppendString("A = " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(rec.m_VhLohn, 10, 2)));
                                break;
                            case 11:
                                oCombo.CbAppendString("B = " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(rec.m_VhLohn, 10, 2)));
                                break;
                            case 12:
                                oCombo.CbAppendString("C = " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(rec.m_VhLohn, 10, 2)));
                                break;
                            case 13:
                                oCombo.CbAppendString("D = " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(rec.m_VhLohn, 10, 2)));
                                break;
                            case 14:
                                oCombo.CbAppendString("E = " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(rec.m_VhLohn, 10, 2)));
                                break;
                            case 15:
                                oCombo.CbAppendString("F = " + Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(rec.m_VhLohn, 10, 2)));
                                break;
                        }
                    }
                    rec.GoNext();
                }
            }
            
            oCombo.CbSelectedIndex = SYSTEM.CastLong(Data.m_Kglohn);
            return oCombo.CbSelectedText;
        }
        
        /// <summary>
        /// Both columns come from the non-ferrous metal record found by `luNe`; consecutive rows
        /// with the same `x_NeKz` reuse the loaded record without a new seek.
        /// </summary>
        private string private_CalcUserCol_Page1003_C2001(craftsMgt.Database.INeZuschlaege oCtl, int nColID)
        {
            string result = "";
            switch (nColID)
            {
                case 2003:
                    result = Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(luNe(oCtl.x_NeKz).m_Tagespreis, 10, 2));
                    break;
                
                case 2004:
                    result = Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(luNe(oCtl.x_NeKz).m_KgJePreis, 10, 2));
                    break;
            }
            
            return result;
        }
        
        private string private_CalcUserCol_Page1005_C2001(craftsMgt.Database.ILagerbewegungen oCtl, int nColID)
        {
            string result = "";
            switch (nColID)
            {
                case 2003:
                    // Builds the date text by concatenating the day, separator, month, separator
                    // and year fields exactly as stored.
                    result = oCtl.x_TAG + oCtl.x_TAGDUMMY + oCtl.x_MONAT + oCtl.x_MONDUMMY + oCtl.x_JAHR;
                    break;
                case 2004:
                    result = GetLagerPostenArtText(SYSTEM.CastLong(oCtl.x_KZ_ZA));
                    break;
                default:
                    // Unlike the other column helpers, an unknown column id here yields a visible
                    // "Column nnnn" label rather than an empty string.
                    result = "Column " + SYSTEM.FormatLong(nColID, 4);
                    break;
            }
            
            return result;
        }

        /// <summary>
        /// Returns the EAN padded to 14 as the alternative sort key. A blank or space-only EAN
        /// becomes fourteen "Z" characters, which sort after numeric codes in an ascending
        /// character comparison.
        /// </summary>
        private string private_GetAlternativenKey(craftsMgt.Database.IStammpositionen Rec)
        {
            string result = "";
            if ((Modules.CVbsBase.LTrim(Rec.m_EANcode) != ""))
            {
                result = Modules.CVbsBase.KeyStr(Rec.m_EANcode, 14);
            }
            else
            {
                result = "ZZZZZZZZZZZZZZ";
            }
            
            return result;
        }
        
        /// <summary>
        /// Columns 2005 to 2007 each call `luBeleg` with the row's project, document type and
        /// number, then read a single header field.
        /// </summary>
        private string private_CalcUserCol_Page1009_C2001(craftsMgt.Database.IBelPos oCtl, int nColID)
        {
            string result = "";
            result = "";
            craftsMgt.Database.IBelege r;
            switch (nColID)
            {
                case 2003:
                    result = BSH.Main.CalcBelArtPicture(oCtl.x_BelArt);
                    break;
                case 2004:
                    if ((oCtl.x_SatzArt == BSA_ZUBEHOER))
                    {
                        result = "00:" + iconPath + "16bp08.ico";
                    }
                    else
                    {
                        result = "00:" + iconPath + "16bp07.ico";
                    }
                    
                    break;
                case 2005:
                    r = luBeleg(oCtl.x_PrjNr, oCtl.x_BelArt, oCtl.x_BelNr);
                    result = r.m_KDNR;
                    break;
                case 2006:
                    r = luBeleg(oCtl.x_PrjNr, oCtl.x_BelArt, oCtl.x_BelNr);
                    result = r.m_NAME1;
                    break;
                case 2007:
                    r = luBeleg(oCtl.x_PrjNr, oCtl.x_BelArt, oCtl.x_BelNr);
                    // Joins the day, month and year fields with dots, so the text follows whatever
                    // form the fields are stored in.
                    result = r.m_TAG + "." + r.m_MONAT + "." + r.m_JAHR;
                    break;
            }
            
            return result;
        }
        
        #endregion

        /// <summary>
        /// Reads the summary prices from the OMD response, offers a small menu, and on confirmation
        /// copies the prices into the current article record.
        /// </summary>
        public void OmdWebView_HandleShowMenu()
        {
            craftsMgt.IcraftsMgtOmdClient oOmd = null;
            double dPrice = 0d;
            double dPriceGro = 0d;
            double dBasis = 0d;
            double dRabatt = 0d;
            string cMenu = "";
            string cHinweis = "";
            int nChoice = 0;
            oOmd = oIds.CreateOmdClient(null, false);
            oOmd.SetResponse(GetOmdData(false));
            dPriceGro = SYSTEM.CastDouble(oOmd.GetElement("summary/listPrice"));
            dPrice = SYSTEM.CastDouble(oOmd.GetElement("summary/netPrice"));
            dBasis = SYSTEM.CastDouble(oOmd.GetElement("summary/basis"));
            // If either price is missing (below 0.01), the net price falls back to the list price
            // and the discount becomes 0, so a half-filled response is not turned into a 100%
            // discount.
            if (((dPriceGro < 0.01) || (dPrice < 0.01)))
            {
                dPrice = dPriceGro;
                dRabatt = 0d;
            }
            
            // A missing basis defaults to a pack size of 1, so `m_Gebinde` is never stored as 0
            // from this menu.
            if ((dBasis < 0.01))
            {
                dBasis = 1d;
            }
            
            // Menu ids are 101 refresh, 102 take prices and 100 cancel. `MenuStr` receives whether
            // the client type is set, and whether a list price exists.
            cMenu = (MenuStr(101, (this.bsOmdClientType != ""), "Daten aktualisieren") + "-;");
            cMenu = (cMenu + MenuStr(102, (dPriceGro >= 0.01), "Preise übernehmen"));
            cMenu = (cMenu + "-;100 Abbrechen;");
            nChoice = GetMenuChoice(cMenu);
            switch (nChoice)
            {
                case 101:
                    RefreshOmdData();
                    OmdWebView_Update();
                    break;
                case 102:
                    if ((dPriceGro >= 0.01))
                    {
                        // The discount is the percentage by which net is below list. Example: list
                        // 200 and net 150 give 100 * 50 / 200 = 25. The guard keeps the divisor at
                        // 0.01 or more.
                        dRabatt = (100 * ((dPriceGro - dPrice) / dPriceGro));
                    }
                    
                    cHinweis = ("Brutto: " 
                                + (Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(dPriceGro, 10, 2)) 
                                + (Modules.CVbsBase.CHR(13) 
                                + (Modules.CVbsBase.CHR(10) 
                                + ("Gebinde: " 
                                + (Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(dBasis, 10, 2)) 
                                + (Modules.CVbsBase.CHR(13) 
                                + (Modules.CVbsBase.CHR(10) 
                                + ("Rabatt: " 
                                + (Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(dRabatt, 10, 2)) 
                                + (Modules.CVbsBase.CHR(13) 
                                + (Modules.CVbsBase.CHR(10) 
                                + ("Netto: " 
                                + (Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(dPrice, 10, 2)) 
                                + (Modules.CVbsBase.CHR(13) + Modules.CVbsBase.CHR(10))))))))))))))));
                    // The record is changed only if the dialog returns exactly "Yes"; any other
                    // answer leaves all fields untouched.
                    if (("Yes" == Confirm2("YesNo", "Preise in den Artiklstamm übernehmen?", cHinweis)))
                    {
                        Data.m_Bruttoek = dPriceGro;
                        Data.m_Rabatt1 = dRabatt;
                        Data.m_Rabatt2 = 0d;
                        Data.m_Ekmat = dPrice;
                        Data.m_Datumpreis = Data.m_OmdDatum;
                        // Sets the price unit to 1 and the price flag to 3, which the price-flag
                        // combo shows as its third entry, and clears the second discount so only
                        // the computed one applies.
                        Data.m_Pe = 1;
                        Data.m_Gebinde = dBasis;
                        Data.m_Preiskz = 3;
                        Data.Update();
                    }
                    
                    break;
            }
        }
        /// <summary>
        /// Semicolon-separated names of the stock movement kinds; "(undefiniert)" comes first.
        /// </summary>
        private string GetLagerPostenArtList()
        {
            string result;
            result = "(undefiniert);Zugang;Abgang;Inventur;Reservierung";
            return result;
        }
        
        /// <summary>
        /// Passes `n` unchanged to `SYSTEM.Token` with ';' as the separator. The callers below
        /// count from 0 and treat the first empty result as the end of the list.
        /// </summary>
        private string GetLagerPostenArtText(int n)
        {
            string result;
            result = SYSTEM.Token(GetLagerPostenArtList(), n, Modules.CVbsBase.ASC(";"));
            return result;
        }
        
        /// <summary>
        /// Builds a menu with id 1000 + n for each kind, underscores shown as spaces. A choice of
        /// 1000 or more returns the kind index; cancel (100) or any other result returns
        /// `paramDefault`.
        /// </summary>
        private int SelectLagerPostenArt(ICraftsForm paramForm, int paramDefault)
        {
            int result = 0;
            string cList = "";
            string cArtname = "";
            int n = 0;
            int nChoice = 0;
            cList = "";
            n = 0;
            cArtname = GetLagerPostenArtText(n);
            while ((cArtname != ""))
            {
                cList = (cList + (Modules.CVbsBase.CStr((1000 + n)) + (" " + (Modules.CVbsBase.Replace(cArtname, "_", " ") + ";"))));
                n = (n + 1);
                cArtname = GetLagerPostenArtText(n);
            }
            
            cList = (cList + "-;100 Abbrechen;");
            nChoice = GetMenuChoice(cList);
            if ((nChoice >= 1000))
            {
                result = (nChoice - 1000);
            }
            else
            {
                result = paramDefault;
            }
            
            return result;
        }
        
        /// <summary>
        /// Returns -1 for empty input. Input starting with a digit is accepted as a kind number
        /// when that number names a kind. Otherwise the first kind whose name begins with the
        /// input, ignoring case, is returned; if there is no match the result is -1.
        /// </summary>
        private int ValidateLagerPostenArt(string bsValue)
        {
            int result = 0;
            string cArtname = "";
            result = SYSTEM.CastLong(bsValue);
            if ((Modules.CVbsBase.LEN(bsValue) < 1))
            {
                result = -1;
                return result;
            }
            
            // A digit input that names no kind, such as "9", does not fail here. It falls through
            // to the name search, which then returns -1 because no name starts with a digit.
            if (((StringCompare(Modules.CVbsBase.Left(bsValue, 1), "0") >= 0) 
                        && ((StringCompare(Modules.CVbsBase.Left(bsValue, 1), "9") <= 0) 
                        && (GetLagerPostenArtText(result) != ""))))
            {
                return result;
            }
            
            result = 0;
            cArtname = GetLagerPostenArtText(result);
            while ((cArtname != ""))
            {
                // The comparison takes the first `LEN(bsValue)` characters of the name, so "ab"
                // matches "Abgang" and returns the index at which that name is found.
                if ((Modules.CVbsBase.SubStr(Modules.CVbsBase.UCase(cArtname), 1, Modules.CVbsBase.LEN(bsValue)) == Modules.CVbsBase.UCase(bsValue)))
                {
                    return result;
                }
                
                result = (result + 1);
                cArtname = GetLagerPostenArtText(result);
            }
            
            result = -1;
            return result;
        }

        /// <summary>
        /// This timer helper and the two below do nothing when the subform has no timer with that
        /// id, so callers need not check first.
        /// </summary>
        private void TimerControl_SetIntervall(ICraftsSubForm oSubform, int nControlID, int nIntervall)
        {
            if ((oSubform.GetTimerControl(nControlID) != null))
            {
                oSubform.GetTimerControl(nControlID).SetIntervall(nIntervall);
            }
        }
        
        private void TimerControl_Start(ICraftsSubForm oSubform, int nControlID)
        {
            if ((oSubform.GetTimerControl(nControlID) != null))
            {
                oSubform.GetTimerControl(nControlID).Start();
            }
        }

        private void TimerControl_Stop(ICraftsSubForm oSubform, int nControlID)
        {
            if ((oSubform.GetTimerControl(nControlID) != null))
            {
                oSubform.GetTimerControl(nControlID).Stop();
            }
        }

        /// <summary>
        /// Fixed text; it does not depend on the record.
        /// </summary>
        public string GetStatusText()
        {
            string result = "";
            result = "kein Status";
            return result;
        }

        // Grid-Events
        public override bool Grid_OnDeleteRecord()
        {
            bool result = false;
            if (FORM.DeleteEnabled != true)
            {
                result = false;
                return result;
            }
            
            if ((!(BSH.Main.TestRight("Stamm_Loe"))))
            {
                BSH.Main.RightMsg("Stamm_Loe", "Position löschen");
                return false;
            }
            
            result = AskDelete("");
            return result;
        }
        
        /// <summary>
        /// Prefixes "J" when `bNurLager` is set, then adds the upper-cased search text. Example:
        /// `bNurLager` true and "ab" give "JAB". `OnSearchData` counts that extra character in
        /// `KeyFilterLen`.
        /// </summary>
        public override string Grid_GenKeyPrefix()
        {
            string result = "";
            result = (IIF(bNurLager, "J", "") + Modules.CVbsBase.UCase(mToSearch));
            return result;
        }
        
        /// <summary>
        /// Returns false unconditionally.
        /// </summary>
        public override bool Grid_RecordFilter()
        {
            bool result = false;
            result = false;
            return result;
        }

        /// <summary>
        /// Columns 2000 and up are calculated user columns and are rejected. Input columns are
        /// numbered from 1000, so `InputCol` 1003 writes the field that `DATA.FieldName(3)` names,
        /// then refreshes the subform.
        /// </summary>
        public override bool Grid_OnValidate()
        {
            bool result = false;
            string cTag = "";
            result = true;
            if ((DATA.InputCol >= 2000))
            {
                result = false;
                return result;
            }
            
            cTag = DATA.FieldName((DATA.InputCol - 1000));
            object vValue = DATA.InputText;
            DATA.Set(cTag, ref vValue);
            UpdateSubform();
            return result;
        }

        /// <summary>
        /// Empty text clears all filtering and returns 9999. Without `bTrech`, it applies a
        /// key-prefix filter and returns 0. With `bTrech` set (see `ChangeToArtNr`), it runs a
        /// match search and returns the hit count.
        /// </summary>
        public int OnSearchData(string szText)
        {
            int result = 0;
            int nRc = 0;
            nRc = 0;
            if ((Modules.CVbsBase.Len(szText) == 0))
            {
                // A filter length of 1 keeps only the "J" prefix from `Grid_GenKeyPrefix` active
                // when `bNurLager` is set, so clearing the search still keeps the stock-only
                // restriction.
                FORM.KeyFilterLen = IIF(bNurLager, 1, 0);
                DATA.MarkedOnly = false;
                if ((DATA.Recno > 0))
                {
                    DATA.SeekTo(DATA.Recno);
                }
                else
                {
                    DATA.GoTop();
                }
                
                Toolbar.SetControlText(2002, "Alle");
                result = 9999;
                return result;
            }
            
            if ((!(bTrech)))
            {
                WaitCount = (WaitCount + 1);
                // The filter length is the prefix length plus the text length. Example:
                // `bNurLager` with "abc" gives 4, matching "JABC". `WaitCount` is raised around
                // the repositioning and lowered afterwards, so the pair must stay balanced.
                FORM.KeyFilterLen = (IIF(bNurLager, 1, 0) + Modules.CVbsBase.Len(szText));
                DATA.GoTop();
                WaitCount = (WaitCount - 1);
                return result;
            }
            
            WaitCount = (WaitCount + 1);
            // The hit count is also stored in `gbSearchHits` for use outside this method. With
            // hits, the grid shows only marked records and the toolbar shows the count; with none,
            // it shows "-0-".
            nRc = oQfwHelper.MatchQfw(DATA, szText, 0, false);
            gbSearchHits = nRc;
            WaitCount = (WaitCount - 1);
            if ((nRc > 0))
            {
                DATA.MarkedOnly = true;
                DATA.GoTop();
                Toolbar.SetControlText(2002, Modules.CVbsBase.LTrim(SYSTEM.FormatLong(nRc, 4)));
                result = nRc;
                return result;
            }
            
            Toolbar.SetControlText(2002, "-0-");
            result = 0;
            return result;
        }
        
        /// <summary>
        /// A one-record cache: the shared `lookupNe` is re-positioned only when the requested kind
        /// differs from the one loaded. The same object is returned, so callers read its fields
        /// right away instead of keeping it across lookups.
        /// </summary>
        public craftsMgt.Database.INichteisen luNe(string cArt)
        {
            craftsMgt.Database.INichteisen result = null;
            if ((lookupNe.m_Art != cArt))
            {
                lookupNe.CurrentKey = 0;
                lookupNe.FindFirst(Modules.CVbsBase.KeyStr(cArt, 2), 2);
            }
            
            result = lookupNe;
            return result;
        }
        
        /// <summary>
        /// Same caching as `luNe`, re-seeking only when the country code or the article number
        /// differs, with the 20-character key used by `ChangeToArtNr`.
        /// </summary>
        public craftsMgt.Database.IStammpositionen luZube(string cRefLkz, string cRefArtnr)
        {
            craftsMgt.Database.IStammpositionen result = null;
            if (((lookupZube.m_Lkz != cRefLkz) 
                        || (lookupZube.m_Artnr != cRefArtnr)))
            {
                lookupZube.CurrentKey = 0;
                lookupZube.FindFirst((Modules.CVbsBase.KeyStr(cRefLkz, 2) + Modules.CVbsBase.KeyStr(cRefArtnr, 18)), 20);
            }
            
            result = lookupZube;
            return result;
        }

        /// <summary>
        /// Returns 0 when the article is not found. Otherwise it divides the material sale price by
        /// the unit, skipping the division when the unit is 0, and adds the labour price. Example:
        /// 100 / 10 + 5 gives 15; with a unit of 0 the same values give 105.
        /// </summary>
        public double luPreis(string cLkz, string cArtnr)
        {
            double result = 0d;
            double nEinheit = 0d;
            result = 0d;
            if ((!(recPreis.FindFirst((Modules.CVbsBase.KeyStr(cLkz, 2) + Modules.CVbsBase.KeyStr(cArtnr, 18)), 20))))
            {
                return result;
            }
            
            nEinheit = GP.CalcEinheit();
            result = GP.CalcVk1Mat();
            if ((nEinheit != 0d))
            {
                result = (result / nEinheit);
            }
            
            result = (result + GP.CalcVk1Lohn());
            return result;
        }
    }
}
