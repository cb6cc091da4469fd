/*
 * Supplies the form module's callbacks for computed grid columns, status and debug text, the
 * search-suggestion combo, the Page1001 subform and the toolbar buttons. Each public method that
 * takes an object wraps the record in its typed class, or passes null on, and hands it to a
 * private counterpart that does the work. Toolbar buttons follow a Source/Enable/OnClick naming
 * scheme per control ID, and most actions either post a form event or go through oBTree and then
 * refresh DATA. The suggestion combo depends on call order: SelectSuchvorschlagsCombo resets it
 * whenever the current record's RefKey changes, and FillSuchvorschlagsCombo fills it only while it
 * holds fewer than two entries. Shared state includes the bsSuchVorschlag fields, mDebugTextArt,
 * recToNavigate and the mVorlauf/mVorlaufEx flags of oBTree.
 */
using System;

using saRecordLib;
using craftsBase.Modules;
using craftsBase.Interfaces;

using craftsMgt.Database;
using calriDex;

namespace dalririo.translated
{
	public partial class fm004000_code : CVbsFormModule, Ifm004000_code
	{ 		
		/// <summary>
		/// Stores cText as text kind 8 through BSH.SaveBelegText, keyed by the position's m_PrjNr,
		/// m_BelArt, m_BelNr and m_RefKey.
		/// </summary>
		private bool private_SetKalkulationText(IBelPos recPos, string cText)
		{
			bool returnValue = false;
			
			BSH.SaveBelegText(8/*CRAFT_TEXTKIND_KALKULATION*/, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey, cText);
			return returnValue;
		}

		/// <summary>
		/// Builds status text from one lookup field of the current record, chosen by
		/// nStatusSelection2 and prefixed with a space. Selection 0 with a field value of "12,5"
		/// gives " 12,5/h", and selection 1 appends "%". Any selection outside 0 to 4 returns just
		/// " ".
		/// </summary>
		public string GetStatusSelection2()
		{
			string returnValue = "";
			
			returnValue = " ";
			switch (this.nStatusSelection2)
			{
			case 0:
				returnValue = returnValue + this.LuDataField(Data.m_RefKey, "RootDB1h") + "/h";
				break;
			case 1:
				returnValue = returnValue + this.LuDataField(Data.m_RefKey, "RootDB1vH") + "%";
				break;
			case 2:
				returnValue += this.LuDataField(Data.m_RefKey, "RootDB1");
				break;
			case 3:
				returnValue += this.LuDataField(Data.m_RefKey, "RootDB1Gem");
				break;
			case 4:
				returnValue = returnValue + this.LuDataField(Data.m_RefKey, "RootZeitStd") + "h";
				break;
			}
			return returnValue;
		}

		public string CalcUserCol_TextDebugS_C2013(object oCtl, int nColID)
		{
			var returned = private_CalcUserCol_TextDebugS_C2013(oCtl != null ? new CBelPosDimension((oCtl as IsaRecord).innerRecord): null, nColID);
			return returned;
		}

