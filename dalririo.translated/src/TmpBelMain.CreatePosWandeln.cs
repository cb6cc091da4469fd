/*
 * Creates document records of a requested kind before, after or under an existing record, keeps
 * their running numbers (LfdNr) spaced so new numbers fit between neighbours, builds the title
 * menu strings, and restructures positions by wrapping them in a new title or turning them into a
 * package. Every public method takes an object, wraps its inner record in a new CBelPos and hands
 * it to a private worker. All creators run through Do_CreatePrev/Next/Child_SatzArt, which set the
 * shared modified flag on success. The conversions then rewrite parent links, levels and texts and
 * recalculate, raising WaitCount while they work and lowering it before their final return.
 */
using System;

using craftsBase.Modules;
using saRecordLib;
using craftsMgt.Database;

namespace dalririo.translated
{
    public partial class TmpBelMain: CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Renumbers every record of the current document (mBelegKey on recTree key 0) in two
        /// passes. The forward pass writes 1, 2, 3 … in key order. The backward pass then rewrites
        /// them with a gap of nStep between neighbours, which is what lets NeueLfdNr2 retry after
        /// calling this.
        /// </summary>
        private void ReorgLfdNr()
        {
            int n = 0;
            int nStep = 0;

            WaitCount++;
        
            // n starts at 1 and ends one past the record count, which the step calculation below
            // relies on.
            n = 1;
            recTree.CurrentKey = 0;
            recTree.FindFirst(mBelegKey, 18);
            while (GehoertZuBeleg(recTree))
            {
                // The trimmed digits are prefixed with zeros and cut to the last six characters,
                // so n = 42 is stored as "000042".
                recTree.o_LfdNr = Right("00000" + LTrim(SYSTEM.FormatLong(n, 6)), 6);
                recTree.o_Saved = false;
                recTree.Update();
                recTree.GoNext();
                n++;
            }
        
            // With c records n is c + 1 here, so up to 9998 records get a step of 50 and larger
            // documents a step of 10. For example, 9998 records give 9999 * 50 + 1 = 499951, which
            // still fits six digits.
            if (n < 10000)
            {
                nStep = 50;
            }
            else
            {
                nStep = 10;
            }
            
            // Worked example for 3 records: n = 4 * 50 + 1 = 201, and the backward pass writes
            // 201, 151, 101 from the last record to the first. In general, record i of c gets (i +
            // 1) * nStep + 1.
            n = n * nStep + 1;
            // Going from the last record down, each new value (i + 1) * nStep + 1 is larger than
            // the values 1 … i - 1 still held by the records not yet rewritten. As a result, no
            // two records share a number at any point during the pass.
            recTree.FindLast(mBelegKey, 18);
            while (GehoertZuBeleg(recTree))
            {
                recTree.o_LfdNr = Right("00000" + LTrim(SYSTEM.FormatLong(n, 6)), 6);
                recTree.o_Saved = false;
                recTree.Update();
                recTree.GoPrev();
            
                n -= nStep;
            }
        
            WaitCount--;
        }
        /// <summary>
        /// Returns a running number for a record that follows recFrom and the last record
        /// GetLastChildEx returns for it. The number lies between that record's LfdNr and the next
        /// record's, or is its increment when no record of this document follows. An empty result
        /// triggers a renumbering of the whole document and a new attempt.
        /// </summary>
        private string NeueLfdNr2(IBelPos recFrom)
        {
            IBelPos recLast = null;
            string result = "";
            string nr = "";

            // wenn eine Fehlgeschlagen ist den Vorgang wiederholen
            nr = "";
            while (nr == "")
            {
                recLast = GetLastChildEx(recFrom);
                // Without a child, a new instance positioned on recFrom's own record serves as the
                // predecessor.
                if (SYSTEM.IsEmpty(recLast))
                {
                    recLast = recFrom.CreateNewInstance();
                    recLast.SeekTo(recFrom.Recno);
                }
                result = recLast.m_LfdNr;
                // naechstes Geschwisterkind lesen
                recLast.CurrentKey = 0;
                // The record after the predecessor on key 0 gives the upper bound for the new
                // number, but only if it still belongs to this document.
                recLast.GoNext();
                if (GehoertZuBelegPamXX(recLast))
                {
                    nr = NeueLfdNr(result, recLast.m_LfdNr);
                }
                else
                {
                    nr = IncString(result);
                }
                // wenn schief gegangen, dann reorg und nochmal
                if (nr == "")
                {
                    // ReorgLfdNr opens gaps of 10 or 50 between all numbers. recFrom is refreshed
                    // because its stored LfdNr was rewritten, and the loop then looks up the
                    // predecessor again.
                    ReorgLfdNr();
                    recFrom.Refresh();
                }
            }
        
            return nr;
        }

