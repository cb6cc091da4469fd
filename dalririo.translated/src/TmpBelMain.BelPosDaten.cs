/*
 * Copies the data of a document position (IBelPos) into a target position, either from another
 * position record or from an XML clipboard item, and then writes the target with Update. Both copy
 * paths follow the same order: scalar fields first, then the NE sub-records for BSA_LSTG and
 * BSA_ZUBEHOER positions, then the three text slots, then dimensions, and finally Saved is cleared
 * and the record is updated. The public wrappers take untyped objects, wrap the target's inner
 * record in a CBelPos and pass it on to the private workers. The shared members mRecNe and
 * mBelegKey address the target's NE records, and WaitCount is raised on entry to the copy work and
 * lowered at its end.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using System;
using craftsBase;
using SYSTEM = System;
using static craftsBase.Modules.CVbsBase; // damit sind VBS-global verfügbar: ASC, CHR, Lenb, Lof, AN, AUS, BAR, ... und mehr
using saXmlHtmlParser.Xml;



namespace dalririo.translated
{
	public partial class TmpBelMain : CDalriRio, ITmpBelMain
	{
		/// <summary>
		/// rTree must already carry its own project, document and RefKey values, because every NE
		/// and text write below is keyed by rTree's key fields, not rFrom's. rFrom is only read.
		/// </summary>
		private void private_BelPosDatenFromBelPosDaten(craftsMgt.Database.IBelPos rTree, craftsMgt.Database.IBelPos rFrom)
		{
			string sText = "";

			// Paired with the decrement at the end of the method. No return sits between them, so
			// the count stays balanced on normal completion.
			WaitCount = WaitCount + 1;
			// Each field is read through the m_ accessor of rFrom and written through the o_
			// accessor of rTree. For BSA_LSTG and BSA_ZUBEHOER positions, the NeFlag and EkNe
			// values copied here are overwritten by the NE step below.
			rTree.o_Bedarf = rFrom.m_Bedarf;
			rTree.o_Alternativ = rFrom.m_Alternativ;
			rTree.o_Entfaellt = rFrom.m_Entfaellt;
			rTree.o_Fixed = rFrom.m_Fixed;
			rTree.o_Marked = rFrom.m_Marked;
			rTree.o_Fremd = rFrom.m_Fremd;
			rTree.o_Vk2JN = rFrom.m_Vk2JN;
			rTree.o_LohnJN = rFrom.m_LohnJN;
			rTree.o_MatJN = rFrom.m_MatJN;
			rTree.o_PosNr = rFrom.m_PosNr;
			rTree.o_ArtNr = rFrom.m_ArtNr;
			rTree.o_TxtNr = rFrom.m_TxtNr;
			rTree.o_Brutto = rFrom.m_Brutto;
			rTree.o_Rab1 = rFrom.m_Rab1;
			rTree.o_Rab2 = rFrom.m_Rab2;
			rTree.o_EkMat = rFrom.m_EkMat;
			rTree.o_KzMwst = rFrom.m_KzMwst;
			rTree.o_OldMLohn = rFrom.m_OldMLohn;
			rTree.o_VkMat = rFrom.m_VkMat;
			rTree.o_VkLohn = rFrom.m_VkLohn;
			rTree.o_VkFremd = rFrom.m_VkFremd;
			rTree.o_Vk2Lohn = rFrom.m_Vk2Lohn;
			rTree.o_Vk2Mat = rFrom.m_Vk2Mat;
			rTree.o_EkLohn = rFrom.m_EkLohn;
			rTree.o_EkFremd = rFrom.m_EkFremd;
			rTree.o_RWegZube = rFrom.m_RWegZube;
			rTree.o_RWegNe = rFrom.m_RWegNe;
			rTree.o_EkZube = rFrom.m_EkZube;
			rTree.o_EkNe = rFrom.m_EkNe;
			rTree.o_Zeit = rFrom.m_Zeit;
			rTree.o_Me = rFrom.m_Me;
			rTree.o_Pe = rFrom.m_Pe;
			rTree.o_Gebinde = rFrom.m_Gebinde;
			rTree.o_Ktxt1 = rFrom.m_Ktxt1;
			rTree.o_Ktxt2 = rFrom.m_Ktxt2;
			rTree.o_Ktxt3 = rFrom.m_Ktxt3;
			rTree.o_Menge = rFrom.m_Menge;
			rTree.o_NeFlag = rFrom.m_NeFlag;
			rTree.o_MittelLohn = rFrom.m_MittelLohn;
			rTree.o_RabattDM = rFrom.m_RabattDM;
			rTree.o_RabattVH = rFrom.m_RabattVH;
			rTree.o_Aufwand = rFrom.m_Aufwand;
			rTree.o_AufLohn = rFrom.m_AufLohn;
			rTree.o_AufMat = rFrom.m_AufMat;
			rTree.o_KzDrk1 = rFrom.m_KzDrk1;
			rTree.o_KzDrk2 = rFrom.m_KzDrk2;
			rTree.o_DrkIndi = rFrom.m_DrkIndi;
			rTree.o_DrkMenge = rFrom.m_DrkMenge;
			rTree.o_DrkEP = rFrom.m_DrkEP;
			rTree.o_DrkGP = rFrom.m_DrkGP;
			rTree.o_DrkLM = rFrom.m_DrkLM;
			rTree.o_DrkFett = rFrom.m_DrkFett;
			rTree.o_DrkFF = rFrom.m_DrkFF;
			rTree.o_DrkLF = rFrom.m_DrkLF;
			rTree.o_DrkUpos = rFrom.m_DrkUpos;
			rTree.o_DrkUposPr = rFrom.m_DrkUposPr;
			rTree.o_DrkUposAbs = rFrom.m_DrkUposAbs;
			rTree.o_Faktor1 = rFrom.m_Faktor1;
			rTree.o_Faktor2 = rFrom.m_Faktor2;
			rTree.o_Faktor3 = rFrom.m_Faktor3;
			rTree.o_ZSAbStart = rFrom.m_ZSAbStart;
			rTree.o_ZSNeutral = rFrom.m_ZSNeutral;
			rTree.o_ZSWieVor = rFrom.m_ZSWieVor;
			rTree.o_SuSp = rFrom.m_SuSp;
			rTree.o_SuSpTyp = rFrom.m_SuSpTyp;
			rTree.o_SuSpValid = rFrom.m_SuSpValid;
			rTree.o_EkSonstig = rFrom.m_EkSonstig;
			rTree.o_VkBedarf = rFrom.m_VkBedarf;
			rTree.o_CuGewicht = rFrom.m_CuGewicht;
			rTree.o_KGruppe = rFrom.m_KGruppe;
			rTree.o_FloskelJN = rFrom.m_FloskelJN;
			rTree.o_Kst = rFrom.m_Kst;
			rTree.o_Ktr = rFrom.m_Ktr;
			rTree.o_Herkunft = rFrom.m_Herkunft;
			rTree.o_BuchGrp = rFrom.m_BuchGrp;
			rTree.o_GAEBxOZ = rFrom.m_GAEBxOZ;
			rTree.o_GAEBxTyp = rFrom.m_GAEBxTyp;
			rTree.o_GAEBxFrM = rFrom.m_GAEBxFrM;
			rTree.o_ZZGrpNr = rFrom.m_ZZGrpNr;
			rTree.o_ZZLfdNr = rFrom.m_ZZLfdNr;
			rTree.o_EPAufgl = rFrom.m_EPAufgl;
			rTree.o_EpAnteile = rFrom.m_EpAnteile;
			rTree.o_VkAnt1 = rFrom.m_VkAnt1;
			rTree.o_VkAnt2 = rFrom.m_VkAnt2;
			rTree.o_VkAnt3 = rFrom.m_VkAnt3;
			rTree.o_VkAnt4 = rFrom.m_VkAnt4;
			rTree.o_VkAnt5 = rFrom.m_VkAnt5;
			rTree.o_VkAnt6 = rFrom.m_VkAnt6;
			rTree.o_BezugAuf = rFrom.m_BezugAuf;
			rTree.o_BezugBis = rFrom.m_BezugBis;
			rTree.o_Flags = rFrom.m_Flags;

			// Beim Kopieren die NE-Positionen nicht vergessen!
			if (rTree.m_SatzArt == BSA_LSTG || rTree.m_SatzArt == BSA_ZUBEHOER)
			{
				// A separate instance walks the source NE records, because mRecNe is repositioned
				// by FindFirst and Insert inside the loop. Using mRecNe for both jobs would lose
				// the source position.
				var recNeFrom = mRecNe.CreateNewInstance();
				// The width arguments add up to 24 (8+2+8+6), which is the value passed as the
				// second argument. That number matches the one used in the prefix lookup that sets
				// NeFlag further down.
				recNeFrom.FindFirst(KeyStr(rFrom.m_PrjNr, 8) + KeyStr(rFrom.m_BelArt, 2) + KeyStr(rFrom.m_BelNr, 8) + KeyStr(rFrom.m_RefKey, 6), 24);
				// The scan stops when Recno is not positive or at the first record whose project,
				// document type, document number or RefKey differs from rFrom's. Only NE records
				// of this single source position are copied.
				while (recNeFrom.Recno > 0 &&
					recNeFrom.m_PrjNr == rFrom.m_PrjNr &&
					recNeFrom.m_BelArt == rFrom.m_BelArt &&
					recNeFrom.m_BelNr == rFrom.m_BelNr &&
					recNeFrom.m_RefKey == rFrom.m_RefKey)
				{
					// The 26 is 2 more than the 24 used for the position prefix, which accounts
					// for the 2-wide NeKz appended at the end.
					if (!mRecNe.FindFirst(mBelegKey + rTree.m_RefKey + KeyStr(recNeFrom.m_NeKz, 2), 26)) // RefKey ist jetzt schon richtig gesetzt!
					{
						// When no target NE record exists, one is inserted with the target's key
						// fields and the source NeKz. NE records the target already has but the
						// source lacks are neither deleted nor changed.
						mRecNe.o_PrjNr = rTree.m_PrjNr;
						mRecNe.o_BelArt = rTree.m_BelArt;
						mRecNe.o_BelNr = rTree.m_BelNr;
						mRecNe.o_RefKey = rTree.m_RefKey;
						mRecNe.o_NeKz = recNeFrom.m_NeKz;
						mRecNe.Insert();
					}
					// These values are written on both paths, whether the record was found or just
					// inserted. Update then persists them.
					mRecNe.o_Gewicht = recNeFrom.m_Gewicht;
					mRecNe.o_Gebinde = recNeFrom.m_Gebinde;
					mRecNe.o_BasisPreis = recNeFrom.m_BasisPreis;
					mRecNe.o_KgJeBasis = recNeFrom.m_KgJeBasis;
					mRecNe.o_TagesPreis = recNeFrom.m_TagesPreis;
					mRecNe.Update();
					// Advances the source cursor. The loop condition then decides whether the next
					// record still belongs to rFrom.
					recNeFrom.GoNext();
				}

				// The prefix lookup is true when at least one NE record exists under the target
				// position. The flag therefore reflects the records stored after the merge rather
				// than the value copied from rFrom.
				rTree.o_NeFlag = mRecNe.FindFirst(mBelegKey + rTree.m_RefKey, 24);
				// Recomputed by NePositionsEk from rTree, after the NE records have been written.
				rTree.o_EkNe = NePositionsEk(rTree);
			}

			// Text slots 0, 1 and 2 are each loaded under rFrom's key and saved under rTree's key.
			sText = BSH.LoadBelegText(0, rFrom.m_PrjNr, rFrom.m_BelArt, rFrom.m_BelNr, rFrom.m_RefKey);
			BSH.SaveBelegText(0, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, sText);
			sText = BSH.LoadBelegText(1, rFrom.m_PrjNr, rFrom.m_BelArt, rFrom.m_BelNr, rFrom.m_RefKey);
			BSH.SaveBelegText(1, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, sText);
			sText = BSH.LoadBelegText(2, rFrom.m_PrjNr, rFrom.m_BelArt, rFrom.m_BelNr, rFrom.m_RefKey);
			BSH.SaveBelegText(2, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, sText);
			// Runs after the texts and before the final Update, the same place
			// CBDDimensionenKopieren takes in the clipboard variant.
			PosDimensionsKopieren(rTree, rFrom);

			// Saved is cleared before Update, so the written record carries Saved = false.
			rTree.o_Saved = false;
			rTree.Update();

			WaitCount = WaitCount - 1;
		}

		/// <summary>
		/// A null rTree or rFrom is passed on as null. Otherwise rTree must be an IsaRecord, whose
		/// inner record is wrapped in a new CBelPos, and rFrom must be an IsaXmlItem, or the casts
		/// throw.
		/// </summary>
		public void BelPosDatenFromClipboardDaten(object rTree, object rFrom)
		{
			// Call private_BelPosDatenFromClipboardDaten(oTreeView.m_RecordSet..., oTreeViewFieldCollection...)
			private_BelPosDatenFromClipboardDaten(
				rTree != null ? new CBelPos(((saRecordLib.IsaRecord)rTree).innerRecord) : null,
				rFrom != null ? (IsaXmlItem)rFrom : null);
		}

		/// <summary>
		/// Fills a position from a clipboard XML item. The item either points to master data or
		/// carries the position's full field set.
		/// </summary>
		private void private_BelPosDatenFromClipboardDaten(craftsMgt.Database.IBelPos rTree, saXmlHtmlParser.Xml.IsaXmlItem rFrom)
		{
			double fValue = 0;
			craftsMgt.Database.IStammpositionen rsTtemp;
			craftsMgt.Database.IStammPakete rsPtemp;
			string Value = "";
			string tmp = "";
			
			// A nonzero Stammdaten value means the item names a master record by ArtNr instead of
			// carrying the fields. This branch always returns before the WaitCount increment and
			// never calls rTree.Update itself.
			if (SYSTEM.CastLong(rFrom.GetValueOf("Stammdaten")) != 0)
			{
				switch (rTree.m_SatzArt)
				{
					// For SatzArt 6 the key is "000" plus ArtNr with width 17, which is 20 in
					// total and matches the 20 passed. If no package is found, rTree is left
					// untouched.
					case 6:
						rsPtemp = Create_StammPakete();
						if (rsPtemp.FindFirst("000" + KeyStr(rFrom.GetValueOf("ArtNr"), 17), 20))
						{
							SetPaketStammdaten(rTree, rsPtemp, true);
						}
						return;
					// For SatzArt 7 the lookup uses ArtNr with width 20. Any other SatzArt falls
					// through to the return after the switch and changes nothing.
					case 7:
						rsTtemp = Create_Stammpositionen();
						if (rsTtemp.FindFirst(KeyStr(rFrom.GetValueOf("ArtNr"), 20), 20))
						{
							// A clipboard Menge above zero is set on rTree before
							// SetPositionStammdaten is called. With 0 or a negative value, rTree
							// keeps its current Menge.
							fValue = SYSTEM.CastDouble(rFrom.GetValueOf("Menge"));
							if (fValue > 0)
							{
								rTree.o_Menge = fValue;
							}
							SetPositionStammdaten(rTree, rsTtemp, true);
						}
						return;
				}
				
				return;
			}
			
			// Reached only when Stammdaten is zero, and paired with the decrement at the end of
			// the method.
			WaitCount = WaitCount + 1;
			// Each field is looked up by its tag string. The tag strings must match the clipboard
			// XML exactly, including spellings such as "VK2JN" and "Kzmwst" that differ in case
			// from their property names.
			rTree.o_Bedarf = rFrom.GetValueOf("Bedarf");
			rTree.o_Alternativ = rFrom.GetValueOf("Alternativ");
			rTree.o_Entfaellt = rFrom.GetValueOf("Entfaellt");
			rTree.o_Fixed = rFrom.GetValueOf("Fixed");
			rTree.o_Marked = rFrom.GetValueOf("Marked");
			rTree.o_Fremd = rFrom.GetValueOf("Fremd");
			rTree.o_Vk2JN = rFrom.GetValueOf("VK2JN");
			rTree.o_LohnJN = rFrom.GetValueOf("LohnJN");
			rTree.o_MatJN = rFrom.GetValueOf("MatJN");
			rTree.o_PosNr = rFrom.GetValueOf("PosNr");
			rTree.o_ArtNr = rFrom.GetValueOf("ArtNr");
			rTree.o_TxtNr = rFrom.GetValueOf("TxtNr");
			rTree.o_Brutto = rFrom.GetValueOf("Brutto");
			rTree.o_Rab1 = rFrom.GetValueOf("Rab1");
			rTree.o_Rab2 = rFrom.GetValueOf("Rab2");
			rTree.o_EkMat = rFrom.GetValueOf("EkMat");
			rTree.o_KzMwst = rFrom.GetValueOf("Kzmwst");
			rTree.o_OldMLohn = rFrom.GetValueOf("OldMLohn");
			rTree.o_VkMat = rFrom.GetValueOf("VkMat");
			rTree.o_VkLohn = rFrom.GetValueOf("VkLohn");
			rTree.o_VkFremd = rFrom.GetValueOf("VkFremd");
			rTree.o_Vk2Lohn = rFrom.GetValueOf("Vk2Lohn");
			rTree.o_Vk2Mat = rFrom.GetValueOf("Vk2Mat");
			rTree.o_EkLohn = rFrom.GetValueOf("EkLohn");
			rTree.o_EkFremd = rFrom.GetValueOf("EkFremd");
			rTree.o_RWegZube = rFrom.GetValueOf("RWegZube");
			rTree.o_RWegNe = rFrom.GetValueOf("RWegNe");
			rTree.o_EkZube = rFrom.GetValueOf("EkZube");
			rTree.o_EkNe = rFrom.GetValueOf("EkNe");
			rTree.o_Zeit = rFrom.GetValueOf("Zeit");
			rTree.o_Me = rFrom.GetValueOf("Me");
			rTree.o_Pe = rFrom.GetValueOf("Pe");
			rTree.o_Gebinde = rFrom.GetValueOf("Gebinde");
			rTree.o_Ktxt1 = rFrom.GetValueOf("Ktxt1");
			rTree.o_Ktxt2 = rFrom.GetValueOf("Ktxt2");
			rTree.o_Ktxt3 = rFrom.GetValueOf("Ktxt3");
			rTree.o_Menge = rFrom.GetValueOf("Menge");
			rTree.o_NeFlag = rFrom.GetValueOf("NeFlag");
			rTree.o_MittelLohn = rFrom.GetValueOf("MittelLohn");
			rTree.o_RabattDM = rFrom.GetValueOf("RabattDM");
			rTree.o_RabattVH = rFrom.GetValueOf("RabattVH");
			rTree.o_Aufwand = rFrom.GetValueOf("Aufwand");
			rTree.o_AufLohn = rFrom.GetValueOf("AufLohn");
			rTree.o_AufMat = rFrom.GetValueOf("AufMat");
			rTree.o_KzDrk1 = rFrom.GetValueOf("KzDrk1");
			rTree.o_KzDrk2 = rFrom.GetValueOf("KzDrk2");
			rTree.o_DrkIndi = rFrom.GetValueOf("DrkIndi");
			rTree.o_DrkMenge = rFrom.GetValueOf("DrkMenge");
			rTree.o_DrkEP = rFrom.GetValueOf("DrkEP");
			rTree.o_DrkGP = rFrom.GetValueOf("DrkGP");
			rTree.o_DrkLM = rFrom.GetValueOf("DrkLM");
			rTree.o_DrkFett = rFrom.GetValueOf("DrkFett");
			rTree.o_DrkFF = rFrom.GetValueOf("DrkFF");
			rTree.o_DrkLF = rFrom.GetValueOf("DrkLF");
			rTree.o_DrkUpos = rFrom.GetValueOf("DrkUpos");
			rTree.o_DrkUposPr = rFrom.GetValueOf("DrkUposPr");
			rTree.o_DrkUposAbs = rFrom.GetValueOf("DrkUposAbs");
			rTree.o_Faktor1 = rFrom.GetValueOf("Faktor1");
			rTree.o_Faktor2 = rFrom.GetValueOf("Faktor2");
			rTree.o_Faktor3 = rFrom.GetValueOf("Faktor3");
			rTree.o_ZSAbStart = rFrom.GetValueOf("ZSAbStart");
			rTree.o_ZSNeutral = rFrom.GetValueOf("ZSNeutral");
			rTree.o_ZSWieVor = rFrom.GetValueOf("ZSWieVor");
			rTree.o_SuSp = rFrom.GetValueOf("SuSp");
			rTree.o_SuSpTyp = rFrom.GetValueOf("SuSpTyp");
			rTree.o_SuSpValid = rFrom.GetValueOf("SuSpValid");
			rTree.o_EkSonstig = rFrom.GetValueOf("EkSonstig");
			rTree.o_VkBedarf = rFrom.GetValueOf("VkBedarf");
			rTree.o_CuGewicht = rFrom.GetValueOf("CuGewicht");
			rTree.o_KGruppe = rFrom.GetValueOf("KGruppe");
			rTree.o_FloskelJN = rFrom.GetValueOf("FloskelJN");
			rTree.o_Kst = rFrom.GetValueOf("Kst");
			rTree.o_Ktr = rFrom.GetValueOf("Ktr");
			rTree.o_Herkunft = rFrom.GetValueOf("Herkunft");
			rTree.o_BuchGrp = rFrom.GetValueOf("BuchGrp");
			rTree.o_GAEBxOZ = rFrom.GetValueOf("GAEBxOZ");
			rTree.o_GAEBxTyp = rFrom.GetValueOf("GAEBxTyp");
			rTree.o_GAEBxFrM = rFrom.GetValueOf("GAEBxFrM");
			rTree.o_ZZGrpNr = rFrom.GetValueOf("ZZGrpNr");
			rTree.o_ZZLfdNr = rFrom.GetValueOf("ZZLfdNr");
			rTree.o_EPAufgl = rFrom.GetValueOf("EPAufgl");
			rTree.o_EpAnteile = rFrom.GetValueOf("EpAnteile");
			rTree.o_VkAnt1 = rFrom.GetValueOf("VkAnt1");
			rTree.o_VkAnt2 = rFrom.GetValueOf("VkAnt2");
			rTree.o_VkAnt3 = rFrom.GetValueOf("VkAnt3");
			rTree.o_VkAnt4 = rFrom.GetValueOf("VkAnt4");
			rTree.o_VkAnt5 = rFrom.GetValueOf("VkAnt5");
			rTree.o_VkAnt6 = rFrom.GetValueOf("VkAnt6");
			rTree.o_BezugAuf = rFrom.GetValueOf("BezugAuf");
			rTree.o_BezugBis = rFrom.GetValueOf("BezugBis");
			rTree.o_Flags = rFrom.GetValueOf("Flags");
			
			// Beim Kopieren die NE-Positionen nicht vergessen!
			if (rTree.m_SatzArt == BSA_LSTG || rTree.m_SatzArt == BSA_ZUBEHOER)
			{
				// The NE data arrives as consecutive sibling items named NeDaten, starting at the
				// first one FindItemName finds.
				IsaXmlItem SubItem = rFrom.FindItemName("NeDaten");
	
				// The walk ends when SubItem is empty. That happens either at the end of the
				// siblings or when the else branch clears it.
				while (!SYSTEM.IsEmpty(SubItem))
				{
					if (SubItem.Name == "NeDaten")
					{
						tmp = CStr(SubItem.Data);
						// KeyStr(tmp, 2) gives the NeKz used both in the lookup and for a newly
						// inserted record. As in the record-to-record copy, a missing NE record is
						// inserted and an existing one is overwritten.
						if (!mRecNe.FindFirst(mBelegKey + rTree.m_RefKey + KeyStr(tmp, 2), 26)) // RefKey ist jetzt schon richtig gesetzt!
						{
							mRecNe.o_PrjNr = rTree.m_PrjNr;
							mRecNe.o_BelArt = rTree.m_BelArt;
							mRecNe.o_BelNr = rTree.m_BelNr;
							mRecNe.o_RefKey = rTree.m_RefKey;
							mRecNe.o_NeKz = KeyStr(tmp, 2);
							mRecNe.Insert();
						}
						// Tokens 1 to 5 of the '|'-separated Data string fill Gewicht, Gebinde,
						// BasisPreis, KgJeBasis and TagesPreis, in that order.
						mRecNe.o_Gewicht = SYSTEM.Token(tmp, 1, ASC("|"));
						mRecNe.o_Gebinde = SYSTEM.Token(tmp, 2, ASC("|"));
						mRecNe.o_BasisPreis = SYSTEM.Token(tmp, 3, ASC("|"));
						mRecNe.o_KgJeBasis = SYSTEM.Token(tmp, 4, ASC("|"));
						mRecNe.o_TagesPreis = SYSTEM.Token(tmp, 5, ASC("|"));
						mRecNe.Update();
						SubItem = SubItem.NextSibling;
					}
					else
					{
						// The first sibling not named NeDaten ends the walk, so any NeDaten items
						// after it are not read.
						SubItem = null;
					}
				}
	
				// As in the record-to-record copy, NeFlag and EkNe are derived from the NE records
				// now stored, replacing the values read from the XML.
				rTree.o_NeFlag = mRecNe.FindFirst(mBelegKey + rTree.m_RefKey, 24);
				rTree.o_EkNe = NePositionsEk(rTree);
			}
			
			// The three text slots come from the tags BPText0 to BPText2 and are saved under
			// rTree's key. Each value goes through CStr before it is saved.
			Value = CStr(rFrom.GetValueOf("BPText0"));
			BSH.SaveBelegText(0, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, Value);
			Value = CStr(rFrom.GetValueOf("BPText1"));
			BSH.SaveBelegText(1, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, Value);
			Value = CStr(rFrom.GetValueOf("BPText2"));
			BSH.SaveBelegText(2, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, Value);

			// The dimensions are taken from the XML item, in the same position in the sequence as
			// PosDimensionsKopieren in the record-to-record copy.
			CBDDimensionenKopieren(rTree, rFrom);

			rTree.o_Saved = false;
			rTree.Update();
			
			WaitCount = WaitCount - 1;
		}

		/// <summary>
		/// rTree is wrapped in a CBelPos as in the clipboard wrapper. rFrom is dynamic, so its
		/// members are resolved only at run time.
		/// </summary>
		public void RekuBelPosDatenFromBelPosDaten(object rTree, dynamic rFrom)
		{
			// The conditional hands on rFrom unchanged in both branches, since a null rFrom yields
			// null either way.
			private_RekuBelPosDatenFromBelPosDaten(
			   rTree != null ? new CBelPos(((saRecordLib.IsaRecord)rTree).innerRecord) : null,
			   rFrom != null ? rFrom : null);
		}
	}
}