		/// <summary>
		/// Column 2003 yields "1" when the attribute stamp is non-empty and "" otherwise. Every
		/// other column ID yields "".
		/// </summary>
		private string private_CalcUserCol_TextDebugS_C2013(IBelPosDimension oCtl, int nColID)
		{
			string returnValue = "";
			
			returnValue = "";
			if (nColID == 2003) //Attributcontainer
			{
				if (oCtl.x_AttmStamp != "")
				{
					returnValue = "1";
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Returns "6" only when m_AnzEPAnt exceeds 2, option 5330 is set and the current SatzArt
		/// is 1, 4 or 6. Every other combination falls through to "1".
		/// </summary>
		public string GetCalcDetailsViewIndex()
		{
			if (this.oBTree.mVorlaufEx.m_AnzEPAnt > 2 && this.GetFS_Bool(5330))
			{
				switch (Data.m_SatzArt)
				{
				case 1:
				case 4:
				case 6: //: RS2 leistung als zeitleistung
					return "6";  //CreateVolumePercentGraph
				}
			}
			return "1"; //gibt die erste column an
		}

		public string GetDataField(string cFieldName)
		{
			string returnValue = "";
			
			// A Recno of 0 means there is no current record, so the lookup is skipped and an empty
			// string is returned.
			if (this.DATA.Recno != 0)
			{
				returnValue = this.LuDataField(Data.m_RefKey, cFieldName);				
			}
			else
			{
				returnValue = "";
			}
			return returnValue;
		}

		public bool SelectBauabschnitt(string newBA)
		{
			bool returnValue = false;
			
			// The input is upper-cased and only left-trimmed, so "  ba1" is looked up as "BA1",
			// while trailing blanks are kept.
			IBelBauabschnitte oBA = this.Validate_BauabschnNr(this.oBTree.mVorlauf, LTrim(UCase(newBA)), false);
			if (!this.SYSTEM.IsEmpty(oBA))
			{
				// On a match the reference is stored in the current measurement and the
				// description is shown as status text. DATA and the subform are refreshed so the
				// new selection is displayed before true is returned.
				this.currMass().m_BaRef = oBA.m_BaRef;
				this.FORM.StatusText = oBA.m_Bez1;
				this.DATA.Refresh();
				this.UpdateSubform();
				returnValue = true;
			}
			else
			{
				returnValue = false;
			}
			return returnValue;
		}

		public bool SelectAufmassNr(string newNr)
		{
			bool returnValue = false;
			
			// Follows the same pattern as SelectBauabschnitt, but validates a measurement number
			// and stores m_AmNr.
			var recAufm = this.Validate_AufMassNr(this.oBTree.mVorlauf, LTrim(UCase(newNr)), false);
			if (!this.SYSTEM.IsEmpty(recAufm))
			{
				this.currMass().m_AmNr = recAufm.m_AmNr;
				this.FORM.StatusText = recAufm.m_Bez1;
				this.DATA.Refresh();
				this.UpdateSubform();
				returnValue = true;
			}
			else
			{
				returnValue = false;
			}
			return returnValue;
		}

		public string DebugTextBoxSetupRO( object rPos, int nCtlId, bool bOnRoot)
		{
			return private_DebugTextBoxSetupRO(rPos != null ? new CBelPos((rPos as IsaRecord).innerRecord) : null, nCtlId, bOnRoot);
		}

		/// <summary>
		/// Forces mDebugTextArt to 5 only for the DebugTextBoxSetup call. Afterwards it puts back
		/// both mDebugTextArt and bDispPosTextEx, so whatever the call does to them does not carry
		/// over to later calls.
		/// </summary>
		private string private_DebugTextBoxSetupRO(IBelPos rPos, int nCtlId, bool bOnRoot)
		{ 			
			int oDbgArt = 0;
			bool oPosTextEx = false;
			
			oDbgArt = mDebugTextArt;
			oPosTextEx = bDispPosTextEx;
			mDebugTextArt = 5; 
			string returnValue = DebugTextBoxSetup(rPos, nCtlId, bOnRoot);
			mDebugTextArt = oDbgArt;
			bDispPosTextEx = oPosTextEx;
			return returnValue;
		}

		public string SelectSuchvorschlagsCombo(object oCombo)
		{
			return private_SelectSuchvorschlagsCombo(oCombo != null ? (oCombo as IVbsCombobox) : null);
		}

		private string private_SelectSuchvorschlagsCombo(IVbsCombobox oCombo)
		{
			// Resets the combo when the current record's RefKey differs from the one remembered,
			// or when the combo is empty. The reset clears both suggestion strings and leaves one
			// selected placeholder entry, which keeps the count below 2 so FillSuchvorschlagsCombo
			// will refill it.
			if (this.bsSuchVorschlagRefKey != Data.m_RefKey || oCombo.CbGetCount == 0)
			{
				this.bsSuchVorschlagRefKey = Data.m_RefKey;
				this.bsSuchVorschlagString = "";
				this.bsSuchVorschlagAuto = "";
				oCombo.CbResetContent(); 
				oCombo.CbAppendString("( bitte aufklappen )"); 
				oCombo.CbSelectedIndex = 0;
			}
			return oCombo.CbSelectedText;
		}

		public bool FillSuchvorschlagsCombo( object oCombo, string cText)
		{
			return private_FillSuchvorschlagsCombo(oCombo != null ? (oCombo as IVbsCombobox) : null, cText);
		}

		private bool private_FillSuchvorschlagsCombo(IVbsCombobox oCombo, string cText)
		{
			bool returnValue = false;
			string cDbfFilename = "";
			ISearchHint recZusatz;
			bool bAuto = false;
			int numCount = 0;
			
			bAuto = false;
			bAuto = true;
			numCount = 0;
			// Fills only when fewer than two entries exist. Once filled, later calls do nothing
			// until SelectSuchvorschlagsCombo resets the combo.
			if (oCombo.CbGetCount < 2)
			{
				oCombo.CbResetContent(); 
				oCombo.CbAppendString("(auto)"); 
				oCombo.CbSelectedIndex = 0;
				
				// Opens a temporary table from the path GetFoxPath returns plus "xSearchHint.str",
				// wraps it as a search-hint record and lets CSearchHintMgt fill it with
				// suggestions derived from cText.
				cDbfFilename = this.BSH.OpenTempTable(this.BSH.Main.GetFoxPath() + "xSearchHint" + ".str" );
				recZusatz = new CSearchHint(this.BSH.CreateRecord(cDbfFilename));

				var oMgt = new calriDex.Revised.CSearchHintMgt(BSH);
				oMgt.SuchVorschlaegeAusText(recZusatz, cText, bAuto);

				((IsaRecord)recZusatz).CurrentKey = 1; 
				((IsaRecord)recZusatz).GoBottom(); 
				// Walks index 1 from the bottom up, so tokens are appended in reverse key order,
				// and the loop stops when Recno reaches 0. Only the first four tokens with a
				// positive weight are joined into bsSuchVorschlagString. For example, weights 3,
				// 0, 5, 2, 1 in walk order select the first, third, fourth and fifth tokens.
				while (((IsaRecord)recZusatz).Recno > 0)
				{
					oCombo.CbAppendString(recZusatz.m_Token);
					if (numCount < 4 && recZusatz.m_Weight > 0)
					{
						this.bsSuchVorschlagString = this.bsSuchVorschlagString + " " + recZusatz.m_Token;
						numCount = numCount + 1;
					}
					((IsaRecord)recZusatz).GoPrev();
				}
				// The table is closed once the loop ends. The leading space left by the
				// concatenation is then trimmed, and the result is also copied into
				// bsSuchVorschlagAuto.
				this.BSH.CloseTable(cDbfFilename);
				
				this.bsSuchVorschlagString = craftsBase.Modules.CVbsBase.LTrim(bsSuchVorschlagString);
				this.bsSuchVorschlagAuto = this.bsSuchVorschlagString;
			}
			return returnValue;
		}

		public string GetSearchResultKey(object rTeil)
		{
			return private_GetSearchResultKey(rTeil != null ? (rTeil as IsaGridRecord) : null);
		}

		/// <summary>
		/// Clears MarkedOnly on the grid record and returns KeyStr of a fixed literal padded or cut
		/// to 20 characters.
		/// </summary>
		private string private_GetSearchResultKey(IsaGridRecord rTeil)
		{
			rTeil.MarkedOnly = false;
			return KeyStr("-/()*|unwahrscheinlich", 20);
		}

		public bool Oenorm2011Ausgeben(bool bPreise, bool bRechnung, string bsExtension, string bsLVTagName)
		{
			bool returnValue = false;
			
			// Builds the output object with this module and passes it the form, the tree and the
			// caller's price, invoice, extension and tag arguments.
			Ion2011out oIon2011 = new on2011out(this);
			oIon2011.Ausgabe(FORM, oBTree, bPreise, bRechnung, bsExtension, bsLVTagName);
			return returnValue;
		}

		public string CalcUserCol_MwstTotals_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_MwstTotals_C2001(oCtl != null ? new CBelegMwstSummen((oCtl as IsaRecord).innerRecord): null, nColID);
		}

		/// <summary>
		/// Column 2003 maps x_Bereich to its tax-area text. Any other column returns a debug name
		/// built with FormatLong at width 4, so column 2005 gives "Column 2005".
		/// </summary>
		private string private_CalcUserCol_MwstTotals_C2001(IBelegMwstSummen oCtl, int nColID)
		{
			string returnValue = "";
			
			if (nColID == 2003) //mwst bereiche
			{
				returnValue = this.GetMWStBereichsText( oCtl.x_Bereich);
			}
			else //DEBUG-Name
			{
				returnValue = "Column " + this.SYSTEM.FormatLong(nColID, 4);
			}
			return returnValue;
		}

		public string CalcUserCol_MwstSplit_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_MwstSplit_C2001(oCtl != null ? new CBelPosMwstSplit((oCtl as IsaRecord).innerRecord): null, nColID);
		}

		/// <summary>
		/// Uses the same column scheme as the totals handler, but reads x_Bereich from a split
		/// record.
		/// </summary>
		private string private_CalcUserCol_MwstSplit_C2001(IBelPosMwstSplit oCtl, int nColID)
		{
			string returnValue = "";
			
			if (nColID == 2003) //mwst bereiche
			{
				returnValue = this.GetMWStBereichsText( oCtl.x_Bereich);
			}
			else //DEBUG-Name
			{
				returnValue = "Column " + this.SYSTEM.FormatLong(nColID, 4);
			}
			return returnValue;
		}

		public string CalcUserCol_MWStKennzeichen_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_MWStKennzeichen_C2001(oCtl != null ? new CBelegMwstKennzeichen((oCtl as IsaRecord).innerRecord): null, nColID);
		}

