/*
 * Maintains the per-document position data of a document: a temporary position-number map, default
 * values for new positions, reference keys, and position and measurement texts. The public methods
 * that take `object` cast the argument to `IsaRecord`, wrap its `innerRecord` in a new `CBelPos`
 * and hand it to a typed private twin. State is shared through `mVorlauf`/`mVorlaufEx` (document
 * header values), `mBelegKey` (searched on its first 18 characters), the record cursors `recTree`,
 * `recStatus` and `recNextRef`, and `mTextCache`, to which the text accessors delegate.
 * `InitNewPos` must assign `x_RefKey` before the per-type initializers run, because
 * `CheckForLongText` saves text under that key.
 */
using System;
using System.Linq;
using saRecordLib;
using craftsMgt;
using craftsMgt.Database;
using craftsBase.Modules;
using craftsReport;
using craftsMgt.saScriptLib;
using static craftsBase.Modules.CVbsBase;


namespace dalririo.translated
{
	public partial class TmpBelMain : CDalriRio, ITmpBelMain
	{

		/// <summary>
		/// Rebuilds the `tmpOZmap` rows for the current document from `recTree` and returns the
		/// record. Old rows are removed first, so calling this again gives a fresh copy and no
		/// duplicates.
		/// </summary>
		public ItmpOZmap CreateTempOZMap()
		{

			// The temporary table is created from its `.str` structure file only if it is not
			// already open, and then aliased so that `Create_tmpOZmap("tmpOZmap")` can find it.
			if (!BSH.TestTable("tmpOZmap"))
			{
				BSH.ChangeTableAlias(BSH.OpenTempTable(BSH.Main.GetFoxPath() + "tmpOZmap.str"), "tmpOZmap");
			}
			var recSrc = Create_tmpOZmap("tmpOZmap");
			((IsaRecord)recSrc).FindFirst(mBelegKey, 18);
			// There is no `GoNext` in this loop, so it moves forward only through the position
			// that `Delete` leaves the cursor on.
			while (GehoertZuBelegPamXX(recSrc))
			{
				((IsaRecord)recSrc).Delete();
			}
            // The index is selected before `FindFirst`, so the 18-character prefix search and the
            // `GoNext` walk follow index 0's order.
            recTree.CurrentKey = 0;
            recTree.FindFirst(mBelegKey, 18);
			while (GehoertZuBelegPamXX(recTree))
			{
				recSrc.o_PrjNr = recTree.m_PrjNr;
				recSrc.o_BelArt = recTree.m_BelArt;
				recSrc.o_BelNr = recTree.m_BelNr;
				recSrc.o_RefKey = recTree.m_RefKey;
				recSrc.o_PosNr = recTree.m_PosNr;
				recSrc.o_GaebOZ = recTree.m_GAEBxOZ;
				// Dots are kept as they are here (`bReplaceDotDot` is false), so doubled
				// separators survive in `o_ShortPosNr`.
				recSrc.o_ShortPosNr = GetShortPosNr(recTree.m_PosNr, false);
				((IsaRecord)recSrc).Insert();
                recTree.GoNext();
			}

			return recSrc;
		}

		/// <summary>
		/// Normalizes a position number. Characters are walked 1-based, spaces are dropped, and the
		/// text is split at each dot, with `LTrimEx` applied to every part. For example, "1 . 02"
		/// becomes "1.02". Empty input returns "".
		/// </summary>
		public string GetShortPosNr(string cPosNr, bool bReplaceDotDot)
		{

			var cRet = "";
			var cPart = "";
			var nLen = 0;
			var nPos = 0;
			var cChr = "";
			nPos = 1;
			nLen = Len(cPosNr);
			cRet = "";
			cPart = "";
			for (nPos = 1; nPos <= nLen; nPos++)
			{
				// `SubStr` is 1-based, matching the loop bounds 1..`nLen`.
				cChr = craftsBase.Modules.CVbsBase.SubStr(cPosNr, nPos, 1);
				switch (cChr)
				{
					case " ":
						{
							continue;
						}
					case ".":
						{

							cRet = cRet + LTrimEx(cPart) + cChr;
							cPart = "";
							continue;
						}
				}
				cPart += cChr;
			}
			cRet += LTrimEx(cPart);
			if (bReplaceDotDot)
			{

				// Two passes collapse runs of up to four dots. For "1...2", the first pass gives
				// "1..2" and the second gives "1.2". A run of five dots ends as "..".
				cRet = Replace(cRet, "..", ".");
				cRet = Replace(cRet, "..", ".");
			}

			return cRet;
		}

		private void Sql_TrnCall(string bsProcedureName)
		{
			// Every transaction procedure is called with the document's identity: project,
			// document type and document number from `mVorlauf`.
			BSH.Main.Beleg_Sql_TrnCall(FormModule, bsProcedureName, mVorlauf.m_PRJNR, mVorlauf.m_BELEGART, mVorlauf.m_BELEGNR);
		}