        /// <summary>
        /// Builds a ';'-separated menu string for xRec. After a leading "-" entry come coded
        /// entries for Los, Titel and each of the m_Untertitel subtitle levels the settings enable,
        /// coded from 5001 upwards in that order. A label gets a leading "-" when xRec.m_Ebene is
        /// too low for that entry, and with none of the three enabled the result is empty.
        /// </summary>
        private string TitelMenu(IBelPos xRec)
        {
            string result = "";
            int icounter = 0;
        
            result = "";
            if (mVorlaufEx.m_Lose)
            {
                result = "-;5001 Los;";

                // Example with Los, Titel, two subtitles and m_Ebene = 2: "-;5001 Los;5002
                // Titel;5003 Untertitel 1;5004 -Untertitel 2;". This follows because Titel needs
                // m_Ebene > 0 and subtitle i needs m_Ebene > i.
                if (mVorlauf.m_TITEL)
                {
                    result += IIF(xRec.m_Ebene > 0, "5002 Titel;", "5002 -Titel;");

                    icounter = 1;
                    while (icounter <= mVorlaufEx.m_Untertitel)
                    {
                        result = result + SYSTEM.FormatLong(5002 + icounter, 4) + IIF(xRec.m_Ebene > icounter, " ", " -") + "Untertitel " + SYSTEM.FormatLong(icounter, 1) + ";";
                        icounter++;
                    }
                }
                else
                {
                    // Without Titel the subtitles move up to codes 5002 onwards, and subtitle i is
                    // plain once m_Ebene >= i.
                    icounter = 1;
                    while (icounter <= mVorlaufEx.m_Untertitel)
                    {
                        result = result + SYSTEM.FormatLong(5001 + icounter, 4) + IIF(xRec.m_Ebene > icounter - 1, " ", " -") + "Untertitel " + SYSTEM.FormatLong(icounter, 1) + ";";
                        icounter++;
                    }
                }
            
                return result;
            }
        
            if (mVorlauf.m_TITEL)
            {
                // Titel alone takes 5001; subtitle i gets 5001 + i and is plain once m_Ebene >= i.
                result = "-;5001 Titel;";
                icounter = 1;
                while (icounter <= mVorlaufEx.m_Untertitel)
                {
                    result = result + SYSTEM.FormatLong(5001 + icounter, 4) + IIF(xRec.m_Ebene >= icounter, " ", " -") + "Untertitel " + SYSTEM.FormatLong(icounter, 1) + ";";
                    icounter++;
                }
                        
                return result;
            }
        
            if (mVorlaufEx.m_Untertitel > 0)
            {
                // Only subtitles: codes start at 5001 and subtitle i is plain once m_Ebene >= i -
                // 1, so at m_Ebene = 0 subtitle 1 is plain and subtitle 2 is not.
                result = "-;";
                icounter = 1;
                while (icounter <= mVorlaufEx.m_Untertitel)
                {
                    result = result + SYSTEM.FormatLong(5000 + icounter, 4) + IIF(xRec.m_Ebene >= icounter - 1, " ", " -") + "Untertitel " + SYSTEM.FormatLong(icounter, 1) + ";";
                    icounter++;
                }
        
                return result;
            }
        
            return result;
        }
        /// <summary>
        /// Produces the same codes and labels as TitelMenu, but every level test demands one level
        /// more. For example, with Los and Titel the Titel entry is plain only for m_Ebene &gt; 1
        /// and subtitle i only for m_Ebene &gt; i + 1. In the subtitle-only case, subtitle i needs
        /// m_Ebene &gt;= i instead of i - 1.
        /// </summary>
        private string TitelMenu2(IBelPos xRec)
        {
            string result = "";
            int icounter = 0;
        
            result = "";
            if (mVorlaufEx.m_Lose)
            {
                result = "-;5001 Los;";

                if (mVorlauf.m_TITEL)
                {
                    result += IIF(xRec.m_Ebene > 1, "5002 Titel;", "5002 -Titel;");

                    icounter = 1;
                    while (icounter <= mVorlaufEx.m_Untertitel)
                    {
                        result = result + SYSTEM.FormatLong(5002 + icounter, 4) + IIF(xRec.m_Ebene > icounter + 1, " ", " -") + "Untertitel " + SYSTEM.FormatLong(icounter, 1) + ";";
                        icounter++;
                    }
                }
                else
                {
                    icounter = 1;
                    while (icounter <= mVorlaufEx.m_Untertitel)
                    {
                        result = result + SYSTEM.FormatLong(5001 + icounter, 4) + IIF(xRec.m_Ebene > icounter, " ", " -") + "Untertitel " + SYSTEM.FormatLong(icounter, 1) + ";";
                        icounter++;
                    }
                }
            
                return result;
            }
        
            if (mVorlauf.m_TITEL)
            {
                result = "-;5001 Titel;";
                icounter = 1;
                while (icounter <= mVorlaufEx.m_Untertitel)
                {
                    result = result + SYSTEM.FormatLong(5001 + icounter, 4) + IIF(xRec.m_Ebene > icounter, " ", " -") + "Untertitel " + SYSTEM.FormatLong(icounter, 1) + ";";
                    icounter++;
                }

                return result;
            }
        
            if (mVorlaufEx.m_Untertitel > 0)
            {
                result = "-;";
                icounter = 1;
                while (icounter <= mVorlaufEx.m_Untertitel)
                {
                    result = result + SYSTEM.FormatLong(5000 + icounter, 4) + IIF(xRec.m_Ebene >= icounter, " ", " -") + "Untertitel " + SYSTEM.FormatLong(icounter, 1) + ";";
                    icounter++;
                }

                return result;
            }

            return result;
        }
        
