/*
 * Copies position records from a source document into this one and recalculates quantities over
 * the position tree. VA2Beleg_Vortexte and VA2Beleg_NachLV walk the siblings before or after a
 * source root. Each copied record goes through DoRecordTransfer and is then passed to
 * VA2Beleg_LVMemberAnyType. StapelAufmass walks the tree recursively and sets the quantities of
 * BSA_PAKET and BSA_LSTG positions from sums computed by CalcAufmassMenge, then resums the whole
 * document. The public wrappers cast their object arguments and delegate to private
 * implementations; the long operations raise WaitCount while they run.
 */
namespace dalririo.translated
{
    using Microsoft.CSharp.RuntimeBinder;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using craftsBase.Modules;
    using craftsMgt.Database;
    using saRecordLib;

    /// <summary>
    /// TmpBelMain contains methods from tmp_bel_main.vbs
    /// </summary>
    public partial class TmpBelMain : CDalriRio, dalririo.translated.ITmpBelMain
    {
        // replaces: Sub VA2Beleg_Vortexte(DST, VAStruct, dstRoot, srcRoot)
        private void VA2Beleg_Vortexte(TmpBelMain DST, object VAStruct, IBelPos dstRoot, IBelPos srcRoot)
        {
			IBelPos srcPos, dstPos;
			int lfdnr_bis = 0;
			// Nothing is copied unless VAStruct's m_bVortext flag is set.
			if (((dynamic)VAStruct).m_bVortext)
			{
				this.BSH.BreakText = "Vorbemerkungen verarbeiten...";
				// lfdnr_bis is fixed to the source root's m_LfdNr and passed unchanged for every
				// copied record.
				lfdnr_bis = this.SYSTEM.CastLong(srcRoot.@m_LfdNr);
				// Walks backwards with GetPrevSibling until IsEmpty, so the nearest preceding
				// sibling is handled first.
				for (srcPos = this.GetPrevSibling(srcRoot); !this.SYSTEM.IsEmpty(srcPos); srcPos = this.GetPrevSibling(srcPos))
				{
					dstPos = dstRoot.CreateNewInstance();
					// bUpdate is false, so the buffer is copied and stamped but no Insert or
					// Update happens here.
					this.DoRecordTransfer(DST, dstPos, srcPos, false);
					dstPos.@o_Saved = false;
					this.VA2Beleg_LVMemberAnyType(DST, (dynamic)VAStruct, dstPos, srcPos, false, false, lfdnr_bis);
				}
			}
		}

        // replaces: Sub VA2Beleg_NachLV(DST, VAStruct, dstRoot, srcRoot)
        private void VA2Beleg_NachLV(TmpBelMain DST, object VAStruct, IBelPos dstRoot, IBelPos srcRoot)
        {
			IBelPos srcPos, dstPos;
			int lfdnr_bis = 0;
			this.BSH.BreakText = "LV-Abschluss verarbeiten...";
			lfdnr_bis = this.SYSTEM.CastLong(srcRoot.@m_LfdNr);
			// This first pass only finds the m_LfdNr of the last following sibling; with no
			// siblings, lfdnr_bis keeps the root's own number.
			for (srcPos = this.GetNextSibling(srcRoot); !this.SYSTEM.IsEmpty(srcPos); srcPos = this.GetNextSibling(srcPos))
			{
				lfdnr_bis = this.SYSTEM.CastLong(srcPos.@m_LfdNr);
			}
			for (srcPos = this.GetNextSibling(srcRoot); !this.SYSTEM.IsEmpty(srcPos); srcPos = this.GetNextSibling(srcPos))
			{
				// A record is skipped only when it is BSA_TEXT and m_bNachtext is false, so
				// non-text records are always copied.
				if (!(srcPos.@m_SatzArt != BSA_TEXT || ((dynamic)VAStruct).m_bNachtext))
				{
					continue;
				}
				dstPos = dstRoot.CreateNewInstance();
				this.DoRecordTransfer(DST, dstPos, srcPos, false);
				dstPos.@o_Saved = false;
				this.VA2Beleg_LVMemberAnyType(DST, (dynamic)VAStruct, dstPos, srcPos, false, false, lfdnr_bis);
			}
		}

