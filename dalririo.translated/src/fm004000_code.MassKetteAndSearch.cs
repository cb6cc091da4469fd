/*
 * Supplies form callbacks for a document-position editor: user-column text for several grids,
 * combobox filling, cached record lookups, loading and saving measurement-chain text, linking
 * measurements to positions, and dispatching field searches. Most public methods take an untyped
 * object and wrap its inner record in a typed view (CBelPosDisplay, CBelMassPosRef, CBelMassRef,
 * CBelRaum, CBelPos) or cast it. They then hand it to a private twin that does the work, and a
 * null argument is passed on as null. Lookups reuse shared records (recLookupData, recLookupMass,
 * mRecLookup) that FindFirst positions on oBTree.mBelegKey plus a reference key, so a returned
 * record changes with the next lookup on the same record. Methods that change position data raise
 * WaitCount while they work and then refresh DATA and call UpdateSubform.
 */
using System.Security.Cryptography;

using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;

using saRecordLib;

using dalririo;
using dalririo.translated;

using static craftsBase.Modules.CVbsBase;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
	{
		/// <summary>
		/// Wraps the grid row's inner record in a CBelPosDisplay and lets CalcUserCol_DetailGrid
		/// produce the text for this column, which it also does for the two grids below.
		/// </summary>
		public string CalcUserCol_ZuBePos_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_ZuBePos_C2001(oCtl == null ? null : new CBelPosDisplay(((IsaRecord)oCtl).innerRecord), nColID);
        }
        string private_CalcUserCol_ZuBePos_C2001(IBelPosDisplay oCtl, int nColID)
        {
			return CalcUserCol_DetailGrid(oCtl, nColID);
		}

		public string CalcUserCol_KalkLstg1_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_KalkLstg1_C2001(oCtl == null ? null : new CBelPosDisplay(((IsaRecord)oCtl).innerRecord), nColID);
        }
        string private_CalcUserCol_KalkLstg1_C2001(IBelPosDisplay oCtl, int nColID)
        {
			return CalcUserCol_DetailGrid(oCtl, nColID);
		}

		/// <summary>
		/// Returns the cached lookup record and searches again only when it is unpositioned (Recno
		/// 0) or not of type BSA_LVROOT. The FindFirst result is ignored and the record is returned
		/// either way.
		/// </summary>
		public IBelPos LuRoot()
		{
			if (((IsaRecord)recLookupData).Recno == 0 || recLookupData.m_SatzArt != BSA_LVROOT)
			{
				((IsaRecord)recLookupData).CurrentKey = 3;
				((IsaRecord)recLookupData).FindFirst(oBTree.mBelegKey + oBTree.mRefKeyRoot, 24);
			}
			return recLookupData;
		}

		public string CalcUserCol_KalkPaket1_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_KalkPaket1_C2001(oCtl == null ? null : new CBelPosDisplay(((IsaRecord)oCtl).innerRecord), nColID);
        }
        string private_CalcUserCol_KalkPaket1_C2001(IBelPosDisplay oCtl, int nColID)
        {
			return CalcUserCol_DetailGrid(oCtl, nColID);
		}

		/// <summary>
		/// Maps a few fixed indices to integer colour values; every other index yields -1, for
		/// example ColorFromIndex(4) gives 12648447 and ColorFromIndex(2) gives -1.
		/// </summary>
		public int ColorFromIndex(int nIndex)
		{
			int nReturn = 0;
			switch (nIndex)
			{
			case 1:
				nReturn = 7917816;
				break;
			case 4:
				nReturn = 12648447;
				break;
			case 6:
				nReturn = 16761024;
				break;
			case 8:
				nReturn = 12648384;
				break;
			case 100:
				nReturn = 14869204;
				break;
			case 101:
				nReturn = 16772332;
				break;
			case 102:
				nReturn = 13423343;
				break;
			default:
				nReturn = -1;
				break;
			}
			return nReturn;
		}

		/// <summary>
		/// Skips the search when the cached record already has this reference key, so repeated
		/// calls for the same key search once. Like LuRoot, it returns the record even when the
		/// search finds nothing.
		/// </summary>
		public IBelPos LuDataByRefKey(string cRefKey)
		{
			if (recLookupData.m_RefKey != cRefKey)
			{
				((IsaRecord)recLookupData).CurrentKey = 3;
				((IsaRecord)recLookupData).FindFirst(CStr(oBTree.mBelegKey + cRefKey), 24);
			}
			return recLookupData;
		}

        /// <summary>
        /// Returns true only when the position exists, is not marked dropped, can be made visible
        /// and has a nonzero record number; in that case the grid is moved to it.
        /// </summary>
        public bool NavigateToPos(string cRefKey)
		{
			bool nReturn = false;
			int lRecNo = 0;

			lRecNo = 0;
			((IsaRecord)mRecLookup).CurrentKey = 3;
			// Uses mRecLookup rather than recLookupData, so it leaves the cache of LuRoot and
			// LuDataByRefKey untouched.
			if (!((IsaRecord)mRecLookup).FindFirst(oBTree.mBelegKey + cRefKey, 24))
			{
				FORM.StatusText = "Datensatz nicht gefunden";
				oBTree.InvalidatePreview();
				nReturn = false;
				return nReturn;
			}
			if (mRecLookup.m_Dropped)
			{
				FORM.StatusText = "Die Vorschau verweist auf gelöschte Positionen.";
				FORM.Beep();
				oBTree.InvalidatePreview();
				nReturn = false;
				return nReturn;
			}
			// MakeRecordVisible expands collapsed parents; if that fails, m_Visible stays false,
			// lRecNo stays 0 and the method returns false without a status message.
			if (!mRecLookup.m_Visible)
			{
				MakeRecordVisible(mRecLookup);
			}
			lRecNo = 0;
			if (mRecLookup.m_Visible)
			{
				lRecNo = ((IsaRecord)mRecLookup).Recno;
			}
			if (lRecNo > 0)
			{
				DATA.SeekTo(lRecNo);
				nReturn = true;
			}
			else
			{
				nReturn = false;
			}
			return nReturn;
		}

		/// <summary>
		/// Fills the seven entries only when the combo is empty, so repeated calls do not duplicate
		/// them.
		/// </summary>
		public string SelectSuSpTypCombo(object oCombo)
        {
            return private_SelectSuSpTypCombo(oCombo == null ? null : (IVbsCombobox)oCombo);
        }
        string private_SelectSuSpTypCombo(IVbsCombobox oCombo)
        {
            if (oCombo.CbGetCount == 0)
			{
				oCombo.CbAppendString("Lohn + Material");
				oCombo.CbAppendString("VK Material");
				oCombo.CbAppendString("VK Lohn");
				oCombo.CbAppendString("NE Nachweis");
				oCombo.CbAppendString("Zeitnachweis");
				oCombo.CbAppendString("EK Nachweis");
				oCombo.CbAppendString("Bedarfspositionen");
			}
			// The stored SuSpTyp value is used directly as the list index, so the appended order
			// must match the stored codes: value 0 selects "Lohn + Material".
			oCombo.CbSelectedIndex = SYSTEM.CastLong(LuDataField(Data.m_RefKey, "SuSpTyp"));
			return oCombo.CbSelectedText;
		}

		/// <summary>
		/// Searches on every call with no cache check, so each column in CalcUserCol_Aufmass below
		/// does a fresh lookup of the same measurement.
		/// </summary>
		public IBelMassRef luMass(string cMassRef)
		{
			((IsaRecord)recLookupMass).CurrentKey = 0;
			((IsaRecord)recLookupMass).FindFirst(oBTree.mBelegKey + cMassRef, 24);
			return recLookupMass;
		}

		public string CalcUserCol_Aufmass_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Aufmass_C2001(oCtl == null ? null : new CBelMassPosRef(((IsaRecord)oCtl).innerRecord), nColID);
        }
        /// <summary>
        /// Columns 2003 to 2013 come from the measurement that the row's AmRefKey points to, except
        /// 2007 (a fixed icon) and 2012, which tests the row's own REBSumme where 2013 tests the
        /// measurement's. Any other ID yields "Column " followed by the ID formatted to width 4.
        /// </summary>
        string private_CalcUserCol_Aufmass_C2001(IBelMassPosRef oCtl, int nColID)
        {
			string nReturn = "";
			switch (nColID)
			{
			case 2003:
				nReturn = LTrim(SYSTEM.FormatLong(luMass(oCtl.x_AmRefKey).m_AmNr, 4));
				break;
			case 2004:
				nReturn = luMass(oCtl.x_AmRefKey).m_Blatt;
				break;
			case 2005:
				nReturn = luMass(oCtl.x_AmRefKey).m_Spalte;
				break;
			case 2006:
				nReturn = LTrim(SYSTEM.FormatDouble(luMass(oCtl.x_AmRefKey).m_Wert, 12, 3));
				break;
			case 2007:
				nReturn = "..\\icons\\16mass01.ico";
				break;
			case 2008:
				nReturn = luMass(oCtl.x_AmRefKey).m_RaumNr;
				break;
			case 2009:
				nReturn = luMass(oCtl.x_AmRefKey).m_Bauteil;
				break;
			case 2010:
				nReturn = luMass(oCtl.x_AmRefKey).m_REBStart;
				break;
			case 2011:
				nReturn = luMass(oCtl.x_AmRefKey).m_REBSumme;
				break;
			case 2012:
				nReturn = IIF(oCtl.x_REBSumme != "", "1", "0");
				break;
			case 2013:
				nReturn = IIF(luMass(oCtl.x_AmRefKey).m_REBSumme != "", "1", "0");
				break;
			default:
				nReturn = "Column " + SYSTEM.FormatLong(nColID, 4);
				break;
			}
			return nReturn;
		}

		public string MassKetteFromPosRef(object rM)
        {
            return private_MassKetteFromPosRef(rM == null ? null : new CBelMassPosRef(((IsaRecord)rM).innerRecord));
        }
        /// <summary>
        /// An unpositioned record (Recno 0) yields an empty string. Otherwise text kind 9 is loaded
        /// by project, document type, document number and AmRefKey, the same key
        /// MassKetteFromMassRef uses, so both views read one stored chain.
        /// </summary>
        string private_MassKetteFromPosRef(IBelMassPosRef rM)
        {
			string nReturn = "";
			if (((IsaRecord)rM).Recno != 0)
			{
				nReturn = BSH.LoadBelegText(9, rM.m_PrjNr, rM.m_BelArt, rM.m_BelNr, rM.m_AmRefKey);
			}
			else
			{
				nReturn = "";
			}
			return nReturn;
		}

		public bool MassKetteToPosRef(object rM, string cText)
        {
            return private_MassKetteToPosRef(rM == null ? null : new CBelMassPosRef(((IsaRecord)rM).innerRecord), cText);
        }
        /// <summary>
        /// Saves only while oBTree reports the document editable; the &amp;&amp; stops
        /// SaveBelegText from running otherwise. After a successful save the measurement that
        /// AmRefKey points to gets ValueOfAll of the parsed text as its value, and the document is
        /// flagged modified.
        /// </summary>
        bool private_MassKetteToPosRef(IBelMassPosRef rM, string cText)
        {
			craftsMgtTextML oText = Create_TextML();
			// The text goes through a TextML object so the saved text and the computed value come
			// from the same parsed content.
			oText.Text = cText;
			if (oBTree.IsEditable() && BSH.SaveBelegText(9, rM.m_PrjNr, rM.m_BelArt, rM.m_BelNr, rM.m_AmRefKey, oText.Text))
			{
				var recMASS = luMass(rM.m_AmRefKey);
				recMASS.o_Wert = (object)(oText.ValueOfAll());
				((IsaRecord)recMASS).Update();
				bool nReturn = true;
				oBTree.modified = true;
				return nReturn;
			}
			return false;
		}

		public string CalcUserCol_Raumbuch_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Raumbuch_C2001(oCtl == null ? null : new CBelRaum(((IsaRecord)oCtl).innerRecord), nColID);
        }
        /// <summary>
        /// Rows with an empty Bauteil show a "00:"-prefixed icon and the room number. Rows with a
        /// Bauteil show a "01:"-prefixed icon and "-&gt;" followed by the Bauteil.
        /// </summary>
        string private_CalcUserCol_Raumbuch_C2001(IBelRaum oCtl, int nColID)
        {
			string nReturn = "";
			nReturn = "";
			var rRaum = oCtl;
            switch (nColID)
			{
			case 2003:
				if (rRaum.x_Bauteil == "")
				{
					nReturn = "00:" + iconPath + "16summe1.ico";
				}
				else
				{
					nReturn = "01:" + iconPath + "16menu01.ico";
				}
				break;
			case 2004:
				if (rRaum.x_Bauteil == "")
				{
					nReturn = rRaum.x_RaumNr;
				}
				else
				{
					nReturn = "->" + rRaum.x_Bauteil;
				}
				break;
			default:
				nReturn = "Column " + SYSTEM.FormatLong(nColID, 4);
				break;
			}
			return nReturn;
		}

		public string CalcUserCol_Raumbuch_C2002(object oCtl, int nColID)
        {
            return private_CalcUserCol_Raumbuch_C2002(oCtl == null ? null : new CBelMassRef(((IsaRecord)oCtl).innerRecord), nColID);
        }
        /// <summary>
        /// Column 2004 yields "1" when the measurement has a REBSumme and "0" otherwise.
        /// </summary>
        string private_CalcUserCol_Raumbuch_C2002(IBelMassRef oCtl, int nColID)
        {
			string nReturn = "";
			switch (nColID)
			{
			case 2003:
				nReturn = "..\\icons\\16mass01.ico";
				break;
			case 2004:
				nReturn = IIF(oCtl.x_REBSumme != "", "1", "0");
				break;
			default:
				nReturn = "Column " + SYSTEM.FormatLong(nColID, 4);
				break;
			}
			return nReturn;
		}

		public string CalcUserCol_Raumbuch_C2004(object oCtl, int nColID)
        {
            return private_CalcUserCol_Raumbuch_C2004(oCtl == null ? null : new CBelMassPosRef(((IsaRecord)oCtl).innerRecord), nColID);
        }
        /// <summary>
        /// Columns 2004 and 2005 read the PosNr and Ktxt1 of the position that the row's PosRefKey
        /// points to.
        /// </summary>
        string private_CalcUserCol_Raumbuch_C2004(IBelMassPosRef oCtl, int nColID)
        {
			string nReturn = "";
			switch (nColID)
			{
			case 2003:
				nReturn = "..\\icons\\16MASS02.ico";
				break;
			case 2004:
				nReturn = LuDataField(oCtl.x_PosRefKey, "PosNr");
				break;
			case 2005:
				nReturn = LuDataField(oCtl.x_PosRefKey, "Ktxt1");
				break;
			case 2006:
				nReturn = IIF(oCtl.x_REBSumme != "", "1", "0");
				break;
			default:
				nReturn = "Column " + SYSTEM.FormatLong(nColID, 4);
				break;
			}
			return nReturn;
		}

		public string MassKetteFromMassRef(object rM)
        {
            return private_MassKetteFromMassRef(rM == null ? null : new CBelMassRef(((IsaRecord)rM).innerRecord));
        }
        /// <summary>
        /// Reads the same kind-9 text as MassKetteFromPosRef, here starting from the measurement
        /// record itself.
        /// </summary>
        string private_MassKetteFromMassRef(IBelMassRef rM)
        {
			string nReturn = "";
			if (((IsaRecord)rM).Recno != 0)
			{
				nReturn = BSH.LoadBelegText(9, rM.m_PrjNr, rM.m_BelArt, rM.m_BelNr, rM.m_AmRefKey);
			}
			else
			{
				nReturn = "";
			}
			return nReturn;
		}

		public int LinkMassToPos(object recMass, object recPos)
        {
            return private_LinkMassToPos(recMass == null ? null : new CBelMassRef(((IsaRecord)recMass).innerRecord), recPos == null ? null : new CBelPos(((IsaRecord)recPos).innerRecord));
        }
        /// <summary>
        /// Returns the record number of the link, or 0 when no free sequence number is left. The
        /// steps run in order: check for an existing link, compute the next sequence number, make
        /// sure the position is saved, then insert.
        /// </summary>
        int private_LinkMassToPos(IBelMassRef recMass, IBelPos recPos)
        {
			IBelMassPosRef recMPR20 = null;
			string cLfdNr = "";
			string cTxt = "";

			recMPR20 = Create_BelMassPosRef();
			((IsaRecord)recMPR20).CurrentKey = 1;
			// Index 1 finds an existing link for this measurement and position pair. Unless the
			// user answers "Yes", the existing link's record number is returned and nothing is
			// inserted.
			if (((IsaRecord)recMPR20).FindFirst(oBTree.mBelegKey + recMass.m_AmRefKey + recPos.m_RefKey, 30))
			{
				cTxt = "Dieses Aufmass ist bereits zugewiesen." + CHR(13) + CHR(10) + "Masskette nochmals zuweisen ?";
				FORM.Beep();
				if ("Yes" != Confirm("NoNoYes", cTxt))
				{
					return ((IsaRecord)recMPR20).Recno;
				}
			}
			((IsaRecord)recMPR20).CurrentKey = 0;
			((IsaRecord)recMPR20).FindLast(oBTree.mBelegKey, 18);
			if (recMPR20.m_LfdNr == "")
			{
				cLfdNr = "000001";
			}
			else
			{
				cLfdNr = KeyStr(IncString(recMPR20.m_LfdNr), 6);
			}
			// If the computed number already exists, the user is told the table is full and 0 is
			// returned.
			if (((IsaRecord)recMPR20).FindFirst(oBTree.mBelegKey + cLfdNr, 24))
			{
				FORM.Beep();
				Confirm("", "Referenztabelle voll.");
				return 0;
			}
			// The link stores the position's reference key, so an unsaved position must first be
			// saved through BelegSpeichern; declining returns before anything is inserted.
			if (!recPos.m_Saved)
			{
				cTxt = "Dieses Position ist nicht gespeichert." + CHR(13) + CHR(10) + "Belegpositionen jetzt speichern ?";
				FORM.Beep();
				if ("Yes" != Confirm("YesNo", cTxt))
				{
					return ((IsaRecord)recMPR20).Recno;
				}
				oBTree.BelegSpeichern(FORM);
			}
			recMPR20.o_PrjNr = (object)(recPos.m_PrjNr);
			recMPR20.o_BelArt = (object)(recPos.m_BelArt);
			recMPR20.o_BelNr = (object)(recPos.m_BelNr);
			recMPR20.o_LfdNr = (object)(cLfdNr);
			recMPR20.o_AmRefKey = (object)(recMass.m_AmRefKey);
			recMPR20.o_PosRefKey = (object)(recPos.m_RefKey);
			// A new link gets the placeholder date "00.00.0000" and an empty BaRef.
			recMPR20.o_Datum = (object)("00.00.0000");
			recMPR20.o_BaRef = (object)("");
			((IsaRecord)recMPR20).Insert();
			return ((IsaRecord)recMPR20).Recno;
		}

		public bool MassKetteToMassRef(object rM, string cText)
        {
            return private_MassKetteToMassRef(rM == null ? null : new CBelMassRef(((IsaRecord)rM).innerRecord), cText);
        }
        /// <summary>
        /// Unlike MassKetteToPosRef, it neither checks oBTree.IsEditable nor sets oBTree.modified.
        /// It writes the value straight into the passed measurement record.
        /// </summary>
        bool private_MassKetteToMassRef(IBelMassRef rM, string cText)
        {
			bool nReturn = false;
			craftsMgtTextML oText = Create_TextML();
			oText.Text = cText;
			if (BSH.SaveBelegText(9, rM.m_PrjNr, rM.m_BelArt, rM.m_BelNr, rM.m_AmRefKey, oText.Text))
			{
				rM.o_Wert = (object)(oText.ValueOfAll());
				((IsaRecord)rM).Update();
				nReturn = true;
			}
			else
			{
				nReturn = false;
			}
			return nReturn;
		}

		/// <summary>
		/// Always returns false; its effect is the master-data transfer. Only position types 6, 7
		/// and 8 are handled, each with its own master search, and any other type does nothing.
		/// </summary>
		public bool OnSearchArtikelNr()
		{
			string cStammKey = "";
			IsaRecord rStamm = null;
			string cHauptNr = "";
			string cUnterNr = "";
			int nHerkunft = 0;

			rStamm = null;
			// The article number is padded to a 20-character key. Types 7 and 8 split it into
			// KeyStr(key, 2) as the main number and the rightmost 18 characters as the sub-number.
			cStammKey = KeyStr(recCurrPos.m_ArtNr, 20);
			nHerkunft = recCurrPos.m_Herkunft;
			switch (recCurrPos.m_SatzArt)
			{
			case 6:
				rStamm = oBTree.SearchStammPaket(cStammKey, nHerkunft);
				if (!SYSTEM.IsEmpty(rStamm))
				{
					WaitCount++;
					oBTree.SetPaketStammdaten(recCurrPos, rStamm, true);
					DATA.SeekTo(((IsaRecord)recCurrPos).Recno);
					UpdateSubform();
					WaitCount--;
				}
				break;
			case 7:
				cHauptNr = KeyStr(cStammKey, 2);
				cUnterNr = Right(KeyStr(cStammKey, 20), 18);
				rStamm = oBTree.SearchStammPosition(cHauptNr, cUnterNr, nHerkunft);
				if (!SYSTEM.IsEmpty(rStamm))
				{
					WaitCount++;
					oBTree.SetPositionStammdaten(recCurrPos, rStamm, true);
					DATA.SeekTo(((IsaRecord)recCurrPos).Recno);
					UpdateSubform();
					WaitCount--;
				}
				break;
			case 8:
				cHauptNr = KeyStr(cStammKey, 2);
				cUnterNr = Right(KeyStr(cStammKey, 20), 18);
				rStamm = oBTree.SearchStammZubehoer(cHauptNr, cUnterNr, nHerkunft);
				if (!SYSTEM.IsEmpty(rStamm))
				{
					WaitCount++;
					oBTree.SetZubehoerStammdaten(recCurrPos, rStamm, true);
					// Type 8 refreshes the whole data view, while types 6 and 7 seek the grid back
					// to the current position's record.
					DATA.RefreshEx(true, true);
					UpdateSubform();
					WaitCount--;
				}
				break;
			}
			return false;
		}

		public string CalcUserCol_SuSpMembers_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_SuSpMembers_C2001(oCtl == null ? null : (IsaGridRecord)oCtl, nColID);
        }
        /// <summary>
        /// The column's help text names the field read from the referenced position, and a
        /// formatted zero "0,00" is shown as "-/-".
        /// </summary>
        string private_CalcUserCol_SuSpMembers_C2001(IsaGridRecord oCtl, int nColID)
        {
			IBelSummenSpeicherRefs recRef;
			string cValue = "";

			recRef = new CBelSummenSpeicherRefs((IsaRecord)oCtl);
			cValue = "";
			cValue = LuDataField(recRef.x_PosRefKey, oCtl.GetColumnHelp(nColID));
			if (cValue == "0,00")
			{
				cValue = "-/-";
			}
			return cValue;
		}

		public string CalcUserCol_SuSpTypen_C2002(object oCtl, int nColID)
        {
			return private_CalcUserCol_SuSpTypen_C2002(oCtl == null ? null : (IsaGridRecord)oCtl, nColID);
        }
        /// <summary>
        /// Same logic as CalcUserCol_SuSpMembers_C2001 for the type grid.
        /// </summary>
        string private_CalcUserCol_SuSpTypen_C2002(IsaGridRecord oCtl, int nColID)
        {
			string cValue = "";
			cValue = "";
			IBelSummenSpeicherRefs rRef = new CBelSummenSpeicherRefs((IsaRecord)oCtl);
			cValue = LuDataField(rRef.x_PosRefKey, oCtl.GetColumnHelp(nColID));
			if (cValue == "0,00")
			{
				cValue = "-/-";
			}
			return cValue;
		}

        public bool OnSearchLangtext()
		{
			return OnSearchLangtextEx(false);
		}

		/// <summary>
		/// Always returns false, since nReturn is never set. A chosen total store number is written
		/// into ArtNr through OnFieldValidate, so the usual field validation runs.
		/// </summary>
		public bool OnSearchSummenspeicher()
		{
			bool nReturn = false;
			IBelSummenSpeicher rStamm = Select_Summenspeicher(oBTree.mVorlauf, Data.m_ArtNr);
			if (!SYSTEM.IsEmpty(rStamm))
			{
				IBelPos recPos = LuData(Data.m_RefKey);
				oBTree.OnFieldValidate(recPos, "ArtNr", rStamm.m_SuSpNr);
				DATA.RefreshEx(true, true);
				UpdateSubform();
			}
			return nReturn;
		}

		public bool MakeRecordVisible(object mRec)
        {
            return private_MakeRecordVisible(mRec == null ? null : new CBelPos(((IsaRecord)mRec).innerRecord));
        }
        /// <summary>
        /// Climbs the parent chain recursively: each hidden ancestor is made visible and expanded
        /// first, then this record is refreshed so m_Visible is reread. A top-level record (m_Ebene
        /// 0) or a missing parent ends the recursion. For example, a hidden level-2 row first makes
        /// its level-1 parent visible under the root, expands it, then expands itself.
        /// </summary>
        bool private_MakeRecordVisible(IBelPos mRec)
        {
			if (!mRec.m_Visible && mRec.m_Ebene > 0)
			{
				WaitCount++;
				var rParent = oBTree.GetParent(mRec);
				if (!SYSTEM.IsEmpty(rParent) && private_MakeRecordVisible(rParent))
				{
					if (!rParent.m_Expanded)
					{
						oBTree.AufKlappen(rParent);
					}
					((IsaRecord)mRec).Refresh();
				}
				WaitCount--;
			}
			return mRec.m_Visible;
		}

		public bool ChangeDocument(object oNewBel, bool fAllways)
        {
            return private_ChangeDocument(oNewBel == null ? null : (TmpBelMain)oNewBel, fAllways);
        }
        /// <summary>
        /// Document types 70 to 79 open in a separate editor captioned with the type text and
        /// number, unless fAllways forces the switch. Otherwise the new document is stored in
        /// oBelegToChange and the switch happens later in the posted OnChangeBeleg event. Both
        /// paths return true.
        /// </summary>
        bool private_ChangeDocument(TmpBelMain oNewBel, bool fAllways)
        {
            string cMsg = "";
			int nArt = 0;
			nArt = SYSTEM.CastLong(oNewBel.mVorlauf.m_BELEGART);
			if (!fAllways && nArt >=70 && nArt <= 79)
			{
				bool nReturn = true;
				cMsg = CStr("Auswahl aus " + oNewBel.mVorlauf.m_BELARTTEXT + " " + LTrim(oNewBel.mVorlauf.m_BELEGNR));
                this.BSH.Main.EditBelegObject(oNewBel, cMsg);
				return nReturn;
			}
			oBelegToChange = oNewBel;
			bool nReturn2 = true;
			FORM.PostEvent("OnChangeBeleg");
			return nReturn2;
		}

		public TmpBelMain_classes.IAufmassInput currMass()
		{
            return oBTree.mMassInput;
        }

        public bool Grid_OnDropData(bool bAction, object oObj)
        {
            return private_Grid_OnDropData(bAction, oObj == null ? null : ((IsaRecord)oObj));
        }
        bool private_Grid_OnDropData(bool bAction, IsaRecord oObj)
        {
			bool nReturn = false;
			Confirm("", "TODO Grid_OnDropData");
			return nReturn;
		}

        public int SearchForFieldContent(object recData, string cFieldName)
        {
            return private_SearchForFieldContent(recData == null ? null : new CBelPos(((IsaRecord)recData).innerRecord), cFieldName);
        }
        /// <summary>
        /// Return codes: 1 means a value was changed, 2 means the article search ran, and 0 means
        /// the field applied but nothing was chosen or a PosNr search event was posted. -1 means no
        /// handler applied or nothing was changed.
        /// </summary>
        int private_SearchForFieldContent(IBelPos recData, string cFieldName)
        {
			int nReturn = 0;
			int n = 0;
			string cNr = "";

			nReturn = -1;
			FORM.StatusText = CStr("Feldauskunft für " + cFieldName);
			// A chosen unit clears the Saved flag, so LinkMassToPos will later ask to save the
			// position. A type outside 6 to 8 returns -1.
			if (cFieldName == "Me" || cFieldName == "DispEinheit")
			{
				if (recData.m_SatzArt >= 6 && recData.m_SatzArt <= 8)
				{
					nReturn = 0;
					n = BSH.Main.GetMeChoice(this);
					if (n >= 0)
					{
						recData.o_Me = (object)(BSH.Main.GetMeText(n));
						recData.o_Saved = false;
						((IsaRecord)recData).Update();
						nReturn = 1;
					}
				}
				return nReturn;
			}
			if (cFieldName == "ArtNr" || cFieldName == "DispArtnr")
			{
				if (recData.m_SatzArt >= 6 && recData.m_SatzArt <= 8)
				{
					OnSearchArtikelNr();
					nReturn = 2;
					return nReturn;
				}
			}
			// ArtNr on types 6 to 8 has already returned above, so this branch only reaches text
			// rows, where the number field selects a long text.
			if (cFieldName == "ArtNr" || cFieldName == "DispArtnr" || cFieldName == "TxtNr")
			{
				if (recData.m_SatzArt == BSA_TEXT)
				{
					OnSearchLangtext();
					nReturn = 1;
					return nReturn;
				}
			}
			// If the modal editor returns false, the checks continue and the result stays -1.
			if (cFieldName == "Ktxt1" && ModalTextEdit(recData))
			{
				nReturn = 1;
				return nReturn;
			}
			if (cFieldName == "PosNr")
			{
				nReturn = 0;
				FORM.PostEvent("OnSearchPosNr");
				return nReturn;
			}
			if (cFieldName == "Herkunft" || cFieldName == "DispHerkunft")
			{
				if (recData.m_SatzArt >= 6 && recData.m_SatzArt <= 8 && oBTree.OnHerkunftChoice(recData))
				{
					nReturn = 1;
				}
				return nReturn;
			}
			if (cFieldName == "KGruppe")
			{
				if (recData.m_SatzArt == BSA_LSTG && oBTree.SearchKGruppe(recData))
				{
					nReturn = 1;
				}
				return nReturn;
			}
			if (cFieldName == "ToDo" || cFieldName == "ToDoIcon")
			{
				if (oBTree.SelectToDoChoice(recData))
				{
					nReturn = 1;
				}
				return nReturn;
			}
			if (cFieldName == "Dim:BESCH-KZ::V")
			{
				cNr = oBTree.SearchDimValue(recData, "BESCH-KZ");
				if (cNr != "")
				{
					oBTree.OnFieldValidate(recData, cFieldName, cNr);
					nReturn = 1;
				}
				return nReturn;
			}
			if (cFieldName == "Dim:KREDITOR::V")
			{
				cNr = oBTree.SearchDimValue(recData, "KREDITOR");
				if (cNr != "")
				{
					oBTree.OnFieldValidate(recData, cFieldName, cNr);
					nReturn = 1;
				}
				return nReturn;
			}
			return nReturn;
		}

        public bool RefreshAndLinkPreview(object rData)
        {
            return private_RefreshAndLinkPreview(rData == null ? null : ((IsaRecord)rData));
        }
        bool private_RefreshAndLinkPreview(IsaRecord rData)
        {
			bool nReturn = false;
			return nReturn;
		}

		public string SelectKzDrk1Combo(object oCombo)
        {
            return private_SelectKzDrk1Combo(oCombo == null ? null : (IVbsCombobox)oCombo);
        }
        /// <summary>
        /// The stored KzDrk1 value is the list index, so the ten entries must stay in code order 0
        /// to 9.
        /// </summary>
        string private_SelectKzDrk1Combo(IVbsCombobox oCombo)
        {
			if (oCombo.CbGetCount == 0)
			{
				oCombo.CbAppendString("0- K1 + K2");
				oCombo.CbAppendString("1- Lang- oder Kurztext");
				oCombo.CbAppendString("2- K1 + Dimension");
				oCombo.CbAppendString("3- Lang + Dimension");
				oCombo.CbAppendString("4- K1 + K3 + Lang");
				oCombo.CbAppendString("5- K1 + K3 + Dimension");
				oCombo.CbAppendString("6- K1..K3 + Lang + Dimension");
				oCombo.CbAppendString("7- K1..K3");
				oCombo.CbAppendString("8- K1 + K2 + Lang + K3");
				oCombo.CbAppendString("9- Lang + K3");
			}
			oCombo.CbSelectedIndex = Data.m_KzDrk1;
			return oCombo.CbSelectedText;
		}

		/// <summary>
		/// Text kinds up to 3 are saved directly as document text after clearing the position text
		/// cache, and the document is flagged modified. Kind 4 sets the position text, and any
		/// other kind returns false.
		/// </summary>
		public bool DebugTextBoxValidate(string cText)
		{
			if (mDebugTextArt <= 3)
			{
				oBTree.ClearPosTextCache();
				bool nReturn = BSH.SaveBelegText(mDebugTextArt, recCurrPos.m_PrjNr, recCurrPos.m_BelArt, recCurrPos.m_BelNr, recCurrPos.m_RefKey, cText);
				oBTree.modified = true;
				return nReturn;
			}
			if (mDebugTextArt == 4)
			{
				oBTree.SetPosText(recCurrPos, cText);
                DATA.Refresh();
				UpdateSubform();
				return true;
			}
			return false;
		}

		/// <summary>
		/// fPosText chooses between filling the position text and the long text from the chosen
		/// master entry. Text and root rows search table 75 with the full key and store its number.
		/// Other rows split the key into two plus 18 characters and store the language code, padded
		/// to 2, followed by the number.
		/// </summary>
		public bool OnSearchLangtextEx(bool fPosText)
		{
			string cStammKey = "";
			ILangtexte rStamm = null;

			cStammKey = KeyStr(recCurrPos.m_TxtNr, 20);
			if (Data.m_SatzArt == BSA_TEXT || Data.m_SatzArt == BSA_LVROOT)
			{
				rStamm = oBTree.SearchStammLangtext75("", cStammKey);
				if (!SYSTEM.IsEmpty(rStamm))
				{
					WaitCount++;
					recCurrPos.o_TxtNr = (object)(rStamm.m_Nr);
					if (fPosText)
					{
						oBTree.SetPosTextFromStamm(recCurrPos, rStamm);
					}
					else
					{
						oBTree.SetLangTextFromStamm(recCurrPos, rStamm);
					}
					DATA.Refresh();
					WaitCount--;
					UpdateSubform();
					return true;
				}
			}
			else
			{
				rStamm = oBTree.SearchStammLangtext42(Left(cStammKey, 2), Right(cStammKey, 18));
				if (!SYSTEM.IsEmpty(rStamm))
				{
					WaitCount++;
					recCurrPos.o_TxtNr = (object)(KeyStr(rStamm.m_Lkz, 2) + rStamm.m_Nr);
					if (fPosText)
					{
						oBTree.SetPosTextFromStamm(recCurrPos, rStamm);
					}
					else
					{
						oBTree.SetLangTextFromStamm(recCurrPos, rStamm);
					}
					DATA.Refresh();
					WaitCount--;
					UpdateSubform();
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Page layout is recalculated only when a subform exists; mLastPosType remembers which
		/// position type the pages were built for.
		/// </summary>
		public int ChangeDlgPageView(int n)
		{
			mDlgPageView = n;
			if (FORM.SubFormPresent)
			{
				mLastPosType = Data.m_SatzArt;
				FORM.DlgPages = CalcBelPosPages();
			}
			return mDlgPageView;
		}

		/// <summary>
		/// Any previous price table is closed first, and its reference is cleared before
		/// CloseTable. An empty name only closes it and returns false; otherwise the new table is
		/// opened and the grid layout switches to "GaebPreise".
		/// </summary>
		public bool SelectGaebPriceTable(string cTableName)
		{
			bool nReturn = false;
			string cOldTable = "";

			if (!SYSTEM.IsEmpty(rGaebPrice))
			{
				cOldTable = ((IsaRecord)rGaebPrice).TableName;
				rGaebPrice = null;
				BSH.CloseTable(cOldTable);
			}
			if (cTableName != "")
			{
				rGaebPrice = new CtmpGAEBImport(BSH.CreateRecord(cTableName));
				DATA.LayoutName = "GaebPreise";
				nReturn = true;
			}
			else
			{
				nReturn = false;
			}
			return nReturn;
		}
    }
}