        /// <summary>
        /// Creates a record of kind nArt directly after rFrom. InsertNext decides with a fresh
        /// instance and rFrom whether the insert is possible, and only then is the record stored
        /// and modified set. On refusal the result is null, which callers test with SYSTEM.IsEmpty.
        /// </summary>
        private IBelPos Do_CreateNext_SatzArt(IBelPos rFrom, int nArt)
        {
            IBelPos recPos;
            recPos = rFrom.CreateNewInstance();
            if (InsertNext(recPos, rFrom, nArt))
            {
                recPos.Insert();
                modified = true;
            }
            else
            {
                recPos = null;
            }
            return recPos;
        }
        /// <summary>
        /// Same as Do_CreateNext_SatzArt, but InsertPrev places the new record before rFrom.
        /// </summary>
        private IBelPos Do_CreatePrev_SatzArt(IBelPos rFrom, int nArt)
        {
            IBelPos recPos;
            recPos = rFrom.CreateNewInstance();
            if (InsertPrev(recPos, rFrom, nArt))
            {
                recPos.Insert();
                modified = true;
            }
            else
            {
                recPos = null;
            }
            return recPos;
        }
        /// <summary>
        /// Same as Do_CreateNext_SatzArt, but InsertChild places the new record under rFrom.
        /// </summary>
        private IBelPos Do_CreateChild_SatzArt(IBelPos rFrom, int nArt)
        {
            IBelPos recPos;
            recPos = rFrom.CreateNewInstance();
            if (InsertChild(recPos, rFrom, nArt))
            {
                recPos.Insert();
                modified = true;
            }
            else
            {
                recPos = null;
            }
            return recPos;
        }

