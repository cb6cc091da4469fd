/*
 * Builds and stores the display text and measurement text of a document position, caching each by
 * the position's reference key so repeated reads of the same position skip reloading. Reading and
 * writing are routed by the module's m_DRKTEXT setting. Reads combine the short-text fields
 * m_Ktxt1 to m_Ktxt3 with long texts from BSH.LoadBelegText; writes split the text back into those
 * fields and BSH.SaveBelegText. Public methods wrap the inner record of a raw record object in
 * CBelPos and pass it to a private counterpart. The measurement text lists every measurement
 * linked to a position, with its header, lines and quantities, plus a total when more than one
 * line carries a quantity.
 */
namespace dalririo.translated.TmpBelMain_classes
{
    public class PosTextCache : craftsBase.Modules.CVbsClass
    {
        private TmpBelMain __m_DalriRio;
        /// <summary>
        /// Key of the position whose text m_Text holds; GetPosTextO reloads only when a position's
        /// m_RefKey differs from it.
        /// </summary>
        public string m_TextRef { get; set; }
        public craftsMgt.craftsMgtTextML m_Text { get; set; }
        /// <summary>
        /// Key of the position whose measurement text m_Mass holds, checked the same way by
        /// GetAufmassText.
        /// </summary>
        public string m_MassRef { get; set; }
        public craftsMgt.craftsMgtTextML m_Mass { get; set; }
        public PosTextCache(TmpBelMain x_Module) : base(x_Module.BSH)
        {
            __m_DalriRio = x_Module;
            Class_Initialize();
        }

        ~PosTextCache()
        {
            Class_Terminate();
            __m_DalriRio = null;
        }

        private void Class_Initialize()
        {
            // Six spaces rather than empty, so the first request loads text for any position whose
            // m_RefKey differs from six spaces, including an empty key.
            m_TextRef = "      ";
            m_Text = Create_TextML();
            m_Mass = Create_TextML();
        }

        private void Class_Terminate()
        {
            m_Text = null;
            m_Mass = null;
        }

        /// <summary>
        /// Emptying the key makes the next GetPosTextO reload, except for a position whose m_RefKey
        /// is itself empty.
        /// </summary>
        public void ClearPosTextCache()
        {
            m_TextRef = "";
            m_Text.Text = "";
        }

        /// <summary>
        /// Same effect for the measurement cache: the next GetAufmassText rebuilds unless the
        /// position key is empty.
        /// </summary>
        public void ClearPosMassCache()
        {
            m_MassRef = "";
            m_Mass.Text = "";
        }

        public string GetPosText(object rPos)
        {
            // A null rPos is passed on as null; any other value is cast to IsaRecord and its inner
            // record wrapped in a new CBelPos.
            return private_GetPosText(rPos != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord) : null);
        }

        private string private_GetPosText(craftsMgt.Database.IBelPos rPos)
        {
            return GetPosTextO(rPos).Text;
        }

