/*
 * Carries one source position into a destination document. It either inserts the position as a new
 * record, with its linked records and texts, or adds its quantity to a matching record already
 * under the same parent node. The copy helpers share one pattern: seek the first record keyed by
 * the document key plus the source reference key, walk forward while records still match, and
 * transfer each into a reused target instance. The public wrappers take untyped records and wrap
 * their inner record in CBelPos before calling the typed private versions.
 */
using Microsoft.CSharp;
using saRecordLib;
using saXmlHtmlParser;
using craftsBase.Modules;
using craftsBase;
using craftsMgt.Database;
namespace dalririo.translated
{
	public partial class TmpBelMain : CDalriRio, ITmpBelMain
	{

		/// <summary>
		/// Returns false only when m_bNotNull is set and the quantity ends up zero. Otherwise it
		/// returns the result of VA2Beleg_LVMemberChildsV.
		/// </summary>
		private bool VA2Beleg_LVMemberLeistgV(TmpBelMain DST, dynamic VAStruct, IBelPos pDst, IBelPos pSrc, IBelPos pDstNode, int nLfdNrLast)
		{
			IBelPos recTest = null;
			if ((VAStruct.m_bMengen))
			{
				pDst.o_Menge = CalcAbsolutMenge(pSrc);
			}
			else
			{
				// With m_bMengen off the quantity is forced to 0, so if m_bNotNull is also set the
				// position is always skipped.
				pDst.o_Menge = 0;
			}
			pDst.o_Aufwand = 1.0d;
			pDst.o_MengeVA = 0;
			// Accessory rows are stored with record type 7 and with the wage flag cleared.
			if ((pDst.m_SatzArt == BSA_ZUBEHOER))
			{
				pDst.o_SatzArt = (7);
				pDst.o_LohnJN = (false);
			}
			// This check runs before any insert or merge, so a skipped position writes nothing and
			// its children are never processed.
			if ((VAStruct.m_bNotNull && (pDst.m_Menge == 0.0)))
			{
				return false;
			}
			if ((VAStruct.m_bNotLohn))
			{
				pDst.o_LohnJN = (false);
			}
			if ((VAStruct.m_bEkPreis))
			{
				pDst.o_Vk2JN = (false);
				pDst.o_AufLohn = (0);
				pDst.o_AufMat = (0);
			}
			// An empty article number skips the lookup, so such positions are always inserted as
			// new rows.
			if ((pDst.m_ArtNr != ""))
			{
				recTest = pDstNode.CreateNewInstance();
				recTest.CurrentKey = 2;
				// FindLast on key 2 uses the document key plus the article number padded to 20
				// characters, so the latest matching record is the one examined.
				if ((recTest.FindLast(DST.mBelegKey + KeyStr(pDst.m_ArtNr, 20), 38)))
				{
					// A match under a different parent node is discarded, so the same article
					// elsewhere still gets its own row.
					if ((recTest.m_ParentRef != pDstNode.m_RefKey))
					{
						recTest = null;
					}
				}
				else
				{
					recTest = null;
				}
			}
			// On a merge only the quantity changes, for example an existing 3 plus an incoming 2
			// gives 5. The linked records and texts are copied only on the insert path.
			if ((SYSTEM.IsEmpty(recTest)))
			{
				VA_NichteisenKopieren(DST, pDst, pSrc);
				PosTexteKopieren(pDst, pSrc);
				pDst.o_Saved = (false);
				pDst.Insert();
			}
			else
			{
				recTest.o_Menge = (recTest.m_Menge + pDst.m_Menge);
				recTest.o_Saved = (false);
				recTest.Update();
			}
			// Children are processed on both paths, under pDstNode.
			return (bool)(VA2Beleg_LVMemberChildsV(DST, VAStruct, pDstNode, pSrc, false, nLfdNrLast));
		}