        /// <summary>
        /// A non-null argument must be an IsaRecord, or the cast throws InvalidCastException. Its
        /// innerRecord is wrapped in a new CBelPos that shares that inner record, and null is
        /// passed on as null.
        /// </summary>
        public IBelPos CreatePrevTextPos(object rFrom) { return private_CreatePrevTextPos(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreatePrevTextPos(IBelPos rFrom)
        {
            // Text-position creators pass 0, titles 4, packages 6 and positions 7.
            // RekuPosInPaketWandeln and PosInPaketWandeln38 test for and assign these same 4, 6
            // and 7.
            return Do_CreatePrev_SatzArt(rFrom, 0);
        }
        public IBelPos CreateNextTextPos(object rFrom) { return private_CreateNextTextPos(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateNextTextPos(IBelPos rFrom)
        {
            return Do_CreateNext_SatzArt(rFrom, 0);
        }
        public IBelPos CreateChildTextPos(object rFrom) { return private_CreateChildTextPos(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateChildTextPos(IBelPos rFrom)
        {
            return Do_CreateChild_SatzArt(rFrom, 0);
        }
        public IBelPos CreatePrevTitel(object rFrom) { return private_CreatePrevTitel(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreatePrevTitel(IBelPos rFrom)
        {
            return Do_CreatePrev_SatzArt(rFrom, 4);
        }
        public IBelPos CreateNextTitel(object rFrom) { return private_CreateNextTitel(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateNextTitel(IBelPos rFrom)
        {
            return Do_CreateNext_SatzArt(rFrom, 4);
        }
        public IBelPos CreateChildTitel(object rFrom) { return private_CreateChildTitel(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateChildTitel(IBelPos rFrom)
        {
            return Do_CreateChild_SatzArt(rFrom, 4);
        }
        public IBelPos CreateNextPosition(object rFrom) { return private_CreateNextPosition(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateNextPosition(IBelPos rFrom)
        {
            return Do_CreateNext_SatzArt(rFrom, 7);
        }
        public IBelPos CreateChildPosition(object rFrom) { return private_CreateChildPosition(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateChildPosition(IBelPos rFrom)
        {
            return Do_CreateChild_SatzArt(rFrom, 7);
        }

        public IBelPos CreatePrevPaket(object rFrom) { return private_CreatePrevPaket(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreatePrevPaket(IBelPos rFrom)
        {
            return Do_CreatePrev_SatzArt(rFrom, 6);
        }
        public IBelPos CreateNextPaket(object rFrom) { return private_CreateNextPaket(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateNextPaket(IBelPos rFrom)
        {
            return Do_CreateNext_SatzArt(rFrom, 6);
        }
        public IBelPos CreateChildPaket(object rFrom) { return private_CreateChildPaket(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateChildPaket(IBelPos rFrom)
        {
            return Do_CreateChild_SatzArt(rFrom, 6);
        }
        public IBelPos CreateNextZubehoer(object rFrom) { return private_CreateNextZubehoer(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateNextZubehoer(IBelPos rFrom)
        {
            return Do_CreateNext_SatzArt(rFrom, 8);
        }
        public IBelPos CreateChildZubehoer(object rFrom) { return private_CreateChildZubehoer(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateChildZubehoer(IBelPos rFrom)
        {
            return Do_CreateChild_SatzArt(rFrom, 8);
        }
        public IBelPos CreateNextZwisu(object rFrom) { return private_CreateNextZwisu(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateNextZwisu(IBelPos rFrom)
        {
            return Do_CreateNext_SatzArt(rFrom, 9);
        }
        public IBelPos CreateChildZwisu(object rFrom) { return private_CreateChildZwisu(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateChildZwisu(IBelPos rFrom)
        {
            return Do_CreateChild_SatzArt(rFrom, 9);
        }
        public IBelPos CreateNextSuSp(object rFrom) { return private_CreateNextSuSp(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateNextSuSp(IBelPos rFrom)
        {
            return Do_CreateNext_SatzArt(rFrom, 17);
        }
        public IBelPos CreateChildSuSp(object rFrom) { return private_CreateChildSuSp(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateChildSuSp(IBelPos rFrom)
        {
            return Do_CreateChild_SatzArt(rFrom, 17);
        }
        public IBelPos CreateNextBetrag(object rFrom) { return private_CreateNextBetrag(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateNextBetrag(IBelPos rFrom)
        {
            return Do_CreateNext_SatzArt(rFrom, 13);
        }
        public IBelPos CreateNextMWSt(object rFrom) { return private_CreateNextMWSt(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateNextMWSt(IBelPos rFrom)
        {
            return Do_CreateNext_SatzArt(rFrom, 12);
        }
        public IBelPos CreateNextFloskel(object rFrom) { return private_CreateNextFloskel(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateNextFloskel(IBelPos rFrom)
        {
            return Do_CreateNext_SatzArt(rFrom, 51);
        }
        public IBelPos CreateNextMWStSplit(object rFrom) { return private_CreateNextMWStSplit(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateNextMWStSplit(IBelPos rFrom)
        {
            return Do_CreateNext_SatzArt(rFrom, 60);
        }
        public IBelPos CreateChildMWStSplit(object rFrom) { return private_CreateChildMWStSplit(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null); }
        private IBelPos private_CreateChildMWStSplit(IBelPos rFrom)
        {
            return Do_CreateChild_SatzArt(rFrom, 60);
        }
        
        public bool TitelInUntertitelWandeln (object recPos) { return private_TitelInUntertitelWandeln(recPos != null ? new CBelPos(((IsaRecord)recPos).innerRecord) : null); }
        /// <summary>
        /// Wraps recPos in a new title inserted before it. The title takes over recPos's number,
        /// flags, quantity, unit, print marks and short and long texts. recPos moves one level
        /// below it with quantity 1 and the text "Wie vor", and the method returns false without
        /// changes when no title could be created.
        /// </summary>
        private bool private_TitelInUntertitelWandeln (IBelPos recPos)
        {
            bool result = false;
            IBelPos tmpRec = null;
            string Str = "";

            // das Zielobjekt
            tmpRec = CreatePrevTitel(recPos);
            // A failed insert returns before WaitCount is raised, so the counter stays balanced.
            if (SYSTEM.IsEmpty(tmpRec))
            {
                return result;
            }

            WaitCount++;

            // CreatePrevTitel went through the public object overload, which built another CBelPos
            // over the same inner record, so recPos's buffer is reread before its fields are
            // copied.
            recPos.Refresh();
        
            tmpRec.o_PosNr = recPos.m_PosNr;
            tmpRec.o_Alternativ = recPos.m_Alternativ;
            tmpRec.o_Entfaellt = recPos.m_Entfaellt;
            // The title's expanded flag is taken from recPos's visibility, not from an expanded
            // flag of recPos.
            tmpRec.o_Expanded = recPos.m_Visible;
            tmpRec.o_Visible = recPos.m_Visible;
            tmpRec.o_Menge = recPos.m_Menge;
            tmpRec.o_Me = recPos.m_Me;
            tmpRec.o_KzDrk1 = recPos.m_KzDrk1;
            tmpRec.o_KzDrk2 = recPos.m_KzDrk2;
            tmpRec.o_Ktxt1 = recPos.m_Ktxt1;
            tmpRec.o_Ktxt2 = recPos.m_Ktxt2;
            tmpRec.o_Ktxt3 = recPos.m_Ktxt3;
            tmpRec.o_DrkUpos = true;
            tmpRec.o_DrkIndi = false;
            tmpRec.o_Saved = false;
            
            tmpRec.Update();
        
            // Text kopieren
            Str = BSH.LoadBelegText(0, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey);
            // Long texts 0, 1 and 2 are copied from recPos to the title by project, document kind,
            // number and RefKey; PosInPaketWandeln38 copies indexes 0 to 3 instead.
            BSH.SaveBelegText(0, tmpRec.m_PrjNr, tmpRec.m_BelArt, tmpRec.m_BelNr, tmpRec.m_RefKey, Str);
            Str = BSH.LoadBelegText(1, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey);
            BSH.SaveBelegText(1, tmpRec.m_PrjNr, tmpRec.m_BelArt, tmpRec.m_BelNr, tmpRec.m_RefKey, Str);
            Str = BSH.LoadBelegText(2, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey);
            BSH.SaveBelegText(2, tmpRec.m_PrjNr, tmpRec.m_BelArt, tmpRec.m_BelNr, tmpRec.m_RefKey, Str);
        
            // Both flags were handed to the title and are cleared on the position.
            recPos.o_Alternativ = false;
            recPos.o_Entfaellt = false;
        
            // recPos is reparented under the title, one level deeper and with the title's
            // visibility.
            recPos.o_ParentRef = tmpRec.m_RefKey;
            recPos.o_Ebene = tmpRec.m_Ebene + 1;
            recPos.o_Visible = tmpRec.m_Visible;
            recPos.o_Menge = 1d;
            recPos.o_Saved = false;
        
            recPos.Update();
        
            SetPosText(recPos, "Wie vor");
        
            // RekuEbeneCheck runs after the Update so it sees the new parent and level.
            RekuEbeneCheck(recPos);
            
            CalcPositionWithParents(recPos);
            
            result = true;
            
            WaitCount--;
            
            return result;
        }
                
        public bool PositionInPaketWandeln(object recPos) { return private_PositionInPaketWandeln(recPos != null ? new CBelPos(((IsaRecord)recPos).innerRecord) : null); }
        /// <summary>
        /// Dispatches on recPos's kind. A BSA_LSTG record is converted directly with recalculation.
        /// For BSA_TITEL or BSA_LVROOT, AskOnlyMarked decides: "Yes" converts children regardless
        /// of their mark, "No" only marked ones, and any other answer changes nothing. Every other
        /// kind returns false.
        /// </summary>
        private bool private_PositionInPaketWandeln(IBelPos recPos)
        {
            bool result = false;

            result = false;

            if (recPos.m_SatzArt == BSA_LSTG)
            {
                result = PosInPaketWandeln(recPos, true);
            }
            else if (recPos.m_SatzArt == BSA_TITEL || recPos.m_SatzArt == BSA_LVROOT)
            {
                switch (AskOnlyMarked(recPos, "Positionen werden zu Paketen gewandelt."))
                {
                    case "Yes":
                        result = RekuPosInPaketWandeln(recPos, true, true);
                        break;
                    case "No":
                        result = RekuPosInPaketWandeln(recPos, true, false);
                        break;
                    default:
                        break;
                }
            }
        
            return result;
        }
        /// <summary>
        /// Walks recPos's direct children, descending into kind 4 and converting kind 7 while
        /// skipping the rest. With bAll false only marked children are handled, so an unmarked
        /// title's subtree is not visited even if it holds marked positions. Nested calls pass
        /// bCalcIt false, so only the outermost call recalculates, and only when some conversion
        /// succeeded.
        /// </summary>
        private bool RekuPosInPaketWandeln(IBelPos recPos, bool bCalcIt, bool bAll)
        {
            IBelPos tmpPos = null;
            bool bResult = false;

            tmpPos = GetFirstChild(recPos);
            bResult = false;
            while (!SYSTEM.IsEmpty(tmpPos))
            {
                if (bAll || tmpPos.m_Marked)
                {
                    switch (tmpPos.m_SatzArt)
                    {
                        case 4:
                            if (RekuPosInPaketWandeln(tmpPos, false, bAll))
                            {
                                bResult = true;
                            }
                            break;
                        case 7:
                            if (PosInPaketWandeln(tmpPos, false))
                            {
                                bResult = true;
                            }
                            break;
                    }
                }
            
                tmpPos = GetNextSibling(tmpPos);
            }
        
            // recPos is reread before CalcPosition because records below it were rewritten.
            recPos.Refresh();
        
            if (bResult & bCalcIt)
            {
                CalcPosition(recPos, true, true, true, true);
            }
        
            return bResult;
        }
        /// <summary>
        /// Tries PosInPaketWandeln39 first; PosInPaketWandeln38 runs only when that returns false.
        /// </summary>
        private bool PosInPaketWandeln(IBelPos recPos, bool bCalcIt)
        {
            if (PosInPaketWandeln39(recPos, bCalcIt))
            {
                return true;
            }
        
            if (PosInPaketWandeln38(recPos, bCalcIt))
            {
                return true;
            }
        
            return false;
        }

        // Paket mit Rampenzugriff
        private bool PosInPaketWandeln37(IBelPos recPos, bool bCalcIt)
        {
            // Inserts a new package before recPos, copies recPos's attributes and texts onto it
            // and moves recPos under it with quantity 1. It then relinks recPos's IBelMassPosRef
            // entries (key 2) to the package. Returns false without changes when no package could
            // be created; the Create_BelMassPosRef instance is made before that check.
            IBelPos recPaket;
            IBelMassPosRef recMpr;
            string Str = "";

            // das Zielobjekt
            recPaket = CreatePrevPaket(recPos);

            // Verknuepfung zu Massendatenbank
            recMpr = Create_BelMassPosRef();

            if (SYSTEM.IsEmpty(recPaket))
            {
                return false;
            }

            WaitCount++;
        
            recPos.Refresh();
        
            recPaket.o_PosNr = recPos.m_PosNr;
            recPaket.o_Alternativ = recPos.m_Alternativ;
            recPaket.o_Entfaellt = recPos.m_Entfaellt;
            recPaket.o_Bedarf = recPos.m_Bedarf;
            recPaket.o_Expanded = recPos.m_Visible;
            recPaket.o_Visible = recPos.m_Visible;
            recPaket.o_Menge = recPos.m_Menge;
            recPaket.o_Me = recPos.m_Me;
            recPaket.o_KzDrk1 = recPos.m_KzDrk1;
            recPaket.o_KzDrk2 = recPos.m_KzDrk2;
            recPaket.o_Ktxt1 = recPos.m_Ktxt1;
            recPaket.o_Ktxt2 = recPos.m_Ktxt2;
            recPaket.o_Ktxt3 = recPos.m_Ktxt3;
            recPaket.o_DrkUpos = false;
            // o_DrkIndi is true exactly when mVorlaufEx.m_GaebOz is not empty, and the mark moves
            // to the package as well.
            recPaket.o_DrkIndi = (mVorlaufEx.m_GaebOz != "");
            recPaket.o_Marked = recPos.m_Marked;
            recPaket.o_Saved = false;
        
            recPaket.Update();
        
            // Text kopieren
            Str = BSH.LoadBelegText(0, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey);
            BSH.SaveBelegText(0, recPaket.m_PrjNr, recPaket.m_BelArt, recPaket.m_BelNr, recPaket.m_RefKey, Str);
            Str = BSH.LoadBelegText(1, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey);
            BSH.SaveBelegText(1, recPaket.m_PrjNr, recPaket.m_BelArt, recPaket.m_BelNr, recPaket.m_RefKey, Str);
            Str = BSH.LoadBelegText(2, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey);
            BSH.SaveBelegText(2, recPaket.m_PrjNr, recPaket.m_BelArt, recPaket.m_BelNr, recPaket.m_RefKey, Str);
        
            recPos.o_Alternativ = false;
            recPos.o_Entfaellt = false;
            // Besides Alternativ and Entfaellt, Bedarf is handed to the package here, which
            // TitelInUntertitelWandeln does not do.
            recPos.o_Bedarf = false;
        
            recPos.o_ParentRef = recPaket.m_RefKey;
            recPos.o_Ebene = recPaket.m_Ebene + 1;
            recPos.o_Visible = recPaket.m_Visible;
            recPos.o_Menge = 1d;
            recPos.o_Saved = false;
        
            recPos.Update();
        
            SetPosText(recPos, "Wie vor");
        
            // Rampen-Beziehung verschieben
            recMpr.CurrentKey = 2;
            // FindFirst on mBelegKey + RefKey (length 24) is repeated until nothing matches. The
            // loop therefore ends only if each Update takes the record out of that key range by
            // rewriting its position reference.
            while (recMpr.FindFirst(mBelegKey + recPos.m_RefKey, 24))
            {
                recMpr.o_PosRefKey = recPaket.m_RefKey;
                recMpr.Update();
            }
        
            // The level check always runs; the recalculation only when bCalcIt is set.
            RekuEbeneCheck(recPos);
            
            if (bCalcIt)
            {
                CalcPositionWithParents(recPos);
            }
            
            WaitCount--;
            
            return true;
        }
        
        // Paket ohne Rampenzugriff, alle textchilds ebenso
        private bool PosInPaketWandeln38(IBelPos recPkt, bool bCalcIt)
        {
            // Converts recPkt in place. A new position is created as its child and takes over
            // recPkt's attributes, other children and mRecNe records. recPkt itself becomes a
            // kind-6 package head and is collapsed, keeping its place and RefKey. Returns false
            // without changes if the child position cannot be created.
            IBelPos recPos = null;
            IBelPos recPosChild = null;
            IBelPos recNext = null;
            string Str = "";
            int icounter = 0;
        
            // Pos unter der Zielposition anlegen
            recPos = CreateChildPosition(recPkt);
            if (SYSTEM.IsEmpty(recPos))
            {
                return false;
            }
        
            WaitCount++;
        
            // recPkt is reread because creating the child went through another CBelPos over the
            // same inner record.
            recPkt.Refresh();
        
            // die Texte unter recPos einhaengen.
            recPos.o_Expanded = false;
            // The sibling is fetched before recNext gets a new parent, since afterwards recNext no
            // longer counts among recPkt's children.
            recPosChild = GetFirstChild(recPkt);
            while (!SYSTEM.IsEmpty(recPosChild))
            {
                recNext = recPosChild;
                // naechsten Geschwisterknoten lesen
                recPosChild = GetNextSibling(recPosChild);
                
                // The new position is itself a child of recPkt by now and must not be moved under
                // itself.
                if (recNext.m_RefKey != recPos.m_RefKey)
                {
                    recNext.o_ParentRef = recPos.m_RefKey;
                    // Each moved child sinks one level and is hidden and collapsed, and
                    // RekuEbeneCheck runs for each one.
                    recNext.o_Ebene = recNext.m_Ebene + 1;
                    recNext.o_Expanded = false;
                    recNext.o_Visible = false;
                    recNext.o_Saved = false;
                    recNext.Update();
        
                    RekuEbeneCheck(recNext);
                }
            }

            // die Auswahl
            if (GetFS_Bool(5347))
            {
                // Dimension records are copied, not moved. Each recPosDim record of this document
                // with recPkt's RefKey is copied into recFrom, given recPos's RefKey and inserted,
                // while recPkt keeps its own and the shared recPosDim cursor ends past them.
                IBelPosDimension recFrom = recPosDim.CreateNewInstance();
                if (!SYSTEM.IsEmpty(recPosDim))
                {
                    recPosDim.CurrentKey = 0;
                    recPosDim.FindFirst(mBelegKey + recPkt.m_RefKey, 24);
                    while (GehoertZuBeleg(recPosDim) && recPosDim.m_RefKey == recPkt.m_RefKey)
                    {
                        recFrom.CopyBufferFrom(recPosDim);
                        recFrom.o_RefKey = recPos.m_RefKey;
                        recFrom.Insert();
                        recPosDim.GoNext();
                    }
                }
            }

            // die Attribute kopieren
            BSH.Main.CopyRecordFields(recPos, recPkt, 8, 0);
        
            // These assignments follow CopyRecordFields, so they override anything it wrote for
            // these fields; recPos must keep recPkt as parent.
            recPos.o_ParentRef = recPkt.m_RefKey;
            recPos.o_Ktxt1 = "";
            recPos.o_Ktxt2 = "";
            recPos.o_Ktxt3 = "";
            recPos.o_Menge = 1;
            recPos.o_Saved = false;
        
            recPos.Update();
        
            // recPkt zum Paketkopf machen ------------------
            
            recPkt.o_SatzArt = 6;
            // The mark is taken from recPos as it stands after CopyRecordFields.
            recPkt.o_Marked = recPos.m_Marked;
            recPkt.o_Aufwand = 1;
            recPkt.o_LohnJN = true;
            recPkt.o_MatJN = true;
            recPkt.o_Vk2JN = false;
            recPkt.o_DrkUpos = false;
            recPkt.o_DrkIndi = false;
            recPkt.o_Saved = false;
            recPkt.o_Brutto = 0d;
            // When GetFS_Bool(5346) is set, the package also loses its article number and origin.
            if (GetFS_Bool(5346))
            {
                recPkt.o_ArtNr = "";
                recPkt.o_Herkunft = 0;
            }
            recPkt.Update();
        
            // NekEp bewegen
            mRecNe.CurrentKey = 0;
            // Same until-nothing-matches loop as for mass-data references: it ends only once no
            // mRecNe record on key 0 still carries recPkt's RefKey.
            while (mRecNe.FindFirst(mBelegKey + recPkt.m_RefKey, 24))
            {
                mRecNe.o_RefKey = recPos.m_RefKey;
                mRecNe.Update();
            }
        
            // RenumberChilds and ZuKlappen run after the kind change and all reparenting, so they
            // see the final package structure.
            RenumberChilds(recPkt);
            ZuKlappen(recPkt);
        
            recPos.Refresh();
        
            // wenn Kennzeichen nicht gesetzt, dann mit einzubeziehen den Text tauschen um die Berechnung besser hinzukriegen
            // ist halt eine Zwitterstufe aus Attribut und Abhaengigkeit, bei SIGMA nur Abhaengigkeit
            if (GetFS_Bool(5310))
            {
                // With GetFS_Bool(5310) the position takes the package's short texts, print marks,
                // text number and long texts 0 to 3, after cached texts are cleared. Otherwise it
                // only gets "Wie vor".
                ClearPosTextCache();
                recPos.o_Ktxt1 = recPkt.m_Ktxt1;
                recPos.o_Ktxt2 = recPkt.m_Ktxt2;
                recPos.o_Ktxt3 = recPkt.m_Ktxt3;
                recPos.o_KzDrk1 = recPkt.m_KzDrk1;
                recPos.o_KzDrk2 = recPkt.m_KzDrk2;
                recPos.o_TxtNr = recPkt.m_TxtNr;
                for (icounter = 0; icounter <= 3; icounter++)
                {
                    Str = BSH.LoadBelegText(icounter, recPkt.m_PrjNr, recPkt.m_BelArt, recPkt.m_BelNr, recPkt.m_RefKey);
                    BSH.SaveBelegText(icounter, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey, Str);
                }
                recPos.Update();
            }
            else
            {
                SetPosText(recPos, "Wie vor");
            }
        
            
            if (bCalcIt)
            {
                CalcPositionWithParents(recPos);
            }
            
            // modified is set whether or not bCalcIt asked for recalculation, and WaitCount is
            // lowered right before the successful return.
            modified = true;

            WaitCount--;

            return true;
        }
    }
}