		private void Sql_TrnStart()
		{
			Sql_TrnCall("[dbo].[itcproc_TrnStart_Beleg]");
			// The flag is set only after the start call returns. If the call throws, Rollback and
			// Close stay no-ops.
			Sql_TrnActive = true;
		}

		private void Sql_TrnRollback()
		{
			// Rollback leaves `Sql_TrnActive` set, so a later `Sql_TrnClose` still calls the close
			// procedure.
			if (Sql_TrnActive)
			{
				Sql_TrnCall("[dbo].[itcproc_TrnRestore_Beleg]");
			}
		}

		private void Sql_TrnClose()
		{
			if (Sql_TrnActive)
			{
				Sql_TrnCall("[dbo].[itcproc_TrnClose_Beleg]");
				Sql_TrnActive = false;
			}
		}

		/// <summary>
		/// Overwrites the destination's rows for this document with the qualifying source rows, in
		/// order, reusing existing rows first. For example, with 3 destination rows and 5 source
		/// rows of which 1 fails the test, the result is 3 updates and 1 insert. With 3 destination
		/// rows and 1 qualifying source row, the result is 1 update and 2 deletes.
		/// </summary>
		private void TempBelMergeRecords(IsaRecord recSrc,
		                                 IsaRecord recDst,
		                                 string bsFieldToTest)
		{

			IsaLongList ohxList;
			var nMax = 0;
			var nPos = 0;
			var bMove = false;
			var bsBuf = "";
			ohxList = Create_LongList();
			recDst.FindFirst(mBelegKey, 18);
			while (GehoertZuBelegPamXX(recDst))
			{
				// Record numbers are collected before any write, so rows inserted later in this
				// method are never picked as update or delete targets.
				ohxList.Append(recDst.Recno);
				recDst.GoNext();
			}
			nMax = ohxList.Count;
			nPos = 0;
			recSrc.FindFirst(mBelegKey, 18);
			while (GehoertZuBelegPamXX(recSrc))
			{
				// Test auf gefüllt - nur wenn gesetzt
				bMove = true;
				// An empty field name copies every row. Otherwise a field value of "" or "0"
				// excludes the row.
				if (bsFieldToTest != "")
				{
					bsBuf = CStr(recSrc.Get(bsFieldToTest));
					if (bsBuf == "" || bsBuf == "0")
					{
						bMove = false;
					}
				}
				// Kopieren
				if (bMove)
				{
					if (nPos < nMax)
					{
						// `nPos` walks the saved record numbers in order, so each existing
						// destination row is reused at most once.
						ohxList.CurrPos = nPos;
						nPos += 1;
						recDst.SeekTo(ohxList.Value);
						recDst.CopyBufferFrom(recSrc);
						recDst.Update();
					}
					else
					{
						recDst.CopyBufferFrom(recSrc);
						recDst.Insert();
					}
				}
				recSrc.GoNext();
			}
			// Überstehendes löschen
			while (nPos < nMax)
			{
				ohxList.CurrPos = nPos;
				nPos += 1;
				recDst.SeekTo(ohxList.Value);
				recDst.Delete();
			}

		}

		private void TempBelMergeRecordsByName(string bsNameSrc,
		                                       string bsNameDst,
		                                       string bsFieldToTest)
		{

			// Both record sets are resolved by name through `BSH.CreateRecord` and then merged
			// with the same rules as `TempBelMergeRecords`.
			var recSrc = BSH.CreateRecord(bsNameSrc);
			var recDst = BSH.CreateRecord(bsNameDst);
			TempBelMergeRecords(recSrc, recDst, bsFieldToTest);

		}

