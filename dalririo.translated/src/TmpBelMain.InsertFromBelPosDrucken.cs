/*
 * Inserts new document positions next to, under or above a selected record and fills them from
 * another record, a GAEB/DBD XML item, a stored master list, an IDS order or a maintenance order;
 * it also prints, spools and exports the document as PDF. The public insert methods take untyped
 * records, wrap them in a CBelPos over their innerRecord and hand them to a private counterpart.
 * Most inserts follow one order: open a fresh instance seeked to the reference's Recno, create the
 * new entry, call ZuKlappen (sibling) or AufKlappen (child) on the reference, refresh the new
 * entry, then copy data, recalculate, clear o_Saved and Update. The print methods recompute totals
 * with AllesNeuSummieren before MakePrtFile, bracket long work with WaitCount, and restore any
 * mVorlauf fields they change for one print run.
 */
namespace dalririo.translated
{
	using craftsBase.Modules;
	using System;
	using System.Runtime.InteropServices;
	using dalririo;

	public partial class TmpBelMain : CDalriRio, ITmpBelMain
	{
		/// <summary>
		/// A null xRec is passed on as null; any other value must implement saRecordLib.IsaRecord
		/// or the cast throws InvalidCastException.
		/// </summary>
		public craftsMgt.Database.IBelPos Insert_Paket_FromBelPosEx(object xRec, object recBP, bool bSubEnabled)
		{
			return this.private_Insert_Paket_FromBelPosEx(xRec != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)xRec).innerRecord) : null, recBP, bSubEnabled);
		}

		/// <summary>
		/// Falls back to Insert_Paket_FromBelPos with no menu when bSubEnabled is false or the
		/// reference sits above mPosEbene; otherwise it offers a menu of sibling-of-parent, next
		/// sibling or child package.
		/// </summary>
		private craftsMgt.Database.IBelPos private_Insert_Paket_FromBelPosEx(craftsMgt.Database.IBelPos xRec, object recBP, bool bSubEnabled)
		{
			craftsMgt.Database.IBelPos rPos;
			craftsMgt.Database.IBelPos aPos;
			string sItemTxt = "";
			int nPosChoice = 0;
			if (bSubEnabled)
			{
				// rPos is a separate instance on the same record, so the GetParent reassignments
				// below change rPos and never the xRec variable.
				rPos = xRec.CreateNewInstance();
				aPos = null;
                rPos.SeekTo(xRec.Recno);
				// An accessory row is replaced by its parent, so the menu and the insert refer to
				// the position it belongs to.
				if (this.IsZubehoer(rPos))
				{
					rPos = this.GetParent(rPos);
				}
				if (rPos.m_Ebene < mPosEbene)
				{
					return this.Insert_Paket_FromBelPos(xRec, recBP);
				}
				// The 101 entry gets a leading "-" unless rPos is a sub-position, and the 103
				// entry gets one unless rPos is a package. The 102 entry never gets one.
				if (this.IsUnterPos(rPos))
				{
					sItemTxt = "101 übergeordnet;";
				}
				else
				{
					sItemTxt = "101 -übergeordnet;";
				}
				sItemTxt = sItemTxt + "102 nachfolgend;";
				if (rPos.m_SatzArt == BSA_PAKET)
				{
					sItemTxt = sItemTxt + "103 untergeordnet;";
				}
				else
				{
					sItemTxt = sItemTxt + "103 -untergeordnet;";
				}
				sItemTxt = sItemTxt + "-;100 Abbrechen;";
				// Choice 100, or any value without a case below, leaves aPos null, and null is
				// what the method then returns.
				nPosChoice = this.GetMenuChoice(sItemTxt);
				switch (nPosChoice)
				{
					case 101:
						// 101 inserts the new package after the parent of rPos, one level higher
						// than choice 102 would.
						rPos = this.GetParent(rPos);
						aPos = this.CreateNextPaket(rPos);
						this.ZuKlappen(rPos);
                        aPos.Refresh();
						break;
					case 102:
						aPos = this.CreateNextPaket(rPos);
						this.ZuKlappen(rPos);
                        aPos.Refresh();
						break;
					case 103:
						aPos = this.CreateChildPaket(rPos);
						this.AufKlappen(rPos);
                        aPos.Refresh();
						break;
				}
				// Data from recBP is copied only when both the new package and the source are
				// non-empty; xRec is refreshed only in this method, after the new package is
				// written.
				if (!this.SYSTEM.IsEmpty(aPos) && !this.SYSTEM.IsEmpty(recBP))
				{
					this.RekuBelPosDatenFromBelPosDaten(aPos, recBP);
					this.CalcPosition(aPos, true, true, true, true);
					aPos.o_Saved = false;
                    aPos.Update();
                    xRec.Refresh();
				}
				return aPos;
			}
			return this.Insert_Paket_FromBelPos(xRec, recBP);
		}

		public craftsMgt.Database.IBelPos Insert_NextTitel_FromBelPos(object xRec, object recBP)
		{
			return this.private_Insert_NextTitel_FromBelPos(xRec != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)xRec).innerRecord) : null, recBP);
		}

		/// <summary>
		/// Inserts a title after the reference and fills it from recBP. The returned position is
		/// the new title, even when recBP is empty.
		/// </summary>
		private craftsMgt.Database.IBelPos private_Insert_NextTitel_FromBelPos(craftsMgt.Database.IBelPos xRec, object recBP)
		{
			craftsMgt.Database.IBelPos rPos = xRec.CreateNewInstance();
			craftsMgt.Database.IBelPos aPos = null;
            rPos.SeekTo(xRec.Recno);
			aPos = this.CreateNextTitel(rPos);
			this.ZuKlappen(rPos);
            aPos.Refresh();
			if (!this.SYSTEM.IsEmpty(aPos) && !this.SYSTEM.IsEmpty(recBP))
			{
				this.RekuBelPosDatenFromBelPosDaten(aPos, recBP);
				this.CalcPosition(aPos, true, true, true, true);
				aPos.o_Saved = false;
                aPos.Update();
			}
			return aPos;
		}

		public craftsMgt.Database.IBelPos Insert_ChildTitel_FromBelPos(object xRec, object recBP)
		{
			return this.private_Insert_ChildTitel_FromBelPos(xRec != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)xRec).innerRecord) : null, recBP);
		}

		/// <summary>
		/// Same as the next-title insert but creates the title as a child of the reference and
		/// calls AufKlappen on it instead of ZuKlappen.
		/// </summary>
		private craftsMgt.Database.IBelPos private_Insert_ChildTitel_FromBelPos(craftsMgt.Database.IBelPos xRec, object recBP)
		{
			craftsMgt.Database.IBelPos rPos = xRec.CreateNewInstance();
			craftsMgt.Database.IBelPos aPos = null;
            rPos.SeekTo(xRec.Recno);
			aPos = this.CreateChildTitel(rPos);
			this.AufKlappen(rPos);
            aPos.Refresh();
			if (!this.SYSTEM.IsEmpty(aPos) && !this.SYSTEM.IsEmpty(recBP))
			{
				this.RekuBelPosDatenFromBelPosDaten(aPos, recBP);
				this.CalcPosition(aPos, true, true, true, true);
				aPos.o_Saved = false;
                aPos.Update();
			}
			return aPos;
		}

		public craftsMgt.Database.IBelPos Insert_ParentTitel_FromBelPos(object xRec, object recBP)
		{
			return this.private_Insert_ParentTitel_FromBelPos(xRec != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)xRec).innerRecord) : null, recBP);
		}

		/// <summary>
		/// The parent's next sibling is created. The parent goes back through the public wrapper,
		/// which casts it to saRecordLib.IsaRecord, so GetParent must return an object implementing
		/// that interface.
		/// </summary>
		private craftsMgt.Database.IBelPos private_Insert_ParentTitel_FromBelPos(craftsMgt.Database.IBelPos xRec, object recBP)
		{
			craftsMgt.Database.IBelPos rPos = this.GetParent(xRec);
			return this.Insert_NextTitel_FromBelPos(rPos, recBP);
		}

		public bool Insert_Text_Enabled(object xRec)
		{
			return this.private_Insert_Text_Enabled(xRec != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)xRec).innerRecord) : null);
		}

		/// <summary>
		/// Returns true for every record, including null.
		/// </summary>
		private bool private_Insert_Text_Enabled(craftsMgt.Database.IBelPos xRec)
		{
			return true;
		}

		public craftsMgt.Database.IBelPos Insert_Text_FromBelPos(object xRec, object recBP, int nType)
		{
			return this.private_Insert_Text_FromBelPos(xRec != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)xRec).innerRecord) : null, recBP, nType);
		}

		/// <summary>
		/// nType 0 inserts the text before the reference, 1 after it and 2 as its child; any other
		/// value leaves aPos null. Unlike the title and package inserts, no CalcPosition call
		/// follows the copy.
		/// </summary>
		private craftsMgt.Database.IBelPos private_Insert_Text_FromBelPos(craftsMgt.Database.IBelPos xRec, object recBP, int nType)
		{
			craftsMgt.Database.IBelPos rPos = xRec.CreateNewInstance();
			craftsMgt.Database.IBelPos aPos = null;
            rPos.SeekTo(xRec.Recno);
			switch (nType)
			{
				case 0:
					aPos = this.CreatePrevTextPos(rPos);
					this.ZuKlappen(rPos);
                    aPos.Refresh();
					break;
				case 1:
					aPos = this.CreateNextTextPos(rPos);
					this.ZuKlappen(rPos);
                    aPos.Refresh();
					break;
				case 2:
					aPos = this.CreateChildTextPos(rPos);
					this.AufKlappen(rPos);
                    aPos.Refresh();
					break;
			}
			if (!this.SYSTEM.IsEmpty(aPos) && !this.SYSTEM.IsEmpty(recBP))
			{
				this.RekuBelPosDatenFromBelPosDaten(aPos, recBP);
				aPos.o_Saved = false;
                aPos.Update();
			}
			return aPos;
		}

		public craftsMgt.Database.IBelPos InsertService(object xRec)
		{
			return this.private_InsertService(xRec != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)xRec).innerRecord) : null);
		}

		/// <summary>
		/// Turns a WartungsAuftrag into a package: a header package, its order text, and one child
		/// position per WartungsPosten of that order. Afterwards the order is stamped with this
		/// document's keys. Returns null when no order is found or no package can be placed at the
		/// reference's level.
		/// </summary>
		private craftsMgt.Database.IBelPos private_InsertService(craftsMgt.Database.IBelPos xRec)
		{
			craftsMgt.Database.IWartungsAuftraege rWA;
			craftsMgt.Database.IWartungsPosten rWP;
			craftsMgt.Database.IBelPos rPos;
			craftsMgt.Database.IBelPos aPos;
			craftsMgt.Database.IBelPos wPos;
			string sTxt = "";
			rWA = this.BSH.Main.Search_WartungsAuftrag(base.FormModule);
			if (this.SYSTEM.IsEmpty(rWA))
			{
				return null;
			}
			rWP = this.Create_WartungsPosten();
            // CurrentKey 0 is set before the FindFirst below, which searches by the order ident
            // formatted to 8 characters.
            rWP.CurrentKey = 0;
			rPos = xRec.CreateNewInstance();
			aPos = null;
            rPos.SeekTo(xRec.Recno);
			// The two level checks exclude each other, so at most one branch creates aPos. At
			// mPosEbene the package becomes a sibling; one level higher it becomes a child, and
			// only under a package, title or LV root.
			rPos = this.PosInsertEbene(rPos);
			if (rPos.m_Ebene == mPosEbene)
			{
				aPos = this.CreateNextPaket(rPos);
				this.ZuKlappen(rPos);
                aPos.Refresh();
			}
			if (rPos.m_Ebene == mPosEbene - 1)
			{
				if (rPos.m_SatzArt == BSA_PAKET || rPos.m_SatzArt == BSA_TITEL || rPos.m_SatzArt == BSA_LVROOT)
				{
					aPos = this.CreateChildPaket(rPos);
					this.AufKlappen(rPos);
                    aPos.Refresh();
				}
			}
			if (this.SYSTEM.IsEmpty(aPos))
			{
				return null;
			}
			wPos = null;
			// With m_Nr "123" and a non-empty Betreff, ArtNr is "BERICHT 123", Ktxt1 is the
			// Betreff and Ktxt2 is "Monteurbericht 123"; with an empty Betreff, Ktxt1 is
			// "Monteurbericht 123" and Ktxt2 is not set.
			aPos.o_ArtNr = "BERICHT " + rWA.m_Nr;
			if (rWA.m_Betreff != "")
			{
				aPos.o_Ktxt1 = rWA.m_Betreff;
				aPos.o_Ktxt2 = "Monteurbericht " + rWA.m_Nr;
			}
			else
			{
				aPos.o_Ktxt1 = "Monteurbericht " + rWA.m_Nr;
			}
			// Ktxt3 is written only when Termin compares later than 01.01.1900.
			if (this.DateCompare(rWA.m_Termin, "01.01.1900") > 0)
			{
				aPos.o_Ktxt3 = "Termin: " + rWA.m_Termin;
			}
			// Prices, discounts and costs of the header are zeroed and unit defaults set before
			// its first Update, so at this point it carries no amounts of its own.
			aPos.o_KzDrk1 = 8;
			aPos.o_Brutto = 0d;
			aPos.o_Rab1 = 0d;
			aPos.o_Rab2 = 0d;
			aPos.o_EkMat = 0d;
			aPos.o_KzMwst = 1;
			aPos.o_Me = "";
			aPos.o_Pe = " 1";
			aPos.o_Gebinde = 1d;
			aPos.o_RWegZube = 1;
			aPos.o_RWegNe = 1;
			aPos.o_OldMLohn = false;
			aPos.o_VkMat = 0d;
			aPos.o_VkLohn = 0d;
			aPos.o_VkFremd = 0d;
			aPos.o_EkLohn = 0d;
			aPos.o_EkFremd = 0d;
			aPos.o_EkZube = 0d;
			aPos.o_Vk2JN = false;
			aPos.o_Saved = false;
            aPos.Update();
			sTxt = "";
			// The order text is stored as document text keyed by project, document type, document
			// number and the new package's m_RefKey.
			WartStamm wStamm = new WartStamm(base.FormModule);
			if (!this.SYSTEM.IsEmpty(wStamm))
			{
				sTxt = wStamm.GetAuftragsText(rWA.m_Ident);
				this.BSH.SaveBelegText(0, mVorlauf.m_PRJNR, mVorlauf.m_BELEGART, mVorlauf.m_BELEGNR, aPos.m_RefKey, sTxt);
			}
			// The first matching posting becomes the package's child and each later one is
			// inserted after the previous, keeping key order. The loop stops at Recno 0 or at the
			// first posting with a different m_AuftragId, so it reads only postings that follow
			// each other in this key's order.
			if (rWP.FindFirst(this.SYSTEM.FormatLong(rWA.m_Ident, 8), 8))
			{
				while (rWP.Recno != 0 && rWP.m_AuftragId == rWA.m_Ident)
				{
					if (this.SYSTEM.IsEmpty(wPos))
					{
						wPos = this.CreateChildPosition(aPos);
					}
					else
					{
						wPos = this.CreateNextPosition(wPos);
					}
                    aPos.Refresh();
					if (!this.SYSTEM.IsEmpty(wPos))
					{
						wPos.o_ArtNr = rWP.m_Lkz + rWP.m_ArtNr;
						wPos.o_MatJN = rWP.m_MatJN;
						wPos.o_LohnJN = rWP.m_LohnJN;
						wPos.o_Ktxt1 = rWP.m_Bez1;
						wPos.o_Ktxt2 = rWP.m_Bez2;
						wPos.o_Ktxt3 = rWP.m_Merkmal;
						wPos.o_Expanded = false;
						// A child is shown only when the package is both visible and expanded.
						wPos.o_Visible = aPos.m_Visible && aPos.m_Expanded;
						wPos.o_Menge = rWP.m_Menge;
						wPos.o_Zeit = rWP.m_Minuten;
						wPos.o_Aufwand = 1d;
						// Children use o_Vk2JN true with the posting's own material and labour
						// prices, whereas the header was written with o_Vk2JN false.
						wPos.o_Vk2JN = true;
						wPos.o_Vk2Mat = rWP.m_VkMat;
						wPos.o_Vk2Lohn = rWP.m_VkLohn;
						wPos.o_RabattVH = rWP.m_RabattVH;
						wPos.o_RabattDM = rWP.m_RabattEUR;
						wPos.o_Me = BSH.Main.GetMeText(rWP.m_Einheit);
						wPos.o_Saved = false;
                        wPos.Update();
					}
                    // GoNext runs even when no child could be created, so that posting is skipped
                    // and the loop still advances.
                    rWP.GoNext();
				}
			}
			// The header is recalculated only after all children are written. The order then gets
			// status 3 and the project, document type and number of mVorlauf.
			this.CalcPosition(aPos, true, true, true, true);
			aPos.o_Saved = false;
            aPos.Update();
			rWA.o_Status = 3;
			rWA.o_PrjNr = mVorlauf.m_PRJNR;
			rWA.o_BelArt = mVorlauf.m_BELEGART;
			rWA.o_BelNr = mVorlauf.m_BELEGNR;
            rWA.Update();
			return aPos;
		}

		public craftsMgt.Database.IBelPos Insert_Position_From_DBD_GAEB(object xRec, object oItemNode)
		{
			return this.private_Insert_Position_From_DBD_GAEB(xRec != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)xRec).innerRecord) : null, oItemNode != null ? ((saXmlHtmlParser.Xml.IsaXmlItem)oItemNode) : null);
		}

		/// <summary>
		/// Uses the same level rules as InsertService but creates a plain position. rPos is
		/// refreshed right after the create and before ZuKlappen or AufKlappen.
		/// </summary>
		private craftsMgt.Database.IBelPos private_Insert_Position_From_DBD_GAEB(craftsMgt.Database.IBelPos xRec, saXmlHtmlParser.Xml.IsaXmlItem oItemNode)
		{
			craftsMgt.Database.IBelPos rPos = xRec.CreateNewInstance();
			craftsMgt.Database.IBelPos aPos = null;
            rPos.SeekTo(xRec.Recno);
			rPos = this.PosInsertEbene(rPos);
			if (rPos.m_Ebene == mPosEbene)
			{
				aPos = this.CreateNextPosition(rPos);
                rPos.Refresh();
				this.ZuKlappen(rPos);
                aPos.Refresh();
			}
			if (rPos.m_Ebene == mPosEbene - 1)
			{
				if (rPos.m_SatzArt == BSA_PAKET || rPos.m_SatzArt == BSA_TITEL || rPos.m_SatzArt == BSA_LVROOT)
				{
					aPos = this.CreateChildPosition(rPos);
                    rPos.Refresh();
					this.AufKlappen(rPos);
                    aPos.Refresh();
				}
			}
			// Field values come from the XML item through BelPosDatenFrom_DBD_GAEBItem, followed
			// by a recalculation and Update.
			if (!this.SYSTEM.IsEmpty(aPos) && !this.SYSTEM.IsEmpty(oItemNode))
			{
				this.BelPosDatenFrom_DBD_GAEBItem(aPos, oItemNode);
				this.CalcPosition(aPos, true, true, true, true);
				aPos.o_Saved = false;
                aPos.Update();
			}
			return aPos;
		}

		/// <summary>
		/// Uses the nType codes of Insert_Text_FromBelPos but fills the text from an XML item, with
		/// no recalculation.
		/// </summary>
		private craftsMgt.Database.IBelPos Insert_Text_From_DBD_GAEB(craftsMgt.Database.IBelPos xRec, saXmlHtmlParser.Xml.IsaXmlItem oItemNode, int nType)
		{
			craftsMgt.Database.IBelPos rPos = xRec.CreateNewInstance();
			craftsMgt.Database.IBelPos aPos = null;
            rPos.SeekTo(xRec.Recno);
			switch (nType)
			{
				case 0:
					aPos = this.CreatePrevTextPos(rPos);
					this.ZuKlappen(rPos);
                    aPos.Refresh();
					break;
				case 1:
					aPos = this.CreateNextTextPos(rPos);
					this.ZuKlappen(rPos);
                    aPos.Refresh();
					break;
				case 2:
					aPos = this.CreateChildTextPos(rPos);
					this.AufKlappen(rPos);
                    aPos.Refresh();
					break;
			}
			if (!this.SYSTEM.IsEmpty(aPos) && !this.SYSTEM.IsEmpty(oItemNode))
			{
				this.BelPosDatenFrom_DBD_GAEBItem(aPos, oItemNode);
				aPos.o_Saved = false;
                aPos.Update();
			}
			return aPos;
		}

		public craftsMgt.Database.IBelPos Insert_TextPos_From_DBD_GAEB(object xRec, object oItemNode)
		{
			return this.private_Insert_TextPos_From_DBD_GAEB(xRec != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)xRec).innerRecord) : null, oItemNode != null ? ((saXmlHtmlParser.Xml.IsaXmlItem)oItemNode) : null);
		}

		/// <summary>
		/// The text position is placed from xRec's own level, without PosInsertEbene: after xRec at
		/// mPosEbene, as its child one level higher, and nowhere (null) at any other level.
		/// </summary>
		private craftsMgt.Database.IBelPos private_Insert_TextPos_From_DBD_GAEB(craftsMgt.Database.IBelPos xRec, saXmlHtmlParser.Xml.IsaXmlItem oItemNode)
		{
			if (xRec.m_Ebene == mPosEbene)
			{
				return this.Insert_Text_From_DBD_GAEB(xRec, oItemNode, 1);
			}
			else if (xRec.m_Ebene == mPosEbene - 1)
			{
				return this.Insert_Text_From_DBD_GAEB(xRec, oItemNode, 2);
			}
			return null;
		}

		public craftsMgt.Database.IBelPos Insert_Zwisu_From_DBD_GAEB(object xRec, object oItemNode)
		{
			return this.private_Insert_Zwisu_From_DBD_GAEB(xRec != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)xRec).innerRecord) : null, oItemNode != null ? ((saXmlHtmlParser.Xml.IsaXmlItem)oItemNode) : null);
		}

		/// <summary>
		/// Inserts a Zwisu entry under the same level rules as InsertService, then fills it from
		/// the XML item and recalculates.
		/// </summary>
		private craftsMgt.Database.IBelPos private_Insert_Zwisu_From_DBD_GAEB(craftsMgt.Database.IBelPos xRec, saXmlHtmlParser.Xml.IsaXmlItem oItemNode)
		{
			craftsMgt.Database.IBelPos rPos = xRec.CreateNewInstance();
			craftsMgt.Database.IBelPos aPos = null;
            rPos.SeekTo(xRec.Recno);
			rPos = this.PosInsertEbene(rPos);
			if (rPos.m_Ebene == mPosEbene)
			{
				aPos = this.CreateNextZwisu(rPos);
				this.ZuKlappen(rPos);
                aPos.Refresh();
			}
			if (rPos.m_Ebene == mPosEbene - 1)
			{
				if (rPos.m_SatzArt == BSA_PAKET || rPos.m_SatzArt == BSA_TITEL || rPos.m_SatzArt == BSA_LVROOT)
				{
					aPos = this.CreateChildZwisu(rPos);
					this.AufKlappen(rPos);
                    aPos.Refresh();
				}
			}
			if (!this.SYSTEM.IsEmpty(aPos) && !this.SYSTEM.IsEmpty(oItemNode))
			{
				this.BelPosDatenFrom_DBD_GAEBItem(aPos, oItemNode);
				this.CalcPosition(aPos, true, true, true, true);
				aPos.o_Saved = false;
                aPos.Update();
			}
			return aPos;
		}

		/// <summary>
		/// Returns 0 for nothing, 1 for positions and 2 for sub-positions. When only positions are
		/// allowed it returns 1 without asking. When both are allowed, Yes gives 2, No gives 1 and
		/// any other answer gives 0. When positions are not allowed it returns 2 if sub-positions
		/// are, else 0.
		/// </summary>
		private int GetUPosChoice(craftsMgt.Database.IBelPos rPos, object rDATA)
		{
			string sTxt = "";
			string sDetail = "";
			string sChoice = "";
			if (this.Insert_Position_Enabled(rPos))
			{
				if (!this.Insert_UPos_Enabled(rPos))
				{
					return 1;
				}
				sTxt = "Sollen die Daten als Unterpositionen eingefügt werden?";
				// CHR(13) + CHR(10) separates the three explanation lines of the dialog.
				sDetail = "[Ja]: Es werden Unterpositionen eingefügt" + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "[Nein]: Es werden Positionen eingefügt" + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "[Abbrechen]: Es wird nichts eingefügt.";
				sChoice = this.Confirm2("YesNoCancel", sTxt, sDetail);
				switch (sChoice)
				{
					case "Yes":
						return 2;
					case "No":
						return 1;
					default:
						return 0;
				}
			}
			return this.IIF(this.Insert_UPos_Enabled(rPos), 2, 0);
		}

		public craftsMgt.Database.IBelPos InsPosFromSearchHlp(object rPos, object rDATA)
		{
			return this.private_InsPosFromSearchHlp(rPos != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord) : null, rDATA);
		}

		/// <summary>
		/// Inserts one entry per row of the list from Search_StammposList, in list order, and
		/// returns the last inserted position. Rows without a matching Stammpositionen record get
		/// no new position.
		/// </summary>
		private craftsMgt.Database.IBelPos private_InsPosFromSearchHlp(craftsMgt.Database.IBelPos rPos, object rDATA)
		{
			craftsMgt.Database.ItmpBasket rStammL;
			craftsMgt.Database.IBelPos aPos;
			craftsMgt.Database.IStammpositionen rStamm;
			craftsMgt.Database.IBelPos bPos;
			int nPosChoice = 0;
			bool bFathSupply = false;
			rStammL = null;
			aPos = null;
			rStamm = null;
			bPos = rPos;
			rStammL = this.BSH.Main.Search_StammposList(base.FormModule);
			if (!this.SYSTEM.IsEmpty(rStammL))
			{
				// Bit 2 of m_DrkFlags2 is read once and passed only to the plain-position insert,
				// not to the sub-position insert.
				bFathSupply = this.SYSTEM.bTstBit(mVorlaufEx.m_DrkFlags2, 2);
				nPosChoice = this.GetUPosChoice(rPos, rDATA);
				if (nPosChoice != 0)
				{
					++WaitCount;
                    rStammL.GoTop();
					while (rStammL.Recno > 0)
					{
						rStamm = this.Create_Stammpositionen();
						// The key is built from KeyStr of Lkz with 2 and of Artnr with 18, and is
						// searched over 20 characters.
						if (rStamm.FindFirst(CVbsBase.KeyStr(rStammL.m_Lkz, 2) + CVbsBase.KeyStr(rStammL.m_Artnr, 18), 20))
						{
							if (nPosChoice == 2)
							{
								aPos = this.Insert_UPos_OnDefaultEx(bPos, rStamm, rStammL.m_Menge);
							}
							else
							{
								aPos = this.Insert_Position_OnDefaultExEx(bPos, rStamm, rStammL.m_Menge, bFathSupply);
							}
						}
						if (!this.SYSTEM.IsEmpty(aPos))
						{
							// DoGenAutoPosNr runs only when mVorlauf.m_FREMDPROJ is false; either
							// way the position becomes the anchor, so the next row lands after it.
							if (!mVorlauf.m_FREMDPROJ)
							{
								this.DoGenAutoPosNr(aPos);
                                aPos.Refresh();
							}
							bPos = aPos;
						}
                        rStammL.GoNext();
					}
					--WaitCount;
				}
			}
			return aPos;
		}

		public craftsMgt.Database.IBelPos InsPosFromIDS(object rPos, object WkRet, object rDATA)
		{
			return this.private_InsPosFromIDS(rPos != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord) : null, WkRet != null ? ((saXmlHtmlParser.Xml.IsaXmlItem)WkRet) : null, rDATA);
		}

		/// <summary>
		/// Returns null when GetUPosChoice gives 0. Otherwise it reads the Lkz once from the order
		/// info and walks from the first Order/OrderItem through its following siblings. Only nodes
		/// named OrderItem create entries, each placed after the previous one.
		/// </summary>
		private craftsMgt.Database.IBelPos private_InsPosFromIDS(craftsMgt.Database.IBelPos rPos, saXmlHtmlParser.Xml.IsaXmlItem WkRet, object rDATA)
		{
			saXmlHtmlParser.Xml.IsaXmlItem Nd;
			craftsMgt.Database.IBelPos aPos;
			craftsMgt.Database.IBelPos bPos;
			string cLkz = "";
			int nPosChoice = 0;
			nPosChoice = this.GetUPosChoice(rPos, rDATA);
			if (nPosChoice == 0)
			{
				return null;
			}
			cLkz = CVbsBase.CStr(WkRet.GetValueOf("telvovia:Info/telvovia:Lkz"));
			bPos = rPos;
			aPos = null;
			for (Nd = WkRet.FindItemName("Order/OrderItem"); !this.SYSTEM.IsEmpty(Nd); Nd = Nd.NextSibling)
			{
				if (Nd.Name == "OrderItem")
				{
					if (nPosChoice == 2)
					{
						// The entry is created empty (null source) and then filled from the
						// OrderItem node together with the shared Lkz.
						aPos = this.Insert_UPos_OnDefault(bPos, null);
					}
					else
					{
						aPos = this.Insert_Position_OnDefault(bPos, null);
					}
					if (!this.SYSTEM.IsEmpty(aPos))
					{
						this.BelPosDatenFrom_IDS_OrderItem(aPos, Nd, cLkz);
						this.CalcPosition(aPos, true, true, true, true);
						aPos.o_Saved = false;
                        aPos.Update();
						bPos = aPos;
					}
				}
			}
			return aPos;
		}
		/// <summary>
		/// Totals are recomputed here once, and SpoolenEx is told not to do it again.
		/// </summary>
		public void Spoolen()
		{
			++WaitCount;
			this.AllesNeuSummieren();
			this.SpoolenEx(false, true);
			--WaitCount;
		}

		/// <summary>
		/// The print file is saved to history under "Druckarchivierung" first. After that it is
		/// either shown or dropped, depending on the answer.
		/// </summary>
		public void InsArchivDrucken()
		{
			string cDateiName = "";
			string cDocCat = "";
			++WaitCount;
			this.AllesNeuSummieren();
			cDateiName = this.MakePrtFile();
			--WaitCount;
			if (cDateiName != "")
			{
				cDocCat = "Druckarchivierung";
				this.BSH.Main.DruckInHistorySpeichern(mVorlauf, cDocCat, cDateiName, true);
				if ("Yes" == this.Confirm("YesNo", "Wollen Sie das Druckabbild jetzt anzeigen ?"))
				{
					this.BSH.ViewPrtFile(base.FormModule, cDateiName, true);
				}
				else
				{
					this.BSH.Main.DropFile(cDateiName);
				}
			}
		}

		/// <summary>
		/// The file name is always asked for. An empty result, from cancelling or a failed
		/// conversion, ends here before any attachment step.
		/// </summary>
		public void AlsPdfDrucken(bool bOpenDirect)
		{
			string cDateiName = "";
			cDateiName = this.AlsPdfSpoolen(true);
			if (cDateiName == "")
			{
				return;
			}
			this.RechnungsAnhangRegistrieren(cDateiName);
			if (bOpenDirect)
			{
				this.BSH.OpenExternalDocument(base.FormModule, cDateiName);
			}
			else
			{
				// When GetFS_Bool(5417) is true the PDF is sent by mail to the document's customer
				// number, otherwise it is shown in the browser.
				if (this.GetFS_Bool(5417))
				{
					this.BSH.Main.SendMailWithProfile(base.FormModule, "", "", cDateiName, mVorlauf.m_KDNR, mVorlauf);
				}
				else
				{
					this.BSH.ShowFileInBrowser(base.FormModule, cDateiName);
				}
			}
		}

		public string AlsPdfSpoolen(bool bAsk4FileNameParam)
		{
			bool bAsk4FileName;
			string cPrtFile = "";
			string cPdfFile = "";
			bAsk4FileName = bAsk4FileNameParam;
			saPdfLib.saPdfLibEnv envObj;
			envObj = new saPdfLib.saPdfLibEnv();
			// When the converter environment cannot be created, a message is shown and "" is
			// returned before WaitCount is touched.
			if (this.SYSTEM.IsEmpty(envObj))
			{
				base.Confirm("","Ein Objekt vom Typ 'saPdfLib.saPdfLibEnv' konnte nicht erstellt werden.");
				return "";
			}
			++WaitCount;
			this.AllesNeuSummieren();
			cPrtFile = this.MakePrtFile();
			// For "C:\tmp\beleg.spl", InStrRev finds ".spl" at 13, Left keeps "C:\tmp\beleg." and
			// "pdf" is appended, giving "C:\tmp\beleg.pdf".
			cPdfFile = CVbsBase.Left(cPrtFile, InStrRev(CVbsBase.LCase(cPrtFile), ".spl")) + "pdf";
			if (mVorlauf.m_KDNR != "")
			{
				// With a customer number, that proposal is replaced by the customer's address
				// folder plus GetDefaultTargetName and ".pdf".
				cPdfFile = new DocHelper(base.FormModule).GetAdrFolder(mVorlauf.m_KDNR) + "\\" + GetDefaultTargetName() + ".pdf";
			}
			--WaitCount;
			if (bAsk4FileName)
			{
				// The chosen name replaces the proposed one; an empty result means the user
				// cancelled.
				cPdfFile = this.AskSaveFileNameWithCheck(cPdfFile, "pdf");
				if (cPdfFile == "")
				{
					return "";
				}
			}
			if (cPdfFile != "")
			{
				++WaitCount;
				// A failed conversion empties the name, so callers see "" in place of a file. The
				// spool file is dropped after the conversion attempt.
				if (!envObj.CreateConverter().ConvertPrtFile(cPdfFile, cPrtFile, false))
				{
					cPdfFile = "";
				}
				--WaitCount;
			}
			this.BSH.Main.DropFile(cPrtFile);
			return cPdfFile;
		}

		/// <summary>
		/// Acts only for document types flagged m_Rechnung. An existing type-1 attachment is
		/// updated when the document is editable and the user agrees. Without one, a new attachment
		/// is inserted only for an unposted document and only when the user agrees.
		/// </summary>
		public void RechnungsAnhangRegistrieren(string bsPdfName)
		{
			string stamp = "";
			if (bsPdfName == "")
			{
				return;
			}
			if (GetBelegArt().m_Rechnung)     // definitive Rechnung
			{
				craftsMgt.Database.IBelegAnhang attach = this.BSH.Main.GetFirstBelegAnhangByType(mVorlauf.m_PRJNR, mVorlauf.m_BELEGART, mVorlauf.m_BELEGNR, 1);
				if (!this.SYSTEM.IsEmpty(attach))
				{
					if (this.IsEditable())
					{
						if ("Yes" == this.Confirm("YesNo", "Soll der zugeordnete Dokumentenanhang aktualisiert werden?"))
						{
							stamp = this.BSH.Main.GetFileRefStamp(bsPdfName, true, true);
							attach.o_Stamp = stamp;
							attach.o_OrgName = bsPdfName;
							attach.o_Extension = "pdf";
                            attach.Update();
						}
					}
				}
				else if (!mVorlauf.m_VERBUCHT)    // wenn das ein Beleg ist, der noch nicht verbucht ist
				{
					if ("Yes" == this.Confirm("YesNo", "Soll das Dokument als Anhang aufbewahrt werden?"))
					{
						stamp = this.BSH.Main.GetFileRefStamp(bsPdfName, true, true);
						attach = this.Create_BelegAnhang();
						// If FindLast finds an attachment under mBelegKey, only LfdNr is set, to
						// its m_LfdNr + 1 (last 3 gives 4). Otherwise the document keys and
						// defaults are filled in for LfdNr 1.
						if (attach.FindLast(mBelegKey, 18))
						{
							attach.o_LfdNr = attach.m_LfdNr + 1;
						}
						else
						{
							attach.o_PrjNr = mVorlauf.m_PRJNR;
							attach.o_BelArt = mVorlauf.m_BELEGART;
							attach.o_BelNr = mVorlauf.m_BELEGNR;
							attach.o_LfdNr = 1;
							attach.o_Comment = "";
							attach.o_ContType = 0;
							attach.o_Prozessed = true;
						}
						attach.o_DocType = 1;
						attach.o_Stamp = stamp;
						attach.o_OrgName = bsPdfName;
						attach.o_Extension = "pdf";
                        attach.Insert();
					}
				}
			}
		}

		/// <summary>
		/// With BELARTTEXT "Rechnung" and BELEGNR "  42", the result is JAHR-MONAT-TAG followed by
		/// "_Rechnung-42"; LTrim removes the number's leading spaces.
		/// </summary>
		public string GetDefaultTargetName()
		{
			string cFileName = "";
			cFileName = mVorlauf.m_JAHR + "-" + mVorlauf.m_MONAT + "-" + mVorlauf.m_TAG;
			cFileName = cFileName + "_" + mVorlauf.m_BELARTTEXT + "-" + CVbsBase.LTrim(mVorlauf.m_BELEGNR);
			return cFileName;
		}

		public void Drucken()
		{
			this.Preview();
		}

		/// <summary>
		/// Nothing is printed when MakePrtFile returns "".
		/// </summary>
		public void DruckenAuf(string cDeviceName)
		{
			string cTemp = "";
			this.AllesNeuSummieren();
			cTemp = this.MakePrtFile();
			if (cTemp != "")
			{
				this.BSH.PrintPrtFile(base.FormModule, cTemp, cDeviceName);
			}
		}

		/// <summary>
		/// UEBERTRAG and BELARTTEXT are changed only for summary-only output. They are restored
		/// after Preview and saved again through UpdateVorlauf in every case.
		/// </summary>
		public void DruckenEx(bool paramNurZusammen)
		{
			bool nUebertrag = false;
			string cBELARTTEXT = "";
			nUebertrag = mVorlauf.m_UEBERTRAG;
			cBELARTTEXT = mVorlauf.m_BELARTTEXT;
			bDrkNurZusammen = paramNurZusammen;
			if (bDrkNurZusammen)
			{
				mVorlauf.o_UEBERTRAG = false;
				mVorlauf.o_BELARTTEXT = "Zusammenstellung";
			}
			this.Preview();
			bDrkNurZusammen = false;
			mVorlauf.o_UEBERTRAG = nUebertrag;
			mVorlauf.o_BELARTTEXT = cBELARTTEXT;
			this.UpdateVorlauf();
		}

		/// <summary>
		/// Like DruckenEx, but it also forces TITELZUS in summary mode and restores it. It runs
		/// AllesNeuSummieren only when asked, and returns the spool file name.
		/// </summary>
		public string SpoolenEx(bool paramNurZusammen, bool bSummieren)
		{
			bool nUebertrag = false;
			string cBELARTTEXT = "";
			bool lTITELZUS = false;
			nUebertrag = mVorlauf.m_UEBERTRAG;
			cBELARTTEXT = mVorlauf.m_BELARTTEXT;
			bDrkNurZusammen = paramNurZusammen;
			lTITELZUS = mVorlauf.m_TITELZUS;
			if (bDrkNurZusammen)
			{
				mVorlauf.o_TITELZUS = true;
				mVorlauf.o_UEBERTRAG = false;
				mVorlauf.o_BELARTTEXT = "Zusammenstellung";
			}
			if (bSummieren)
			{
				this.AllesNeuSummieren();
			}
			var spooledFile = this.MakePrtFile();
			bDrkNurZusammen = false;
			mVorlauf.o_TITELZUS = lTITELZUS;
			mVorlauf.o_UEBERTRAG = nUebertrag;
			mVorlauf.o_BELARTTEXT = cBELARTTEXT;
			this.UpdateVorlauf();
			return spooledFile;
		}

		/// <summary>
		/// Sets bit 7 of DrkFlags1 for this one Preview, then puts the bit back to its earlier
		/// state.
		/// </summary>
		public void DruckenAnBauleiter()
		{
			bool bFlag = false;
			bFlag = this.SYSTEM.bTstBit(mVorlaufEx.m_DrkFlags1, 7);
			mVorlaufEx.o_DrkFlags1 = this.SYSTEM.bSetBit(mVorlaufEx.m_DrkFlags1, 7, true);
			this.Preview();
			mVorlaufEx.o_DrkFlags1 = this.SYSTEM.bSetBit(mVorlaufEx.m_DrkFlags1, 7, bFlag);
		}
	}
}