        // replaces: Function DoRecordTransfer(DST, dstRec, srcRec, bUpdate)
        /** replaces @{link DoRecordTransfer(DST, dstRec, srcRec, bUpdate) }
         * @param DST
         * @param dstRec
         * @param srcRec
         * @param bUpdate
         */
        public bool DoRecordTransfer(object DST, object dstRec, object srcRec, bool bUpdate)
        {
			return private_DoRecordTransfer((TmpBelMain)DST, (IsaRecord)dstRec, (IsaRecord)srcRec, bUpdate);
		}
        /** DoRecordTransfer(DST, dstRec, srcRec, bUpdate) */
        private bool private_DoRecordTransfer(TmpBelMain DST, IsaRecord dstRec, IsaRecord srcRec, bool bUpdate)
        {
			bool functionReturnValue = false;
			// The stamp values come from DST's mVorlauf, not from srcRec, so the copy is tied to
			// the destination document.
			IBelege vorl = DST.mVorlauf;
			// If CopyBufferFrom fails, no field is set, nothing is written and false is returned.
			if (dstRec.CopyBufferFrom(srcRec))
			{
				object fieldValue = vorl.@m_PRJNR;
				dstRec.Set("PrjNr", ref fieldValue);
				fieldValue = vorl.@m_BELEGART;
				dstRec.Set("BelArt", ref fieldValue);
				fieldValue = vorl.@m_BELEGNR;
				dstRec.Set("BelNr", ref fieldValue);
				if (bUpdate)
				{
					// A positive Recno means the record already exists, so it is updated;
					// otherwise it is inserted.
					if (dstRec.Recno > 0)
					{
						dstRec.Update();
					}
					else
					{
						dstRec.Insert();
					}
				}
				functionReturnValue = true;
			}
			else
			{
				functionReturnValue = false;
			}
			return functionReturnValue;
		}

        // replaces: Function VA2Beleg_CalcRestMengen(dstBeleg, dstRoot, srcRoot)
        /** replaces @{link VA2Beleg_CalcRestMengen(dstBeleg, dstRoot, srcRoot) }
         * @param dstBeleg
         * @param dstRoot
         * @param srcRoot
         */
        public void VA2Beleg_CalcRestMengen(object dstBeleg, object dstRoot, object srcRoot)
        {
			// Each record argument is wrapped in a CBelPos built from its innerRecord before
			// delegating.
			private_VA2Beleg_CalcRestMengen((TmpBelMain)dstBeleg, dstRoot != null ? new CBelPos(((IsaRecord)dstRoot).innerRecord) : null, srcRoot != null ? new CBelPos(((IsaRecord)srcRoot).innerRecord) : null);
		}
        /** VA2Beleg_CalcRestMengen(dstBeleg, dstRoot, srcRoot) */
        private void private_VA2Beleg_CalcRestMengen(TmpBelMain dstBeleg, IBelPos dstRoot, IBelPos srcRoot)
        {
			IBelPos srcPos, dstPos;
			string dstBelegKey = "";
			// Separate instances are used so the search cursors do not move the caller's srcRoot
			// and dstRoot.
			srcPos = srcRoot.CreateNewInstance();
			dstPos = dstRoot.CreateNewInstance();
			dstBelegKey = dstBeleg.mBelegKey;
            dstPos.CurrentKey = 3;
            srcPos.CurrentKey = 10;
            // The source cursor starts at this document's key and runs while GehoertZuBelegPamXX
            // accepts the current record.
            srcPos.FindFirst(this.mBelegKey, 18);
			while (this.GehoertZuBelegPamXX(srcPos))
			{
				// Looks up the matching destination position by the destination document key
				// followed by the source m_RefKey.
				if (dstPos.FindFirst(dstBelegKey + srcPos.m_RefKey, 24))
				{
					// Adds the destination's absolute quantity to the existing value; for example
					// m_MengeVA 10 and CalcAbsolutMenge 4 give 14.
					srcPos.o_MengeVA = srcPos.@m_MengeVA + dstBeleg.CalcAbsolutMenge(dstPos);
					srcPos.@o_Saved = false;
                    srcPos.Update();
				}
                // GoNext runs whether or not a match was found, so the loop always advances.
                srcPos.GoNext();
			}
		}
		