		private string private_CalcUserCol_MWStKennzeichen_C2001(IBelegMwstKennzeichen oCtl, int nColID)
		{
			string returnValue = "";
			
			if (nColID == 2003) //Gueltig ab
			{
				// Rearranges the eight-character x_AbYMD field from year-month-day to
				// day.month.year with 1-based SubStr, so "12345678" becomes "78.56.1234".
				returnValue = SubStr(oCtl.x_AbYMD, 7, 2) + "." + SubStr(oCtl.x_AbYMD, 5, 2) + "." + SubStr(oCtl.x_AbYMD, 1, 4);
			}
			else //DEBUG-Name
			{
				returnValue = "Column " + this.SYSTEM.FormatLong( nColID, 4);
			}
			return returnValue;
		}

		public string CalcUserCol_Dokumente_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_Dokumente_C2001(oCtl != null ? new CBelegAnhang((oCtl as IsaRecord).innerRecord): null, nColID);
		}

		private string private_CalcUserCol_Dokumente_C2001(IBelegAnhang oCtl, int nColID)
		{
			string returnValue = "";
			
			// Column 2004 shows the document type text, and the value "n.a." is blanked so it does
			// not appear in the grid.
			if (nColID == 2004) //doctype
			{
				returnValue = this.GetBelegAnhangDocType(oCtl.x_DocType);
				if (returnValue == "n.a.") //kann bei altkunden sein...
				{
					returnValue = "";
				}
			}
			else //DEBUG-Name
			{
				returnValue = "Column " + SYSTEM.FormatLong(nColID, 4);
			}
			return returnValue;
		}

