/*
 * Inserts, converts, splits and dissolves records in a tree of document positions. Each record
 * carries a level (m_Ebene), a parent reference (m_ParentRef) and a kind (m_SatzArt). Each public
 * method wraps the innerRecord of its untyped arguments in CBelPos, CStammpositionen or
 * CStammPakete, or passes null on, and forwards to a private counterpart. The *_Enabled methods
 * decide whether an insert is allowed at a record. The matching insert methods open their own
 * cursor on that record, often climb with PosInsertEbene to the level compared against mPosEbene,
 * and create a sibling (collapsing the anchor) or a child (expanding it). They then fill the new
 * record from master data or from another record. Structural changes set the shared modified flag
 * and call CalcPosition to recompute the affected records.
 */
using craftsBase.Modules;
using saRecordLib;
using craftsMgt.Database;
using System.ComponentModel.DataAnnotations;
using System.CodeDom;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        //  ==========================================================
        private bool PosInPaketWandeln39(IBelPos recPkt, bool bCalcIt)
        {
            // Prosg. etc/modBelMain.c:5671
            string sPaketNr = "";
            // An empty option string turns the conversion off, and the method then returns false
            // without touching the record.
            sPaketNr = this.BSH.GetFs99OptString(5322);
            if (!(sPaketNr == ""))
            {
                // Only a record that has no children yet is turned into a package, so existing
                // sub-entries are never overwritten.
                if (base.SYSTEM.IsEmpty(this.GetFirstChild(recPkt)))
                {
                    this.mRecNe.CurrentKey = 0;

                    // If mRecNe already holds an entry for this document key plus the record's
                    // RefKey, the conversion is skipped and false is returned.
                    if (!this.mRecNe.FindFirst(mBelegKey + recPkt.m_RefKey, 24))
                    {
                        // WaitCount is raised here and lowered again just before the return, so it
                        // stays balanced on this path.
                        this.WaitCount = (this.WaitCount) + (1);
                        // The record becomes kind 6 with Aufwand 1, labour and material on, and
                        // the other flags off. It is saved before the master package is read, so
                        // SetPaketStammdaten2 and RenumberChilds work on the converted record.
                        recPkt.o_SatzArt = 6;
                        recPkt.o_Aufwand = 1;
                        recPkt.o_LohnJN = true;
                        recPkt.o_MatJN = true;
                        recPkt.o_Vk2JN = false;
                        recPkt.o_DrkUpos = false;
                        recPkt.o_DrkIndi = false;
                        recPkt.o_Saved = false;
                        recPkt.Update();
                        IStammPakete recKoan = default(IStammPakete);
                        // If no master package exists for the option string, the record stays a
                        // converted but empty package and is still collapsed and counted as
                        // modified.
                        recKoan = ReadStammPaket(sPaketNr, 0);
                        if (!base.SYSTEM.IsEmpty(recKoan))
                        {
                            SetPaketStammdaten2(recPkt, recKoan, false);
                            RenumberChilds(recPkt);
                        }

                        ZuKlappen(recPkt);
                        if (bCalcIt)
                        {
                            // The recalculation is optional so a caller can convert several
                            // records and calculate once afterwards.
                            CalcPosition(recPkt, true, true, true, true);
                        }
                        this.WaitCount = (this.WaitCount) - (1);
                        modified = true;
                        return true;
                    }
                }
            }
            return false;
        }

        public bool PaketAufloesen(object recPkt)
        {
            // A null argument stays null; any other argument has its innerRecord wrapped in a new
            // CBelPos before the private method runs.
            return this.private_PaketAufloesen(recPkt != null ? new CBelPos((recPkt as IsaRecord).innerRecord) : null);
        }
        /// <summary>
        /// Dissolves a package. Every child found under it is moved up to the package's parent,
        /// level and visibility, with its quantity scaled. The package itself is then reset to an
        /// ordinary kind 0 entry, and its parent is recalculated.
        /// </summary>
        private bool private_PaketAufloesen(IBelPos recPkt)
        {
            IBelPos recX = default(IBelPos);

            // Prosg. etc/modBelMain.c:5746
            recX = recPkt.CreateNewInstance();
            recX.CurrentKey = 5;

            // Each pass searches from the first match again. The loop ends only when nothing
            // matches, so it relies on the rewrite of o_ParentRef below taking the found record
            // out of the match.
            while (recX.FindFirst(mBelegKey + recPkt.m_RefKey, 24))
            {
                recX.o_ParentRef = recPkt.m_ParentRef;
                recX.o_Ebene = recPkt.m_Ebene;
                recX.o_Visible = recPkt.m_Visible;
                if (recX.m_SatzArt >= 6)
                {
                    if (recX.m_SatzArt <= 8)
                    {
                        // Only children of kinds 6 to 8 are scaled. Example: package Menge 2,
                        // Aufwand 1.5, child Menge 4 gives the child Menge 2 × 1.5 × 4 = 12.
                        recX.o_Menge = (recPkt.m_Menge) * (recPkt.m_Aufwand) * (recX.m_Menge);
                    }
                }

                recX.o_Saved = false;
                recX.Update();
                // The moved child changed level, so its own descendants are brought to the
                // matching levels too.
                RekuEbeneCheck(recX);
            }
            // Clearing the kind, times and all prices leaves an empty heading entry with Menge 1,
            // Gebinde 1 and Pe " 1". The package's values are thereby taken out of the parent's
            // totals.
            recPkt.o_SatzArt = 0;
            recPkt.o_Zeit = 0;
            recPkt.o_Brutto = 0;
            recPkt.o_Rab1 = 0;
            recPkt.o_Rab2 = 0;
            recPkt.o_EkFremd = 0;
            recPkt.o_EkLohn = 0;
            recPkt.o_EkMat = 0;
            recPkt.o_VkFremd = 0;
            recPkt.o_VkLohn = 0;
            recPkt.o_VkMat = 0;
            recPkt.o_Vk2Lohn = 0;
            recPkt.o_Vk2Mat = 0;
            recPkt.o_MittelLohn = 0;
            recPkt.o_EkNe = 0;
            recPkt.o_EkZube = 0;
            recPkt.o_Menge = 1;
            recPkt.o_Me = "";
            recPkt.o_Pe = " 1";
            recPkt.o_Gebinde = 1;
            recPkt.o_RabattDM = 0;
            recPkt.o_RabattVH = 0;
            recPkt.o_Saved = false;
            recPkt.Update();
            // Key 3 is used to find the package's former parent by RefKey, which is then
            // recalculated with the moved children now directly below it.
            recX.CurrentKey = 3;

            if (recX.FindFirst(mBelegKey + recPkt.m_ParentRef, 24))
            {
                CalcPosition(recX, true, true, true, true);
            }
            modified = true;
            return true;
        }

        public bool TitelAufteilen(object recFrom)
        {
            // Null stays null; otherwise the innerRecord is wrapped in a CBelPos for the private
            // method.
            return private_TitelAufteilen(recFrom != null ? new CBelPos((recFrom as IsaRecord).innerRecord) : null);
        }
        /// <summary>
        /// Splits a title at recFrom. A new title created before it takes over recFrom and the
        /// following same-level records. Returns false only when CreatePrevTitel yields nothing.
        /// </summary>
        private bool private_TitelAufteilen(IBelPos recFrom)
        {
            IBelPos recPos = default(IBelPos), recLast = default(IBelPos);
            // recTitel is a second cursor, so scanning forward does not move recFrom.
            IBelPos recTitel = recFrom.CreateNewInstance();
            recPos = GetParent(recFrom);
            recLast = CreatePrevTitel(recFrom);
            if (base.SYSTEM.IsEmpty(recLast))
            {
                return false;
            }
            // The new title is lifted one level and hung under the parent of recFrom's parent, so
            // it sits beside the title being split.
            recLast.o_Ebene = (recLast.m_Ebene) - (1);
            recLast.o_ParentRef = recPos.m_ParentRef;
            // recFrom is moved under the new title before the scan, so the following records can
            // copy its parent reference.
            recFrom.o_ParentRef = recLast.m_RefKey;
            recFrom.o_Saved = false;
            recFrom.Update();
            recTitel.CurrentKey = 0;
            // The scan starts at the record after recFrom in key 0 order.
            recTitel.SeekTo(recFrom.Recno);
            recTitel.GoNext();
            while (true)
            {
                // The scan stops at the first record outside this document or at a level above
                // recFrom, such as the next title of the old parent.
                if (!(GehoertZuBeleg(recTitel) && (recTitel.m_Ebene) >= (recFrom.m_Ebene)))
                    break;
                // Only records at recFrom's own level are re-parented; deeper records keep their
                // parent and move along with it.
                if ((recTitel.m_Ebene) == (recFrom.m_Ebene))
                {
                    recTitel.o_ParentRef = recFrom.m_ParentRef;
                    recTitel.o_Saved = false;
                    recTitel.Update();
                }
                recTitel.GoNext();
            }

            // wegen der Mengenangabe im Titel ist die Position nach dem Verschieben neu zu berechnen
            CalcPosition(recLast, true, true, false, true);

            // der gekürzte Titel muß auch noch gerechnet werden
            recLast = GetPrevSibling(recLast);
            // The new title may have no previous sibling, in which case there is nothing else to
            // recompute.
            if (!base.SYSTEM.IsEmpty(recLast))
            {
                CalcPosition(recLast, true, true, false, true);
            }
            modified = true;
            return true;
        }

        // Prosg. etc/modBelMain.c:5598
        private void RekuEbeneCheck(IBelPos recPos)
        {
            // Recursion only follows children whose level was wrong. Example: parent at level 2,
            // child at level 4 becomes 3 and its subtree is checked; a child already at 3 is left
            // as is with its subtree.
            IBelPos recChild = GetFirstChild(recPos);

            while (!(base.SYSTEM.IsEmpty(recChild)))
            {
                if (!((recChild.m_Ebene) == (recPos.m_Ebene) + (1)))
                {
                    recChild.o_Ebene = (recPos.m_Ebene) + (1);
                    recChild.o_Expanded = false;
                    recChild.o_Visible = recPos.m_Expanded;
                    recChild.o_Saved = false;
                    recChild.Update();
                    RekuEbeneCheck(recChild);
                }
                recChild = GetNextSibling(recChild);
            }
        }
        // Prosg. etc/modBelMain.c:5317
        private IBelPos PosInsertEbene(IBelPos recFrom)
        {
            // Climbs from recFrom to its ancestors until the level is at most mPosEbene. The same
            // cursor is moved and returned. Example: mPosEbene 3 and a record at level 5 take two
            // steps up to its level-3 ancestor.
            while ((recFrom.m_Ebene) > (mPosEbene))
            {
                // Key 3 is used to look up a record by RefKey, so searching with the current
                // ParentRef lands on the parent.
                recFrom.CurrentKey = 3;

                recFrom.FindFirst(mBelegKey + recFrom.m_ParentRef, 24);
            }
            return recFrom;
        }

        // Prosg. etc/modBelMain.c:3902
        public bool Insert_Position_Enabled(object xRec)
        {
            return this.private_Insert_Position_Enabled(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null);
        }
        private bool private_Insert_Position_Enabled(IBelPos xRec)
        {
            if (IsEditable())
            {
                // The cursor is made from recTree, so climbing in PosInsertEbene does not move the
                // caller's xRec.
                IBelPos recX = recTree.CreateNewInstance();
                recX.SeekTo(xRec.Recno);
                recX = PosInsertEbene(recX);
                // An insert is allowed beside a record at position level, or below a record one
                // level higher whose kind is 6, 4 or 1. Anything else, or a record that is not
                // editable, gives false.
                if ((recX.m_Ebene) == (mPosEbene))
                {
                    return true;
                }
                else if ((recX.m_Ebene) == (mPosEbene) - (1))
                {
                    // The non-short-circuit | evaluates all three kind comparisons; the result
                    // equals a plain OR.
                    if ((recX.m_SatzArt) == (6) | (recX.m_SatzArt) == (4) | (recX.m_SatzArt) == (1))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // Prosg. etc/modBelMain.c:3918
        public IBelPos Insert_Position_OnDefault(object xRec, object recTeil)
        {
            return this.private_Insert_Position_OnDefault(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null, recTeil != null ? new CStammpositionen((recTeil as IsaRecord).innerRecord) : null);
        }
        private IBelPos private_Insert_Position_OnDefault(IBelPos xRec, IStammpositionen recTeil)
        {
            IBelPos result = default(IBelPos);
            // The default quantity for a new position is 1.
            result = Insert_Position_OnDefaultEx(xRec, recTeil, 1);
            return result;
        }

        // Prosg. etc/modBelMain.c:3927

        public IBelPos Insert_Position_OnDefaultEx(object xRec, object recTeil, double dMenge)
        {
            return this.private_Insert_Position_OnDefaultEx(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null, recTeil != null ? new CStammpositionen((recTeil as IsaRecord).innerRecord) : null, dMenge);
        }
        private IBelPos private_Insert_Position_OnDefaultEx(IBelPos xRec, IStammpositionen recTeil, double dMenge)
        {
            IBelPos result = default(IBelPos);
            // Passing false means the quantity is written straight to o_Menge and not through
            // MengeInAufmassSpeichern.
            result = Insert_Position_OnDefaultExEx(xRec, recTeil, dMenge, false);
            return result;
        }

        // Prosg. etc/modBelMain.c:3936
        private IBelPos Insert_Position_OnDefaultExEx(IBelPos xRec, IStammpositionen recTeil, double dMenge, bool bAufmass)
        {
            IBelPos recNew = default(IBelPos);
            // A new cursor is seeked to xRec so the caller's record is not moved by the climb.
            IBelPos recX = xRec.CreateNewInstance();
            recX.SeekTo(xRec.Recno);
            recX = PosInsertEbene(recX);
            // At position level the new record becomes the next sibling and the anchor is
            // collapsed. One level higher, with anchor kind 6, 4 or 1, it becomes a child and the
            // anchor is expanded. Otherwise recNew stays empty and is returned as such.
            if ((recX.m_Ebene) == (mPosEbene))
            {
                recNew = CreateNextPosition(recX);
                ZuKlappen(recX);
                recNew.Refresh();
            }
            else if ((recX.m_Ebene) == (mPosEbene) - (1))
            {
                if ((recX.m_SatzArt) == (6) | (recX.m_SatzArt) == (4) | (recX.m_SatzArt) == (1))
                {
                    recNew = CreateChildPosition(recX);
                    AufKlappen(recX);
                    recNew.Refresh();
                }
            }
            // Master data is applied only when both the new record and recTeil exist. The quantity
            // is set first, so SetPositionStammdaten works with it.
            if (!(base.SYSTEM.IsEmpty(recNew) | base.SYSTEM.IsEmpty(recTeil)))
            {
                if (bAufmass)
                {
                    MengeInAufmassSpeichern(recNew, dMenge);
                }
                else
                {
                    recNew.o_Menge = dMenge;
                }
                SetPositionStammdaten(recNew, recTeil, true);
            }
            return recNew;
        }

        // Prosg. etc/modBelMain.c:3966
        public bool Insert_UPos_Enabled(object xRec)
        {
            return this.private_Insert_UPos_Enabled(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null);
        }
        private bool private_Insert_UPos_Enabled(IBelPos xRec)
        {
            if (IsEditable())
            {
                // Sub-positions may be added under a kind 6 record, beside an existing
                // sub-position, or beside an accessory whose parent is a sub-position.
                if ((xRec.m_SatzArt) == (6))
                {
                    return true;
                }
                else if (IsUnterPos(xRec))
                {
                    return true;
                }
                if (IsZubehoer(xRec))
                {
                    IBelPos recP = GetParent(xRec);
                    return IsUnterPos(recP);
                }
            }
            return false;
        }

        // Prosg. etc/modBelMain.c:3974
        public IBelPos Insert_UPos_OnDefault(object xRec, object recTeil)
        {
            return this.private_Insert_UPos_OnDefault(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null, recTeil != null ? new CStammpositionen((recTeil as IsaRecord).innerRecord) : null);
        }
        private IBelPos private_Insert_UPos_OnDefault(IBelPos xRec, IStammpositionen recTeil)
        {
            IBelPos result = default(IBelPos);
            // The default quantity for a new sub-position is 1.
            result = Insert_UPos_OnDefaultEx(xRec, recTeil, 1);
            return result;
        }

        // Prosg. etc/modBelMain.c:3983
        public IBelPos Insert_UPos_OnDefaultEx(object xRec, object recTeil, double dMenge)
        {
            return this.private_Insert_UPos_OnDefaultEx(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null, recTeil != null ? new CStammpositionen((recTeil as IsaRecord).innerRecord) : null, dMenge);
        }
        private IBelPos private_Insert_UPos_OnDefaultEx(IBelPos xRec, IStammpositionen recTeil, double dMenge)
        {
            IBelPos recNew = default(IBelPos);
            IBelPos recX = xRec.CreateNewInstance();
            recX.SeekTo(xRec.Recno);
            // Unlike top-level positions there is no climb to mPosEbene. An accessory anchor is
            // replaced by its parent, and the decision uses only IsUnterPos and kind 6.
            if (IsZubehoer(recX))
            {
                recX = GetParent(recX);
            }
            // An existing sub-position gets a sibling; a kind 6 record gets its first or a further
            // child. Any other anchor leaves recNew empty.
            if (IsUnterPos(recX))
            {
                recNew = CreateNextPosition(recX);
                ZuKlappen(recX);
                recNew.Refresh();
            }
            else if ((recX.m_SatzArt) == (6))
            {
                recNew = CreateChildPosition(recX);
                AufKlappen(recX);
                recNew.Refresh();
            }
            if (!(base.SYSTEM.IsEmpty(recNew) | base.SYSTEM.IsEmpty(recTeil)))
            {
                recNew.o_Menge = dMenge;
                SetPositionStammdaten(recNew, recTeil, true);
            }
            return recNew;
        }

        // Prosg. etc/modBelMain.c:4064
        public bool Insert_Paket_Enabled(object xRec)
        {
            return this.private_Insert_Paket_Enabled(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null);
        }
        private bool private_Insert_Paket_Enabled(IBelPos xRec)
        {
            // Packages may be inserted exactly where positions may.
            return Insert_Position_Enabled(xRec);
        }

        // Prosg. etc/modBelMain.c:4065
        public bool Insert_Paket_EnabledEx(object xRec, bool bUPosAllowed)
        {
            return this.private_Insert_Paket_EnabledEx(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null, bUPosAllowed);
        }
        private bool private_Insert_Paket_EnabledEx(IBelPos xRec, bool bUPosAllowed)
        {
            // The sub-position rule is consulted only when the top-level rule fails and the caller
            // allows it via bUPosAllowed.
            if (Insert_Position_Enabled(xRec))
            {
                return true;
            }
            else if (bUPosAllowed)
            {
                if (Insert_UPos_Enabled(xRec))
                {
                    return true;
                }
            }
            return false;
        }

        // Prosg. etc/modBelMain.c:4067
        public IBelPos Insert_Paket_OnDefault(object xRec, object recKoan)
        {
            return this.private_Insert_Paket_OnDefault(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null, recKoan != null ? new CStammPakete((recKoan as IsaRecord).innerRecord) : null);
        }
        private IBelPos private_Insert_Paket_OnDefault(IBelPos xRec, IStammPakete recKoan)
        {
            IBelPos recNew = default(IBelPos);
            IBelPos recX = xRec.CreateNewInstance();
            recX.SeekTo(xRec.Recno);
            // Same placement as positions, using the package creators. No quantity is set, and
            // SetPaketStammdaten fills the record only when a master package was given.
            recX = PosInsertEbene(recX);
            if ((recX.m_Ebene) == (mPosEbene))
            {
                recNew = CreateNextPaket(recX);
                ZuKlappen(recX);
                recNew.Refresh();
            }
            else if ((recX.m_Ebene) == (mPosEbene) - (1))
            {
                if ((recX.m_SatzArt) == (6) | (recX.m_SatzArt) == (4) | (recX.m_SatzArt) == (1))
                {
                    recNew = CreateChildPaket(recX);
                    AufKlappen(recX);
                    recNew.Refresh();
                }
            }
            if (!(base.SYSTEM.IsEmpty(recNew) | base.SYSTEM.IsEmpty(recKoan)))
            {
                SetPaketStammdaten(recNew, recKoan, true);
            }
            return recNew;
        }

        // Prosg. etc/modBelMain.c:4081
        public IBelPos Insert_UPaket_OnDefault(object xRec, object recKoan)
        {
            return this.private_Insert_UPaket_OnDefault(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null, recKoan != null ? new CStammPakete((recKoan as IsaRecord).innerRecord) : null);
        }
        private IBelPos private_Insert_UPaket_OnDefault(IBelPos xRec, IStammPakete recKoan)
        {
            IBelPos recNew = default(IBelPos);

            IBelPos recX = xRec.CreateNewInstance();
            recX.SeekTo(xRec.Recno);
            // Mirrors the sub-position insert: an accessory anchor is replaced by its parent, and
            // then a sibling package or a child package under a kind 6 record is created.
            if (IsZubehoer(recX))
            {
                recX = GetParent(recX);
            }
            if (IsUnterPos(recX))
            {
                recNew = CreateNextPaket(recX);
                ZuKlappen(recX);
                recNew.Refresh();
            }
            else if ((recX.m_SatzArt) == (6))
            {
                recNew = CreateChildPaket(recX);
                AufKlappen(recX);
                recNew.Refresh();
            }
            if (!(base.SYSTEM.IsEmpty(recNew) | base.SYSTEM.IsEmpty(recKoan)))
            {
                SetPaketStammdaten(recNew, recKoan, true);
            }
            return recNew;
        }

        // Prosg. etc/modBelMain.c:4108
        public bool Insert_Zubehoer_Enabled(object xRec)
        {
            return this.private_Insert_Zubehoer_Enabled(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null);
        }
        private bool private_Insert_Zubehoer_Enabled(IBelPos xRec)
        {
            // Prosg. etc/modBelMain.c:4109
            bool result = false;
            if (IsEditable())
            {
                // Accessories may be added under a kind 7 record or beside an existing accessory;
                // a non-editable document always gives false.
                if ((xRec.m_SatzArt) == (7))
                {
                    result = true;
                    return result;
                }
                result = IsZubehoer(xRec);
            }
            else
            {
                result = false;
            }
            return result;
        }

        // Prosg. etc/modBelMain.c:4112
        public IBelPos Insert_Zubehoer_OnDefault(object xRec, object recTeil)
        {
            return this.private_Insert_Zubehoer_OnDefault(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null, recTeil != null ? new CStammpositionen((recTeil as IsaRecord).innerRecord) : null);
        }
        private IBelPos private_Insert_Zubehoer_OnDefault(IBelPos xRec, IStammpositionen recTeil)
        {
            IBelPos recNew = default(IBelPos);

            // The cursor is made from recTree and seeked to xRec's record number, so xRec itself
            // is not moved.
            IBelPos recX = recTree.CreateNewInstance();
            recX.SeekTo(xRec.Recno);
            // An existing accessory gets a sibling and a kind 7 record gets a child; any other
            // anchor leaves recNew empty.
            if (IsZubehoer(recX))
            {
                recNew = CreateNextZubehoer(recX);
                ZuKlappen(recX);
                recNew.Refresh();
            }
            else if ((recX.m_SatzArt) == (7))
            {
                recNew = CreateChildZubehoer(recX);
                AufKlappen(recX);
                recNew.Refresh();
            }
            if (!(base.SYSTEM.IsEmpty(recNew) | base.SYSTEM.IsEmpty(recTeil)))
            {
                SetZubehoerStammdaten(recNew, recTeil, true);
            }
            return recNew;
        }

        // Prosg. etc/modBelMain.c:4135
        public bool Insert_NextTitel_Enabled(object xRec)
        {
            return this.private_Insert_NextTitel_Enabled(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null);
        }
        private bool private_Insert_NextTitel_Enabled(IBelPos xRec)
        {
            // Prosg. etc/modBelMain.c:4136
            if (IsEditable())
            {
                // A following title is allowed for records strictly between level 0 and mPosEbene
                // whose parent has kind 4 or 1.
                if ((xRec.m_Ebene) > (0) & (xRec.m_Ebene) < (mPosEbene))
                {
                    IBelPos recP = GetParent(xRec);

                    if ((recP.m_SatzArt) == (4) | (recP.m_SatzArt) == (1))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // Prosg. etc/modBelMain.c:4154
        public bool Insert_ChildTitel_Enabled(object xRec)
        {
            return this.private_Insert_ChildTitel_Enabled(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null);
        }
        private bool private_Insert_ChildTitel_Enabled(IBelPos xRec)
        {
            // Prosg. etc/modBelMain.c:4155
            if (IsEditable())
            {
                // A child title must leave room for positions below it. With mPosEbene 3, only
                // records at levels 0 and 1 of kind 4 or 1 qualify.
                if ((xRec.m_Ebene) < (mPosEbene) - (1))
                {
                    if ((xRec.m_SatzArt) == (4) | (xRec.m_SatzArt) == (1))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // Prosg. etc/modBelMain.c:4162
        public bool Insert_ParentTitel_Enabled(object xRec)
        {
            return this.private_Insert_ParentTitel_Enabled(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null);
        }
        private bool private_Insert_ParentTitel_Enabled(IBelPos xRec)
        {
            // Prosg. etc/modBelMain.c:4163
            if ((xRec.m_Ebene) > (1))
            {
                IBelPos recP = GetParent(xRec);
                return Insert_NextTitel_Enabled(recP);
            }
            return false;
        }

        // Prosg. etc/modBelMain.c:4172
        public bool Insert_Titel_Enabled(object xRec)
        {
            return this.private_Insert_Titel_Enabled(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null);
        }
        private bool private_Insert_Titel_Enabled(IBelPos xRec)
        {
            // Prosg. etc/modBelMain.c:4173
            if (IsEditable())
            {
                // The three rules are tried in order next, child, parent; the first that holds
                // enables the command.
                if (Insert_NextTitel_Enabled(xRec))
                {
                    return true;
                }
                else if (Insert_ChildTitel_Enabled(xRec))
                {
                    return true;
                }
                else if (Insert_ParentTitel_Enabled(xRec))
                {
                    return true;
                }
            }
            return false;
        }

        // Prosg. etc/modBelMain.c:4180
        public IBelPos Insert_Titel_OnNext(object xRec)
        {
            return this.private_Insert_Titel_OnNext(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null);
        }
        private IBelPos private_Insert_Titel_OnNext(IBelPos xRec)
        {
            // No enabled check is made here; callers are expected to consult Insert_Titel_Enabled
            // first.
            IBelPos recNew = default(IBelPos);
            IBelPos recX = xRec.CreateNewInstance();
            recX.SeekTo(xRec.Recno);
            recNew = CreateNextTitel(recX);
            ZuKlappen(recX);
            recNew.Refresh();
            return recNew;
        }

        // Prosg. etc/modBelMain.c:4189
        public IBelPos Insert_Titel_OnChild(object xRec)
        {
            return this.private_Insert_Titel_OnChild(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null);
        }
        private IBelPos private_Insert_Titel_OnChild(IBelPos xRec)
        {
            IBelPos recNew = default(IBelPos);
            IBelPos recX = xRec.CreateNewInstance();
            recX.SeekTo(xRec.Recno);
            // The anchor is expanded so the new child title is visible.
            recNew = CreateChildTitel(recX);
            AufKlappen(recX);
            recNew.Refresh();
            return recNew;
        }

        // Prosg. etc/modBelMain.c:4198
        public IBelPos Insert_Titel_OnParent(object xRec)
        {
            return this.private_Insert_Titel_OnParent(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null);
        }
        private IBelPos private_Insert_Titel_OnParent(IBelPos xRec)
        {
            IBelPos result = default(IBelPos);
            IBelPos recP = GetParent(xRec);
            // Goes through the public overload, so recP is wrapped again from its innerRecord
            // before the following title is created beside the parent.
            result = Insert_Titel_OnNext(recP);
            return result;
        }

        // Prosg. etc/modBelMain.c:4208
        public IBelPos Insert_Zubehoer_FromBelpos(object xRec, object recBP)
        {
            // recBP is passed on unwrapped, because its data is copied by
            // RekuBelPosDatenFromBelPosDaten.
            return this.private_Insert_Zubehoer_FromBelpos(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null, recBP);
        }
        private IBelPos private_Insert_Zubehoer_FromBelpos(IBelPos xRec, object recBP)
        {
            IBelPos recNew = default(IBelPos);
            IBelPos recX = xRec.CreateNewInstance();
            recX.SeekTo(xRec.Recno);
            // Placement is as for accessories from master data, but the cursor comes from xRec
            // rather than recTree.
            if (IsZubehoer(recX))
            {
                recNew = CreateNextZubehoer(recX);
                ZuKlappen(recX);
                recNew.Refresh();
            }
            else if ((recX.m_SatzArt) == (7))
            {
                recNew = CreateChildZubehoer(recX);
                AufKlappen(recX);
                recNew.Refresh();
            }
            // The copied record is recalculated and then saved with o_Saved cleared; nothing is
            // copied when either record is empty.
            if (!(base.SYSTEM.IsEmpty(recNew) | base.SYSTEM.IsEmpty(recBP)))
            {
                RekuBelPosDatenFromBelPosDaten(recNew, recBP);
                CalcPosition(recNew, true, true, true, true);
                recNew.o_Saved = false;
                recNew.Update();
            }
            return recNew;
        }

        // Prosg. etc/modBelMain.c:4221
        public IBelPos Insert_UPos_FromBelPos(object xRec, object recBP)
        {
            return this.private_Insert_UPos_FromBelPos(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null, recBP);
        }
        private IBelPos private_Insert_UPos_FromBelPos(IBelPos xRec, object recBP)
        {
            IBelPos recNew = default(IBelPos);
            IBelPos recX = xRec.CreateNewInstance();
            recX.SeekTo(xRec.Recno);
            // An accessory anchor is replaced by its parent; then placement follows the
            // sub-position rules.
            if (IsZubehoer(recX))
            {
                recX = GetParent(recX);
            }
            if (IsUnterPos(recX))
            {
                recNew = CreateNextPosition(recX);
                ZuKlappen(recX);
                recNew.Refresh();
            }
            else if ((recX.m_SatzArt) == (6))
            {
                recNew = CreateChildPosition(recX);
                AufKlappen(recX);
                recNew.Refresh();
            }
            if (!(base.SYSTEM.IsEmpty(recNew) | base.SYSTEM.IsEmpty(recBP)))
            {
                // Copy, recalculation and save follow the same order in every FromBelPos variant.
                RekuBelPosDatenFromBelPosDaten(recNew, recBP);
                CalcPosition(recNew, true, true, true, true);
                recNew.o_Saved = false;
                recNew.Update();
            }
            return recNew;
        }

        // Prosg. etc/modBelMain.c:4235
        public IBelPos Insert_UPaket_FromBelPos(object xRec, object recBP)
        {
            return this.private_Insert_UPaket_FromBelPos(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null, recBP);
        }
        private IBelPos private_Insert_UPaket_FromBelPos(IBelPos xRec, object recBP)
        {
            IBelPos recNew = default(IBelPos);
            IBelPos recX = xRec.CreateNewInstance();
            recX.SeekTo(xRec.Recno);
            // An accessory anchor is replaced by its parent, and a package is created beside a
            // sub-position or under a kind 6 record.
            if (IsZubehoer(recX))
            {
                recX = GetParent(recX);
            }
            if (IsUnterPos(recX))
            {
                recNew = CreateNextPaket(recX);
                ZuKlappen(recX);
                recNew.Refresh();
            }
            else if ((recX.m_SatzArt) == (6))
            {
                recNew = CreateChildPaket(recX);
                AufKlappen(recX);
                recNew.Refresh();
            }
            if (!(base.SYSTEM.IsEmpty(recNew) | base.SYSTEM.IsEmpty(recBP)))
            {
                RekuBelPosDatenFromBelPosDaten(recNew, recBP);
                CalcPosition(recNew, true, true, true, true);
                recNew.o_Saved = false;
                recNew.Update();
            }
            return recNew;
        }

        // Prosg. etc/modBelMain.c:4248
        public IBelPos Insert_Position_FromBelPos(object xRec, object recBP)
        {
            return this.private_Insert_Position_FromBelPos(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null, recBP);
        }
        private IBelPos private_Insert_Position_FromBelPos(IBelPos xRec, object recBP)
        {
            IBelPos recNew = default(IBelPos);
            IBelPos recX = xRec.CreateNewInstance();
            recX.SeekTo(xRec.Recno);
            // The anchor is climbed to mPosEbene first, so a copied position lands at position
            // level even when a deeper record was selected.
            recX = PosInsertEbene(recX);
            if ((recX.m_Ebene) == (mPosEbene))
            {
                recNew = CreateNextPosition(recX);
                ZuKlappen(recX);
                recNew.Refresh();
            }
            else if ((recX.m_Ebene) == (mPosEbene) - (1))
            {
                if ((recX.m_SatzArt) == (6) | (recX.m_SatzArt) == (4) | (recX.m_SatzArt) == (1))
                {
                    recNew = CreateChildPosition(recX);
                    AufKlappen(recX);
                    recNew.Refresh();
                }
            }
            if (!(base.SYSTEM.IsEmpty(recNew) | base.SYSTEM.IsEmpty(recBP)))
            {
                RekuBelPosDatenFromBelPosDaten(recNew, recBP);
                CalcPosition(recNew, true, true, true, true);
                recNew.o_Saved = false;
                recNew.Update();
            }
            return recNew;
        }

        // Prosg. etc/modBelMain.c:4267
        public IBelPos Insert_Paket_FromBelPos(object xRec, object recBP)
        {
            return this.private_Insert_Paket_FromBelPos(xRec != null ? new CBelPos((xRec as IsaRecord).innerRecord) : null, recBP);
        }
        private IBelPos private_Insert_Paket_FromBelPos(IBelPos xRec, object recBP)
        {
            IBelPos recNew = default(IBelPos);
            IBelPos recX = xRec.CreateNewInstance();
            recX.SeekTo(xRec.Recno);
            // Same placement as Insert_Position_FromBelPos, but with the package creators; the
            // copied data comes from recBP, not from master package data.
            recX = PosInsertEbene(recX);
            if ((recX.m_Ebene) == (mPosEbene))
            {
                recNew = CreateNextPaket(recX);
                ZuKlappen(recX);
                recNew.Refresh();
            }
            else if ((recX.m_Ebene) == (mPosEbene) - (1))
            {
                if ((recX.m_SatzArt) == (6) | (recX.m_SatzArt) == (4) | (recX.m_SatzArt) == (1))
                {
                    recNew = CreateChildPaket(recX);
                    AufKlappen(recX);
                    recNew.Refresh();
                }
            }
            if (!(base.SYSTEM.IsEmpty(recNew) | base.SYSTEM.IsEmpty(recBP)))
            {
                RekuBelPosDatenFromBelPosDaten(recNew, recBP);
                CalcPosition(recNew, true, true, true, true);
                recNew.o_Saved = false;
                recNew.Update();
            }
            return recNew;
        }
    }
}
