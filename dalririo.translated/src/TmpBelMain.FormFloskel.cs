/*
 * Builds print-time form and text output for a document held in TmpBelMain, and applies package
 * and master data to document positions. The form-lookup methods find the form line group for a
 * screen output record. FindFormDetailsInd can insert a position-bound copy of that group and its
 * data lines, which FindFormTextDetailInd then searches. The Floskel methods add closing-phrase
 * lines after a position and expand bracketed placeholders in position texts through
 * FormatFloskelField and GetFloskelField. SetPaketStammdatenNativ resets a package position and
 * inserts one child position per active package entry. Each public member wraps its object
 * arguments (via innerRecord) into typed records, passes null through, and delegates to a private
 * counterpart; state such as mVorlauf, mVorlaufPrt and the print text cache is shared.
 */
using System;
using craftsBase;
using craftsBase.Modules;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using System.Xml.Serialization;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;
using dalririo.translated.TmpBelMain_classes;
namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
	{
		/// <summary>
		/// Returns a form line type record for a display line by trying up to five keyed searches
		/// in order, reusing one record object and switching its CurrentKey before each search;
		/// null means no search hit, or that fNotBkGnd was set while the display record carries no
		/// position reference.
		/// </summary>
		private IBelFormLineTypes private_FindFormDetailGroup(ItmpBelDisplay recDisplay, IBelPos recPos, bool fNotBkGnd)
		{
			// vbs2cs: Init method
			string strRef = "";
			string strTyp = "";
			int intPBL = 0;
			IBelFormLineTypes recDtl;
			string strKey = "";
			
			//
			// suche den Index für die Formulargruppe aus dem Bildschirmausgabesatz
			//
			if (fNotBkGnd && (base.SYSTEM.CastLong(recDisplay.m_PosRefKey) == 0))
			{
				// immer Vordergrund!
				return null;
			}
			// The key is built from the 8-character form number, then either the position
			// reference or a page flag, then the 20-character line type, then the 4-character sub
			// type.
			strRef = base.SYSTEM.FormatLong(this.mVorlaufPrt.m_FormNr, 8);
			strTyp = base.SYSTEM.FormatLong(recDisplay.m_SubTyp, 4);
			intPBL = base.IIF((recDisplay.m_ZeilenNr < this.mVorlaufPrt.m_PageLen), 0, 1);
			recDtl = (IBelFormLineTypes)base.Create_BelFormLineTypes();
			// erst mit Positionsbindung
			if ((!base.SYSTEM.IsEmpty(recPos) && (recPos.m_RefKey == recDisplay.m_PosRefKey)))
			{
				// Position-bound search on key 2, only tried when a position is given and its
				// RefKey equals the display record's position reference.
				recDtl.CurrentKey = 2;
				// P-LfdNr-GDI-Typ
				strKey = strRef + recPos.m_RefKey + CVbsBase.KeyStr(recDisplay.m_ZeilenTyp, 20) + strTyp;
				if (recDtl.FindFirst(strKey, 38))
				{
					return recDtl;
				}
			}
			// gleiche Seite erste Zeile, nur bei Marke und Belegung ohne Position
			strKey = strRef + base.IIF((intPBL == 0), "0", "1") + CVbsBase.KeyStr(recDisplay.m_ZeilenTyp, 20) + strTyp;
			// Fallbacks on key 0: same page flag, then the other flag, first with FindFirst and
			// length 33 (8+1+20+4, the whole built key), then with FindLast and length 29, which
			// stops before the 4-character sub type.
			recDtl.CurrentKey = 0;
			if (recDtl.FindFirst(strKey, 33))
			{
				return recDtl;
			}
			// andere Seite erste Zeile, nur bei Marke und Belegung ohne Position
			strKey = strRef + base.IIF((intPBL == 0), "1", "0") + CVbsBase.KeyStr(recDisplay.m_ZeilenTyp, 20) + strTyp;
			recDtl.CurrentKey = 0;
			if (recDtl.FindFirst(strKey, 33))
			{
				return recDtl;
			}
			// gleiche Seite letzte Zeile, ohne Positionsbindung
			strKey = strRef + base.IIF((intPBL == 0), "0", "1") + CVbsBase.KeyStr(recDisplay.m_ZeilenTyp, 20) + strTyp;
			recDtl.CurrentKey = 0;
			if (recDtl.FindLast(strKey, 29))
			{
				return recDtl;
			}
			// andere Seite letzte Zeile, ohne Positionsbindung
			strKey = strRef + base.IIF((intPBL == 0), "1", "0") + CVbsBase.KeyStr(recDisplay.m_ZeilenTyp, 20) + strTyp;
			recDtl.CurrentKey = 0;
			if (recDtl.FindLast(strKey, 29))
			{
				return recDtl;
			}
			//
			return null;
		}
		
		public IBelFormLineData FindFormTextDetail(object recDisplay, object recPos)
		{
			// Each public wrapper converts its object arguments into typed records over the same
			// innerRecord and forwards null unchanged.
			return private_FindFormTextDetail(recDisplay != null ? new CtmpBelDisplay(((IsaRecord)recDisplay).innerRecord) : null, recPos != null ? new CBelPos(((IsaRecord)recPos).innerRecord) : null);
		}
		
		private IBelFormLineData private_FindFormTextDetail(ItmpBelDisplay recDisplay, IBelPos recPos)
		{
            // 
            IBelFormLineData functionReturnValue = default;
            // vbs2cs: Init method
            IBelFormLineTypes recDtl;
			string strKey = "";
			IBelFormLineData recDtl2;
			
			//
			// suche den Index für die Formulargruppe aus dem Bildschirmausgabesatz
			//
			recDtl = FindFormDetailGroup(recDisplay, recPos, true);
			if (base.SYSTEM.IsEmpty(recDtl))
			{
				return null;
			}
			recDtl2 = (IBelFormLineData)base.Create_BelFormLineData();
			recDtl2.CurrentKey = 0;
			// 16-character key: 8-digit form number plus 8-digit running number, so the scan
			// starts at the group's first data line.
			recDtl2.FindFirst(CVbsBase.CStr(base.SYSTEM.FormatLong(recDtl.m_FormNr, 8) + base.SYSTEM.FormatLong(recDtl.m_LfdNr, 8)), 16);
			// The loop ends at the end of the table or as soon as the form number or running
			// number changes, so only this group's lines are checked.
			while ((recDtl2.Recno != 0) && ((recDtl2.m_FormNr == recDtl.m_FormNr) && (recDtl2.m_LfdNr == recDtl.m_LfdNr)))
			{
				if ((recDtl2.m_GDI == "Text") && (recDtl2.m_Data == "/*"))
				{
					return recDtl2;
				}
				recDtl2.GoNext();
			}
			functionReturnValue = null;
			return functionReturnValue;
		}
		
		public IBelFormLineData FindFormTextDetailInd(object recDisplay, object recPos)
		{
			return private_FindFormTextDetailInd(recDisplay != null ? new CtmpBelDisplay(((IsaRecord)recDisplay).innerRecord) : null, recPos != null ? new CBelPos(((IsaRecord)recPos).innerRecord) : null);
		}
		
		private IBelFormLineData private_FindFormTextDetailInd(ItmpBelDisplay recDisplay, IBelPos recPos)
		{
			// FindFormDetailsInd runs first because it may insert a position-bound copy of the
			// group; the text line is searched only when it returns a record.
			return (base.SYSTEM.IsEmpty(this.FindFormDetailsInd(recDisplay, recPos)) ? null : this.FindFormTextDetail(recDisplay, recPos));
		}
		
		public IBelFormLineTypes FindFormDetailsInd(object recDisplay, object recPos)
		{
			return private_FindFormDetailsInd(recDisplay != null ? new CtmpBelDisplay(((IsaRecord)recDisplay).innerRecord) : null, recPos != null ? new CBelPos(((IsaRecord)recPos).innerRecord) : null);
		}
		
		/// <summary>
		/// Returns the form line group bound to the display line's position, creating it on demand:
		/// when the found group belongs to another position reference, the group record and all its
		/// data lines are duplicated under a new running number. Returns null when a default form
		/// is set or no group is found.
		/// </summary>
		private IBelFormLineTypes private_FindFormDetailsInd(ItmpBelDisplay recDisplay, IBelPos recPos)
		{
            // vbs2cs: Init method
            IBelFormLineTypes recDtl1;
			IBelFormLineTypes recDtl2;
			IBelFormLineTypes recLast;
			IBelFormLineData recDtl3;
			IBelFormLineData recDtl4;
			
			// With a nonzero default form, no individual groups are used or created.
			if (this.mVorlaufPrt.m_DefForm != 0)
			{
				return null;
			}
			recDtl1 = FindFormDetailGroup(recDisplay, recPos, true);
			if (base.SYSTEM.IsEmpty(recDtl1))
			{
				return null;
			}
			if (recDtl1.m_PosRef != recDisplay.m_PosRefKey)
			{
				// The wait counter is raised only with UI enabled and lowered under the same
				// condition below, so the two stay balanced.
				if (bUIEnabled)
				{
					base.WaitCount++;
				}
				recLast = (IBelFormLineTypes)recDtl1.CreateNewInstance();
				recDtl2 = (IBelFormLineTypes)recDtl1.CreateNewInstance();
				recDtl3 = (IBelFormLineData)base.Create_BelFormLineData();
				recDtl4 = (IBelFormLineData)recDtl3.CreateNewInstance();
				// recDtl2 stays on the original group so its form and running numbers are still
				// available after recDtl1's buffer is changed for the copy.
				recDtl2.SeekTo(recDtl1.Recno);
				recLast.CurrentKey = 1;
				// Key 1 with the 8-digit form number finds the form's highest running number; e.g.
				// highest 12 gives the copy running number 13.
				recLast.FindLast(base.SYSTEM.FormatLong(this.mVorlaufPrt.m_FormNr, 8), 8);
				recDtl1.o_LfdNr = recLast.m_LfdNr + 1;
				recDtl1.o_PosRef = recDisplay.m_PosRefKey;
				recDtl1.o_SubTyp = recDisplay.m_SubTyp;
				// Insert writes the changed buffer as a new record; the original group remains,
				// now found through recDtl2.
				recDtl1.Insert();
				recDtl3.FindFirst(base.SYSTEM.FormatLong(recDtl2.m_FormNr, 8) + base.SYSTEM.FormatLong(recDtl2.m_LfdNr, 8), 16);
				// Copies every data line of the original group to the new running number; the loop
				// condition compares against the original numbers, so inserted copies are not
				// picked up again.
				while ((recDtl3.Recno > 0) && ((recDtl3.m_FormNr == recDtl2.m_FormNr) && (recDtl3.m_LfdNr == recDtl2.m_LfdNr)))
				{
					recDtl4.CopyBufferFrom(recDtl3);
					recDtl4.o_LfdNr = recDtl1.m_LfdNr;
					recDtl4.Insert();
					recDtl3.GoNext();
				}
				if (bUIEnabled)
				{
					base.WaitCount--;
				}
			}
			return recDtl1;
		}
		
		public string GetAttachmentName(object recAttm)
		{
			return private_GetAttachmentName(recAttm != null ? new CBelegAnhang(((IsaRecord)recAttm).innerRecord) : null);
		}
		
		/// <summary>
		/// Returns the attachment's file name without its directory; when no original name is
		/// stored, it builds stamp plus "." plus extension instead.
		/// </summary>
		private string private_GetAttachmentName(IBelegAnhang recAttm)
		{
			// vbs2cs: Init method
			string atn = "";
			int p = 0;
			
			atn = recAttm.m_OrgName;
			p = base.InStrRev(atn, "\\");
			if (atn == "")
			{
				atn = recAttm.m_Stamp + "." + recAttm.m_Extension;
			}
			else
			{
				p = base.InStrRev(atn, "\\");
				if (p > 0)
				{
					// 1-based substring after the last backslash, e.g. "x\y.pdf" (length 7, p = 2)
					// gives SubStr(3, 5) = "y.pdf"; a name without backslash is kept as is.
					atn = CVbsBase.SubStr(atn, p + 1, CVbsBase.LEN(atn) - p);
				}
			}
			return atn;
		}
		
		/// <summary>
		/// Builds the disclaimer text: optional PDF disclaimer, the document type's disclaimer,
		/// then a headed list of attachment names, one "- name" line each, ending in CR LF.
		/// </summary>
		public string GetDisclaimerText(bool bWithPdfDisclaimer, string bsAttachmentList)
		{
			// vbs2cs: Init method
			string ret = "";
			string atl = "";
			IBelegDocumentType recDT;
			IBelegAnhang recAttm;
			int j = 0;
			string bsToken = "";
			string n = "";
			
			ret = "";
			atl = "";
			recDT = (IBelegDocumentType)base.Create_BelegDocumentType();
			// The document type is read by the e-document type key (10 characters); the later
			// checks read whatever this lookup left in the record.
			recDT.FindFirst(CVbsBase.KeyStr(this.mVorlauf.m_EDocType, 10), 10);
			if (bWithPdfDisclaimer && recDT.m_DisclPDF != "")
			{
				ret = ret + this.BSH.LoadTextBlob(31, "  ", CVbsBase.KeyStr(recDT.m_DisclPDF, 18));
			}
			// DisclaimerType kann Kind des PDFan lagenbildenden Dokumentes sein
			if ((base.SYSTEM.CastLong(recDT.m_Kind) > 0) && recDT.m_Disclaimer != "")
			{
				// Both text blocks come from LoadTextBlob with the same block type 31, keyed by
				// the 18-character disclaimer reference.
				ret = ret + this.BSH.LoadTextBlob(31, "  ", CVbsBase.KeyStr(recDT.m_Disclaimer, 18));
			}
			j = 0;
			// Splits the list at "|", token by token, until a token comes back empty.
			bsToken = base.SYSTEM.Token(bsAttachmentList, j, CVbsBase.ASC("|"));
			while (bsToken != "")
			{
				if (bsToken == "*")
				{
					// alle angehängten Dateien
					recAttm = (IBelegAnhang)base.Create_BelegAnhang();
					// "*" lists every stored attachment of the current document: the scan starts
					// at mBelegKey and stops once project, document type or document number differ
					// from mVorlauf.
					recAttm.FindFirst(this.mBelegKey, 18);
					while ((recAttm.Recno != 0) && ((recAttm.m_PrjNr == this.mVorlauf.m_PRJNR) && ((recAttm.m_BelArt == this.mVorlauf.m_BELEGART) && (recAttm.m_BelNr == this.mVorlauf.m_BELEGNR))))
					{
						// Only records flagged as attachment and carrying a stamp are listed.
						if ((recAttm.m_Attachment == true) && recAttm.m_Stamp != "")
						{
							n = GetAttachmentName(recAttm);
							atl = atl + "- " + n + CVbsBase.CHR(13) + CVbsBase.CHR(10);
						}
						recAttm.GoNext();
					}
				}
				else
				{
					// For explicit entries only the part before the first ";" is used as the name,
					// e.g. "a.pdf;x" lists "a.pdf".
					n = base.SYSTEM.Token(bsToken, 0, CVbsBase.ASC(";"));
					atl = atl + "- " + n + CVbsBase.CHR(13) + CVbsBase.CHR(10);
				}
				j++;
				bsToken = base.SYSTEM.Token(bsAttachmentList, j, CVbsBase.ASC("|"));
			}
			if (atl != "")
			{
				ret = ret + CVbsBase.CHR(13) + CVbsBase.CHR(10);
				// Document kinds above 1 get the heading for attachments embedded in the XML
				// document; all others get "Anlagen:".
				if (base.SYSTEM.CastLong(recDT.m_Kind) > 1)
				{
					ret = ret + "Weitere im xml-Dokument eingebettete Anlagen:" + CVbsBase.CHR(13) + CVbsBase.CHR(10);
				}
				else
				{
					ret = ret + "Anlagen:" + CVbsBase.CHR(13) + CVbsBase.CHR(10);
				}
				ret = ret + atl;
			}
			return ret;
		}
		
		public void SetDisclaimer(string bsDisclaimer)
		{
			this.m_Disclaimer.Text = bsDisclaimer;
		}
		
		public void OnFillFloskel(object rTree)
		{
			private_OnFillFloskel(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null);
		}
		
		/// <summary>
		/// Adds the Floskel text lines after a position. Positions that have a next sibling, or
		/// have KzDrk2 1, get only the standard text; the last position can also get due-date and
		/// discount texts, each chosen by KzDrk2 with a generic fallback.
		/// </summary>
		private void private_OnFillFloskel(IBelPos rTree)
		{
			string rtStd = "";
			string rtN = "";
			string rtA = "";
			string rt = "";
			string rtNA = "";
			string rtAA = "";
			int cN = 0;
			int cA = 0;
			int cS = 0;
			bool bDropIt = false;
			bool bSaveProtected = false;
			
			// The position's article number names the standard text; if empty, "Floskel BA" plus
			// the document type is used, e.g. " 7" gives "Floskel BA 7".
			rtStd = rTree.m_ArtNr;
			rtN = "Floskel Standard";
			if (rtStd == "")
			{
				rtStd = "Floskel BA" + this.mVorlauf.m_BELEGART;
			}
			
			// The UEBERTRAG flag is saved because the bottom-filling branch clears it; it is
			// written back at the end.
			bSaveProtected = this.mVorlauf.m_UEBERTRAG;
			
			bool bIsLast = base.SYSTEM.IsEmpty(GetNextSibling(rTree));
			// Bottom filling applies only to the last position whose DrkIndi flag is not set.
			bDropIt = bIsLast && !(rTree.m_DrkIndi);
			// Simple path: feed, then the standard text, or "Floskel Standard" if
			// OnFillLinesByType reports no lines.
			if (!bIsLast || (rTree.m_KzDrk2 == 1))
			{
				// Hängt die Fußzeile dran, nur einmal anzeigen, sonst muß am Ende Kennzeichen na/dr übergeben werden
				AddLineFeedOrFormFeed(rTree);
				if (!OnFillLinesByType(rTree, rtStd, false))
				{
					OnFillLinesByType(rTree, rtN, false);
				}
				return;
			}
			// ----------------------------------------------------------
			cN = this.CountLinesByType(rtStd);
			cA = 0;
			rt = "";
			rtA = "";
			cS = 0;
			rtNA = "";
			rtAA = "";
			// Due-date text is only considered when the document type prints it and KzDrk2 is
			// neither 5 nor 7; e.g. KzDrk2 4 tries "<std>-BNN" and then "Floskel Bar Netto".
			if (this.GetDrkFaelligkeit() && ((rTree.m_KzDrk2 != 5) && (rTree.m_KzDrk2 != 7)))
			{
				switch (rTree.m_KzDrk2)
				{
					case 4:
						rt = rtStd + "-BNN";
						rtNA = "Floskel Bar Netto";
						break;
					case 6:
						rt = rtStd + "-LSN";
						rtNA = "Floskel LS Netto";
						break;
					default:
						rt = rtStd + "-ZA";
						rtNA = "Floskel Zahlung";
						break;
				}
				// When the specific variant has no lines, the generic text name is counted
				// instead.
				cA = this.CountLinesByType(rt);
				if (cA == 0)
				{
					rt = rtNA;
					cA = this.CountLinesByType(rt);
				}
			}
			// Discount text is skipped for KzDrk2 2, 4 and 6; 5 and 7 pick the cash and
			// delivery-note variants, any other value "-SK".
			if (this.GetDrkSkonto() && ((rTree.m_KzDrk2 != 2) && (rTree.m_KzDrk2 != 4) && (rTree.m_KzDrk2 != 6)))
			{
				switch (rTree.m_KzDrk2)
				{
					case 5:
						rtA = rtStd + "-BNS";
						rtAA = "Floskel Bar Skonto";
						break;
					case 7:
						rtA = rtStd + "-LSS";
						rtAA = "Floskel LS Skonto";
						break;
					default:
						rtA = rtStd + "-SK";
						rtAA = "Floskel Skonto";
						break;
				}
				cS = this.CountLinesByType(rtA);
				if (cS == 0)
				{
					rtA = rtAA;
					cS = this.CountLinesByType(rtA);
				}
			}
			// A discount text name equal to the standard or due-date name is not printed twice.
			if ((rtA == rtStd) || (rtA == rt))
			{
				//nur Faelligkeitstext
				cS = 0;
			}
			// Sicherheiten, wenn ein Text doppelt heranszufinden wäre.
			if (((rtA == rtStd) || (rt == rtStd)))
			{
				cA = 0;
			}
			// ----------------------------------------------------------
			// wenn zu und faellig fehlen, Standardtext verwenden
			if ((((cN + cA) + cS) == 0))
			{
				// With no lines found at all, the standard text falls back to "Floskel Standard"
				// and is recounted.
				rtStd = rtN;
				cN = this.CountLinesByType(rtStd);
			}
			// standard oder standard + eigene Texte fehlen --->Ausstieg
			if ((((cN + cA) + cS) == 0))
			{
				// This return happens before UEBERTRAG is changed, so nothing needs restoring.
				return;
			}
			// ----------------------------------------------------------
			// Floskeln, die von "ziehender/zweistufiger" Dropliste kommen -->von unten auffüllen
			if (bDropIt)
			{
				mVorlauf.o_UEBERTRAG = false;
				// Bottom filling receives the total line count so the space for all three texts is
				// arranged before they are filled.
				ArrangeLinesFromBottom(((cN + cA) + cS));
			}
			else
			{
				AddLineFeedOrFormFeed(rTree);
			}
			// Texts are filled in fixed order: standard, due date, discount.
			if (cN > 0)
			{
				OnFillLinesByType(rTree, rtStd, false);
			}
			if (cA > 0)
			{
				OnFillLinesByType(rTree, rt, false);
			}
			if (cS > 0)
			{
				OnFillLinesByType(rTree, rtA, false);
			}
			
			mVorlauf.o_UEBERTRAG = bSaveProtected;
		}
		
		public bool GetDrkFaelligkeit()
		{
			// Due-date printing follows the invoice flag of the current document type.
			return this.GetBelegArt().m_Rechnung;
		}
		
		public bool GetDrkSkonto()
		{
			// vbs2cs: Init method
			bool ret = false;
			
			ret = false;
			// Discount text is printed only with a nonzero discount rate; document types " 7" and
			// " 8" depend on their own option values, all others on the invoice flag.
			if ((mVorlauf.m_SKONTOSATZ != 0))
			{
				switch (mVorlauf.m_BELEGART)
				{
					case " 7":
						if (this.BSH.GetFs99OptLong(7113) != 0)
						{
							ret = true;
						}
						break;
					case " 8":
						if (this.BSH.GetFs99OptLong(7112) != 0)
						{
							ret = true;
						}
						break;
					default:
						ret = this.GetBelegArt().m_Rechnung;
						break;
				}
			}
			return ret;
		}
		
		public craftsMgtTextML GetPosTextEx(object rPos)
		{
			return private_GetPosTextEx(rPos != null ? new CBelPos(((IsaRecord)rPos).innerRecord) : null);
		}
		
		/// <summary>
		/// Returns the position text, expanding bracketed Floskel fields only when the position's
		/// FloskelJN flag is set; otherwise the cached text is returned unchanged.
		/// </summary>
		private craftsMgtTextML private_GetPosTextEx(IBelPos rPos)
		{
			string s2 = "";
			bool bIsFloOpen = false;
			string sChunk = "";
			string sNextLine = "";
			string sFieldName = "";
			int tc = 0;
			int cl = 0;
			int j = 0;
			int v = 0;
			
			//------------------------------------------------------
			if (! rPos.m_FloskelJN)
			{
				return this.mTextCache.GetPosTextO(rPos);
			}
			//------------------------------------------------------
			craftsMgtTextML st = this.mTextCache.GetPosTextO(rPos);
			//------------------------------------------------------
			tc = st.LineCount;
			craftsMgtTextML ret = base.Create_TextML();
			ret.Text = "";
			j = 1;
			while (j <= tc)
			{
				sNextLine = st.Line(j - 1);
				sChunk = "";
				bIsFloOpen = false;
				sFieldName = "";
				// Scans each line character by character: text inside "[" and "]" becomes a field
				// name, everything else is copied; a new "[" restarts the name, and an unclosed
				// bracket is dropped at line end.
				cl = CVbsBase.Len(sNextLine);
				v = 1;
				while (v <= cl)
				{
					s2 = CVbsBase.SubStr(sNextLine, v, 1);
					switch (s2)
					{
						case "[":
							sFieldName = "";
							bIsFloOpen = true;
							break;
						case "]":
							bIsFloOpen = false;
							// Names shorter than 4 characters vanish together with their brackets,
							// e.g. "[ab]" yields nothing.
							if (CVbsBase.Len(sFieldName) < 4)
							{
								break;
							}
							sChunk = sChunk + FormatFloskelField(rPos, sFieldName);
							break;
						default:
							if (bIsFloOpen)
							{
								sFieldName = sFieldName + s2;
							}
							else
							{
								sChunk = sChunk + s2;
							}
							break;
					}
					v++;
				}
				// Every output line, including the last, ends in CR LF.
				ret.Text = ret.Text + sChunk + CVbsBase.CHR(13) + CVbsBase.CHR(10);
				j++;
			}
			//------------------------------------------------------
			return ret;
		}
		
		public string FormatFloskelField(object rPos, string paramFieldName)
		{
			return private_FormatFloskelField(rPos != null ? new CBelPos(((IsaRecord)rPos).innerRecord) : null, paramFieldName);
		}
		
		/// <summary>
		/// Formats a field value; a leading "&gt;" or "&lt;" makes characters 2 and 3 a minimum
		/// width and the field name start at character 5, with the value padded left or right.
		/// </summary>
		private string private_FormatFloskelField(IBelPos rPos, string paramFieldName)
		{
			int l = 0;
			string s = "";
			string ret = "";
			
			s = paramFieldName;
			switch (CVbsBase.Left(s, 1))
			{
				case ">":
					// Example: ">08:Menge" gives width 8 and field "Menge"; a value "12,5" becomes
					// "    12,5". Longer values are not cut.
					l = base.SYSTEM.CastLong(CVbsBase.SubStr(s, 2, 2));
					s = CVbsBase.SubStr(s, 5, CVbsBase.Len(s) - 4);
					ret = CVbsBase.CStr(GetFloskelField(rPos, s));
					while (CVbsBase.Len(ret) < l)
					{
						ret = " " + ret;
					}
					break;
				case "<":
					l = base.SYSTEM.CastLong(CVbsBase.SubStr(s, 2, 2));
					s = CVbsBase.SubStr(s, 5, CVbsBase.Len(s) - 4);
					ret = CVbsBase.CStr(GetFloskelField(rPos, s));
					while (CVbsBase.Len(ret) < l)
					{
						ret = ret + " ";
					}
					break;
				default:
					ret = CVbsBase.CStr(GetFloskelField(rPos, s));
					break;
			}
			return ret;
		}
		
		public string GetFloskelField(object rPos, string paramFieldName)
		{
			return private_GetFloskelField(rPos != null ? new CBelPos(((IsaRecord)rPos).innerRecord) : null, paramFieldName);
		}
		
		/// <summary>
		/// Resolves one Floskel field name to text; the empty name gives "". The prefixes "Root",
		/// "BZU_" and "BZ2_" switch to the root or a reference position, and "Dim:" reads a
		/// dimension field of the position itself.
		/// </summary>
		private string private_GetFloskelField(IBelPos rPos, string paramFieldName)
		{
			string s = "";
			IBelPos rP;
			string bsRet = "";
			
			s = paramFieldName;
			bsRet = "";
			// Null-FieldName -->Null return
			if (s == "")
			{
				return bsRet;
			}
			// Sonderfeld Stammsatz, Rootparent, BackRef
			switch (CVbsBase.Left(s, 4))
			{
				case "Root":
					// Sonderfeld Stammsatz, Rootparent, BackRef
					rP = GetRootPos();
					// Root fields are read as position fields, e.g. "RootMenge" becomes "PosMenge"
					// on the root position.
					s = "Pos" + CVbsBase.Right(s, CVbsBase.Len(s) - 4);
					break;
				case "BZU_":
					// Sonderfeld Stammsatz, Rootparent, BackRef
					rP = GetBezugsPos(rPos);
					s = CVbsBase.Right(s, CVbsBase.Len(s) - 4);
					break;
				case "BZ2_":
					// Sonderfeld Stammsatz, Rootparent, BackRef
					rP = GetBezugsPos2(rPos);
					s = CVbsBase.Right(s, CVbsBase.Len(s) - 4);
					break;
				case "Dim:":
					// Sonderfeld Dimesionen
					rP = null;
					if (CVbsBase.Len(paramFieldName) <= 4)
					{
						break;
					}
					// rP stays null here, so only the dimension value is returned; "Dim:" alone
					// yields "".
					bsRet = GetPosDimensionField(rPos, CVbsBase.Right(paramFieldName, CVbsBase.Len(paramFieldName) - 4));
					break;
				default:
					rP = rPos;
					break;
			}
			if (! base.SYSTEM.IsEmpty(rP))
			{
				bsRet = CVbsBase.CStr(CalcFieldX(rP, s, true));
				// CalcFieldX echoing "[name]" marks an unresolved name; CalcExtraField then
				// receives the current position rPos, not the redirected one.
				if (bsRet == "[" + s + "]")
				{
					// Anders als bei Beleganzeige, wo [ArtNr] als Floskelfeld Null ergibt, soll im indirekten Druck, [ArtNr] erweiterte Optionen ansprechen
					bsRet = CalcExtraField("[" + s + "]", rPos);
				}
			}
			return bsRet;
		}
		
		/// <summary>
		/// One-entry cache for printing: the expanded text is recomputed only when the position's
		/// RefKey differs from the last one.
		/// </summary>
		private craftsMgtTextML GetPosTextEx4Prt(IBelPos rPos)
		{
			if (mPrtLastRefKey != rPos.m_RefKey)
			{
				mPrtLastText = this.GetPosTextEx(rPos);
				mPrtLastRefKey = rPos.m_RefKey;
			}
			return mPrtLastText;
		}
		
		private void ClearPosTextEx4Prt()
		{
			// Resets both cache fields used by GetPosTextEx4Prt.
			mPrtLastRefKey = "";
			mPrtLastText = null;
		}
		
		/// <summary>
		/// Reads the document type record for mVorlauf's type, right-aligned to 2 characters on key
		/// 0, and returns it as positioned.
		/// </summary>
		private IBelegarten GetBelegArt()
		{
            // 
            IBelegarten functionReturnValue = default;
            CBelegarten rv = (CBelegarten)base.Create_Belegarten();
			rv.CurrentKey = 0;
			rv.FindFirst(CVbsBase.KeyStrR(mVorlauf.m_BELEGART, 2), 2);
			functionReturnValue = rv;
			return functionReturnValue;
		}
		
		//=======================================================================
		// Paketstammdaten  20.3.2012 [t3835]
		//=======================================================================
		public bool SetPaketStammdaten(object rTree, object rKoan, bool bCalcIt)
		{
			return private_SetPaketStammdaten(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null, rKoan != null ? new CStammPakete(((IsaRecord)rKoan).innerRecord) : null, bCalcIt);
		}
		
		private bool private_SetPaketStammdaten(IBelPos rTree, IStammPakete rKoan, bool bCalcIt)
		{
			return SetPaketStammdatenNativ(rTree, rKoan, bCalcIt, true);
		}
		
		// Paket ---> Position
		// enthaltene Positionen ---> eingefügte Positionen
		public bool SetPaketStammdaten2(object rTree, object rKoan, bool bCalcIt)
		{
			return private_SetPaketStammdaten2(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null, rKoan != null ? new CStammPakete(((IsaRecord)rKoan).innerRecord) : null, bCalcIt);
		}
		
		private bool private_SetPaketStammdaten2(IBelPos rTree, IStammPakete rKoan, bool bCalcIt)
		{
			return SetPaketStammdatenNativ(rTree, rKoan, bCalcIt, false);
		}
		
		/// <summary>
		/// Turns the position into a package: resets its price fields, inserts one child position
		/// per active package entry with a master item, then optionally takes over package texts
		/// and recalculates. Returns true whenever it completes; the wait counter is raised for the
		/// whole run.
		/// </summary>
		private bool SetPaketStammdatenNativ(IBelPos rTree, IStammPakete rKoan, bool bCalcIt, bool fTexte)
		{
			IBelPos rootRec = null;
			IStammPakete relRec = null;
			IStammpositionen stammRec = null;
			
			base.WaitCount++; /*  vmt [t3839] */

			relRec = (IStammPakete)base.Create_StammPakete();
			stammRec = (IStammpositionen)base.Create_Stammpositionen();
			// [210377] löschen, da sonst trotz umgekehrte Reihenfolge
			// StammPaketTexteUebernehmen zu Positionen im Paket addiert wird.
			if (this.mbDropSetItems)
			{
				this.DropPosChilds(rTree);
			}
			// New entries are appended after the last existing child.
			rootRec = this.GetLastChild(rTree);
			// The package position keeps only the package number; prices and costs are zeroed and
			// unit, tax and quantity fields get fixed defaults.
			rTree.o_ArtNr = rKoan.m_PktNr;
			rTree.o_Brutto = 0d;
			rTree.o_Rab1 = 0d;
			rTree.o_Rab2 = 0d;
			rTree.o_EkMat = 0d;
			rTree.o_KzMwst = 1;
			rTree.o_Pe = " 1";
			rTree.o_Gebinde = 1d;
			rTree.o_RWegZube = 1;
			rTree.o_RWegNe = 1;
			rTree.o_OldMLohn = this.mInitLohnPerH;
			/*  new in 1.5.1.83  old was VB3: false */
			rTree.o_VkMat = 0d;
			rTree.o_VkLohn = 0d;
			rTree.o_VkFremd = 0d;
			rTree.o_EkLohn = 0d;
			rTree.o_EkFremd = 0d;
			rTree.o_EkZube = 0d;
			rTree.o_Vk2JN = false;
			if (fTexte)
			{
				rTree.o_Me = this.BSH.Main.GetMeText(rKoan.m_Einheit);
			}
			// Positionen einfügen
			relRec.CurrentKey = 2;
			// Package entries are read on key 2 by the 17-character package number; the position
			// is saved first when at least one entry exists.
			if (relRec.FindFirst(CVbsBase.KeyStr(rKoan.m_PktNr, 17), 17))
			{
				rTree.o_Saved = false;
				rTree.Update();
				/*  abgewandtelt von InitDrag */
				while ((relRec.Recno > 0) && (relRec.m_PktNr == rKoan.m_PktNr))
				{
					// Entry "000", inactive entries and entries whose master item (2-character
					// country key plus 18-character article number) is missing are skipped; the
					// master lookup only runs when the first two checks pass.
					if (((relRec.m_LfdNr != "000") && relRec.m_KzAktiv && stammRec.FindFirst(CVbsBase.KeyStr(relRec.m_ArtLkz, 2) + CVbsBase.KeyStr(relRec.m_ArtNr, 18), 20)))
					{
						// The first inserted entry becomes a child of the package, each later one
						// the next sibling of the previous.
						if (base.SYSTEM.IsEmpty(rootRec))
						{
							rootRec = this.CreateChildPosition(rTree);
							rTree.Refresh();
						}
						else
						{
							rootRec = this.CreateNextPosition(rootRec);
							rTree.Refresh();
						}
						if (! base.SYSTEM.IsEmpty(rootRec))
						{
							rootRec.o_Expanded = false;
							// New positions start collapsed and are visible only when the package
							// is visible and expanded.
							rootRec.o_Visible = rTree.m_Visible && rTree.m_Expanded;
							// Jumbo packages keep quantity 1 and carry the entry's effort;
							// otherwise the effort becomes the quantity with effort 1.
							if (rKoan.m_KzJumbo)
							{
								rootRec.o_Menge = 1d; /*  i. d. R. soll Nummern- /Anzahl)jumbo; Rest so belassen */
								rootRec.o_Aufwand = relRec.m_Aufwand;
							}
							else
							{
								rootRec.o_Menge = relRec.m_Aufwand;
								rootRec.o_Aufwand = 1d;
							}
							// Children are not recalculated here; the package calculation below
							// covers them when bCalcIt is set.
							SetPositionStammdatenNativ(rootRec, stammRec, false);
						}
					}
					relRec.GoNext();
				}
				rTree.Refresh();
			}
			// 22.10.2013: Paket-Texte vor Paketberechnung
			if (fTexte)
			{
				this.StammPaketTexteUebernehmen(rTree, rKoan);
			}
			if (bCalcIt)
			{
				this.CalcPosition(rTree, true, true, true, true);
			}
			
			rTree.o_Saved = false;
			rTree.Update();
			
			bool functionReturnValue = true;
			base.WaitCount--;

			return functionReturnValue;
		}
		
		public bool SetPositionStammdaten(object rTree, object rTeil, bool bCalcIt)
		{
			return private_SetPositionStammdaten(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null, rTeil != null ? new CStammpositionen(((IsaRecord)rTeil).innerRecord) : null, bCalcIt);
		}
		
		private bool private_SetPositionStammdaten(IBelPos rTree, IStammpositionen rTeil, bool bCalcIt)
		{
			return SetPositionStammdatenNativ(rTree, rTeil, bCalcIt);
		}
		
		private int SetPSD_X(IBelPos rTree, IStammpositionen rTeil, bool bCalcIt, bool bKzInsZube, bool bKzDelZube, bool bKzMat, bool bKzLohn, bool bKzText)
		{
			return SetPSD_Nativ(rTree, rTeil, bCalcIt, bKzInsZube, bKzDelZube, bKzMat, bKzLohn, bKzText);
		}
		
		private bool SetPositionStammdatenNativ(IBelPos rTree, IStammpositionen rTeil, bool bCalcIt)
		{
			bool bKzInsZ = false;
			bool bKzDelZ = false;
			
			bKzInsZ = this.mVorlauf.m_KZZUBEHOER;
			// == binds tighter than &, so deleting accessories is true only when option 7119 is
			// zero and accessories are inserted.
			bKzDelZ = this.BSH.GetFs99OptLong(7119) == 0 & bKzInsZ;
			// Material, labour and text are always taken over; success means SetPSD_X returned a
			// positive count.
			return SetPSD_X(rTree, rTeil, bCalcIt, bKzInsZ, bKzDelZ, true, true, true) > 0;
		}
	}
}