		public string CalcUserCol_SuSpTypen_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_SuSpTypen_C2001(oCtl != null ? new CBelSummenSpeicher((oCtl as IsaRecord).innerRecord): null, nColID);
		}

		/// <summary>
		/// This handler and the other one-line handlers below only produce the debug column name.
		/// </summary>
		private string private_CalcUserCol_SuSpTypen_C2001(IBelSummenSpeicher oCtl, int nColID)
		{
			return "Column " + SYSTEM.FormatLong( nColID, 4); //DEBUG-Name
		}

		public bool IsPreViewVisible()
		{
			return false;
		}

		public bool GetLinkPreview()
		{
			return false;
		}

		public string CalcUserCol_BelKGruppen_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_BelKGruppen_C2001(oCtl != null ? new CBelKalkGruppen((oCtl as IsaRecord).innerRecord): null, nColID);
		}

		private string private_CalcUserCol_BelKGruppen_C2001(IBelKalkGruppen oCtl, int nColID)
		{			
			return "Column " + this.SYSTEM.FormatLong( nColID, 4); //DEBUG-Name
		}

		public string CalcUserCol_BelAufmasse_C2002(object oCtl, int nColID)
		{
			return private_CalcUserCol_BelAufmasse_C2002(oCtl != null ? new CBelBauabschnitte((oCtl as IsaRecord).innerRecord): null, nColID);
		}

		private string private_CalcUserCol_BelAufmasse_C2002(IBelBauabschnitte oCtl, int nColID)
		{
			return "Column " + SYSTEM.FormatLong( nColID, 4); //DEBUG-Name
		}

		public string CalcUserCol_KGrpSchema_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_KGrpSchema_C2001(oCtl != null ? new CKGrpSummenWerte((oCtl as IsaRecord).innerRecord): null, nColID);
		}

		private string private_CalcUserCol_KGrpSchema_C2001(IKGrpSummenWerte oCtl, int nColID)
		{
			return "Column " + SYSTEM.FormatLong( nColID, 4); //DEBUG-Name
		}

		public string CalcUserCol_Suchvorschlag_C2006(object oCtl, int nColID)
		{
			return private_CalcUserCol_Suchvorschlag_C2006(oCtl != null ? new CStammpositionen((oCtl as IsaRecord).innerRecord): null, nColID);
		}

		private string private_CalcUserCol_Suchvorschlag_C2006(IStammpositionen oCtl, int nColID)
		{
			return "Column " + SYSTEM.FormatLong( nColID, 4); //DEBUG-Name
		}

		public string CalcUserCol_GAEBVorlauf_C2031(object oCtl, int nColID)
		{
			return private_CalcUserCol_GAEBVorlauf_C2031(oCtl != null ? new COptionValue((oCtl as IsaRecord).innerRecord): null, nColID);
		}

		/// <summary>
		/// Every non-default column starts from the pattern that oOzCalc returns for x_Key2, and
		/// each case then reads fixed character positions of it.
		/// </summary>
		private string private_CalcUserCol_GAEBVorlauf_C2031(IOptionValue oCtl, int nColID)
		{
			string returnValue = "";
			
			switch (nColID)
			{
			case 2003:
				returnValue = this.oBTree.oOzCalc.GetPattern(oCtl.x_Key2);
				break;
			case 2004: //Satzart
				// Maps P1 to "Position" and U1 to "Index". T1 depends on the m_Lose flag, and any
				// other key falls back to "Titel".
				switch (oCtl.x_Key2)
				{
				case "P1":
					returnValue = "Position";
					break;
				case "U1":
					returnValue = "Index";
					break;
				case "T1":
					returnValue = this.IIF( this.oBTree.mVorlaufEx.m_Lose, "Los", "Titel");
					break;
				default:
					returnValue = "Titel";
					break;
				}
				break;
			case 2005: //Ebenen Anzahl
				returnValue = this.oBTree.oOzCalc.GetPattern(oCtl.x_Key2);
				// Casts the first pattern character to a number and back, so a pattern starting
				// with "3" gives "3".
				returnValue = CStr(this.SYSTEM.CastLong(SubStr(returnValue, 1, 1)));
				break;
			case 2006: //normalpreis
				returnValue = this.oBTree.oOzCalc.GetPattern(oCtl.x_Key2);
				// The second pattern character decides this column, and the third decides columns
				// 2007 and 2009. Since "R" and "L" share the third position, those two columns
				// cannot both be "1" for the same pattern.
				returnValue = this.IIF(SubStr(returnValue, 2, 1) == "N", "1", "0");
				break;
			case 2007: //relationspreis
				returnValue = this.oBTree.oOzCalc.GetPattern(oCtl.x_Key2);
				returnValue = this.IIF(SubStr(returnValue, 3, 1) == "R", "1", "0");
				break;
			 case 2008:
				returnValue = this.oBTree.oOzCalc.GetPattern(oCtl.x_Key2);
				// Appends eight spaces so that taking 8 characters from position 4 never runs
				// short, then right-trims. A pattern of "3NRab" gives "ab".
				returnValue = RTrim(SubStr(returnValue + "        ", 4, 8));
				break;
			case 2009: //richtungspreis
				returnValue = this.oBTree.oOzCalc.GetPattern(oCtl.x_Key2);
				returnValue = this.IIF(SubStr(returnValue, 3, 1) == "L", "1", "0");
				break;
			default:
				returnValue = "";
				break;
			}
			return returnValue;
		}

		public string CalcUserCol_Text02_C2011(object oCtl, int nColID)
		{
			return private_CalcUserCol_Text02_C2011(oCtl != null ? new CBelPosDimension((oCtl as IsaRecord).innerRecord): null, nColID);
		}

		private string private_CalcUserCol_Text02_C2011(IBelPosDimension oCtl, int nColID)
		{
			string returnValue = "";
			string cSearchKey = "";
			
			switch (nColID)
			{
			case 2003: //Passtext
				// The key is the document key plus RefKey plus x_DimCode padded to 20, then "C000"
				// here or "T000" for column 2004. The shared oBTree.recPosDim record is switched
				// to key 0 and repositioned by FindFirst, so its current record moves as a side
				// effect.
				cSearchKey = this.oBTree.mBelegKey + Data.m_RefKey + KeyStr(oCtl.x_DimCode, 20) + "C000";
				IBelPosDimension recPosDimText = this.oBTree.recPosDim;
				((IsaRecord)recPosDimText).CurrentKey = 0; 
				((IsaRecord)recPosDimText).FindFirst(cSearchKey, 46/*uTEXTKIND_PASSTEXT*/);
				returnValue = recPosDimText.m_Comment;
				break;
			case 2004: //Positionstext
				cSearchKey = this.oBTree.mBelegKey + Data.m_RefKey + KeyStr(oCtl.x_DimCode, 20) + "T000";
				IBelPosDimension recPosDimText1 = this.oBTree.recPosDim;
				((IsaRecord)recPosDimText1).CurrentKey = 0; 
				((IsaRecord)recPosDimText1).FindFirst(cSearchKey, 46/*uTEXTKIND_PASSTEXT*/);
				returnValue = recPosDimText1.m_Comment;
				break;
			default:
				returnValue = "Column " + this.SYSTEM.FormatLong(nColID, 4);
				break;
			}
			return returnValue;
		}

		public string CalcUserCol_BieterPreise_C2002(object oCtl, int nColID)
		{
			return private_CalcUserCol_BieterPreise_C2002(oCtl != null ? new CTenderPriceDetail((oCtl as IsaRecord).innerRecord): null, nColID);
		}

		private string private_CalcUserCol_BieterPreise_C2002(ITenderPriceDetail oCtl, int nColID)
		{			
			return "Column " + this.SYSTEM.FormatLong(nColID, 4); //DEBUG-Name
		}

		public void OnSelect_Page1001()
		{
			this.FORM.SetSubForm("Page1001", 0, 0);
			this.UpdateSubform();
		}

		
		public Object Source_Page1001_C2001()
		{
			// Returns the document key joined with the current RefKey as the subform grid's source
			// value.
			return this.oBTree.mBelegKey + Data.m_RefKey;
		}

		public void OnClick_Page1001_C2001()
		{
			IBelPos recPos = new CBelPos((IsaRecord)this.GetSubFormGrid(2001));
			// A Recno of 0 means no grid row is selected, so nothing happens. Otherwise a new
			// instance is seeked to the clicked record number and kept in recToNavigate, and the
			// actual navigation is left to the posted OnNavigateToRecno event.
			if (((IsaRecord)recPos).Recno != 0)
			{
				this.recToNavigate = recPos.CreateNewInstance();
				((IsaRecord)this.recToNavigate).SeekTo(((IsaRecord)recPos).Recno);
				this.FORM.PostEvent("OnNavigateToRecno");
			}
		}

		public void OnValidate_Page1001_C2001()
		{
		}

		public bool OnInsert_Page1001_C2001()
		{
			// Returning false turns down inserts from the subform grid, and the delete handler
			// below does the same for deletes.
			return false;
		}

		public bool OnDelete_Page1001_C2001()
		{
			return false;
		}

		public bool RecFilter_Page1001_C2001()
		{
			// Lets a grid row through only when its x_SatzArt is greater than 0.
			return ((IBelPos)new CBelPos((IsaRecord)this.GetSubFormGrid(2001))).x_SatzArt > 0;
		}

		public void OnSelect_Toolbar()
		{
			this.FORM.SetSubForm("Toolbar", 0, 0);
			this.UpdateSubform();
		}


		public object Source_Toolbar_C2002()
		{
			return "";
		}

		public void OnClick_Toolbar_C2002()
		{
			// SelectToolbar runs before the event is posted, the same order used by the other view
			// and options buttons.
			this.SelectToolbar();
			this.FORM.PostEvent("OnSelectPropViewType");
		}

		
		

		public object Source_Toolbar_C2009()
		{
			// The icon follows IsPreViewVisible, which returns false here, so the panel icon is
			// the one shown.
			return this.IIF(IsPreViewVisible(), "..\\icons\\32bptree.ico", "..\\icons\\32bpanel.ico");
		}

		public bool Enable_Toolbar_C2009()
		{
			// Enabled only when the client type is exactly "Win32".
			return this.BSH.Main.ClientType == "Win32";
		}

		public void OnClick_Toolbar_C2009()
		{
			this.SelectToolbar();
			this.FORM.PostEvent("OnSelectNextViewType");
		}

		

		public object Source_Toolbar_C2007()
		{
			return "";
		}

		public void OnClick_Toolbar_C2007()
		{
			this.FORM.PostEvent("OnCmdPrint");
		}

		public object Source_Toolbar_C2008()
		{
			return "";
		}

		public bool Enable_Toolbar_C2008()
		{
			return IsPreViewVisible();
		}

		public void OnClick_Toolbar_C2008()
		{
		}

		public object Source_Toolbar_C2025()
		{
			return "";
		}

		public bool Enable_Toolbar_C2025()
		{
			// The save button mirrors FORM.SaveEnabled, and its click posts OnCmdSave instead of
			// saving directly.
			return this.FORM.SaveEnabled;
		}

		public void OnClick_Toolbar_C2025()
		{
			this.FORM.PostEvent("OnCmdSave");
		}

		

		public object Source_Toolbar_C2001()
		{
			return "";
		}

		public void OnClick_Toolbar_C2001()
		{
			this.SelectToolbar();
			OnCmdDlgOptions();
		}

		public object Source_Toolbar_C2016()
		{
			return "";
		}

		public bool Enable_Toolbar_C2016()
		{
			return this.oBTree.IsEditable() && this.oBTree.Insert_Titel_Enabled(this.DATA);
		}

		public void OnClick_Toolbar_C2016()
		{
			IBelPos recPos = null;
			bool bInsChild = false;
			bool bInsNext = false;
			bool bInsParent = false;
			string sMenu = "";
			int nMenuID = 0;
			recPos = null;
			// Returns without any action when the form does not allow inserts.
			if (!this.FORM.InsertEnabled)
			{
				return;
			}

			nMenuID = 0;
			bInsChild = this.oBTree.Insert_ChildTitel_Enabled(this.DATA);
			bInsNext = this.oBTree.Insert_NextTitel_Enabled(this.DATA);
			bInsParent = this.oBTree.Insert_ParentTitel_Enabled(this.DATA);
			// If exactly one of child, next and parent insertion is allowed, its menu ID is chosen
			// directly. If none or several are allowed, nMenuID stays 0 and a menu is shown
			// instead.
			if (bInsChild && !(bInsParent || bInsNext))
			{
				nMenuID = 101;
			}
			if (bInsNext && !(bInsChild || bInsParent))
			{
				nMenuID = 102;
			}
			if (bInsParent && !(bInsChild || bInsNext))
			{
				nMenuID = 103;
			}
			if (nMenuID == 0)
			{
				// Entries that are not allowed get a "-" prefix in the menu string. When only
				// child and next are allowed, entry 103 reads "103 -Titel überge&ordnet;".
				// Choosing 100 matches no case below, so nothing is inserted.
				sMenu = this.IIF(bInsChild, "101 Titel &untergeordnet;", "101 -Titel &untergeordnet;") + this.IIF(bInsNext, "102 Titel &nachfolgend;", "102 -Titel &nachfolgend;") + this.IIF(bInsParent, "103 Titel überge&ordnet;", "103 -Titel überge&ordnet;") + "-;100 Abbrechen";
				nMenuID = this.GetMenuChoice(sMenu);
			}
			switch (nMenuID)
			{
			case 101: //Untergeordnet
				// Only the child case clears o_DrkFF and calls Update on the new record before
				// moving the cursor to it.
				recPos = this.oBTree.Insert_Titel_OnChild(this.DATA);
				if (!this.SYSTEM.IsEmpty(recPos))
				{
					this.oBTree.GenAutoPosNr(recPos);
					recPos.o_DrkFF = false;
					((IsaRecord)recPos).Update();
					// After the position number is generated, DATA is moved to the new record and
					// refreshed, and PostSetColumnAfterInsert follows.
					this.DATA.SeekTo(((IsaRecord)recPos).Recno);
					this.RefreshAndLinkPreview(this.DATA);
					PostSetColumnAfterInsert();
				}
				break;
			case 102: //Nachfolgend
				recPos = this.oBTree.Insert_Titel_OnNext(this.DATA);
				if (!this.SYSTEM.IsEmpty(recPos))
				{
					this.oBTree.GenAutoPosNr(recPos);
					this.DATA.SeekTo(((IsaRecord)recPos).Recno);
					this.RefreshAndLinkPreview(this.DATA);
					PostSetColumnAfterInsert();
				}
				break;
			case 103:
				recPos = this.oBTree.Insert_Titel_OnParent(this.DATA);
				if (!this.SYSTEM.IsEmpty(recPos))
				{
					this.oBTree.GenAutoPosNr(recPos);
					this.DATA.SeekTo(((IsaRecord)recPos).Recno);
					this.RefreshAndLinkPreview(this.DATA);
					PostSetColumnAfterInsert();
				}
				break;
			} //switch
		}

		public object Source_Toolbar_C2017()
		{
			return "";
		}

		public bool Enable_Toolbar_C2017()
		{
			return this.oBTree.IsEditable() && this.oBTree.Insert_Paket_Enabled(this.DATA);
		}

		public void OnClick_Toolbar_C2017()
		{
			IsaRecord 	/* -> IBelPos */ recPos = null;
			IsaRecord 	/* -> IStammkomplett */ recStammKomplett = null;

			// The enable check is repeated here because the click can arrive independently of
			// Enable_Toolbar_C2017.
			if (!this.FORM.InsertEnabled)
			{
				return;
			}
			if (!this.oBTree.Insert_Paket_Enabled(this.DATA))
			{
				return;
			}
			// Outside manual mode a master package must be picked first, and an empty search
			// result cancels the insert. In manual mode recStammKomplett stays null and is passed
			// on as null.
			if (!this.oBTree.mVorlauf.m_MANUELL)
			{
				recStammKomplett = this.oBTree.SearchStammPaket("", this.oBTree.GetDefPaketSource());
				if (SYSTEM.IsEmpty(recStammKomplett))
				{
					return;
				}
			}
			recPos = this.oBTree.Insert_Paket_OnDefault(this.DATA, recStammKomplett);
			if (!this.SYSTEM.IsEmpty(recPos))
			{
				this.oBTree.GenAutoPosNr(recPos);
				// The display offset is set before SeekTo and the refresh, so the refresh that
				// follows uses it.
				this.DATA.DisplayOffset4NextRefresh = this.GRID_ENSURE_MOVEDOWN;
				this.DATA.SeekTo(recPos.Recno);
				this.RefreshAndLinkPreview(this.DATA);
				PostSetColumnAfterInsert();
			}
		}

		public object Source_Toolbar_C2018()
		{
			return "";
		}

		public bool Enable_Toolbar_C2018()
		{
			return this.oBTree.IsEditable() && this.oBTree.Insert_Position_Enabled(this.DATA);
		}

		public void OnClick_Toolbar_C2018()
		{
			IsaRecord /* -> IBelPos */ recPos = null;
			IsaRecord /* -> IStammpositionen */ recStammPos = null;

			if (!this.FORM.InsertEnabled)
			{
				return;
			}
			if (!this.oBTree.Insert_Position_Enabled(this.DATA))
			{
				return;
			}
			if (!this.oBTree.mVorlauf.m_MANUELL)
			{
				// Uses the same flow as the package insert, but searches master positions from the
				// default position source.
				recStammPos = this.oBTree.SearchStammPosition("", "", this.oBTree.GetDefPositionenSource());
				if (this.SYSTEM.IsEmpty(recStammPos))
				{
					return;
				}
			}
			recPos = this.oBTree.Insert_Position_OnDefault(this.DATA, recStammPos);
			if (!this.SYSTEM.IsEmpty(recPos))
			{
				this.oBTree.GenAutoPosNr(recPos);
				this.DATA.DisplayOffset4NextRefresh = this.GRID_ENSURE_MOVEDOWN;
				this.DATA.SeekTo(recPos.Recno);
				this.RefreshAndLinkPreview(this.DATA);
				PostSetColumnAfterInsert();
			}
		}

		public object Source_Toolbar_C2020()
		{
			return "";
		}

		public bool Enable_Toolbar_C2020()
		{
			// Requires bit 1 of mViewType, so a view type of 3 enables the button and 2 does not.
			return this.oBTree.IsEditable() && this.oBTree.Insert_UPos_Enabled(this.DATA) && this.SYSTEM.bAnd( 1, this.mViewType) == 1;
		}

		public void OnClick_Toolbar_C2020()
		{
			IsaRecord 	/* -> IBelPos */ recPos = null;
			IsaRecord 	/* -> IStammpositionen */ recStammPos = null;

			// Unlike the title, package and position inserts, this one also requires the grid to
			// be visible.
			if (!this.FORM.InsertEnabled|| !this.FORM.GridVisible)
			{
				return;
			}
			if (!this.oBTree.Insert_UPos_Enabled(this.DATA))
			{
				return;
			}
			if (!this.oBTree.mVorlauf.m_MANUELL)
			{
				recStammPos = this.oBTree.SearchStammPosition("", "", this.oBTree.GetDefPositionenSource());
				if (this.SYSTEM.IsEmpty(recStammPos))
				{
					return;
				}
			}
			recPos = this.oBTree.Insert_UPos_OnDefault(this.DATA, recStammPos);
			if (!this.SYSTEM.IsEmpty(recPos))
			{
				this.oBTree.GenAutoPosNr(recPos);
				this.DATA.DisplayOffset4NextRefresh = this.GRID_ENSURE_MOVEDOWN;
				this.DATA.SeekTo(recPos.Recno);
				this.RefreshAndLinkPreview(this.DATA);
				this.PostSetColumnAfterInsert();
			}
		}

		
		public object Source_Toolbar_C2019()
		{
			return "";
		}

		public bool Enable_Toolbar_C2019()
		{
			return this.oBTree.IsEditable() && this.oBTree.Insert_Zubehoer_Enabled(this.DATA) && this.SYSTEM.bAnd(1, this.mViewType) == 1;
		}

		public void OnClick_Toolbar_C2019()
		{
			IsaRecord 	/*-> IBelPos */ recPos = null;
			IsaRecord 	/* -> IStammzubehoer */ recStammPos = null;

			if (!this.FORM.InsertEnabled|| !this.FORM.GridVisible)
			{
				return;
			}
			if (!this.oBTree.Insert_Zubehoer_Enabled(this.DATA))
			{
				return;
			}
			if (!this.oBTree.mVorlauf.m_MANUELL)
			{
				// Searches master accessories instead of positions but otherwise follows the
				// sub-position flow.
				recStammPos = this.oBTree.SearchStammZubehoer("", "", this.oBTree.GetDefZubehoerSource());
				if (this.SYSTEM.IsEmpty(recStammPos))
				{
					return;
				}
			}
			recPos = this.oBTree.Insert_Zubehoer_OnDefault(this.DATA, recStammPos);
			if (!this.SYSTEM.IsEmpty(recPos))
			{
				this.oBTree.GenAutoPosNr(recPos);
				this.DATA.DisplayOffset4NextRefresh = this.GRID_ENSURE_MOVEDOWN;
				this.DATA.SeekTo(recPos.Recno);
				this.RefreshAndLinkPreview(this.DATA);
				PostSetColumnAfterInsert();
			}
		}

		public object Source_Toolbar_C2012()
		{
			return this.oBTree.mVorlaufEx.m_CalcEk2Vk;
		}

		public void OnClick_Toolbar_C2012()
		{
			// Toggles the flag, persists it with UpdateVorlaufEx, and then calls UpdateControls so
			// that Source_Toolbar_C2012 is read again and the button state matches.
			this.oBTree.mVorlaufEx.m_CalcEk2Vk = !this.oBTree.mVorlaufEx.m_CalcEk2Vk;
			this.oBTree.UpdateVorlaufEx();
			this.Toolbar.UpdateControls();
		}

		public object Source_Toolbar_C2013()
		{
			return this.oBTree.mVorlaufEx.m_CalcAuf2Vk;
		}

		public bool Enable_Toolbar_C2013()
		{
			return this.oBTree.IsEditable();
		}

		public void OnClick_Toolbar_C2013()
		{
			this.oBTree.mVorlaufEx.m_CalcAuf2Vk = !this.oBTree.mVorlaufEx.m_CalcAuf2Vk;
			this.oBTree.UpdateVorlaufEx();
			this.Toolbar.UpdateControls();
		}

		public object Source_Toolbar_C2010()
		{
			return this.oBTree.mVorlauf.m_MANUELL;
		}

		public bool Enable_Toolbar_C2010()
		{
			return this.oBTree.IsEditable();
		}

		public void OnClick_Toolbar_C2010()
		{
			// The m_MANUELL flag toggled here decides whether the insert handlers above search
			// master data before inserting.
			this.oBTree.mVorlauf.m_MANUELL = !this.oBTree.mVorlauf.m_MANUELL;
			this.oBTree.UpdateVorlauf();
			this.Toolbar.UpdateControls();
		}

		

		public object Source_Toolbar_C2006()
		{
			return GetLinkPreview();
		}

		public bool Enable_Toolbar_C2006()
		{
			return this.oBTree.IsEditable() && this.BSH.Main.ClientType == "Win32";
		}

		public void OnClick_Toolbar_C2006()
		{
		}


		public object Source_Toolbar_C2040()
		{
			return this.oBTree.mVorlauf.m_BETREFF1;
		}

		public bool Enable_Toolbar_C2040()
		{
			// Enabled only while the header is editable and bit 4 of mViewType is clear, so a view
			// type of 5 disables it.
			return this.VorlaufEditable() && this.SYSTEM.bAnd(this.mViewType, 4) == 0;
		}

		public void OnValidate_Toolbar_C2040()
		{
			int nID = 0;
			string cValue = "";
			
			nID = 2040;
			// Reads the edited text of control 2040 into m_BETREFF1 and persists it with
			// UpdateVorlauf, so Source_Toolbar_C2040 returns the new value.
			cValue = this.Toolbar.GetControlData(nID);
			this.oBTree.mVorlauf.m_BETREFF1 = cValue;
			this.oBTree.UpdateVorlauf();
			
		}

		
		public object Source_Toolbar_C2021()
		{
			return "";
		}
	} //class fm004000_code
}