		private void VA_NichteisenKopieren(TmpBelMain dstBeleg, IBelPos pDst, IBelPos pSrc)
		{
			IBelNe recNe = mRecNe.CreateNewInstance();
			recNe.CurrentKey = 0;
			// The loop ends at the first record that fails GehoertZuBelegPamXX or carries another
			// reference key. One target instance is reset with SeekTo(0) for each copy.
			if ((recNe.FindFirst(mBelegKey + KeyStr(pSrc.m_RefKey, 6), 24)))
			{
				IBelNe recNeK = recNe.CreateNewInstance();
				while (GehoertZuBelegPamXX(recNe) && recNe.m_RefKey == pSrc.m_RefKey)
				{
					recNeK.SeekTo(0);
					DoRecordTransfer(dstBeleg, recNeK, recNe, false);
					recNeK.Insert();
					recNe.GoNext();
				}
			}
		}

		private void VA_SummenRefsKopieren(TmpBelMain dstBeleg, IBelPos pDst, IBelPos pSrc)
		{
			IBelSummenSpeicherRefs recSpRef = recSuSpRef.CreateNewInstance();
			recSpRef.CurrentKey = 1;
			if ((recSpRef.FindFirst(mBelegKey + KeyStr(pSrc.m_RefKey, 6), 24)))
			{
				IBelSummenSpeicherRefs recSpRefK = recSpRef.CreateNewInstance();
				while (GehoertZuBelegPamXX(recSpRef) && recSpRef.m_PosRefKey == pSrc.m_RefKey)
				{
					recSpRefK.SeekTo(0);
					DoRecordTransfer(dstBeleg, recSpRefK, recSpRef, false);
					// Each copied reference is stored with status 1.
					recSpRefK.o_Status = 1;
					recSpRefK.Insert();
					recSpRef.GoNext();
				}
			}
		}

		private bool VA_AufmassRefsKopieren(TmpBelMain dstBeleg, IBelPos pDst, IBelPos pSrc)
		{
			IBelMassPosRef recAmPosRef;
			IBelMassPosRef recAmPosRefK;
			IBelMassRef recAm;
			IBelBauabschnitte recBa;
			bool Result = false;
			recAmPosRef = Create_BelMassPosRef();
			recAmPosRef.CurrentKey = 2;
			Result = false;
			// Unlike the other helpers, the reference key here is appended without KeyStr padding.
			if ((recAmPosRef.FindFirst(mBelegKey + pSrc.m_RefKey, 24)))
			{
				recAmPosRefK = recAmPosRef.CreateNewInstance();
				recAm = Create_BelMassRef();
				recBa = Create_BelBauabschnitte();
				while (GehoertZuBelegPamXX(recAmPosRef) && recAmPosRef.m_PosRefKey == pSrc.m_RefKey)
				{
					recAm.CurrentKey = 0;
					// A reference is transferred only if both its measurement reference and its
					// section already exist in the destination document. The result is true when
					// at least one reference was transferred.
					if ((recAm.FindFirst(dstBeleg.mBelegKey + recAmPosRef.m_AmRefKey, 24) && recBa.FindFirst(dstBeleg.mBelegKey + KeyStr(recAmPosRef.m_BaRef, 20), 38)))
					{
						recAmPosRefK.SeekTo(0);
						DoRecordTransfer(dstBeleg, recAmPosRefK, recAmPosRef, true);
						Result = true;
					}
					recAmPosRef.GoNext();
				}
			}
			return Result;
		}

