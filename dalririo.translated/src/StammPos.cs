/*
 * Wraps one IStammpositionen record in Teil and builds texts, prices and key lookups from its
 * fields. Text methods pick pieces by m_Kzdrk1 and fall back from long or dimension texts to short
 * text or m_Merkmal. Price methods share CalcPreisEinheit, which scales m_Gebinde by m_Pe and
 * never returns less than 1, so every division by it stays finite. FindByKey moves Teil through
 * several record keys, so after a call Teil is positioned on the match and its CurrentKey is
 * changed.
 */
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class StammPos : CDalriRio
    {
        public StammPos(CVbsFormModule Form) : base(Form) { }

        /// <summary>
        /// All methods read this record, so it must be set by DalriRioMain, SetRecord or SetRecord2
        /// first.
        /// </summary>
        public craftsMgt.Database.IStammpositionen Teil { get; set; }

        public override void DalriRioMain()
        {
            Teil = Create_Stammpositionen();
        }

        public override void OnInit()
        {
        }

        public override void OnDestroy()
        {
        }

        public craftsMgt.Database.IStammpositionen GetRecord()
        {
            return Teil;
        }

        /// <summary>
        /// Stores the caller's reference, so seeks made through this object also move the caller's
        /// record.
        /// </summary>
        public void SetRecord(craftsMgt.Database.IStammpositionen oRec)
        {
            Teil = oRec;
        }

        public void SetRecord2(craftsMgt.Database.IStammpositionen oRec)
        {
            // Builds a separate record positioned at the same Recno, so later seeks do not move
            // oRec; a null oRec leaves Teil as it was.
            if (oRec != null)
            {
                Teil = Create_Stammpositionen();
                ((saRecordLib.IsaRecord)Teil).SeekTo(((saRecordLib.IsaRecord)oRec).Recno);
            }
        }

        public string GetFullText()
        {
            string bsNL = "\r\n";
            string bsRet = "";

            // Each value of m_Kzdrk1 picks which pieces are joined; 7 and any unlisted value use
            // the default of short text plus m_Merkmal.
            switch (SYSTEM.CastLong(Teil.m_Kzdrk1))
            {
                case 0:
                    bsRet = GetKurzText();
                    break;
                case 1:
                    bsRet = GetLangTextEx();
                    break;
                case 2:
                    if (CVbsBase.Len(Teil.m_Bez1) > 0) bsRet = Teil.m_Bez1 + bsNL;
                    bsRet = bsRet + GetDimensionsTextEx();
                    break;
                case 3:
                    bsRet = GetLangTextEx() + GetDimensionsTextEx();
                    break;
                case 4:
                    if (CVbsBase.Len(Teil.m_Bez1) > 0) bsRet = bsRet + Teil.m_Bez1 + bsNL;
                    if (CVbsBase.Len(Teil.m_Merkmal) > 0) bsRet = bsRet + Teil.m_Merkmal + bsNL;
                    bsRet = bsRet + GetLangText();
                    break;
                case 5:
                    if (CVbsBase.Len(Teil.m_Bez1) > 0) bsRet = bsRet + Teil.m_Bez1 + bsNL;
                    if (CVbsBase.Len(Teil.m_Merkmal) > 0) bsRet = bsRet + Teil.m_Merkmal + bsNL;
                    bsRet = bsRet + GetDimensionsText();
                    break;
                case 6:
                    if (CVbsBase.Len(Teil.m_Bez1) > 0) bsRet = bsRet + Teil.m_Bez1 + bsNL;
                    if (CVbsBase.Len(Teil.m_Merkmal) > 0) bsRet = bsRet + Teil.m_Merkmal + bsNL;
                    bsRet = bsRet + GetLangText();
                    bsRet = bsRet + GetDimensionsText();
                    break;
                case 8:
                    bsRet = GetKurzText() + GetLangText();
                    if (CVbsBase.Len(Teil.m_Merkmal) > 0) bsRet = bsRet + Teil.m_Merkmal + bsNL;
                    break;
                case 9:
                    bsRet = GetLangText();
                    if (CVbsBase.Len(Teil.m_Merkmal) > 0) bsRet = bsRet + Teil.m_Merkmal + bsNL;
                    break;
                default:
                    bsRet = GetKurzText();
                    if (CVbsBase.Len(Teil.m_Merkmal) > 0) bsRet = bsRet + Teil.m_Merkmal + bsNL;
                    break;
            }

            return bsRet;
        }

        public string GetLangText()
        {
            // With m_Textkz 2 the text is loaded by m_Artnr from blob type 13; otherwise m_Textnr
            // is used from type 11, keyed by m_Lkztextnr when that is set and by m_Lkz otherwise.
            if (SYSTEM.CastLong(Teil.m_Textkz) == 2)
            {
                return BSH.LoadTextBlob(13, Teil.m_Lkz, Teil.m_Artnr);
            }

            if (Teil.m_Textnr == "")
            {
                return "";
            }

            if (Teil.m_Lkztextnr != "")
            {
                return BSH.LoadTextBlob(11, Teil.m_Lkztextnr, Teil.m_Textnr);
            }

            return BSH.LoadTextBlob(11, Teil.m_Lkz, Teil.m_Textnr);
        }

        public string GetLangTextEx()
        {
            // An empty or null long text falls back to the short text.
            string bsRet = GetLangText();
            if (!string.IsNullOrEmpty(bsRet)) return bsRet;
            return GetKurzText();
        }

        public string GetKurzText()
        {
            string bsNL = "\r\n";
            string bsRet = "";

            // Null and empty lines are both skipped, and each line that is kept ends in CR LF.
            if (!string.IsNullOrEmpty(Teil.m_Bez1))
            {
                bsRet = bsRet + Teil.m_Bez1 + bsNL;
            }
            if (!string.IsNullOrEmpty(Teil.m_Bez2))
            {
                bsRet = bsRet + Teil.m_Bez2 + bsNL;
            }

            return bsRet;
        }

        public string GetDimensionsText()
        {
            return BSH.LoadTextBlob(90, Teil.m_Lkz, Teil.m_Artnr);
        }

        public string GetDimensionsTextEx()
        {
            // If no dimension blob exists, m_Merkmal with CR LF is used, else an empty string.
            string bsRet = GetDimensionsText();
            if (!string.IsNullOrEmpty(bsRet)) return bsRet;
            if (!string.IsNullOrEmpty(Teil.m_Merkmal))
            {
                return Teil.m_Merkmal + "\r\n";
            }
            return "";
        }

        public double GetVk2()
        {
            // Example: m_Vkm2 12 with m_Gebinde 1 and m_Pe 2 gives 12/10 = 1.2; with m_Vkl2 3 the
            // kind "A" returns 1.2, "L" returns 3, and any other kind returns 4.2.
            double vk2 = Teil.m_Vkm2 / CalcPreisEinheit();
            double vk2l = Teil.m_Vkl2;

            switch (CVbsBase.UCase(Teil.m_Kzpos))
            {
                case "A":
                    return SYSTEM.Round(vk2, 2);
                case "L":
                    return SYSTEM.Round(vk2l, 2);
                default:
                    return SYSTEM.Round(vk2 + vk2l, 2);
            }
        }

        public double GetVk2Lohn()
        {
            // The comparison is made on the UCase form, so "a" counts the same as "A".
            if (CVbsBase.UCase(Teil.m_Kzpos) == "A")
            {
                return 0.0;
            }

            return Teil.m_Vkl2;
        }

        public double CalcEkLohn()
        {
            double anr_zeit = Teil.m_Zeit;
            double anr_eklohnh = Teil.m_Eklohnh;

            if (anr_zeit == 0)
            {
                return 0.0;
            }

            // A rate of zero or below is replaced by option 7006 times 60. Example: m_Zeit 30 with
            // rate 48 gives round(30*48/60, 2) = 24.
            if (anr_eklohnh <= 0)
            {
                anr_eklohnh = 60 * BSH.GetFs99OptDouble(7006);
            }

            return SYSTEM.Round(anr_zeit * anr_eklohnh / 60, 2);
        }

        public double CalcPreisEinheit()
        {
            double g_gebinde = Teil.m_Gebinde;

            // A package size of zero or below is taken as 1 before scaling.
            if (g_gebinde <= 0)
            {
                g_gebinde = 1;
            }

            switch (SYSTEM.CastLong(Teil.m_Pe))
            {
                case 2:
                    g_gebinde = g_gebinde * 10;
                    break;
                case 3:
                    g_gebinde = g_gebinde * 100;
                    break;
                case 4:
                    g_gebinde = g_gebinde * 1000;
                    break;
                case 5:
                    g_gebinde = g_gebinde * 10000;
                    break;
                case 0:
                case 1:
                    break;
                // Other codes are looked up as two-digit strings in the records from
                // Create_Preiseinheiten; when no record is found the size stays unscaled.
                default:
                    {
                        craftsMgt.Database.IPreiseinheiten recSem54 = Create_Preiseinheiten();
                        if (((saRecordLib.IsaRecord)recSem54).FindFirst(SYSTEM.FormatLong(((saRecordLib.IsaRecord)Teil).Get("Pe"), 2), 2))
                        {
                            g_gebinde = g_gebinde * recSem54.m_Faktor;
                        }
                        break;
                    }
            }

            // A lookup factor of zero or below could make the size non-positive, so 1 is returned
            // in that case to keep divisions valid.
            if (g_gebinde <= 0.0)
            {
                return 1;
            }

            return g_gebinde;
        }

        public int CalcPeUGL()
        {
            // Matches the formatted value as a string with a comma and three decimals, so only
            // exact sizes of 10, 100, 1000 or 10000 map to 1–4; for example 50 gives "50,000" and
            // so 0.
            switch (CVbsBase.LTrim(SYSTEM.FormatDouble(CalcPreisEinheit(), 12, 3)))
            {
                case "10,000":
                    return 1;
                case "100,000":
                    return 2;
                case "1000,000":
                    return 3;
                case "10000,000":
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Turns the code from CalcPeUGL back into its multiplier, with 1 for code 0.
        /// </summary>
        public int CalcPreisJeUGL()
        {
            switch (CalcPeUGL())
            {
                case 1:
                    return 10;
                case 2:
                    return 100;
                case 3:
                    return 1000;
                case 4:
                    return 10000;
                default:
                    return 1;
            }
        }

        public double CalcBruttoUGL()
        {
            // Example: m_Bruttoek 20 with a size of 100 gives 20*100/100 = 20; with a size of 50
            // the multiplier is 1, giving 20/50 = 0.4.
            return Teil.m_Bruttoek * CalcPreisJeUGL() / CalcPreisEinheit();
        }

        /// <summary>
        /// Without the filter, the plain key is tried on keys 0–5 first, then cLkz plus the key on
        /// keys 0, 2 and 3. Each attempt sets CurrentKey, so the last key tried stays active.
        /// </summary>
        public bool FindByKey(string cKeyVal, string cLkz, bool bLkzFilter)
        {
            int nLen = cKeyVal.Length;

            if (bLkzFilter == false)
            {
                for (int nJ = 0; nJ <= 5; nJ++)
                {
                    ((saRecordLib.IsaRecord)Teil).CurrentKey = nJ;
                    if (((saRecordLib.IsaRecord)Teil).FindFirst(cKeyVal, nLen)) return true;
                }
                for (int nJ = 0; nJ <= 3; nJ++)
                {
                    if (nJ != 1)
                    {
                        ((saRecordLib.IsaRecord)Teil).CurrentKey = nJ;
                        if (((saRecordLib.IsaRecord)Teil).FindFirst(cLkz + cKeyVal, 2 + nLen)) return true;
                    }
                }
                return false;
            }

            // With the filter, the plain key is tried only when its first two characters match
            // cLkz in KeyStr form; key 1 is skipped in all filtered searches.
            if (nLen >= 2 && CVbsBase.KeyStr(cKeyVal, 2) == CVbsBase.KeyStr(cLkz, 2))
            {
                for (int nJ = 0; nJ <= 3; nJ++)
                {
                    if (nJ != 1)
                    {
                        ((saRecordLib.IsaRecord)Teil).CurrentKey = nJ;
                        if (((saRecordLib.IsaRecord)Teil).FindFirst(cKeyVal, nLen)) return true;
                    }
                }
            }

            // The prefixed search always runs last, whether or not the first two characters
            // matched.
            for (int nJ = 0; nJ <= 3; nJ++)
            {
                if (nJ != 1)
                {
                    ((saRecordLib.IsaRecord)Teil).CurrentKey = nJ;
                    if (((saRecordLib.IsaRecord)Teil).FindFirst(cLkz + cKeyVal, 2 + nLen)) return true;
                }
            }
            return false;
        }
    }
}
