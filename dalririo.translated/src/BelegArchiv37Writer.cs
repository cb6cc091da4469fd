/*
 * Archives copies of documents as history entries, each holding document data, a per-document
 * sequence number and the file content stored as a blob. The COM-visible entry points take untyped
 * objects, wrap them in CBelege and hand them to private workers: saved XML goes through
 * WriteBelegToHistory, and print files go through private_DruckInHistorySpeichern. OnInit has to
 * run first, because it loads the options behind the stamp check, the per-document entry limit and
 * the number of automatic entries that cleanup keeps. AutoCleanup thins out one document's
 * automatic entries while keeping key ones, then renumbers what remains from 1. Each writer raises
 * WaitCount on entry and lowers it again on every return path.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using saRecordLib;
using saPdfLib;


namespace dalririo.translated
{
    /// <summary>
    /// COM clients reach this class only through IBelegArchiv37Writer, because
    /// ClassInterfaceType.None suppresses the generated class interface.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF8000129CA1")]
    public class BelegArchiv37Writer : CDalriRio, IBelegArchiv37Writer
    {
        public BelegArchiv37Writer(CVbsFormModule param_Form) : base(param_Form)
        {
        }

        /// <summary>
        /// Limit on sequence numbers per document; 0 or less turns off automatic cleanup in
        /// WriteBelegToHistory.
        /// </summary>
        public int m_MaxLfdNr { get; set; }
        /// <summary>
        /// Most automatic entries AutoCleanup keeps per document; OnInit derives it from
        /// m_MaxLfdNr.
        /// </summary>
        public int m_MaxAutoSave { get; set; }
        /// <summary>
        /// When true, a new entry is skipped if its file stamp equals the newest entry's, and
        /// cleanup drops consecutive duplicate stamps.
        /// </summary>
        public bool m_bCheckStamp { get; set; }

        // Main
        public override void DalriRioMain()
        {
        }

        // ThisObject
        private BelegArchiv37Writer ThisObject()
        {
            return this;
        }

        // OnInit
        public override void OnInit()
        {
            int lcheckstamp = 0;
            int lmaxlfdnr = 0;
            // The stamp check is on when this option is 0, as the comparison below shows.
            lcheckstamp = SYSTEM.CastLong(BSH.GetFs99OptLong((int)(CraftsBshOptions.CRAFTSOPT_BELEGVER_OPTS)));
            lmaxlfdnr = SYSTEM.CastLong(BSH.GetFs99OptLong((int)(CraftsBshOptions.CRAFTSOPT_BELHIS_MAXANZAHL)));
            m_bCheckStamp = lcheckstamp == 0;
            m_MaxLfdNr = lmaxlfdnr;
            // Integer division, then a floor of 8: a limit of 100 keeps 25, while a limit of 20
            // gives 5, which is raised to 8.
            m_MaxAutoSave = SYSTEM.CastLong(m_MaxLfdNr / 4);
            if (m_MaxAutoSave < 8)
            {
                m_MaxAutoSave = 8;
            }
        }

        // OnDestroy
        public override void OnDestroy()
        {
        }

        // OnBelegSaved
        public void OnBelegSaved(object oBeleg, string cXmlName)
        {
            // The cast throws if the caller passes something that is not an ITmpBelMain.
            private_OnBelegSaved((ITmpBelMain)oBeleg, cXmlName);
        }

        private void private_OnBelegSaved(ITmpBelMain oBeleg, string cXmlName)
        {
            // The document's own key is passed in, so WriteBelegToHistory does not rebuild it from
            // the fields.
            WriteBelegToHistory(new CBelege(oBeleg.IVorlauf), cXmlName, oBeleg.mBelegKey, GetXmlType(), "");
        }

        // BelegInHistorySpeichern
        public void BelegInHistorySpeichern(object oVorlauf, string bsReason)
        {
            // A null object is passed on as null; otherwise its inner record is wrapped.
            private_BelegInHistorySpeichern(oVorlauf != null ? new CBelege(((IsaRecord)oVorlauf).innerRecord) : null, bsReason);
        }

        private void private_BelegInHistorySpeichern(IBelege oVorlauf, string bsReason)
        {
            string cXmlName = "";
            // The document is exported to XML first; an empty name means nothing was exported, and
            // no entry is written.
            cXmlName = ((IBelegImpEx)new BelegImpEx(FormModule)).Export_XML2(((IsaRecord)oVorlauf).innerRecord, false);
            if (cXmlName != "")
            {
                WriteBelegToHistory(oVorlauf, cXmlName, "", GetXmlType(), bsReason);
            }
        }

        // BelegHistoryBereinigen
        public void BelegHistoryBereinigen(object oVorlauf, bool bAllTypes)
        {
            private_BelegHistoryBereinigen(oVorlauf != null ? new CBelege(((IsaRecord)oVorlauf).innerRecord) : null, bAllTypes);
        }

        private void private_BelegHistoryBereinigen(IBelege oVorlauf, bool bAllTypes)
        {
            string cKey = "";
            // The search key is built from project number, document type and document number, with
            // widths 8, 2 and 8 passed to KeyStr, the same layout the writers use.
            cKey = KeyStr(oVorlauf.m_PRJNR, 8) + KeyStr(oVorlauf.m_BELEGART, 2) + KeyStr(oVorlauf.m_BELEGNR, 8);
            AutoCleanup(oVorlauf, cKey, bAllTypes);
        }

        // WriteBelegToHistory
        private void WriteBelegToHistory(IBelege oVorlauf, string cXmlName, string cKeyParam, int nType, string cReasonParam)
        {
            IBelegArchiv recTmp;
            int n_LfdNr = 0;
            string c_FileStamp = "";
            bool f_Manuell = false;
            bool f_CheckStamp = false;
            string c_Key = "";
            string c_Reason = "";

            // Every return below must lower this counter again, or the count stays raised.
            ++WaitCount;

            recTmp = Create_BelegArchiv();

            c_Reason = cReasonParam;

            n_LfdNr = 1;
            c_FileStamp = CStr(SYSTEM.FileStamp(CStr(cXmlName)));
            // A non-empty reason marks the entry as manual. Manual entries skip the stamp check
            // and automatic cleanup, and cleanup never deletes them.
            f_Manuell = c_Reason != "";
            f_CheckStamp = (!f_Manuell) && m_bCheckStamp;
            c_Key = cKeyParam;
            if (c_Key == "")
            {
                c_Key = KeyStr(oVorlauf.m_PRJNR, 8) + KeyStr(oVorlauf.m_BELEGART, 2) + KeyStr(oVorlauf.m_BELEGNR, 8);
            }
            recTmp.CurrentKey = 0;
            // If entries already exist, the new one follows the newest; with no entries it starts
            // at 1.
            if (recTmp.FindLast(c_Key, Len(c_Key)))
            {
                if (f_CheckStamp)
                {
                    // Identical stamp on the newest entry: the file is unchanged, so no entry is
                    // written.
                    if (recTmp.m_FileStamp == c_FileStamp)
                    {
                        --WaitCount;
                        return;
                    }
                }
                n_LfdNr = recTmp.m_LfdNr + 1;
            }

            if (m_MaxLfdNr > 0)
            {
                // Example: with a limit of 20 and a newest number of 20, n_LfdNr is 21, so cleanup
                // runs. Because it renumbers from 1, the number is read again afterwards.
                if (n_LfdNr > m_MaxLfdNr)
                {
                    if (!f_Manuell)
                    {
                        AutoCleanup(oVorlauf, c_Key, false);
                        if (recTmp.FindLast(c_Key, Len(c_Key)))
                        {
                            n_LfdNr = recTmp.m_LfdNr + 1;
                        }
                        else
                        {
                            n_LfdNr = 1;
                        }
                    }
                }
            }

            // Sequence numbers are capped at 9999; manual entries can grow to this cap because
            // they skip cleanup.
            if (n_LfdNr > 9999)
            {
                --WaitCount;
                Confirm("", "Die Historie für diesen Beleg ist voll.");
                return;
            }

            if (c_Reason == "")
            {
                c_Reason = "(automatisch)";
            }

            recTmp.o_PrjNr = oVorlauf.m_PRJNR;
            recTmp.o_BelArt = oVorlauf.m_BELEGART;
            recTmp.o_BelNr = oVorlauf.m_BELEGNR;
            recTmp.o_LfdNr = n_LfdNr;
            recTmp.o_Type = nType;
            recTmp.o_BlobId = 0;
            recTmp.o_Manuell = f_Manuell;
            // The document date is joined from day, month and year with dots before conversion.
            recTmp.o_BelDatum = BSH.DateStr(CStr(oVorlauf.m_TAG + "." + oVorlauf.m_MONAT + "." + oVorlauf.m_JAHR));
            recTmp.o_Netto = oVorlauf.m_NETTO;
            recTmp.o_FileName = cXmlName;
            recTmp.o_FileStamp = c_FileStamp;
            recTmp.o_Bemerkung = c_Reason;

            DateTime now = DateTime.Now;
            recTmp.o_Datum = craftsMgt.craftsMgtTools.DateToString(now);
            recTmp.o_Uhrzeit = craftsMgt.craftsMgtTools.TimeToString(now);
            recTmp.o_BshLogin = BSH.ThreadData.SessionData.userName;
            recTmp.o_WinLogin = BSH.Main.LoginName;
            recTmp.o_Station = BSH.Main.ComputerName;

            // The record is inserted before the blob is stored and updated once the blob id is
            // known. If storing fails, the inserted record is deleted so no entry without content
            // remains.
            recTmp.Insert();
            recTmp.o_BlobId = BSH.Blob_InsertFromFile(cXmlName);
            if (recTmp.m_BlobId > 0)
            {
                recTmp.Update();
                --WaitCount;
            }
            else
            {
                recTmp.Delete();
                --WaitCount;
                Confirm("", "Fehler beim Hinzufügen eines Historieneintrags.");
            }
        }

        // DruckInHistorySpeichern
        public void DruckInHistorySpeichern(object oVorlauf, string cReason, string cFileName, bool fManuell)
        {
            // Print files are stored under type BELEGART_PREVIEW, so IsBelegType treats them as
            // non-document entries in cleanup.
            private_DruckInHistorySpeichern(oVorlauf != null ? new CBelege(((IsaRecord)oVorlauf).innerRecord) : null, cReason, cFileName, fManuell);
        }

        private void private_DruckInHistorySpeichern(IBelege oVorlauf, string cReason, string cFileName, bool fManuell)
        {
            IBelegArchiv recTmp;
            int n_LfdNr = 0;
            string c_FileStamp = "";
            bool f_CheckStamp = false;
            string c_Key = "";

            ++WaitCount;

            recTmp = Create_BelegArchiv();

            n_LfdNr = 1;
            c_FileStamp = CStr(SYSTEM.FileStamp(CStr(cFileName)));
            // Unlike WriteBelegToHistory, the stamp check here ignores the manual flag, there is
            // no limit-driven cleanup, and an empty reason is stored as is.
            f_CheckStamp = m_bCheckStamp;
            c_Key = KeyStr(oVorlauf.m_PRJNR, 8) + KeyStr(oVorlauf.m_BELEGART, 2) + KeyStr(oVorlauf.m_BELEGNR, 8);
            recTmp.CurrentKey = 0;
            if (recTmp.FindLast(c_Key, Len(c_Key)))
            {
                if (f_CheckStamp)
                {
                    if (recTmp.m_FileStamp == c_FileStamp)
                    {
                        --WaitCount;
                        return;
                    }
                }
                n_LfdNr = recTmp.m_LfdNr + 1;
            }

            if (n_LfdNr > 9999)
            {
                --WaitCount;
                Confirm("", "Die Historie für diesen Beleg ist voll.");
                return;
            }

            recTmp.o_PrjNr = oVorlauf.m_PRJNR;
            recTmp.o_BelArt = oVorlauf.m_BELEGART;
            recTmp.o_BelNr = oVorlauf.m_BELEGNR;
            recTmp.o_LfdNr = n_LfdNr;
            recTmp.o_Type = (int)BelegArType.BELEGART_PREVIEW;
            recTmp.o_BlobId = 0;
            recTmp.o_Manuell = fManuell;
            recTmp.o_BelDatum = BSH.DateStr(CStr(oVorlauf.m_TAG + "." + oVorlauf.m_MONAT + "." + oVorlauf.m_JAHR));
            recTmp.o_Netto = oVorlauf.m_NETTO;
            recTmp.o_FileName = cFileName;
            recTmp.o_FileStamp = c_FileStamp;
            recTmp.o_Bemerkung = cReason;

            DateTime now = DateTime.Now;
            recTmp.o_Datum = craftsMgt.craftsMgtTools.DateToString(now);
            recTmp.o_Uhrzeit = craftsMgt.craftsMgtTools.TimeToString(now);
            recTmp.o_BshLogin = BSH.ThreadData.SessionData.userName;
            recTmp.o_WinLogin = BSH.Main.LoginName;
            recTmp.o_Station = BSH.Main.ComputerName;

            recTmp.Insert();
            recTmp.o_BlobId = BSH.Blob_InsertFromFile(cFileName);
            if (recTmp.m_BlobId > 0)
            {
                recTmp.Update();
                --WaitCount;
            }
            else
            {
                recTmp.Delete();
                --WaitCount;
                Confirm("", "Fehler beim Hinzufügen eines Historieneintrags.");
            }
        }

        // AutoCleanup
        private void AutoCleanup(IBelege oVorlauf, string cKey, bool bAllTypes)
        {
            IBelegArchiv recTmp;
            IBelegArchiv recRead;
            int l_Zuersterecord = 0;
            int l_zuerstenichtNullNetto = 0;
            int l_Letzterecord = 0;
            int l_LetztenichtNullNetto = 0;
            int l_Savecount = 0;
            int l_LfdCounter = 0;
            string c_Stamp = "";

            l_Zuersterecord = 0;
            l_zuerstenichtNullNetto = 0;
            l_Letzterecord = 0;
            l_LetztenichtNullNetto = 0;
            l_Savecount = 0;

            recTmp = Create_BelegArchiv();

            recTmp.CurrentKey = 0;
            recTmp.FindFirst(cKey, Len(cKey));
            // The loop stops at the end of the file or at the first entry belonging to another
            // document.
            while ((recTmp.Recno != 0) && (recTmp.m_PrjNr == oVorlauf.m_PRJNR) && (recTmp.m_BelArt == oVorlauf.m_BELEGART) && (recTmp.m_BelNr == oVorlauf.m_BELEGNR))
            {
                if (IsBelegType(recTmp))
                {
                    if (!recTmp.m_Manuell)
                    {
                        if (l_Zuersterecord == 0)
                        {
                            l_Zuersterecord = recTmp.Recno;
                        }
                        if (l_zuerstenichtNullNetto == 0)
                        {
                            if (recTmp.m_Netto != 0)
                            {
                                l_zuerstenichtNullNetto = recTmp.Recno;
                            }
                        }
                        l_Letzterecord = recTmp.Recno;
                        if (recTmp.m_Netto != 0)
                        {
                            l_LetztenichtNullNetto = recTmp.Recno;
                        }
                    }
                }
                recTmp.GoNext();
            }

            // Counts protected entries without double-counting. With distinct first A, first
            // non-zero net B, last non-zero net C and last D, the count is 4; if one record fills
            // all four roles, it is 1.
            if (l_Zuersterecord != 0)
            {
                l_Savecount = 1;
            }
            if (l_zuerstenichtNullNetto != 0)
            {
                if (l_zuerstenichtNullNetto != l_Zuersterecord)
                {
                    l_Savecount++;
                }
            }
            if (l_LetztenichtNullNetto != 0)
            {
                if (l_LetztenichtNullNetto != l_zuerstenichtNullNetto)
                {
                    l_Savecount++;
                }
            }
            if (l_Letzterecord != 0)
            {
                if (l_LetztenichtNullNetto != l_Letzterecord)
                {
                    if (l_Zuersterecord != l_Letzterecord)
                    {
                        l_Savecount++;
                    }
                }
            }

            // recRead holds the record being examined while recTmp moves on, so deleting recRead
            // does not lose the cursor position.
            recRead = recTmp.CreateNewInstance();

            c_Stamp = "";
            recTmp.CurrentKey = 0;
            recTmp.FindLast(cKey, Len(cKey));
            while ((recTmp.Recno != 0) && (recTmp.m_PrjNr == oVorlauf.m_PRJNR) && (recTmp.m_BelArt == oVorlauf.m_BELEGART) && (recTmp.m_BelNr == oVorlauf.m_BELEGNR))
            {
                recRead.SeekTo(recTmp.Recno);
                // The cursor moves to the previous entry before any delete, so the walk goes on
                // from newest to oldest.
                recTmp.GoPrev();
                if (IsBelegType(recRead))
                {
                    if (!recRead.m_Manuell)
                    {
                        bool deleteFlag = false;
                        // The four protected records are never deleted; their stamps still become
                        // the comparison stamp.
                        if (recRead.Recno != l_Letzterecord && recRead.Recno != l_LetztenichtNullNetto && recRead.Recno != l_Zuersterecord && recRead.Recno != l_zuerstenichtNullNetto)
                        {
                            deleteFlag = true;
                            if (l_Savecount >= m_MaxAutoSave)
                            {
                                deleteFlag = true;
                            }
                            else if (m_bCheckStamp && (recRead.m_FileStamp != "") && (c_Stamp == recRead.m_FileStamp))
                            {
                                deleteFlag = true;
                            }
                            else
                            {
                                // Kept entries count towards m_MaxAutoSave; once the limit is
                                // reached, every older unprotected automatic entry is deleted.
                                l_Savecount++;
                                deleteFlag = false;
                                c_Stamp = recRead.m_FileStamp;
                            }
                        }
                        else
                        {
                            c_Stamp = recRead.m_FileStamp;
                        }
                        if (deleteFlag)
                        {
                            BSH.Blob_Delete(recRead.m_BlobId);
                            recRead.Delete();
                        }
                    }
                    else
                    {
                        c_Stamp = recRead.m_FileStamp;
                    }
                }
            }

            // Optionally deletes automatic entries of any other non-zero type, such as previews,
            // for this document; manual ones stay.
            if (bAllTypes)
            {
                recRead = recTmp.CreateNewInstance();
                recTmp.CurrentKey = 0;
                recTmp.FindFirst(cKey, Len(cKey));
                while ((recTmp.Recno != 0) && (recTmp.m_PrjNr == oVorlauf.m_PRJNR) && (recTmp.m_BelArt == oVorlauf.m_BELEGART) && (recTmp.m_BelNr == oVorlauf.m_BELEGNR))
                {
                    recRead.SeekTo(recTmp.Recno);
                    recTmp.GoNext();
                    if (recRead.m_Type != 0)
                    {
                        if (!IsBelegType(recRead))
                        {
                            if (!recRead.m_Manuell)
                            {
                                BSH.Blob_Delete(recRead.m_BlobId);
                                recRead.Delete();
                            }
                        }
                    }
                }
            }

            // Renumbers all remaining entries 1, 2, 3… in key order, closing gaps left by
            // deletions, so the callers' FindLast plus one gives the next number.
            recTmp.CurrentKey = 0;
            recTmp.FindFirst(cKey, Len(cKey));
            l_LfdCounter = 1;
            while ((recTmp.Recno != 0) && (recTmp.m_PrjNr == oVorlauf.m_PRJNR) && (recTmp.m_BelArt == oVorlauf.m_BELEGART) && (recTmp.m_BelNr == oVorlauf.m_BELEGNR))
            {
                recRead.SeekTo(recTmp.Recno);
                recTmp.GoNext();
                if (recRead.m_LfdNr != l_LfdCounter)
                {
                    recRead.o_LfdNr = l_LfdCounter;
                    recRead.Update();
                }
                l_LfdCounter++;
            }
        }

        // IsBelegType
        private bool IsBelegType(IBelegArchiv recTmp)
        {
            // Only types from BELEGART_INVOICE up to BELEGART_REVISION, both included, count as
            // document entries for cleanup.
            return recTmp.m_Type >= (int)BelegArType.BELEGART_INVOICE && recTmp.m_Type <= (int)BelegArType.BELEGART_REVISION;
        }

        // GetXmlType
        private int GetXmlType()
        {
            int l_result = 0;

            // Option value 1 selects BELEGART_REVISION; any other value selects BELEGART_INVOICE.
            if (BSH.GetFs99OptLong((int)(CraftsBshOptions.CRAFTSOPT_BELEG_PRESTRUCT_ENABLE)) == 1)
            {
                l_result = (int)BelegArType.BELEGART_REVISION;
            }
            else
            {
                l_result = (int)BelegArType.BELEGART_INVOICE;
            }

            return l_result;
        }
    }
}