		/// <summary>
		/// Fills a new position with generic defaults, then lets `InitFromSatzArt` override fields
		/// per record type; the override order is essential. `nOZ1Struct` counts structural levels:
		/// `m_Untertitel`, plus one each for lots (`m_Lose`), title (`m_TITEL`) and
		/// `bPosInitDrkLF`. The method always returns true.
		/// </summary>
		private bool InitNewPos(IBelPos xRec,
		                        int nSatzArt,
		                        string nLfdNr,
		                        int nEbene,
		                        string mParent)
		{

			var nOZ1Struct = 0;
			nOZ1Struct = mVorlaufEx.m_Untertitel;
			if (mVorlaufEx.m_Lose)
			{
				nOZ1Struct += 1;
			}
			if (mVorlauf.m_TITEL)
			{
				nOZ1Struct += 1;
			}
			if (bPosInitDrkLF)
			{
				nOZ1Struct += 1;
			}
			xRec.x_PrjNr = mVorlauf.m_PRJNR;
			xRec.x_BelArt = mVorlauf.m_BELEGART;
			xRec.x_BelNr = mVorlauf.m_BELEGNR;
			// `nLfdNr` is passed through `KeyStr` with width 6 before being stored.
			xRec.x_LfdNr = KeyStr(nLfdNr, 6);
			xRec.x_Ebene = nEbene;
			// `NextRefKey` can write to the status record, so each call consumes a key even if the
			// position is never saved.
			xRec.x_RefKey = NextRefKey();
			xRec.x_SatzArt = nSatzArt;
			xRec.x_Nachtrag = mVorlauf.m_ANZNACHTR;
			xRec.x_PosNr = "";
			xRec.x_ArtNr = "";
			xRec.x_Ktxt1 = "";
			xRec.x_Menge = 1;
			xRec.x_Aufwand = 1;
			xRec.x_Pe = " 1";
			xRec.x_Gebinde = 1;
			xRec.x_Faktor1 = 1;
			xRec.x_Faktor2 = 1;
			xRec.x_Faktor3 = 1;
			xRec.x_MengeVA = 0;
			xRec.x_LohnJN = true;
			xRec.x_MatJN = true;
			xRec.x_Bedarf = false;
			xRec.x_Alternativ = false;
			xRec.x_Entfaellt = false;
			xRec.x_Fixed = false;
			xRec.x_Marked = false;
			xRec.x_Fremd = false;
			xRec.x_EGruMat = "0";
			xRec.x_EGruLohn = "0";
			xRec.x_KzDrk1 = 1;
			xRec.x_KzDrk2 = 0;
			// `x_DrkLF` is true only for levels 1..`nOZ1Struct`. For example, with `Untertitel` 2,
			// `Lose` true, `Titel` true and `bPosInitDrkLF` false, `nOZ1Struct` is 4: level 3
			// gives true, while levels 0 and 5 give false. Types 1 and 4 overwrite this value.
			xRec.x_DrkLF = (nEbene > 0) && !(nEbene > nOZ1Struct);
			xRec.x_KzMwst = 1;
			xRec.x_BezugAuf = "";
			xRec.x_BezugBis = "";
			xRec.x_Herkunft = 0;
			xRec.x_BuchGrp = "";
			xRec.x_Flags = 0;
			// The default comes from option 5289.
			xRec.x_FloskelJN = GetFS_Bool(5289);
			xRec.x_EpAnteile = "";
			xRec.x_EPAufgl = false;
			xRec.x_ZZGrpNr = 0;
			xRec.x_ZZLfdNr = 0;
			xRec.x_AlGewicht = 0;
			xRec.x_SumBrutto = 0;
			xRec.x_VkAnt1 = 0;
			xRec.x_VkAnt2 = 0;
			xRec.x_VkAnt3 = 0;
			xRec.x_VkAnt4 = 0;
			xRec.x_VkAnt5 = 0;
			xRec.x_VkAnt6 = 0;
			xRec.x_CVkAnt1 = 0;
			xRec.x_CVkAnt2 = 0;
			xRec.x_CVkAnt3 = 0;
			xRec.x_CVkAnt4 = 0;
			xRec.x_CVkAnt5 = 0;
			xRec.x_CVkAnt6 = 0;
			xRec.x_Expanded = false;
			xRec.x_Visible = true;
			xRec.x_Dropped = false;
			xRec.x_Saved = false;
			xRec.x_ParentRef = mParent;
			// This runs after `x_RefKey` and `x_SatzArt` are set. `CheckForLongText`, reached for
			// types 6 and 7, saves text under `x_RefKey`, and the dispatch reads `x_SatzArt`.
			InitFromSatzArt(xRec);
			mCountPos += 1;
			InvalidatePreview();
			return true;

		}

		/// <summary>
		/// Dispatches on `x_SatzArt`. Types 2, 3, 5, 9, 10, 11, 14, 16 and any unlisted value keep
		/// only the generic defaults from `InitNewPos`. The method always returns true.
		/// </summary>
		private bool InitFromSatzArt(IBelPos recPos)
		{
			switch (recPos.x_SatzArt)
			{
				// leistungsbeschreibende nummern positionen
				case 1:
				case 4:
					// Types 1 and 4 share one initializer. Passing `recPos` to the `object`
					// overload requires it to be an `IsaRecord`, whose inner record is rewrapped.
					InitSatzArt4(recPos);
					break;
				// 80/10/01 Symbolleistungsposition
				case 6:
					InitSatzArt6(recPos);
					break;
				// 1/02/01 Symbolzusatzleistung
				case 7:
					InitSatzArt7(recPos);
					break;
				// Eigentextposition
				case 8:

					// This sets the same `GetMeText(1)` value that `private_InitSatzArt8` assigns
					// again.
					recPos.x_Me = BSH.Main.GetMeText(1);
					InitSatzArt8(recPos);
					break;
				case 12:

					InitSatzArt12(recPos);
					break;
				case 13:

					InitSatzArt13(recPos);
					break;
				case 15:

					InitSatzArt15(recPos);
					break;
				case 17:

					InitSatzArt17(recPos);
					break;
				case 50:
					InitSatzArt50(recPos);
					break;
				case 51:

					InitSatzArt51(recPos);
					break;
				case 2:
					break;
				case 3:
					break;
				case 5:
					break;
				case 9:
					break;
				case 10:
					break;
				case 11:
					break;
				case 14:
					break;
				case 16:
					break;
			}
			return true;
		}