        public craftsMgt.craftsMgtTextML GetPosTextO(object rPos)
        {
            return private_GetPosTextO(rPos != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord) : null);
        }

        /// <summary>
        /// Returns the shared m_Text object, not a copy, so a later load for another position
        /// changes what an earlier caller holds.
        /// </summary>
        private craftsMgt.craftsMgtTextML private_GetPosTextO(craftsMgt.Database.IBelPos rPos)
        {
            if (m_TextRef != rPos.m_RefKey)
            {
                m_TextRef = rPos.m_RefKey;
                m_Text.Text = GetPosTextX(rPos);
            }

            return m_Text;
        }

        public bool SetPosText(object rPos, string cText)
        {
            return private_SetPosText(rPos != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord) : null, cText);
        }

        /// <summary>
        /// Writes a position's text, keeps the cache in step and refreshes the preview when the
        /// number of lines changes.
        /// </summary>
        private bool private_SetPosText(craftsMgt.Database.IBelPos rPos, string cText)
        {
            bool bRet = false;
            int lMemLines = 0;

            // Loading first makes m_Text hold the stored text, so its line count can be compared
            // with the new text's.
            GetPosText(rPos);
            // The preview flag is read before the write; only if it was set is the preview
            // rearranged afterwards.
            bRet = __m_DalriRio.bPreviewOK;
            lMemLines = m_Text.LineCount;
            // The cache takes the new text before it is stored, so the next read of this position
            // returns cText without reloading.
            m_TextRef = rPos.m_RefKey;
            m_Text.Text = cText;
            var argrPos = rPos;
            bool ret = SetPosTextX(argrPos, cText);
            // Example: a stored text of 3 lines replaced by one of 4 invalidates the preview
            // references; a new text of 3 lines leaves the preview alone. The store result is
            // returned either way.
            if (m_Text.LineCount != lMemLines)
            {
                __m_DalriRio.InvalidatePreviewRefs(rPos);
                if (bRet)
                {
                    __m_DalriRio.PreviewArrange(rPos, bRet);
                }
            }

            return ret;
        }

        /// <summary>
        /// Picks how a text is stored: a BSA_LVROOT record always becomes long text of kind 0 with
        /// KzDrk1 set to 1, whatever m_DRKTEXT says; other records are handled by the m_DRKTEXT
        /// switch.
        /// </summary>
        private bool SetPosTextX(craftsMgt.Database.IBelPos rPos, string cText)
        {
            bool bRet = false;

            if (rPos.m_SatzArt == BSA_LVROOT)
            {
                bRet = SetPosLangText(rPos, cText, 0, false, false);
                rPos.o_KzDrk1 = (object)(1);
                rPos.o_Saved = (object)(false);
                ((saRecordLib.IsaRecord)rPos).Update();
                return bRet;
            }

            // Cases 1 and 4 store alike: short-text fields for records other than BSA_TEXT, long
            // text of kind 0 for BSA_TEXT. Cases 2 and 3 store long text of kind 0 and 1, cases 5
            // and 6 the extended form with kind 0 and 1, and any other value goes to SetPosTextV.
            switch (__m_DalriRio.mVorlauf.m_DRKTEXT)
            {
                case 1:
                    if (rPos.m_SatzArt != BSA_TEXT)
                    {
                        bRet = SetPosKurzText(rPos, cText, false);
                    }
                    else
                    {
                        bRet = SetPosLangText(rPos, cText, 0, false, false);
                    }

                    break;

                case 2:
                    bRet = SetPosLangText(rPos, cText, 0, false, false);
                    break;

                case 3:
                    bRet = SetPosLangText(rPos, cText, 1, false, false);
                    break;

                case 4:
                    if (rPos.m_SatzArt != BSA_TEXT)
                    {
                        bRet = SetPosKurzText(rPos, cText, false);
                    }
                    else
                    {
                        bRet = SetPosLangText(rPos, cText, 0, false, false);
                    }

                    break;

                case 5:
                    bRet = SetPosLangTextErw(rPos, cText, 0);
                    break;

                case 6:
                    bRet = SetPosLangTextErw(rPos, cText, 1);
                    break;

                default:
                    bRet = SetPosTextV(rPos, cText);
                    break;
            }

            return bRet;
        }

        /// <summary>
        /// Splits cText into lines and puts the first three into m_Ktxt1 to m_Ktxt3, then updates
        /// the record; it returns true in every case.
        /// </summary>
        private bool SetPosKurzText(craftsMgt.Database.IBelPos rPos, string cText, bool bKtxt3TM)
        {
            int lMemLines = 0;
            craftsMgt.craftsMgtTextML txtPosBack = (craftsMgt.craftsMgtTextML)(Create_TextML());
            txtPosBack.Text = cText;
            lMemLines = txtPosBack.LineCount;
            rPos.o_Ktxt1 = (object)(txtPosBack.Line(0));
            rPos.o_Ktxt2 = (object)(txtPosBack.Line(1));
            rPos.o_Ktxt3 = (object)(txtPosBack.Line(2));
            // With bKtxt3TM and more than two lines, the third field takes the last line instead.
            // If m_Ktxt3 then reads empty and there are more than three lines, it takes the one
            // before. For example, with 5 lines it takes line index 4, or index 3 in that case.
            // Text of kind 2 is then saved empty.
            if (bKtxt3TM && lMemLines > 2)
            {
                rPos.o_Ktxt3 = (object)(txtPosBack.Line(lMemLines - 1));
                if (rPos.m_Ktxt3 == "" && lMemLines > 3)
                {
                    rPos.o_Ktxt3 = (object)(txtPosBack.Line(lMemLines - 2));
                }

                BSH.SaveBelegText(2, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey, "");
            }

            rPos.o_Saved = (object)(false);
            ((saRecordLib.IsaRecord)rPos).Update();
            return true;
        }

        /// <summary>
        /// Stores cText as long text of kind lArt. A failed save returns false before the record is
        /// touched.
        /// </summary>
        private bool SetPosLangText(craftsMgt.Database.IBelPos rPos, string cText, int lArt, bool bKtxt, bool bKtxt3)
        {
            craftsMgt.craftsMgtTextML txtPosBack = null;

            if (BSH.SaveBelegText(lArt, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey, cText) == false)
            {
                return false;
            }

            // With bKtxt the short fields are rewritten from cText. Without it, only an empty
            // m_Ktxt1 is filled with the first line, so an existing short text stays as it is.
            if (bKtxt)
            {
                SetPosKurzText(rPos, cText, bKtxt3);
            }
            else
            {
                if (rPos.m_Ktxt1 == "")
                {
                    txtPosBack = (craftsMgt.craftsMgtTextML)(Create_TextML());
                    txtPosBack.Text = cText;
                    rPos.o_Ktxt1 = (object)(txtPosBack.Line(0));
                    rPos.o_Saved = (object)(false);
                    ((saRecordLib.IsaRecord)rPos).Update();
                }
            }

            return true;
        }

        /// <summary>
        /// Puts the first two lines into m_Ktxt1 and m_Ktxt2, empties m_Ktxt3 and sets KzDrk1 to 1.
        /// The record is updated before the full text is saved as kind lArt and kind 2 is saved
        /// empty; it returns true whatever the saves report.
        /// </summary>
        private bool SetPosLangTextErw(craftsMgt.Database.IBelPos rPos, string cText, int lArt)
        {
            craftsMgt.craftsMgtTextML txtPosBack = (craftsMgt.craftsMgtTextML)(Create_TextML());
            txtPosBack.Text = cText;
            rPos.o_Ktxt1 = (object)(txtPosBack.Line(0));
            rPos.o_Ktxt2 = (object)(txtPosBack.Line(1));
            rPos.o_Ktxt3 = (object)("");
            rPos.o_KzDrk1 = (object)(1);
            rPos.o_Saved = (object)(false);
            ((saRecordLib.IsaRecord)rPos).Update();
            BSH.SaveBelegText(lArt, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey, txtPosBack.Text);
            BSH.SaveBelegText(2, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey, "");
            return true;
        }

        /// <summary>
        /// Stores cText under the kind given by the record's m_KzDrk2 and only on success copies
        /// lines into the short fields and updates the record; a failed save returns false and
        /// leaves the record unchanged.
        /// </summary>
        private bool SetPosTextV(craftsMgt.Database.IBelPos rPos, string cText)
        {
            bool bRet = false;
            int lMemLines = 0;
            craftsMgt.craftsMgtTextML txtPosBack = (craftsMgt.craftsMgtTextML)(Create_TextML());
            if (BSH.SaveBelegText(rPos.m_KzDrk2, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey, cText) == true)
            {
                txtPosBack.Text = cText;
                lMemLines = txtPosBack.LineCount;
                rPos.o_Ktxt1 = (object)(txtPosBack.Line(0));
                rPos.o_Ktxt2 = (object)(txtPosBack.Line(1));
                rPos.o_Ktxt3 = (object)("");
                if (lMemLines > 2)
                {
                    rPos.o_Ktxt3 = (object)(txtPosBack.Line(lMemLines - 1));
                    if (rPos.m_Ktxt3 == "" && lMemLines > 3)
                    {
                        rPos.o_Ktxt3 = (object)(txtPosBack.Line(lMemLines - 2));
                    }
                }

                rPos.o_KzDrk1 = (object)(1);
                rPos.o_Saved = (object)(false);
                ((saRecordLib.IsaRecord)rPos).Update();
                bRet = true;
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Wraps both records the same way as the other public methods; recStamm becomes a
        /// CLangtexte.
        /// </summary>
        public bool SetLangText(object rPos, object recStamm)
        {
            return private_SetLangText(rPos != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord) : null, recStamm != null ? new craftsMgt.Database.CLangtexte(((saRecordLib.IsaRecord)recStamm).innerRecord) : null);
        }

        /// <summary>
        /// Copies a master text into the position. A BSA_TEXT position with KzDrk1 equal to 1 then
        /// gets the first line of its rebuilt display text as m_Ktxt1.
        /// </summary>
        private bool private_SetLangText(craftsMgt.Database.IBelPos rPos, craftsMgt.Database.ILangtexte recStamm)
        {
            craftsMgt.craftsMgtTextML local_txtPosBack = default;
            bool bRet = false;
            bRet = SetLangTextClassic(rPos, recStamm);
            if (rPos.m_SatzArt == BSA_TEXT && rPos.m_KzDrk1 == 1)
            {
                // SetLangTextClassic has just cleared the text cache, so this call reloads the
                // text it stored.
                local_txtPosBack = GetPosTextO(rPos);
                rPos.o_Ktxt1 = (object)(local_txtPosBack.Line(0));
                rPos.o_Saved = (object)(false);
                ((saRecordLib.IsaRecord)rPos).Update();
            }

            return bRet;
        }

        /// <summary>
        /// Links the position to the master text and copies the master's blobs into the position's
        /// long texts of kind 0 and 1; it returns true in every case.
        /// </summary>
        private bool SetLangTextClassic(craftsMgt.Database.IBelPos rPos, craftsMgt.Database.ILangtexte recStamm)
        {
            int lTextArt = 0;
            string cText = "";
            lTextArt = SYSTEM.CastLong(recStamm.m_Art);
            ClearPosTextCache();
            // BSA_TEXT and BSA_LVROOT records store the master number alone; other records prefix
            // it with m_Lkz run through KeyStr to length 2.
            if (rPos.m_SatzArt == BSA_TEXT || rPos.m_SatzArt == BSA_LVROOT)
            {
                rPos.o_TxtNr = (object)(recStamm.m_Nr);
            }
            else
            {
                rPos.o_TxtNr = (object)(KeyStr(recStamm.m_Lkz, 2) + recStamm.m_Nr);
            }

            rPos.o_Saved = (object)(false);
            ((saRecordLib.IsaRecord)rPos).Update();
            // The blob of the master's own m_Art becomes long text of kind 0.
            cText = BSH.LoadTextBlob(lTextArt, recStamm.m_Lkz, recStamm.m_Nr);
            BSH.SaveBelegText(0, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey, cText);
            // Only master kinds 11 and 31 have a second blob, read from kinds 12 and 32. For any
            // other kind, long text of kind 1 is saved empty, so no earlier kind 1 text stays
            // behind.
            switch (lTextArt)
            {
                case 11:
                    {
                        cText = BSH.LoadTextBlob(12, recStamm.m_Lkz, recStamm.m_Nr);
                        break;
                    }

                case 31:
                    {
                        cText = BSH.LoadTextBlob(32, recStamm.m_Lkz, recStamm.m_Nr);
                        break;
                    }

                default:
                    {
                        cText = "";
                        break;
                    }
            }

            BSH.SaveBelegText(1, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey, cText);
            return true;
        }

        /// <summary>
        /// Builds the display text from m_KzDrk1. Each short field added is followed by CR LF.
        /// m_Ktxt1 is added even when empty, so the text then starts with a blank line. A value
        /// outside 0 to 9 yields an empty string.
        /// </summary>
        private string GetPosTextV(craftsMgt.Database.IBelPos rPos)
        {
            string cText = "";
            string cCrLf = "";
            cCrLf = CHR(13) + CHR(10);
            cText = "";
            switch (rPos.m_KzDrk1)
            {
                // 0 gives m_Ktxt1 plus a non-empty m_Ktxt2; 1 gives the long text, or all
                // non-empty short fields when the long text is empty.
                case 0:
                    cText = rPos.m_Ktxt1 + cCrLf;
                    if (rPos.m_Ktxt2 != "")
                    {
                        cText = cText + rPos.m_Ktxt2 + cCrLf;
                    }

                    break;

                case 1:
                    cText = GetLangTextVK(rPos, true);
                    break;

                // 2 gives m_Ktxt1 followed by long text of kind 2; 3 gives the long text, or
                // m_Ktxt1 and m_Ktxt2 if empty, followed by kind 2.
                case 2:
                    cText = rPos.m_Ktxt1 + cCrLf + BSH.LoadBelegText(2, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey);
                    break;

                case 3:
                    cText = GetLangTextVK(rPos, false) + BSH.LoadBelegText(2, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey);
                    break;

                // 4 and 5 put a non-empty m_Ktxt3 under m_Ktxt1; 4 then adds the long text, 5 adds
                // text of kind 2.
                case 4:
                    cText = rPos.m_Ktxt1 + cCrLf;
                    if (rPos.m_Ktxt3 != "")
                    {
                        cText = cText + rPos.m_Ktxt3 + cCrLf;
                    }

                    cText = cText + GetLangTextV(rPos);
                    break;

                case 5:
                    cText = rPos.m_Ktxt1 + cCrLf;
                    if (rPos.m_Ktxt3 != "")
                    {
                        cText = cText + rPos.m_Ktxt3 + cCrLf;
                    }

                    cText = cText + BSH.LoadBelegText(2, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey);
                    break;

                // 6 gives all non-empty short fields, then the long text, then kind 2; 7 gives the
                // short fields only.
                case 6:
                    cText = rPos.m_Ktxt1 + cCrLf;
                    if (rPos.m_Ktxt2 != "")
                    {
                        cText = cText + rPos.m_Ktxt2 + cCrLf;
                    }

                    if (rPos.m_Ktxt3 != "")
                    {
                        cText = cText + rPos.m_Ktxt3 + cCrLf;
                    }

                    cText = cText + GetLangTextV(rPos);
                    cText = cText + BSH.LoadBelegText(2, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey);
                    break;

                case 7:
                    cText = rPos.m_Ktxt1 + cCrLf;
                    if (rPos.m_Ktxt2 != "")
                    {
                        cText = cText + rPos.m_Ktxt2 + cCrLf;
                    }

                    if (rPos.m_Ktxt3 != "")
                    {
                        cText = cText + rPos.m_Ktxt3 + cCrLf;
                    }

                    break;

                // 8 puts the long text between m_Ktxt2 and m_Ktxt3; 9 gives the long text with
                // m_Ktxt1 and m_Ktxt2 as fallback, followed by a non-empty m_Ktxt3.
                case 8:
                    cText = rPos.m_Ktxt1 + cCrLf;
                    if (rPos.m_Ktxt2 != "")
                    {
                        cText = cText + rPos.m_Ktxt2 + cCrLf;
                    }

                    cText = cText + GetLangTextV(rPos);
                    if (rPos.m_Ktxt3 != "")
                    {
                        cText = cText + rPos.m_Ktxt3 + cCrLf;
                    }

                    break;

                case 9:
                    cText = GetLangTextVK(rPos, false);
                    if (rPos.m_Ktxt3 != "")
                    {
                        cText = cText + rPos.m_Ktxt3 + cCrLf;
                    }

                    break;
            }

            return cText;
        }

        /// <summary>
        /// Builds the text GetPosTextO caches, by m_DRKTEXT; any value outside 1 to 6 defers to the
        /// record's own m_KzDrk1 through GetPosTextV.
        /// </summary>
        private string GetPosTextX(craftsMgt.Database.IBelPos rPos)
        {
            string cText = "";
            switch (__m_DalriRio.mVorlauf.m_DRKTEXT)
            {
                // Case 1 shows all non-empty short fields for ordinary records and long text of
                // kind 0 for BSA_TEXT and BSA_LVROOT records; case 2 always uses kind 0.
                case 1:
                    if (rPos.m_SatzArt != BSA_TEXT && rPos.m_SatzArt != BSA_LVROOT)
                    {
                        cText = GetPosKurzText(rPos, true);
                    }
                    else
                    {
                        cText = GetPosLangText(rPos, 0, true, true);
                    }

                    break;

                case 2:
                    cText = GetPosLangText(rPos, 0, true, true);
                    break;

                // Case 3 reads kind 1 first, except for BSA_LVROOT, which uses kind 0. Each of
                // these long-text reads falls back to the other kind and then to the short fields.
                case 3:
                    if (rPos.m_SatzArt != BSA_LVROOT)
                    {
                        cText = GetPosLangText(rPos, 1, true, true);
                    }
                    else
                    {
                        cText = GetPosLangText(rPos, 0, true, true);
                    }

                    break;

                // Case 4 is case 1 except that an ordinary record with no short text shows its
                // long text.
                case 4:
                    if (rPos.m_SatzArt != BSA_TEXT && rPos.m_SatzArt != BSA_LVROOT)
                    {
                        cText = GetPosKurzTextEx(rPos, true);
                    }
                    else
                    {
                        cText = GetPosLangText(rPos, 0, true, true);
                    }

                    break;

                // Cases 5 and 6 use the extended form with kind 0 or 1; BSA_LVROOT records use
                // plain long text of kind 0 instead.
                case 5:
                    if (rPos.m_SatzArt != BSA_LVROOT)
                    {
                        cText = GetPosLangTextErw(rPos, 0);
                    }
                    else
                    {
                        cText = GetPosLangText(rPos, 0, true, true);
                    }

                    break;

                case 6:
                    if (rPos.m_SatzArt != BSA_LVROOT)
                    {
                        cText = GetPosLangTextErw(rPos, 1);
                    }
                    else
                    {
                        cText = GetPosLangText(rPos, 0, true, true);
                    }
                    break;

                default:
                    cText = GetPosTextV(rPos);
                    break;
            }

            return cText;
        }

        /// <summary>
        /// The long-text fallback runs with fKtxt false, because the short fields are already known
        /// to be empty.
        /// </summary>
        private string GetPosKurzTextEx(craftsMgt.Database.IBelPos rPos, bool fKtxt3)
        {
            string sRet = "";
            sRet = GetPosKurzText(rPos, fKtxt3);
            if ((sRet == "") == true)
            {
                sRet = GetPosLangText(rPos, 0, false, false);
            }

            return sRet;
        }

        /// <summary>
        /// Joins the non-empty short fields, each ending in CR LF; m_Ktxt3 counts only with fKtxt3.
        /// All fields empty gives "".
        /// </summary>
        private string GetPosKurzText(craftsMgt.Database.IBelPos rPos, bool fKtxt3)
        {
            string cText = "";
            string cCrLf = "";
            cCrLf = CHR(13) + CHR(10);
            cText = "";
            if (rPos.m_Ktxt1 != "")
            {
                cText = cText + rPos.m_Ktxt1 + cCrLf;
            }

            if (rPos.m_Ktxt2 != "")
            {
                cText = cText + rPos.m_Ktxt2 + cCrLf;
            }

            if (rPos.m_Ktxt3 != "" & fKtxt3)
            {
                cText = cText + rPos.m_Ktxt3 + cCrLf;
            }

            return cText;
        }

        /// <summary>
        /// Tries long text of kind nArt, then the other of kinds 0 and 1; any nArt other than 0
        /// falls back to kind 0. Example: nArt 1 with no kind 1 text returns kind 0. If both are
        /// empty and fKtxt is set, the short fields are returned.
        /// </summary>
        private string GetPosLangText(craftsMgt.Database.IBelPos rPos, int nArt, bool fKtxt, bool fKtxt3)
        {
            string cText = "";
            cText = BSH.LoadBelegText(nArt, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey);
            if (cText == "")
            {
                if (nArt == 0)
                {
                    cText = BSH.LoadBelegText(1, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey);
                }
                else
                {
                    cText = BSH.LoadBelegText(0, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey);
                }
            }

            if (cText == "" & fKtxt)
            {
                cText = GetPosKurzText(rPos, fKtxt3);
            }

            return cText;
        }

        /// <summary>
        /// Returns the long text, falling back to the short fields without m_Ktxt3, followed by
        /// text of kind 2. When kind 2 is empty, a non-empty m_Ktxt3 plus CR LF is used instead.
        /// </summary>
        private string GetPosLangTextErw(craftsMgt.Database.IBelPos rPos, int lArt)
        {
            string cText = "";
            string cText2 = "";
            cText = GetPosLangText(rPos, lArt, true, false);
            cText2 = BSH.LoadBelegText(2, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey);
            if (cText2 == "" && rPos.m_Ktxt3 != "")
            {
                cText2 = rPos.m_Ktxt3 + CHR(13) + CHR(10);
            }

            return cText + cText2;
        }

        /// <summary>
        /// m_KzDrk2 decides which long text is tried first: 0 tries kind 0 then 1; any other value
        /// tries kind 1 then 0.
        /// </summary>
        private string GetLangTextV(craftsMgt.Database.IBelPos rPos)
        {
            string r = "";
            if (rPos.m_KzDrk2 == 0)
            {
                r = BSH.LoadBelegText(0, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey);
                if (r == "")
                {
                    r = BSH.LoadBelegText(1, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey);
                }
            }
            else
            {
                r = BSH.LoadBelegText(1, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey);
                if (r == "")
                {
                    r = BSH.LoadBelegText(0, rPos.m_PrjNr, rPos.m_BelArt, rPos.m_BelNr, rPos.m_RefKey);
                }
            }

            return r;
        }

        /// <summary>
        /// Returns the long text from GetLangTextV or, if that is empty, the non-empty short fields
        /// as in GetPosKurzText.
        /// </summary>
        private string GetLangTextVK(craftsMgt.Database.IBelPos rPos, bool fKtxt3)
        {
            string r = "";
            string cCrLf = "";
            cCrLf = CHR(13) + CHR(10);
            r = GetLangTextV(rPos);
            if ((LEN(r) == 0) == true)
            {
                if (rPos.m_Ktxt1 != "")
                {
                    r = r + rPos.m_Ktxt1 + cCrLf;
                }

                if (rPos.m_Ktxt2 != "")
                {
                    r = r + rPos.m_Ktxt2 + cCrLf;
                }

                if (rPos.m_Ktxt3 != "" & fKtxt3)
                {
                    r = r + rPos.m_Ktxt3 + cCrLf;
                }
            }

            return r;
        }

        public craftsMgt.craftsMgtTextML GetAufmassText(object rPos)
        {
            return private_GetAufmassText(rPos != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord) : null);
        }

        /// <summary>
        /// Rebuilds m_Mass only when the position differs from the one last built; otherwise it
        /// returns the cached object.
        /// </summary>
        private craftsMgt.craftsMgtTextML private_GetAufmassText(craftsMgt.Database.IBelPos rPos)
        {
            if (m_MassRef != rPos.m_RefKey)
            {
                m_MassRef = rPos.m_RefKey;
                AufmassAufbereiten();
            }

            return m_Mass;
        }

        /// <summary>
        /// Rebuilds m_Mass for the position in m_MassRef from its measurement links, using fresh
        /// record handles on each call.
        /// </summary>
        private void AufmassAufbereiten()
        {
            int lLoopC = 0;
            int lMengenZeile = 0;
            int lKomma = 0;
            string cAmLin = "";
            string cMessage = "";
            string cMassen = "";
            string cTab = "";
            string cCrLf = "";
            double nAmSum = 0d;
            craftsMgt.Database.IBelMassPosRef R12 = null;
            craftsMgt.Database.IBelMassRef R13 = null;
            craftsMgt.Database.IBelBauabschnitte R16 = null;
            craftsMgt.Database.IBelAufmasse R22 = null;
            craftsMgt.craftsMgtTextML txtMass = null;
            R12 = Create_BelMassPosRef();
            R13 = Create_BelMassRef();
            R16 = Create_BelBauabschnitte();
            R22 = Create_BelAufmasse();
            txtMass = Create_TextML();

            // Quantities use m_NkMengen decimal places when it is positive, otherwise 3.
            lKomma = IIF(__m_DalriRio.mVorlaufEx.m_NkMengen > 0, __m_DalriRio.mVorlaufEx.m_NkMengen, 3);
            lMengenZeile = 0;
            nAmSum = 0d;
            cTab = CHR(9);
            cCrLf = CHR(13) + CHR(10);
            // The text is emptied first because every line below is appended to it.
            m_Mass.Text = "";
            ((saRecordLib.IsaRecord)R12).CurrentKey = 2;
            ((saRecordLib.IsaRecord)R12).FindFirst(__m_DalriRio.mBelegKey + m_MassRef, 24);
            // Walks the links for this position from the first match while they belong to the
            // current document. For each link it looks up the measurement record, the record for
            // its four-digit number and the section by m_BaRef.
            while (__m_DalriRio.GehoertZuBeleg(R12) && R12.m_PosRefKey == m_MassRef)
            {
                ((saRecordLib.IsaRecord)R13).FindFirst(__m_DalriRio.mBelegKey + R12.m_AmRefKey, 24);
                ((saRecordLib.IsaRecord)R22).FindFirst(__m_DalriRio.mBelegKey + SYSTEM.FormatLong(R13.m_AmNr, 4), 22);
                ((saRecordLib.IsaRecord)R16).FindFirst(__m_DalriRio.mBelegKey + KeyStr(R12.m_BaRef, 20), 38);
                // The measurement's lines are read as text kind 9 under the link's m_AmRefKey.
                txtMass.Text = BSH.LoadBelegText(9, R12.m_PrjNr, R12.m_BelArt, R12.m_BelNr, R12.m_AmRefKey);
                // The total counts every linked measurement's value, even one whose lines carry no
                // quantity.
                nAmSum = nAmSum + R13.m_Wert;
                cAmLin = "";
                // Header for the measurement: its number, then sheet, column and section name when
                // present, each with a trailing space.
                cAmLin = cAmLin + "Nr. " + LTrim(SYSTEM.FormatLong(R13.m_AmNr, 4)) + " ";
                if (R13.m_Blatt != "")
                {
                    cAmLin = cAmLin + "Bl. " + LTrim(R13.m_Blatt) + " ";
                }

                if (R13.m_Spalte != "")
                {
                    cAmLin = cAmLin + "Sp. " + LTrim(R13.m_Spalte) + " ";
                }

                if (R16.m_Bez1 != "")
                {
                    cAmLin = cAmLin + "BA " + R16.m_Bez1 + " ";
                }

                // The header is dated by the measurement record when its date differs from
                // "00.00.0000", else by the link's date, else left undated.
                if (R22.m_Datum != "00.00.0000")
                {
                    m_Mass.Text = m_Mass.Text + R22.m_Datum + cTab + cAmLin + cTab + cCrLf;
                }
                else if (R12.m_Datum != "00.00.0000")
                {
                    m_Mass.Text = m_Mass.Text + R12.m_Datum + cTab + cAmLin + cTab + cCrLf;
                }
                else
                {
                    m_Mass.Text = m_Mass.Text + cTab + cAmLin + cTab + cCrLf;
                }

                // Lines are right-trimmed. Empty lines and lines starting with "#" are dropped,
                // and every other line is written tab-separated after the header.
                for (lLoopC = 1; lLoopC <= txtMass.LineCount; lLoopC++)
                {
                    cMessage = RTrim(txtMass.Line(lLoopC - 1));
                    if (Len(cMessage) > 0 && SubStr(cMessage, 1, 1) != "#")
                    {
                        // A line ending in "=" gets its computed value, formatted with lKomma
                        // decimals and with leading spaces removed, and is counted as a quantity
                        // line; other lines get an empty quantity column.
                        if (SubStr(cMessage, Len(cMessage), 1) == "=")
                        {
                            cMassen = LTrim(SYSTEM.FormatDouble(txtMass.ValueOfLine(lLoopC - 1), 12, lKomma));
                            lMengenZeile = lMengenZeile + 1;
                        }
                        else
                        {
                            cMassen = "";
                        }

                        m_Mass.Text = m_Mass.Text + cTab + cMessage + cTab + cMassen + cCrLf;
                    }
                }
                ((saRecordLib.IsaRecord)R12).GoNext();
            }

            // The total is written only when more than one quantity line was found across all
            // measurements. Two measurements with one "=" line each give a "\-" marker line and
            // the sum; a single such line gives none.
            if (lMengenZeile > 1)
            {
                m_Mass.Text = m_Mass.Text + cTab + cTab + "\\-" + cCrLf;
                m_Mass.Text = m_Mass.Text + cTab + cTab + LTrim(SYSTEM.FormatDouble(nAmSum, 12, lKomma)) + cCrLf;
            }
        }
    }
}