        // replaces: Function StapelAufmass(oAList, oBList)
        /** replaces @{link StapelAufmass(oAList, oBList) }
         * @param oAList
         * @param oBList
         */
        public bool StapelAufmass(object oAList, object oBList)
        {
			return private_StapelAufmass((craftsMgt.saScriptLib.IsaLongList)oAList, (craftsMgt.saScriptLib.IsaLongList)oBList);
		}
        /** StapelAufmass(oAList, oBList) */
        private bool private_StapelAufmass(craftsMgt.saScriptLib.IsaLongList oAList, craftsMgt.saScriptLib.IsaLongList oBList)
        {
			IBelPos rootPos;
			// An empty list on either side returns false without touching any position.
			if (this.SYSTEM.IsEmpty(oAList))
			{
				return false;
			}
			if (this.SYSTEM.IsEmpty(oBList))
			{
				return false;
			}
			rootPos = this.GetRootPos();
			this.WaitCount++;
			this.RekuStapelAufmass(rootPos, oAList, oBList);
			// Sums are recomputed once, after all quantities in the tree have been written.
			this.AllesNeuSummieren();
			this.WaitCount--;
			return true;
		}
		
        // replaces: Function RekuStapelAufmass(oParent, oAList, oBList)
        /** replaces @{link RekuStapelAufmass(oParent, oAList, oBList) }
         * @param oParent
         * @param oAList
         * @param oBList
         */
        private bool RekuStapelAufmass(IBelPos oParent, craftsMgt.saScriptLib.IsaLongList oAList, craftsMgt.saScriptLib.IsaLongList oBList)
        {
			double mBewert = 0;
			IBelPos oPos = this.GetFirstChild(oParent);
			if (this.SYSTEM.IsEmpty(oPos))
			{
				return false;
			}
			for (; !this.SYSTEM.IsEmpty(oPos); oPos = this.GetNextSibling(oPos))
			{
				// Only BSA_PAKET and BSA_LSTG positions get a new quantity; a sum of 0 leaves the
				// existing Menge unchanged.
				if (oPos.@m_SatzArt == BSA_PAKET || oPos.@m_SatzArt == BSA_LSTG)
				{
					mBewert = this.CalcAufmassMenge(oPos, oAList, oBList);
					if (mBewert != 0)
					{
						oPos.o_Menge = mBewert;
                        oPos.Update();
					}
				}
				// Recursion descends into every child regardless of type; for a leaf it returns
				// false, and the result is ignored.
				this.RekuStapelAufmass(oPos, oAList, oBList);
			}
			return true;
		}
		
