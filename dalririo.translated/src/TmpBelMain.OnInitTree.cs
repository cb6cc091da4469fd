/*
 * Manages the in-memory position tree of one document (Beleg) and the document header around it.
 * Every lookup prefixes keys with mBelegKey, an 18-character document key, plus a 6-character
 * reference key, giving the 24-character prefixes passed to FindFirst and FindLast. OnInit creates
 * the record sets, cursors and settings that the tree methods share, and OnDestroy releases them.
 * Each public method taking an object wraps its IsaRecord's inner record in a new CBelPos and
 * hands it to a private counterpart. Drop methods mark positions as dropped, and expand and
 * collapse methods rewrite visibility flags in place.
 */
using System;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;
using dalririo.translated.TmpBelMain_classes;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
	public partial class TmpBelMain : CDalriRio, ITmpBelMain
	{
		/// <summary>
		/// Fills the combo only while it is empty: "(egal)" first, then one entry for the requested
		/// group, whose name is read from Kalkulationsgruppen. A negative nToSelect selects index
		/// 0, the "(egal)" entry; this matches nKGrpFilter = -1 set in OnInit. Otherwise the
		/// selection is set to the formatted key text. Returns whatever text the combo then reports
		/// as selected.
		/// </summary>
		private string private_SelectKGrpFltrCombo(IVbsCombobox oCombo, int nToSelect)
		{
			IKalkulationsgruppen iKal;
			string cKeyOfSel = "";

			// The group number is formatted by SYSTEM.FormatLong with length 2; that key is used
			// both for the lookup and for the selection text.
			cKeyOfSel = SYSTEM.FormatLong(nToSelect, 2);

			if (oCombo.CbGetCount == 0)
			{
				oCombo.CbAppendString("(egal)");
				if (nToSelect >= 0)
				{
					iKal = Create_Kalkulationsgruppen();
					iKal.FindFirst(cKeyOfSel, 2);
					oCombo.CbAppendString(CStr(cKeyOfSel + " " + iKal.m_Name));
				}
			}

			if (nToSelect < 0)
			{
				oCombo.CbSelectedIndex = 0;
			}
			else
			{
				oCombo.CbSelectedText = CStr(cKeyOfSel);
			}

			return oCombo.CbSelectedText;
		}

		public override void OnInit()
		{
			// All record sets and cursors created here are released again by OnDestroy; the tree
			// methods below assume OnInit has run first.
			oLocalTransaction = null;

			recStatus = Create_Statusfelder();
			recTree = Create_BelPos(true);
			recSuSp = Create_BelSummenSpeicher(true);
			recSuSpRef = Create_BelSummenSpeicherRefs(true);
			recDisplay = Create_tmpBelDisplay();
			mVorlauf = Create_Belege();
			mVorlaufEx = Create_BelKopfExt();
			mFsNe = Create_Nichteisen();
			mFsAd = Create_Anschriften();
			mRecNe = Create_BelNe();
			mRecBelAdr = Create_BelAdresse();
			mRecAmPosRef = Create_BelMassPosRef();
			recZTxt = Create_Zusatztexte();
			recPosDim = Create_BelPosDimension();

			mVorlaufPrt = Create_BelFormHeader();

			// recNextRef, recSuSpTree and mRecLookup are separate cursors on the same table as
			// recTree, so moving them does not disturb recTree's position.
			recNextRef = recTree.CreateNewInstance();

			recSuSpTree = recTree.CreateNewInstance();

			mRecLookup = recTree.CreateNewInstance();

			oBPHandler = new CBelPosHandler(BSH);

			mFORM = null;

			mTextCache = new PosTextCache(this);

			mMassInput = new AufmassInput(this);

			oOzCalc = new craftsMgt.craftsMgtOzCalculator();

			nMaxZusEbene = BSH.GetFs99OptLong(5040);

			mVorlaufPrt.GoTop();

			// The handler receives the header, header extension and form-header objects, so it
			// works on the same records this class edits.
			oBPHandler.MapVorlaufObject(mVorlauf);
			oBPHandler.MapVorlaufExObject(mVorlaufEx);
			oBPHandler.MapFormHdrObject(mVorlaufPrt);
			oBPHandler.PosTableName = recTree.TableName;

			oBPHandler.SkipPreviewOnly = false;

			m_bAltMode33 = BSH.GetFs99OptLong(7117) == 0;
			oBPHandler.AlternativMode33Kompatibel = m_bAltMode33;
			oBPHandler.MindestDB1h = BSH.GetFs99OptDouble(7007);

			// The default document key is exactly 18 characters long, the same width that
			// SetBelegKey pads to, so the 24-character prefixes stay aligned.
			mBelegKey = " TAGLOHN 0 TAGLOHN";
			mRefKeyRoot = "000001";
			mPosEbene = 1;
			mPageCount = 0;
			mCountPos = 0;
			// Starts read-only; IsEditable returns false until mReadOnly is cleared elsewhere.
			mReadOnly = true;
			modified = false;
			mUniqueRefs = false;
			bPreviewOK = false;
			bTrHeader = false;
			nPrtHeadType = 0;
			bDrkNurZusammen = false;
			bKupferSumme = BSH.GetFs99OptLong(7035) != 0;
			bPosInitDrkLF = BSH.GetFs99OptLong(7037) == 0;
			mKGruppenAufschlag = BSH.GetFs99OptLong(7050) != 0;
			bRefreshSuSp = false;
			mSollAufToNepPos = BSH.GetFs99OptLong(5042) != 0;
			mInitLohnPerH = BSH.GetFs99OptLong(7001) == 0;
			mUseSollEkJe1 = BSH.GetFs99OptLong(5044) != 0;
			bUIEnabled = true;
			bBelKGruppen = false;
			mbDropSetItems = BSH.GetFs99OptLong(5065) != 0;
			bDisableSaveAlways = false;

			bFltMarkierte = false;
			bFltPosEbene = false;
			bFltSatzArten = false;
			bFltSatzArt6 = true;
			bFltSatzArt7 = true;
			bFltSatzArt8 = true;
			cFltArtNr = "";
			cFltDimCode = "";
			cFltDimValue = "";
			cFltDimCode2 = "";
			cFltDimValue2 = "";
			cFltFieldName = "";
			cFltFieldValue = "[-]";
			cFltFieldName2 = "";
			cFltFieldValue2 = "[-]";
			// -1 means no calculation-group filter; private_SelectKGrpFltrCombo maps any negative
			// value to the "(egal)" entry.
			nKGrpFilter = -1;

			bDisableFilter = false;

			mIfuerelKtr = GetFS_Bool(5302);

			InitAutoXmlSave();

			mPrtLastRefKey = "";
			mPrtLastText = null;
		}

		public override void OnDestroy()
		{
			recStatus = null;
			mTextCache = null;
			oBPHandler = null;
			recTree = null;
			recNextRef = null;

			recSuSp = null;
			recSuSpRef = null;
			recSuSpTree = null;
			recDisplay = null;

			mRecNe = null;
			recZTxt = null;

			mVorlauf = null;
			mVorlaufEx = null;

			mVorlaufPrt = null;

			mFsNe = null;
			mFsAd = null;
			mFORM = null;

			mRecBelAdr = null;
			mRecLookup = null;
			mMassInput = null;
			oOzCalc = null;
			recPosDim = null;

			mRecAmPosRef = null;

			mPrtLastText = null;
		}

		public void SetBelegKey(string cKey)
		{
			// Padding to 18 characters keeps every mBelegKey + RefKey prefix at 24 characters, the
			// length given to the FindFirst and FindLast calls.
			mBelegKey = KeyStr(cKey, 18);
		}

		public void SetRootKey(string cKey)
		{
			// Padded to 6 characters so that mBelegKey + mRefKeyRoot forms the 24-character prefix
			// GetRootPos searches for.
			mRefKeyRoot = KeyStr(cKey, 6);
		}

		/// <summary>
		/// When the header currency differs from the base currency, the price is multiplied by the
		/// header's rate and divided by the base currency's rate. Example: price 10, header rate 2,
		/// base rate 1 gives 20. Otherwise the price is returned unchanged.
		/// </summary>
		private double BWPreis(double nStammPreis)
		{
			double result = 0;

			if (mVorlauf.m_WAEHRUNG != BSH.Waehrung)
			{
				result = nStammPreis * mVorlauf.m_KURSZUEURO / BSH.Eurokurs(BSH.Waehrung);
			}
			else
			{
				result = nStammPreis;
			}

			return result;
		}

		public IBelPos GetNextSibling(object oRec)
		{
			return private_GetNextSibling(oRec != null ? new CBelPos(((saRecordLib.IsaRecord)oRec).innerRecord) : null);
		}

		/// <summary>
		/// Opens its own cursor on index 5 at oRec's record and steps forward once. The record
		/// found counts as the next sibling only if it still belongs to this document and has the
		/// same parent reference; otherwise the result is null.
		/// </summary>
		private IBelPos private_GetNextSibling(IBelPos oRec)
		{
			IBelPos result = null;
			IBelPos iNext = null;
			iNext = oRec.CreateNewInstance();
			iNext.CurrentKey = 5;
			iNext.SeekTo(oRec.Recno);

			iNext.GoNext();
			if (GehoertZuBelegPamXX(iNext) && iNext.m_ParentRef == oRec.m_ParentRef)
			{
				result = iNext;
			}
			else
			{
				result = null;
			}
			return result;
		}

		public IBelPos GetPrevSibling(object oRec)
		{
			return private_GetPrevSibling(oRec != null ? new CBelPos(((saRecordLib.IsaRecord)oRec).innerRecord) : null);
		}

		/// <summary>
		/// Mirror of private_GetNextSibling: it steps one record back on index 5 and applies the
		/// same document and parent test.
		/// </summary>
		private IBelPos private_GetPrevSibling(IBelPos oRec)
		{
			IBelPos result = null;
			IBelPos iHere = oRec.CreateNewInstance();

			iHere.CurrentKey = 5;
			iHere.SeekTo(oRec.Recno);

			iHere.GoPrev();
			if (GehoertZuBelegPamXX(iHere) && iHere.m_ParentRef == oRec.m_ParentRef)
			{
				result = iHere;
			}
			else
			{
				result = null;
			}
			return result;
		}

		public IBelPos GetFirstChild(object oRec)
		{
			return private_GetFirstChild(oRec != null ? new CBelPos(((saRecordLib.IsaRecord)oRec).innerRecord) : null);
		}

		/// <summary>
		/// Index 5 is searched with the parent's own RefKey, so the first match is the first record
		/// whose parent is oRec. Returns null when oRec has no children.
		/// </summary>
		private IBelPos private_GetFirstChild(IBelPos oRec)
		{
			IBelPos result;
			IBelPos iChild = oRec.CreateNewInstance();

			iChild.CurrentKey = 5;
            if (iChild.FindFirst(mBelegKey + oRec.m_RefKey, 24)) 
            { 
                result = iChild; 
            } 
            else 
            { 
                result = null; 
            }
            return result;
		}

		public IBelPos GetLastChild(object oRec)
		{
			return private_GetLastChild(oRec != null ? new CBelPos(((saRecordLib.IsaRecord)oRec).innerRecord) : null);
		}

		/// <summary>
		/// Same lookup as private_GetFirstChild, but FindLast returns the last child of oRec.
		/// </summary>
		private IBelPos private_GetLastChild(IBelPos oRec)
		{
			IBelPos result;
			IBelPos iChild = oRec.CreateNewInstance();

			iChild.CurrentKey = 5;
            if (iChild.FindLast(mBelegKey + oRec.m_RefKey, 24)) 
            { 
                result = iChild; 
            } 
            else 
            { 
                result = null; 
            }
            return result;
		}

		public IBelPos GetLastChildEx(object oRec)
		{
			return private_GetLastChildEx(oRec != null ? new CBelPos(((saRecordLib.IsaRecord)oRec).innerRecord) : null);
		}

		/// <summary>
		/// Follows the chain of last children down to the deepest one. Example: a root with
		/// children A and B, where B has a single child B1 without children, yields B1. If oRec has
		/// no children, the result is null.
		/// </summary>
		private IBelPos private_GetLastChildEx(IBelPos oRec)
		{
			IBelPos result;
			IBelPos iChild = GetLastChild(oRec);
			if (!SYSTEM.IsEmpty(iChild))
			{
				IBelPos iChild2 = GetLastChild(iChild);
				while (!SYSTEM.IsEmpty(iChild2))
				{
					iChild = iChild2;
					iChild2 = GetLastChild(iChild);
				}
			}
			result = iChild;
			return result;
		}

		public IBelPos GetParent(object oRec)
		{
			return private_GetParent(oRec != null ? new CBelPos(((saRecordLib.IsaRecord)oRec).innerRecord) : null);
		}

		/// <summary>
		/// Index 3 is looked up by document key plus RefKey, so searching with m_ParentRef finds
		/// the parent record itself. Returns null when no record matches.
		/// </summary>
		private IBelPos private_GetParent(IBelPos oRec)
		{
			IBelPos result;
			IBelPos hRec = oRec.CreateNewInstance();
			hRec.CurrentKey = 3;
            if (hRec.FindFirst(mBelegKey + oRec.m_ParentRef, 24)) 
            { 
                result = hRec; 
            } 
            else 
            { 
                result = null; 
            }
            return result;
		}

		public IBelPos Get_XRec_Parent(object oRec)
		{
			return private_Get_XRec_Parent(oRec != null ? new CBelPos(((saRecordLib.IsaRecord)oRec).innerRecord) : null);
		}

		/// <summary>
		/// Same lookup as private_GetParent, but driven by the x_ParentRef field instead of
		/// m_ParentRef.
		/// </summary>
		private IBelPos private_Get_XRec_Parent(IBelPos oRec)
		{
			IBelPos result; IBelPos hRec = oRec.CreateNewInstance();
			hRec.CurrentKey = 3; 
            if (hRec.FindFirst(mBelegKey + oRec.x_ParentRef, 24)) 
            { 
                result = hRec; 
            } 
            else 
            { 
                result = null; 
            }
            return result;
		}

		/// <summary>
		/// Finds the record whose RefKey equals mRefKeyRoot, on a fresh cursor from recTree, so
		/// recTree keeps its position.
		/// </summary>
		public IBelPos GetRootPos()
		{
			IBelPos result;
			IBelPos iRoot = recTree.CreateNewInstance();
			iRoot.CurrentKey = 3;
            if (iRoot.FindFirst(mBelegKey + mRefKeyRoot, 24)) 
            { 
                result = iRoot; 
            } 
            else 
            { 
                result = null; 
            }
            return result;
		}

		public IBelPos LVRoot()
		{
			return GetRootPos();
		}

		/// <summary>
		/// Starts at the root position and walks back through previous siblings until none is left,
		/// returning the first position on the root level. Returns null if the root cannot be
		/// found.
		/// </summary>
		public IBelPos LVStart()
		{
			IBelPos result;
			IBelPos iHere = GetRootPos();
			for (; !SYSTEM.IsEmpty(iHere) && !SYSTEM.IsEmpty(GetPrevSibling(iHere)); iHere = GetPrevSibling(iHere))
			{
			}
			result = iHere;
			return result;
		}

		public IBelPos GetBezugsPos(object rPos)
		{
			return private_GetBezugsPos(rPos != null ? new CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord) : null);
		}

		/// <summary>
		/// An empty m_BezugAuf yields null. Otherwise the reference is padded to 6 characters and
		/// searched on index 3 like a RefKey.
		/// </summary>
		private IBelPos private_GetBezugsPos(IBelPos rPos)
		{
			if (rPos.m_BezugAuf != "")
			{
				IBelPos hRec = rPos.CreateNewInstance();
				hRec.CurrentKey = 3;
                if (hRec.FindFirst(mBelegKey + KeyStr(rPos.m_BezugAuf, 6), 24))
                { 
                    return hRec; 
                }
            }
            return null;
        }

		public IBelPos GetBezugsPos2(object rPos)
		{
			return private_GetBezugsPos2(rPos != null ? new CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord) : null);
		}

		/// <summary>
		/// Same as private_GetBezugsPos but driven by m_BezugBis.
		/// </summary>
		private IBelPos private_GetBezugsPos2(IBelPos rPos)
		{
			if (rPos.m_BezugBis != "")
			{
				IBelPos hRec = rPos.CreateNewInstance();
				hRec.CurrentKey = 3;
                if (hRec.FindFirst(mBelegKey + KeyStr(rPos.m_BezugBis, 6), 24)) { 
                    return hRec; 
                }
            }
            return null;
        }

		public bool AufKlappen(object oRec)
		{
			return private_AufKlappen(oRec != null ? new CBelPos(((saRecordLib.IsaRecord)oRec).innerRecord) : null);
		}
		
		private bool private_AufKlappen(IBelPos oRec)
		{
			return AufKlappenEx(oRec, false);
		}

		public bool AllesAufKlappen(object oRec)
		{
			return private_AllesAufKlappen(oRec != null ? new CBelPos(((saRecordLib.IsaRecord)oRec).innerRecord) : null);
		}

		private bool private_AllesAufKlappen(IBelPos oRec)
		{
			return AufKlappenEx(oRec, true);
		}

		public bool AufKlappenEx(object oRec, bool bRekursiv)
		{
			return private_AufKlappenEx(oRec != null ? new CBelPos(((saRecordLib.IsaRecord)oRec).innerRecord) : null, bRekursiv);
		}
		
		/// <summary>
		/// Walks oRec's direct children on index 5 and writes only those not yet visible. With
		/// bRekursiv set it repeats this for each child, which expands the whole subtree. Finally
		/// oRec is marked expanded and saved; the result is always true.
		/// </summary>
		private bool private_AufKlappenEx(IBelPos oRec, bool bRekursiv)
		{
			IBelPos iChild = oRec.CreateNewInstance();
			iChild.CurrentKey = 5;
            iChild.FindFirst(mBelegKey + oRec.m_RefKey, 24);
            while (GehoertZuBelegPamXX(iChild) && iChild.m_ParentRef == oRec.m_RefKey)
            {
                if (!iChild.m_Visible)
                {
                    iChild.o_Visible = true;
                    iChild.Update();
                }
                if (bRekursiv)
                {
                    AufKlappenEx(iChild, true);
                }
                iChild.GoNext();
            }
            oRec.o_Expanded = true;
            oRec.Update();
            return true;
        }

		public bool ZuKlappen(object oRec)
		{
			return private_ZuKlappen(oRec != null ? new CBelPos(((saRecordLib.IsaRecord)oRec).innerRecord) : null);
		}

		/// <summary>
		/// Hides each visible direct child. An expanded child is collapsed recursively, and that
		/// call also saves the child's cleared visibility through its own Update; a non-expanded
		/// child is saved directly. Children that are already hidden are skipped together with
		/// their subtrees. The result is always true.
		/// </summary>
		private bool private_ZuKlappen(IBelPos oRec)
		{
			IBelPos iChild = oRec.CreateNewInstance();
			iChild.CurrentKey = 5;
            iChild.FindFirst(mBelegKey + oRec.m_RefKey, 24);
            while (GehoertZuBelegPamXX(iChild) && iChild.m_ParentRef == oRec.m_RefKey)
            {
                if (iChild.m_Visible)
                {
                    iChild.o_Visible =  false;
                    if (iChild.m_Expanded)
                    {
                        ZuKlappen(iChild);
                    }
                    else
                    {
                        iChild.Update();
                    }
                }
                iChild.GoNext();
            }
            oRec.o_Expanded = false;
            oRec.Update();
            return true;
        }

		public bool DropPosChilds(object recParent)
		{
			return private_DropPosChilds(recParent != null ? new CBelPos(((saRecordLib.IsaRecord)recParent).innerRecord) : null);
		}

		/// <summary>
		/// WaitCount is raised for the duration and lowered again on both exits. The first child is
		/// looked up again after each drop instead of stepping to the next sibling, so the loop
		/// ends only once a dropped child is no longer returned by GetFirstChild. The first failing
		/// drop stops the loop and returns false.
		/// </summary>
		private bool private_DropPosChilds(IBelPos recParent)
		{
			WaitCount += 1;
			for (IBelPos iChild = GetFirstChild(recParent); !SYSTEM.IsEmpty(iChild); iChild = GetFirstChild(recParent))
			{
				if (!PrivDropPos(iChild))
				{
					WaitCount -= 1;
					return false;
				}
			}
			WaitCount -= 1;
			return true;
		}

		/// <summary>
		/// Depth-first: all children are dropped before the position itself, and if any child
		/// fails, the position stays untouched. The record is only flagged as dropped and unsaved,
		/// not deleted. mCountPos is lowered by one, and the text slots 0 through 4 are saved as
		/// empty.
		/// </summary>
		private bool PrivDropPos(IBelPos recPos)
		{
			bool result = false;
			if (DropPosChilds(recPos))
			{
				recPos.o_Dropped = true;
				recPos.o_Saved = false;
				recPos.Update();
				DropPreviewRefs(recPos);
				mCountPos -= 1;
				result = true;
				BSH.SaveBelegText(0, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey, "");
				BSH.SaveBelegText(1, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey, "");
				BSH.SaveBelegText(2, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey, "");
				BSH.SaveBelegText(3, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey, "");
				BSH.SaveBelegText(4, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey, "");
				// Each matching sum-memory reference is given status 2 and saved; the loop ends
				// once FindFirst no longer finds a matching reference.
				recSuSpRef.CurrentKey = 3;
                while (recSuSpRef.FindFirst(mBelegKey + recPos.m_RefKey, 24)) 
                { 
                    recSuSpRef.o_Status = 2; 
                    recSuSpRef.Update(); 
                }
                mRecAmPosRef.CurrentKey = 2;
                // Measurement references and, if the dimension record set exists, dimension rows
                // for this RefKey are deleted outright.
                while (mRecAmPosRef.FindFirst(mBelegKey + recPos.m_RefKey, 24)) { mRecAmPosRef.Delete(); }
                if (!SYSTEM.IsEmpty(recPosDim))
                {
                    recPosDim.CurrentKey = 0;
                    while (recPosDim.FindFirst(mBelegKey + recPos.m_RefKey, 24)) { recPosDim.Delete(); }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

		public bool DropPos(object recPos)
		{
			return private_DropPos(recPos != null ? new CBelPos(((saRecordLib.IsaRecord)recPos).innerRecord) : null);
		}

		/// <summary>
		/// Clears the text and measurement caches once per top-level drop, whereas PrivDropPos runs
		/// for every dropped descendant without clearing them.
		/// </summary>
		private bool private_DropPos(IBelPos recPos)
		{
			bool result = false;
			if (PrivDropPos(recPos))
			{
				ClearPosTextCache();
				ClearPosMassCache();
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The root position itself is kept; its children are dropped, then every root-level
		/// sibling before it and after it. Each sibling loop looks the root up again on every pass.
		/// Afterwards every sum-memory reference and sum-memory row of the document, matched by the
		/// 18-character document key alone, is set to status 2. The result is always true.
		/// </summary>
		public bool AllePositionenLoeschen()
		{
			DropPosChilds(GetRootPos());
			while (!SYSTEM.IsEmpty(GetPrevSibling(GetRootPos())))
			{
				DropPos(GetPrevSibling(GetRootPos()));
			}
			while (!SYSTEM.IsEmpty(GetNextSibling(GetRootPos())))
			{
				DropPos(GetNextSibling(GetRootPos()));
			}
			recSuSpRef.CurrentKey = 2;
            while (recSuSpRef.FindFirst(mBelegKey, 18)) {
                recSuSpRef.o_Status = 2; 
                recSuSpRef.Update();
            }
            recSuSp.CurrentKey = 1;
            while (recSuSp.FindFirst(mBelegKey, 18))
            { 
                recSuSp.o_Status = 2; 
                recSuSp.Update(); 
            }
            return true;
        }

		public bool DropMarked(object rFromP)
		{
			return private_DropMarked(rFromP != null ? new CBelPos(((saRecordLib.IsaRecord)rFromP).innerRecord) : null);
		}

		/// <summary>
		/// Walks the direct children of rFromP. The next sibling is fetched before the current
		/// child can be dropped, so the walk continues from a position that is still valid. Only
		/// marked children are dropped. The parent is recalculated and refreshed only when at least
		/// one child was dropped, and the result reports whether any was.
		/// </summary>
		private bool private_DropMarked(IBelPos rFromP)
		{
			IBelPos iNext;
			IBelPos iHere, rFromH;
			bool result = false;
			WaitCount += 1;
			result = false;
			rFromH = rFromP.CreateNewInstance();
			rFromH.SeekTo(rFromP.Recno);
			iHere = rFromH.CreateNewInstance();
			iNext = GetFirstChild(rFromH);
			while (!SYSTEM.IsEmpty(iNext))
			{
				iHere.SeekTo(iNext.Recno);
				iNext = GetNextSibling(iNext);
				if (iHere.m_Marked)
				{
					result = true;
					DropPos(iHere);
				}
			}
			if (result)
			{
				CalcPosition(rFromH, true, true, true, true);
				rFromP.Refresh();
			}
			bool bDropped = result;
			WaitCount -= 1;
			return bDropped;
		}

		public bool IsUnterPos(object xRec)
		{
			return private_IsUnterPos(xRec != null ? new CBelPos(((saRecordLib.IsaRecord)xRec).innerRecord) : null);
		}

		/// <summary>
		/// True when the parent's record type is BSA_PAKET; the parent is read through the shared
		/// LookupTree cursor.
		/// </summary>
		private bool private_IsUnterPos(IBelPos xRec)
		{
			bool result = false;
			if (LookupTree(xRec.m_ParentRef).m_SatzArt == BSA_PAKET)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public bool IsZubehoer(object xRec)
		{
			return private_IsZubehoer(xRec != null ? new CBelPos(((saRecordLib.IsaRecord)xRec).innerRecord) : null);
		}

		/// <summary>
		/// True when the parent's record type is BSA_LSTG; the parent is read the same way as in
		/// private_IsUnterPos.
		/// </summary>
		private bool private_IsZubehoer(IBelPos xRec)
		{
			bool result = false;
			if (LookupTree(xRec.m_ParentRef).m_SatzArt == BSA_LSTG)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns the single shared mRecLookup cursor, which is searched again only when its
		/// RefKey differs from the one asked for. A later call can therefore move an object an
		/// earlier caller still holds. If FindFirst fails, the cursor is returned anyway.
		/// </summary>
		public IBelPos LookupTree(string mRefKey)
		{
			if (mRecLookup.m_RefKey != mRefKey)
			{
				mRecLookup.CurrentKey = 3;
				mRecLookup.FindFirst(CStr(mBelegKey + mRefKey), 24);
			}
			return mRecLookup;
		}

		public string GetBetreff()
		{
			// Each of the three subject lines is followed by CR LF, including the last one.
			return mVorlauf.m_BETREFF1 + CHR(13) + CHR(10) + mVorlauf.m_BETREFF2 + CHR(13) + CHR(10) + mVorlauf.m_BETREFF3 + CHR(13) + CHR(10);
		}

		/// <summary>
		/// Only the first three lines of the text are stored; any further lines are not read.
		/// </summary>
		public void SetBetreff(string cText)
		{
			craftsMgt.craftsMgtTextML ctxt = Create_TextML();
			ctxt.Text = CStr(cText);
			mVorlauf.o_BETREFF1 = ctxt.Line(0);
			mVorlauf.o_BETREFF2 = ctxt.Line(1);
			mVorlauf.o_BETREFF3 = ctxt.Line(2);
			UpdateVorlauf();
		}

		public bool IsEditable()
		{
			// Editing is allowed only when the document is not read-only, not posted and saving is
			// not disabled.
			return !mReadOnly && !mVorlauf.m_VERBUCHT && !bDisableSaveAlways;
		}

		public string BelegDatum()
		{
			// Builds a "day.month.year" string from the header fields and passes it to
			// BSH.DateStr.
			return BSH.DateStr(mVorlauf.m_TAG + "." + mVorlauf.m_MONAT + "." + mVorlauf.m_JAHR);
		}

		public string FaelligAm()
		{
			// Adds the header's due-day count to the document date.
			return BSH.DateCalc(BelegDatum(), mVorlauf.m_FAELLTAGE);
		}

		public string SkontoBis()
		{
			return BSH.DateCalc(BelegDatum(), mVorlauf.m_SKONTOTAGE);
		}

		public void SetStatusText(string cText)
		{
			if (!SYSTEM.IsEmpty(mFORM))
			{
				mFORM.StatusText = CStr(cText);
			}
		}

		/// <summary>
		/// Conversion needs both rates to be greater than zero. Yes rescales all amounts by new
		/// rate divided by old rate. Example: old rate 1.0 and new rate 1.1 give a factor of 1.1,
		/// so a price of 100 becomes 110. No changes only the currency and rate; any other answer
		/// changes nothing.
		/// </summary>
		public void ChangeWaehrungAndKurs(string cKuerzel, double nEurokurs)
		{
			double nOldKurs = 0;
			double nFaktor = 0;
			string cReturn = "";
			nOldKurs = mVorlauf.m_KURSZUEURO;
			if (!(nEurokurs > 0))
			{
				Confirm("", "Der neue Kurs ist 0,00. Eine Umrechnung ist nicht möglich.");
				return;
			}
			if (!(nOldKurs > 0))
			{
				Confirm("", "Der bisherige Kurs ist 0,00. Eine Umrechnung ist nicht möglich.");
				return;
			}
			cReturn = Confirm("YesNoCancel", CStr("Positionspreise in " + cKuerzel + " umrechnen ?"));
            if (!(cReturn == "Yes")) {
                if (cReturn == "No")
                {
                    mVorlauf.o_WAEHRUNG = cKuerzel;
                    mVorlauf.o_KURSZUEURO = nEurokurs;
                    UpdateVorlauf();
                }
                return;
            }
            nFaktor = nEurokurs / nOldKurs;
            mVorlauf.o_WAEHRUNG = cKuerzel;
            mVorlauf.o_KURSZUEURO = nEurokurs;
            mVorlauf.o_VERBUCHTDM = nFaktor * mVorlauf.m_VERBUCHTDM;
            mVorlauf.o_MITTLOHN = nFaktor * mVorlauf.m_MITTLOHN;
            mVorlauf.o_GEMEINK = nFaktor * mVorlauf.m_GEMEINK;
            mVorlauf.o_GEMEINKVH = nFaktor * mVorlauf.m_GEMEINKVH;
            mVorlauf.Update();
            mVorlaufEx.o_CuPreis = nFaktor * mVorlaufEx.m_CuPreis;
            UpdateVorlaufEx();
            // Rescales every position of the document; sum-memory rows are also marked invalid so
            // that AllesNeuSummieren, called at the end, rebuilds them.
            recTree.CurrentKey = 0;
            recTree.FindFirst(mBelegKey, 18);
            while (GehoertZuBelegPamXX(recTree))
            {
                recTree.o_VkMat = nFaktor * recTree.m_VkMat;
                recTree.o_EkMat = nFaktor * recTree.m_EkMat;
                recTree.o_VkLohn = nFaktor * recTree.m_VkLohn;
                recTree.o_EkLohn = nFaktor * recTree.m_EkLohn;
                recTree.o_VkFremd = nFaktor * recTree.m_VkFremd;
                recTree.o_EkFremd = nFaktor * recTree.m_EkFremd;
                recTree.o_EkZube = nFaktor * recTree.m_EkZube;
                recTree.o_MittelLohn = nFaktor * recTree.m_MittelLohn;
                recTree.o_RabattDM = nFaktor * recTree.m_RabattDM;
                recTree.o_Vk2Mat = nFaktor * recTree.m_Vk2Mat;
                recTree.o_Vk2Lohn = nFaktor * recTree.m_Vk2Lohn;
                recTree.o_Brutto = nFaktor * recTree.m_Brutto;
                recTree.o_EkNe = nFaktor * recTree.m_EkNe;
                recTree.o_EPMat = nFaktor * recTree.m_EPMat;
                recTree.o_EPLohn = nFaktor * recTree.m_EPLohn;
                recTree.o_EPPos = nFaktor * recTree.m_EPPos;
                recTree.o_GPPos = nFaktor * recTree.m_GPPos;
                recTree.o_AbsGP = nFaktor * recTree.m_AbsGP;
                recTree.o_Saved = false;
                if (recTree.m_SatzArt == BSA_SUSP) {
                    recTree.o_SuSpValid = false;
                }
                recTree.Update();
                recTree.GoNext();
            }
            mRecNe.CurrentKey = 0;
            mRecNe.FindFirst(mBelegKey, 18);
            while (GehoertZuBelegPamXX(mRecNe))
            {
                mRecNe.o_BasisPreis = nFaktor * mRecNe.m_BasisPreis;
                mRecNe.o_TagesPreis = nFaktor * mRecNe.m_TagesPreis;
                mRecNe.Update();
                mRecNe.GoNext();
            }
            AllesNeuSummieren();
        }

        /// <summary>
        /// A comma in the number is replaced by a dot, so "1,2" is searched as "1.2". The value is
        /// padded to 20 characters and searched on index 1 with the 38-character prefix, 18 plus
        /// 20. Returns null when no position matches.
        /// </summary>
        public IBelPos PositionsNummerSuchen(string cPosNrToSearch)
        {
            IBelPos result,iHere = recTree.CreateNewInstance();
            string cPosNrSearched = "";
            cPosNrSearched = Replace(cPosNrToSearch, ",", ".");
            iHere.CurrentKey = 1;
            if (iHere.FindFirst(mBelegKey + KeyStr(cPosNrSearched, 20), 38)) {
                result = iHere;
                return result;
            }
            result = null;
            return result;
        }

        public void SetUIEnabled(bool bEnable)
        {
            bUIEnabled = bEnable;
        }

        public void SetAutoXmlSave(bool bEnable)
        {
            bAutoXmlSave = bEnable;
        }

        public void InitAutoXmlSave()
        {
            // Automatic XML saving is enabled when option 5048 equals zero.
            SetAutoXmlSave(BSH.GetFs99OptLong(5048) == 0);
        }

        /// <summary>
        /// Uses the header extension's decimal places for quantities when that value is greater
        /// than zero, and 3 otherwise.
        /// </summary>
        public int GetNachkomma()
        {
            int result = 0;
            if (mVorlaufEx.m_NkMengen > 0)
            {
                result = mVorlaufEx.m_NkMengen;
            }
            else
            {
                result = 3;
            }
            return result;
        }

        public void SetDropSetItems(bool bDrop)
        {
            mbDropSetItems = bDrop;
        }

        /// <summary>
        /// Casts the scanned item to IsaXmlItem and passes null through unchanged before forwarding
        /// to the private method.
        /// </summary>
        public void RegisterSourceGaebFile(string cName, string cGaebType, object xmlScanned)
        {
            private_RegisterSourceGaebFile(cName, cGaebType, xmlScanned != null ? (saXmlHtmlParser.Xml.IsaXmlItem)xmlScanned : null);
        }
    }
}