		public void InitSatzArt12(object rData)
		{
			private_InitSatzArt12(rData != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rData).innerRecord) : null);

		}

		/// <summary>
		/// Sets the text lines and rates by the `IsNetto13b` case, reading options 7216–7218 or
		/// 7213–7215. It also writes a group number, formatted to width 3, into the root position,
		/// then copies it to all four group fields of `mVorlauf`. The root is marked unsaved and
		/// written with `Update`; the new record itself is not.
		/// </summary>
		private void private_InitSatzArt12(IBelPos rData)
		{
			IBelPos recNext;
			recNext = GetRootPos();
			if (IsNetto13b())
			{

				rData.x_Ktxt1 = BSH.GetFs99OptString(7216);
				rData.x_Ktxt3 = BSH.GetFs99OptString(7217);
				rData.x_AufMat = 0;
				rData.x_AufLohn = BSH.MwstSatz(2);
				recNext.o_EGruMat = SYSTEM.FormatLong(BSH.GetFs99OptLong(7218), 3);
			}
			else
			{

				rData.x_Ktxt1 = BSH.GetFs99OptString(7213);
				rData.x_Ktxt3 = BSH.GetFs99OptString(7214);
				rData.x_AufMat = mVorlauf.m_MWSTSATZ;
				rData.x_AufLohn = mVorlauf.m_USTVH2;
				recNext.o_EGruMat = SYSTEM.FormatLong(BSH.GetFs99OptLong(7215), 3);
			}
			// All four header group fields receive the same value, read back from the root's
			// `m_EGruMat`.
			mVorlauf.o_EGRUMAT = SYSTEM.CastLong(recNext.m_EGruMat);
			mVorlauf.o_EGRULOHN = SYSTEM.CastLong(recNext.m_EGruMat);
			mVorlauf.o_EGRUFREMD = SYSTEM.CastLong(recNext.m_EGruMat);
			mVorlauf.o_EGRUGEMEIN = SYSTEM.CastLong(recNext.m_EGruMat);
			rData.x_EGruMat = "0";
			rData.x_EGruLohn = "0";
			recNext.o_EGruLohn = recNext.m_EGruMat;
			rData.x_Saved = false;
			recNext.o_Saved = false;
            recNext.Update();

		}

		public void InitSatzArt13(object rData)
		{
			private_InitSatzArt13(rData != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rData).innerRecord) : null);

		}

		private void private_InitSatzArt13(IBelPos rData)
		{

			// Type 13 only marks the record as unsaved. Every other value comes from `InitNewPos`.
			rData.x_Saved = false;

		}

		public void InitSatzArt15(object rData)
		{
			private_InitSatzArt15(rData != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rData).innerRecord) : null);

		}

		private void private_InitSatzArt15(IBelPos rData)
		{
			// Both rates are 0 in the `IsNetto13b` case and `m_MWSTSATZ` otherwise. `x_Vk2JN` is
			// false in both branches.
			if (IsNetto13b())
			{
				rData.x_AufMat = 0;
				rData.x_AufLohn = 0;
				rData.x_Vk2JN = false;
			}
			else
			{
				rData.x_AufMat = mVorlauf.m_MWSTSATZ;
				rData.x_AufLohn = mVorlauf.m_MWSTSATZ;
				rData.x_Vk2JN = false;
			}

		}

		public void InitSatzArt4(object xRec)
		{
			private_InitSatzArt4(xRec != null ? new craftsMgt.Database.CBelPos(((IsaRecord)xRec).innerRecord) : null);

		}

		private void private_InitSatzArt4(IBelPos xRec)
		{

			xRec.x_AufLohn = mVorlauf.m_AUFLOHN;
			xRec.x_AufMat = mVorlauf.m_AUFMAT;
			// Initwerte übernehmen je nach Konfiguration
			xRec.x_OldMLohn = mInitLohnPerH;
			// When `mInitLohnPerH` is set, the stored value is 60 × `m_MITTLOHN`, so 0.75 becomes
			// 45. Otherwise it is copied as is. Types 4, 6, 7 and 8 use the same rule.
			xRec.x_MittelLohn = IIF(mInitLohnPerH, 60 * mVorlauf.m_MITTLOHN, mVorlauf.m_MITTLOHN);
			xRec.x_RWegZube = 1;
			xRec.x_RWegNe = 1;
			xRec.x_DrkIndi = false;
			xRec.x_DrkEP = true;
			xRec.x_DrkGP = true;
			xRec.x_DrkLM = mVorlauf.m_DRKLM;
			xRec.x_DrkFF = mVorlauf.m_DRKFFTITEL;
			// This replaces the level-based `x_DrkLF` from `InitNewPos`, so for types 1 and 4 it
			// is always the opposite of `x_DrkFF`.
			xRec.x_DrkLF = !mVorlauf.m_DRKFFTITEL;
			xRec.x_DrkUpos = true;

		}

		public void InitSatzArt6(object xRec)
		{
			private_InitSatzArt6(xRec != null ? new craftsMgt.Database.CBelPos(((IsaRecord)xRec).innerRecord) : null);

		}

		private void private_InitSatzArt6(IBelPos xRec)
		{
			xRec.x_Me = BSH.Main.GetMeText(1);
			xRec.x_AufLohn = mVorlauf.m_AUFLOHN;
			xRec.x_AufMat = mVorlauf.m_AUFMAT;
			// Initwerte übernehmen je nach Konfiguration
			xRec.x_OldMLohn = mInitLohnPerH;
			xRec.x_MittelLohn = IIF(mInitLohnPerH, 60 * mVorlauf.m_MITTLOHN, mVorlauf.m_MITTLOHN);
			xRec.x_RWegZube = 1;
			xRec.x_RWegNe = 1;
			xRec.x_DrkIndi = false;
			xRec.x_DrkMenge = true;
			xRec.x_DrkEP = true;
			xRec.x_DrkGP = true;
			xRec.x_DrkLM = mVorlauf.m_DRKLM;
			xRec.x_DrkUpos = mVorlauf.m_DRKUPOS;
			xRec.x_DrkUposPr = mVorlauf.m_DRKUPOSPR;
			xRec.x_DrkUposAbs = false;
			// This is true only when the header has more than one EP share. For example,
			// `m_AnzEPAnt` 2 gives true and 1 gives false.
			xRec.x_EPAufgl = (mVorlaufEx.m_AnzEPAnt > 1);
			// The text number comes from option 5349. `CheckForLongText` then copies the matching
			// master text into the position.
			xRec.x_TxtNr = BSH.GetFs99OptString(5349);
			CheckForLongText(xRec);

		}

		public void InitSatzArt7(object xRec)
		{
			private_InitSatzArt7(xRec != null ? new craftsMgt.Database.CBelPos(((IsaRecord)xRec).innerRecord) : null);

		}

		private void private_InitSatzArt7(IBelPos xRec)

		{
			xRec.x_Me = BSH.Main.GetMeText(1);
			xRec.x_LohnJN = mVorlauf.m_LOHNANTEIL;
			xRec.x_Vk2JN = mVorlauf.m_KZVK2;
			xRec.x_Nachtrag = mVorlauf.m_ANZNACHTR;
			xRec.x_AufLohn = mVorlauf.m_AUFLOHN;
			xRec.x_AufMat = mVorlauf.m_AUFMAT;
			// Initwerte übernehmen je nach Konfiguration
			xRec.x_OldMLohn = mInitLohnPerH;
			xRec.x_MittelLohn = IIF(mInitLohnPerH, 60 * mVorlauf.m_MITTLOHN, mVorlauf.m_MITTLOHN);
			xRec.x_RWegZube = 1;
			// Unlike type 8, this can yield 2. See `GetRWegNeFromVorlauf`.
			xRec.x_RWegNe = GetRWegNeFromVorlauf();
			xRec.x_DrkIndi = false;
			xRec.x_DrkMenge = true;
			xRec.x_DrkEP = true;
			xRec.x_DrkGP = true;
			xRec.x_DrkLM = mVorlauf.m_DRKLM;
			xRec.x_DrkUpos = mVorlauf.m_DRKZUBEHOE;
			xRec.x_DrkUposPr = false;
			xRec.x_DrkUposAbs = false;
			xRec.x_Faktor1 = mVorlaufEx.m_AbwFaktor1;
			xRec.x_EPAufgl = (mVorlaufEx.m_AnzEPAnt > 1);
			// Boolean VL_NEREFNR -> Position von VL Felder übernehmen
			if (SYSTEM.bTstBit(mVorlaufEx.m_DrkFlags2, 2))
			{
				xRec.x_Menge = 0;
			}
			// The text number comes from option 5348, unlike type 6, which uses 5349.
			xRec.x_TxtNr = BSH.GetFs99OptString(5348);
			CheckForLongText(xRec);

		}

		public void InitSatzArt8(object xRec)
		{
			private_InitSatzArt8(xRec != null ? new craftsMgt.Database.CBelPos(((IsaRecord)xRec).innerRecord) : null);

		}

		private void private_InitSatzArt8(IBelPos xRec)
		{

			xRec.x_Me = BSH.Main.GetMeText(1);
			xRec.x_LohnJN = false;
			xRec.x_AufLohn = mVorlauf.m_AUFLOHN;
			xRec.x_AufMat = mVorlauf.m_AUFMAT;
			// Initwerte übernehmen je nach Konfiguration
			xRec.x_OldMLohn = mInitLohnPerH;
			xRec.x_MittelLohn = IIF(mInitLohnPerH, 60 * mVorlauf.m_MITTLOHN, mVorlauf.m_MITTLOHN);
			xRec.x_RWegZube = 1;
			// Only 1 or 0 is possible here, because `m_NEAUSCHLAG` is ignored.
			xRec.x_RWegNe = IIF(mVorlauf.m_NERECHNEN, 1, 0);
			xRec.x_DrkMenge = true;
		}

		public void InitSatzArt17(object xRec)
		{
			private_InitSatzArt17(xRec != null ? new craftsMgt.Database.CBelPos(((IsaRecord)xRec).innerRecord) : null);

		}

		private void private_InitSatzArt17(IBelPos xRec)
		{

			xRec.x_Menge = 0;
		}

		public void InitSatzArt50(object xRec)
		{
			private_InitSatzArt50(xRec != null ? new craftsMgt.Database.CBelPos(((IsaRecord)xRec).innerRecord) : null);
		}

		private void private_InitSatzArt50(IBelPos xRec)
		{

			xRec.x_Menge = 8;
			// The default picture path goes into `x_Ktxt1`, which `GetBildName` reads back as the
			// first of three 42-character blocks.
			xRec.x_Ktxt1 = "..\\bitmaps\\default.bmp";
		}

		public void InitSatzArt51(object xRec)
		{
			private_InitSatzArt51(xRec != null ? new craftsMgt.Database.CBelPos(((IsaRecord)xRec).innerRecord) : null);

		}

		private void private_InitSatzArt51(IBelPos xRec)
		{

			xRec.x_Menge = 0;
			xRec.x_ArtNr = "";
			// The default comes from option 7039.
			xRec.x_DrkIndi = GetFS_Bool(7039);

		}

		/// <summary>
		/// If the position has a text number, this looks up the master text with key "11" +
		/// `KeyStr`(`TxtNr`, 20). It stores the full blob as document text under the position's
		/// `RefKey` and puts its first line into `x_Ktxt1`. If no master row is found, nothing
		/// changes.
		/// </summary>
		private void CheckForLongText(IBelPos xRec)
		{

			ILangtexte recStamm;
			craftsMgtTextML mText;
			if (xRec.x_TxtNr != "")
			{
				recStamm = ReadStammLangText("11" + KeyStr(xRec.x_TxtNr, 20));
				if (!SYSTEM.IsEmpty(recStamm))
				{
					mText = Create_TextML();
					mText.Text = BSH.LoadTextBlob(SYSTEM.CastLong(recStamm.m_Art), recStamm.m_Lkz, recStamm.m_Nr);
					BSH.SaveBelegText(0, xRec.x_PrjNr, xRec.x_BelArt, xRec.x_BelNr, xRec.x_RefKey, mText.Text);
					xRec.x_Ktxt1 = mText.Line(0);
				}
			}

		}


		/// <summary>
		/// Returns 0 when `m_NERECHNEN` is off. When it is on, the result is 1 if `m_NEAUSCHLAG` is
		/// set and 2 otherwise.
		/// </summary>
		private int GetRWegNeFromVorlauf()
		{

			var iRWegNe = 0;
			if (mVorlauf.m_NERECHNEN)
			{
				iRWegNe = IIF(mVorlauf.m_NEAUSCHLAG, 1, 2);
			}
			else
			{
				iRWegNe = 0;
			}

			return iRWegNe;
		}

		/// <summary>
		/// In unique mode, the counter is kept in the status row "UNIQUEREFS" + document key. If
		/// that row is missing, `mUniqueRefs` is cleared and later calls use only
		/// `NextPrivateRefKey`. The incremented key is saved and returned only if no `recNextRef`
		/// row matches the 24-character prefix (18 key + 6 ref). Otherwise the status change is not
		/// written with `Update` and the private scheme supplies the key.
		/// </summary>
		private string NextRefKey()
		{

			var cRet = "";
			if (mUniqueRefs)
			{
                recStatus.CurrentKey = 1;
				if (!recStatus.FindFirst("UNIQUEREFS" + mBelegKey, 18))
				{
					// keinen Satz mit Uniquerefs vorhanden - alte methode benutzen
					cRet = NextPrivateRefKey();
					mUniqueRefs = false;
					return cRet;
				}
				else
				{
					// vgl mit 000000 - das heißt noch nie benutzt worden
					if (StringCompare(recStatus.m_StText, "000000") < 0)
					{
						recStatus.o_StText = MaxExistingRefKey();
					}
					recStatus.o_StWertI = 1;
					recStatus.o_StText = IncRefKey(recStatus.m_StText);
                    // Test auf Satz mit gleicher RefKey
                    recNextRef.CurrentKey = 3;
					if (!recNextRef.FindLast(mBelegKey + recStatus.m_StText, 24))
					{
                        // passt so
                        recStatus.Update();
						return recStatus.m_StText;
					}
				}
			}

			return NextPrivateRefKey();
		}

		/// <summary>
		/// Increments the highest `RefKey` found under index 3, first in `recNextRef`, then in a
		/// fresh position record. A document with no rows in either starts at "000001".
		/// </summary>
		private string NextPrivateRefKey()
		{
			IBelPos recPosX;

            recNextRef.CurrentKey = 3;
			if (recNextRef.FindLast(mBelegKey, 18))
			{
				return IncRefKey(recNextRef.m_RefKey);
			}
			else
			{
				recPosX = Create_BelPos(false);
                recPosX.CurrentKey = 3;
				if (recPosX.FindLast(mBelegKey, 18))
				{
					return IncRefKey(recPosX.m_RefKey);
				}

				return "000001";
			}
		}

		// --------------------------------------
		// Suche für UNIQUEREF nach höchster RefKey (Textelement)
		// --------------------------------------
		private string MaxExistingRefKey()
		{

			var cRet = "";
			IBelPos recPosY;
			var cTest = "";
			var cTest1 = "";
			recPosY = Create_BelPos(false);
			cTest = "000000";
			cTest1 = "000000";
            // Index 8 is searched on only the first 8 characters of `mBelegKey`, not the 18 used
            // elsewhere.
            recNextRef.CurrentKey = 8;
			if (recNextRef.FindLast(mBelegKey, 8))
			{
				cTest1 = recNextRef.m_RefKey;
			}
            // Suche im Texte ausschreiben - da kommen die Nummeren auch vor
            recPosY.CurrentKey = 8;
			if (recPosY.FindLast(mBelegKey, 8))
			{
				cTest = recPosY.m_RefKey;
			}
			// vgl. beide Refs
			if (StringCompare(cTest, cTest1) > 0)
			{
				cRet = cTest;
			}
			else
			{
				cRet = cTest1;
			}

			return cRet;
		}



		public string GetPosText(object rPos)
		{
			return private_GetPosText(rPos != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rPos).innerRecord) : null);

		}



		private string private_GetPosText(IBelPos rPos)
		{

			return mTextCache.GetPosText(rPos);
		}



		public craftsMgt.craftsMgtTextML GetPosTextO(object rPos)
		{
			return private_GetPosTextO(rPos != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rPos).innerRecord) : null);

		}

		private craftsMgt.craftsMgtTextML private_GetPosTextO(IBelPos rPos)
		{

			return mTextCache.GetPosTextO(rPos);
		}


		public bool SetPosText(object rPos, string cText)
		{
			return private_SetPosText(rPos != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rPos).innerRecord) : null, cText);

		}



		private bool private_SetPosText(IBelPos rPos,
		                                string cText)
		{
			bool bRet = false;

			// When the document is not editable, the cache is left untouched and false is
			// returned. Otherwise the cache result is returned and the document is marked
			// modified.
			if (IsEditable())
			{
				bRet = mTextCache.SetPosText(rPos, cText);
				//  Setze Dirty...
				modified = true;
			}
			else
			{
				bRet = false;
			}

			return bRet;
		}


		public void ClearPosTextCache()
		{
			mTextCache.ClearPosTextCache();
		}

		public void ClearPosMassCache()
		{
			mTextCache.ClearPosMassCache();
		}

		public bool SetPosTextFromStamm(object rPos, object recStamm)
		{
			return private_SetPosTextFromStamm(rPos != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rPos).innerRecord) : null, recStamm != null ? new craftsMgt.Database.CLangtexte(((IsaRecord)recStamm).innerRecord) : null);

		}


		private bool private_SetPosTextFromStamm(IBelPos rPos,
		                                         ILangtexte recStamm)

		{
			int nArt;
			nArt = SYSTEM.CastLong(recStamm.m_Art);
			// The blob is routed through the public `SetPosText`, so the same editable check and
			// `modified` flag apply.
			return SetPosText(rPos, BSH.LoadTextBlob(nArt, recStamm.m_Lkz, recStamm.m_Nr));

		}

		public bool SetLangTextFromStamm(object rPos, object recStamm)
		{
			return private_SetLangTextFromStamm(rPos != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rPos).innerRecord) : null, recStamm != null ? new craftsMgt.Database.CLangtexte(((IsaRecord)recStamm).innerRecord) : null);

		}

		private bool private_SetLangTextFromStamm(IBelPos rPos, ILangtexte recStamm)
		{
			return mTextCache.SetLangText(rPos, recStamm);
		}

		public bool SetLangTextFromTextNr(object rPos)
		{
			return private_SetLangTextFromTextNr(rPos != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rPos).innerRecord) : null);

		}

		private bool private_SetLangTextFromTextNr(IBelPos rPos)
		{

			bool bRet = false;
			ILangtexte recStamm;

			// Text and LV root positions use master key "31  " + `KeyStr`(`TxtNr`, 18); every
			// other type uses "11" + `KeyStr`(`TxtNr`, 20). Returns false when no master row
			// exists.
			if (rPos.m_SatzArt == BSA_TEXT || rPos.m_SatzArt == BSA_LVROOT)
			{
				recStamm = ReadStammLangText("31  " + KeyStr(rPos.m_TxtNr, 18));
			}
			else
			{
				recStamm = ReadStammLangText("11" + KeyStr(rPos.m_TxtNr, 20));

			}
			if (!SYSTEM.IsEmpty(recStamm))
			{
				bRet = SetLangTextFromStamm(rPos, recStamm);
			}
			else
			{
				bRet = false;
			}

			return bRet;
		}

		public string GetBildName(object rPos)
		{
			return private_GetBildName(rPos != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rPos).innerRecord) : null);
		}

		private string private_GetBildName(IBelPos rPos)
		{

			// Each short-text line is passed through `KeyStr` with width 42 before joining, so a
			// name continues from `Ktxt1` into `Ktxt2` and `Ktxt3`. Trailing spaces are removed.
			return RTrim(KeyStr(rPos.m_Ktxt1, 42) + KeyStr(rPos.m_Ktxt2, 42) + KeyStr(rPos.m_Ktxt3, 42));

		}

		public void ChangeKtxt1(object rData,
		                        string mNewText)
		{
			private_ChangeKtxt1(rData != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rData).innerRecord) : null, mNewText);

		}

		private void private_ChangeKtxt1(IBelPos rData,
		                                 string mNewText)
		{

			craftsMgtTextML mOldMain;
			craftsMgtTextML mNewMain;
			int nMax;
			int i;
			// Types 50 and above and the listed special types keep their text only in `Ktxt1`,
			// which is written and saved directly.
			if (rData.m_SatzArt >= 50 || rData.m_SatzArt == BSA_MWST || rData.m_SatzArt == BSA_LVROOT || rData.m_SatzArt == BSA_SUSP_OLD)
			{
				rData.o_Ktxt1 = mNewText;
				rData.o_Saved = false;
                rData.Update();
			}
			else
			{
				// Replaces only the first line of the position text. For example, an old text
				// "A","B","C" with new "X" becomes "X", "B", "C" joined by CR LF. The write goes
				// through `SetPosText`, so it is skipped when the document is not editable.
				mOldMain = GetPosTextO(rData);
				mNewMain = Create_TextML();
				mNewMain.Text = mNewText;
				nMax = mOldMain.LineCount - 1;
				for (i = 1; i <= nMax; i++)
				{
					mNewMain.Text = CStr(mNewMain.Text + CHR(13) + CHR(10) + mOldMain.Line(i));
				}
				SetPosText(rData, mNewMain.Text);
			}

		}

		public string GetAufmassText(object rPos, bool bCache)
		{
			return private_GetAufmassText(rPos != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rPos).innerRecord) : null, bCache);

		}

		private string private_GetAufmassText(IBelPos rPos,
		                                      bool bCache)
		{

			// Passing false clears the whole measurement cache, not just this position's entry, so
			// the text is reloaded.
			if (!bCache)
			{
				ClearPosMassCache();
			}
			return mTextCache.GetAufmassText(rPos).Text;

		}

		public int GetAufmassZeilenZahl(object rPos, bool bCache)
		{
			return private_GetAufmassZeilenZahl(rPos != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rPos).innerRecord) : null, bCache);

		}

		private int private_GetAufmassZeilenZahl(IBelPos rPos,
		                                         bool bCache)
		{

			if (!bCache)
			{
				ClearPosMassCache();
			}
			return mTextCache.GetAufmassText(rPos).LineCount;

		}

		public string GetAufmassZeile(object rPos, int nZeile)
		{
			return private_GetAufmassZeile(rPos != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rPos).innerRecord) : null, nZeile);

		}

		private string private_GetAufmassZeile(IBelPos rPos,
		                                       int nZeile)

		{
			// This reads through the cache without clearing it, so it may return text cached by an
			// earlier call.
			return mTextCache.GetAufmassText(rPos).Line(SYSTEM.CastLong(nZeile));

		}

		public string GetAufmassLineToken(object rPos, int nZeile, int nToken)
		{
			return private_GetAufmassLineToken(rPos != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rPos).innerRecord) : null, nZeile, nToken);

		}

		private string private_GetAufmassLineToken(IBelPos rPos,
		                                           int nZeile,
		                                           int nToken)
		{

			var bsRet = "";
			bsRet = GetAufmassZeile(rPos, nZeile);
			// Returns token `nToken` of the line, as split by `SYSTEM.Token` with separator
			// argument 9.
			return SYSTEM.Token(bsRet, nToken, 9);

		}


		public string CalcExtraField(string cFieldName, object rData)
		{
			return private_CalcExtraField(cFieldName, rData != null ? new craftsMgt.Database.CBelPos(((IsaRecord)rData).innerRecord) : null);

		}

	}
}