        // replaces: Function CalcAufmassMenge(oPos, oAList, oBList)
        /** replaces @{link CalcAufmassMenge(oPos, oAList, oBList) }
         * @param oPos
         * @param oAList
         * @param oBList
         */
        public double CalcAufmassMenge(object oPos, object oAList, object oBList)
        {
			return private_CalcAufmassMenge(oPos != null ? new CBelPos(((IsaRecord)oPos).innerRecord) : null, (craftsMgt.saScriptLib.IsaLongList)oAList, (craftsMgt.saScriptLib.IsaLongList)oBList);
		}
        /** CalcAufmassMenge(oPos, oAList, oBList) */
        private double private_CalcAufmassMenge(IBelPos oPos, craftsMgt.saScriptLib.IsaLongList oAList, craftsMgt.saScriptLib.IsaLongList oBList)
        {
			double functionReturnValue = 0;
			int fldValue;
			int i;
			IBelAufmasse amfRec = this.Create_BelAufmasse();
			IBelBauabschnitte bauaListRec = this.Create_BelBauabschnitte();
			IBelMassRef amRefRec = this.Create_BelMassRef();
			IBelMassPosRef amPosRefRec = this.Create_BelMassPosRef();
			functionReturnValue = 0;
            amPosRefRec.CurrentKey = 2;
			// The search key is the document key padded by KeyStr to 18 characters plus the
			// position's m_RefKey padded to 6, 24 in all.
			if (amPosRefRec.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(mBelegKey, 18) + craftsBase.Modules.CVbsBase.KeyStr(oPos.@m_RefKey, 6), 24))
			{
				// Loops over every measurement-position reference of this position within the
				// current document.
				while (this.GehoertZuBeleg(amPosRefRec) && amPosRefRec.@m_PosRefKey == oPos.m_RefKey)
				{
					// Each oBList entry is a record number that bauaListRec is seeked to; only
					// references whose m_BaRef matches continue.
					for (i = 0; i <= oBList.Count - 1; i++)
					{
						oBList.CurrPos = i;
                        bauaListRec.SeekTo(oBList.Value);
						if (bauaListRec.@m_BaRef == amPosRefRec.@m_BaRef)
						{
                            amRefRec.CurrentKey = 0;
							if (amRefRec.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(mBelegKey, 18) + craftsBase.Modules.CVbsBase.KeyStr(amPosRefRec.@m_AmRefKey, 6), 24))
							{
								// Then walks all measurement references sharing the m_AmRefKey,
								// adding m_Wert for each whose m_AmNr matches a record seeked from
								// oAList.
								while (this.GehoertZuBeleg(amRefRec) && amRefRec.@m_AmRefKey == amPosRefRec.@m_AmRefKey)
								{
									for (fldValue = 0; fldValue <= oAList.Count - 1; fldValue++)
									{
										oAList.CurrPos = fldValue;
                                        amfRec.SeekTo(oAList.Value);
										if (amfRec.@m_AmNr == amRefRec.@m_AmNr)
										{
											// For example, matched values of 2.5 and 4 give 6.5;
											// the same match listed twice in either list is added
											// twice.
											functionReturnValue = functionReturnValue + amRefRec.@m_Wert;
										}
									}
                                    amRefRec.GoNext();
								}
							}
						}
					}
                    amPosRefRec.GoNext();
				}
			}
			return functionReturnValue;
		}

        // replaces: Function VorlaufdatenUebernehmen(oStruct, recFrom)
        /** replaces @{link VorlaufdatenUebernehmen(oStruct, recFrom) }
         * @param oStruct
         * @param recFrom
         */
        public bool VorlaufdatenUebernehmen(object oStruct, object recFrom)
        {
			return private_VorlaufdatenUebernehmen((dynamic)oStruct, recFrom != null ? new CBelPos(((IsaRecord)recFrom).innerRecord) : null);
		}
        /** VorlaufdatenUebernehmen(oStruct, recFrom) */
        private bool private_VorlaufdatenUebernehmen(object oStruct, IBelPos recFrom)
        {
			int lfdnr_ab = 0;
			int lfdnr_bis = 0;
			// Returns false without changes when either the struct or recFrom is empty.
			if (this.SYSTEM.IsEmpty((dynamic)oStruct))
			{
				return false;
			}
			if (this.SYSTEM.IsEmpty(recFrom))
			{
				return false;
			}
			IBelPos dstPos = recFrom.CreateNewInstance();
			IBelPos srcPos = recFrom.CreateNewInstance();
            // zuerst Bereich neu von/bis ermitteln 8-)
            dstPos.FindLast(mBelegKey, 18);
			lfdnr_bis = this.SYSTEM.CastLong(dstPos.@m_LfdNr);
            dstPos.FindFirst(mBelegKey, 18);
			lfdnr_ab = this.SYSTEM.CastLong(dstPos.@m_LfdNr);
            // srcPos is moved onto recFrom's record, so the recursion starts there without moving
            // recFrom itself.
            srcPos.SeekTo(recFrom.Recno);
			this.WaitCount++;
			this.BSH.BreakStart(this.FormModule, false);
			this.BSH.BreakText = "Vorlaufdaten übernehmen...";
			this.RekuVorlaufdatenUebernehmen((dynamic)oStruct, srcPos, lfdnr_ab, lfdnr_bis);
            // recFrom is reloaded because the recursion worked through srcPos, a separate
            // instance.
            recFrom.Refresh();
			this.AllesNeuSummieren();
			this.BSH.BreakExit(false);
			this.WaitCount--;
			return true;
		}
	}
}