		public void PosTexteKopieren(object dstPos, object srcPos)
		{
			private_PosTexteKopieren(dstPos == null ? null : new CBelPos(((IsaRecord)dstPos).innerRecord), srcPos == null ? null : new CBelPos(((IsaRecord)srcPos).innerRecord));
		}
		private void private_PosTexteKopieren(IBelPos dstPos, IBelPos srcPos)
		{
			string text = "";
			// Text types 0, 1, 2, 3 and 8 are copied. An empty source text is skipped, so the
			// destination keeps whatever it holds for that type.
			text = this.BSH.LoadBelegText(0, srcPos.m_PrjNr, srcPos.m_BelArt, srcPos.m_BelNr, srcPos.m_RefKey);
			if (text != "")
			{
				this.BSH.SaveBelegText(0, dstPos.m_PrjNr, dstPos.m_BelArt, dstPos.m_BelNr, dstPos.m_RefKey, text);
			}
			text = this.BSH.LoadBelegText(1, srcPos.m_PrjNr, srcPos.m_BelArt, srcPos.m_BelNr, srcPos.m_RefKey);
			if (text != "")
			{
				this.BSH.SaveBelegText(1, dstPos.m_PrjNr, dstPos.m_BelArt, dstPos.m_BelNr, dstPos.m_RefKey, text);
			}
			text = this.BSH.LoadBelegText(2, srcPos.m_PrjNr, srcPos.m_BelArt, srcPos.m_BelNr, srcPos.m_RefKey);
			if (text != "")
			{
				this.BSH.SaveBelegText(2, dstPos.m_PrjNr, dstPos.m_BelArt, dstPos.m_BelNr, dstPos.m_RefKey, text);
			}
			text = this.BSH.LoadBelegText(3, srcPos.m_PrjNr, srcPos.m_BelArt, srcPos.m_BelNr, srcPos.m_RefKey);
			if (text != "")
			{
				this.BSH.SaveBelegText(3, dstPos.m_PrjNr, dstPos.m_BelArt, dstPos.m_BelNr, dstPos.m_RefKey, text);
			}
			text = this.BSH.LoadBelegText(8, srcPos.m_PrjNr, srcPos.m_BelArt, srcPos.m_BelNr, srcPos.m_RefKey);
			if (text != "")
			{
				this.BSH.SaveBelegText(8, dstPos.m_PrjNr, dstPos.m_BelArt, dstPos.m_BelNr, dstPos.m_RefKey, text);
			}
		}

		private void VA2Beleg_VNTextStandard(TmpBelMain DST, dynamic VAStruct)
		{
			this.BSH.BreakText = "Standardtexte verarbeiten...";
			if ((VAStruct.m_bVorStandard))
			{
				// The loop walks back from the root through previous siblings to the first one,
				// and the opening text is placed before that sibling.
				IBelPos firstPos = DST.GetRootPos();
				IBelPos prevPos = DST.GetPrevSibling(firstPos);
				while (!(SYSTEM.IsEmpty(prevPos)))
				{
					firstPos = prevPos;
					prevPos = DST.GetPrevSibling(firstPos);
				}
				IBelPos recPos2N = DST.CreatePrevTextPos(firstPos);
				if (!(SYSTEM.IsEmpty(recPos2N)))
				{
					recPos2N.o_FloskelJN = (true);
					DST.OnFieldValidate(recPos2N, "TxtNr", "VORTEXT" + DST.mVorlauf.m_BELEGART);
				}
			}
			if ((VAStruct.m_bNachStandard))
			{
				IBelPos lastPos = DST.GetRootPos();
				IBelPos nextPos = DST.GetNextSibling(lastPos);
				// The forward walk stops at the first empty or Floskel sibling. The closing text
				// therefore follows the last non-Floskel position, ahead of any existing Floskel
				// entries.
				while (!(IsEmptyOrFloskel(nextPos)))
				{
					lastPos = nextPos;
					nextPos = DST.GetNextSibling(lastPos);
				}
				IBelPos recPos2N = DST.CreateNextTextPos(lastPos);
				if (!(SYSTEM.IsEmpty(recPos2N)))
				{
					recPos2N.o_FloskelJN = (true);
					DST.OnFieldValidate(recPos2N, "TxtNr", "SCHLUSSTEXT" + DST.mVorlauf.m_BELEGART);
				}
			}
		}

		public bool IsEmptyOrFloskel(object pSrc)
		{
			return private_IsEmptyOrFloskel(pSrc == null ? null : new CBelPos(((IsaRecord)pSrc).innerRecord));
		}
		/// <summary>
		/// True for a missing record or for the record type BSA_FLOSKEL.
		/// </summary>
		private bool private_IsEmptyOrFloskel(IBelPos pSrc)
		{
			if ((SYSTEM.IsEmpty(pSrc)))
			{
				return true;
			}
			if ((pSrc.m_SatzArt == BSA_FLOSKEL))
			{
				return true;
			}
			return false;
		}

	}
}
