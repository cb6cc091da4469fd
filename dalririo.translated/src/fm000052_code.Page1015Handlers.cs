/*
 * Event handlers for several subform pages of a form module. They bind fields of Data to numbered
 * controls and react to user input. Each Source_ handler supplies a control's shown value from
 * Data. The matching OnValidate_ handler reads the control's text back with GetControlData under
 * the same control number, stores it in Data and calls DATA.Update. The toolbar handler searches
 * records on two keys and moves DATA to a hit. Page1017 works on a temporary object/installation
 * table built for Data.m_DESTDEBNR; inserts and deletes rebuild it with DeleteWartungsTable
 * followed by FillWartungsTable, and edits there are copied into the matching object, installation
 * and report records.
 */
using System;

using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using saPdfLib;


namespace dalririo.translated
{
	public partial class fm000052_code: craftsBase.Modules.CVbsFormModule, Ifm000052_code
	{
		/// <summary>
		/// Focus on this control sets mSearchField and turns on form search; the kill-focus handler
		/// below turns it off again, so search only applies while this field has focus.
		/// </summary>
		public void OnSetFocus_Page1015_C2001()
		{
			mSearchField = "Anrede";
			FORM.SearchEnabled = true;
		}

		public void OnKillFocus_Page1015_C2001()
		{
			FORM.SearchEnabled = false;
		}

		public void OnValidate_Page1015_C2001()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2001;
			// The number passed to GetControlData must be this handler's own control number,
			// otherwise another field's text would be written into m_Anrede.
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			Data.m_Anrede = Convert.ToString(sText);
			DATA.Update();
		}

		public object Source_Page1015_C2002()
		{
			return CVbsBase.RTrim(Data.m_VorName);
		}

		public void OnValidate_Page1015_C2002()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2002;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			Data.m_VorName = Convert.ToString(sText);
			DATA.Update();
		}

		public object Source_Page1015_C2003()
		{
			return CVbsBase.RTrim(Data.m_Name1);
		}

		public void OnValidate_Page1015_C2003()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2003;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			Data.m_Name1 = Convert.ToString(sText);
			// The search term is filled from the name only while it is still empty, so a term
			// entered earlier through control 2015 is kept; for example, typing "Meier" with an
			// empty m_SUCHEN stores the upper-cased name.
			if (Convert.ToString(Data.m_SUCHEN) == "")
			{
				
				Data.m_SUCHEN = CVbsBase.UCase(sText);
			}
			DATA.Update();
		}

		public object Source_Page1015_C2004()
		{
			return CVbsBase.RTrim(Data.m_Strasse);
		}

		public void OnValidate_Page1015_C2004()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2004;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			Data.m_Strasse = Convert.ToString(sText);
			DATA.Update();
		}

		public object Source_Page1015_C2005()
		{
			// Only the KeyStr part of width 8 is shown, which is the same width used for the first
			// part of the stored value written in OnValidate_Page1015_C2005.
			return CVbsBase.RTrim(CVbsBase.KeyStr(Data.m_Plz, (8)));
		}

		public void OnSetFocus_Page1015_C2005()
		{
			// Same focus pattern as control 2001, but the search runs on the postal code field.
			mSearchField = "Plz";
			FORM.SearchEnabled = true;
		}

		public void OnKillFocus_Page1015_C2005()
		{
			FORM.SearchEnabled = false;
		}

		public void OnValidate_Page1015_C2005()
		{
			int nCol = 0;
			string sText = "";
			IPostleitzahlen iRecSub = null;
			nCol = 2005;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			// While mSearching is set, the entered text is dropped and Data is not changed.
			if (mSearching == true)
			{
				return;
			}
			sText = (CVbsBase.KeyStr(CVbsBase.LTrim(sText), (8)));
			// Input that is blank after trimming clears the postal code and returns without a
			// lookup; m_Ort keeps its old value.
			if ((CVbsBase.Len(CVbsBase.RTrim(sText)) == (0)))
			{
				Data.m_Plz = "";
				DATA.Update();
				return;
			}
			// If Validate_PLZ returns an empty result, nothing is stored, so Data keeps its
			// previous postal code and town.
			iRecSub = ((craftsMgt.Database.IPostleitzahlen)(this.BSH.Main.Validate_PLZ(this, sText)));
			if ((SYSTEM.IsEmpty(iRecSub) == false))
			{
				// The stored code is the width-8 key of the looked-up code followed by PlzSub. The
				// town is taken from the same record, and control 2006 is refreshed because it
				// would otherwise still show the old town.
				Data.m_Plz = CVbsBase.KeyStr(iRecSub.m_Plz,8) + iRecSub.m_PlzSub;
				Data.m_Ort = iRecSub.m_Ort;
				DATA.Update();
				((ICraftsSubForm)(FORM.SubForm)).UpdateItem(2006);
			}
		}

		public object Source_Page1015_C2006()
		{
			return CVbsBase.RTrim(Data.m_Ort);
		}

		public void OnValidate_Page1015_C2006()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2006;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			Data.m_Ort = Convert.ToString(sText);
			DATA.Update();
		}

		public object Source_Page1015_C2008()
		{
			return CVbsBase.RTrim(Data.m_Dokument);
		}

		public void OnValidate_Page1015_C2008()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2008;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			Data.m_Dokument = Convert.ToString(sText);
			DATA.Update();
		}

		public object Source_Page1015_C2009()
		{
			return CVbsBase.RTrim(Data.m_EMail);
		}

		public void OnValidate_Page1015_C2009()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2009;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			Data.m_EMail = Convert.ToString(sText);
			// Refreshing control 2010 makes its enabled state follow the new address, because
			// Enable_Page1015_C2010 checks m_EMail.
			DATA.Update();
			((ICraftsSubForm)(FORM.SubForm)).UpdateItem(2010);
		}

		public object Source_Page1015_C2010()
		{
			return "";
		}

		public bool Enable_Page1015_C2010()
		{
			// The mail button is enabled only when an address is stored; the click handler below
			// passes that address to BSH.MailTo.
			return Data.m_EMail != "";
		}

		public void OnClick_Page1015_C2010()
		{
			this.BSH.MailTo(this, Data.m_EMail);
		}

		public object Source_Page1015_C2011()
		{
			return CVbsBase.RTrim(Data.m_Telefon1);
		}

		public void OnValidate_Page1015_C2011()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2011;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			Data.m_Telefon1 = Convert.ToString(sText);
			DATA.Update();
		}

		public object Source_Page1015_C2012()
		{
			return CVbsBase.RTrim(Data.m_Telefon2);
		}

		public void OnValidate_Page1015_C2012()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2012;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			Data.m_Telefon2 = Convert.ToString(sText);
			DATA.Update();
		}

		public object Source_Page1015_C2013()
		{
			return CVbsBase.RTrim(Data.m_FaxNummer);
		}

		public void OnValidate_Page1015_C2013()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2013;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			Data.m_FaxNummer = Convert.ToString(sText);
			DATA.Update();
		}

		public object Source_Page1015_C2015()
		{
			return CVbsBase.RTrim(Data.m_SUCHEN);
		}

		public void OnValidate_Page1015_C2015()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2015;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			// The search term is always stored upper-cased, whatever case was typed.
			Data.m_SUCHEN = Convert.ToString(CVbsBase.UCase(sText));
			DATA.Update();
		}

		public object Source_Page1015_C2014()
		{
			return CVbsBase.RTrim(Data.m_KostSt);
		}

		public void OnValidate_Page1015_C2014()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2014;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			// Like the search term, this value is stored upper-cased.
			Data.m_KostSt = Convert.ToString(CVbsBase.UCase(sText));
			DATA.Update();
		}

		public object Source_Page1015_C2016()
		{
			// The number is shown through FormatLong with width 1 and left-trimmed; the text typed
			// in is parsed back with SYSTEM.CastLong.
			return CVbsBase.LTrim(SYSTEM.FormatLong(Data.m_AbrGruppe,(1)));
		}

		public void OnValidate_Page1015_C2016()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2016;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			Data.m_AbrGruppe = SYSTEM.CastLong(sText);
			DATA.Update();
		}

		public object Source_Page1015_C2017()
		{
			// Shown with width 8 and 2 decimals, then left-trimmed; input is parsed with
			// SYSTEM.CastDouble.
			return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_EkLohn,(8),(2)));
		}

		public void OnValidate_Page1015_C2017()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2017;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			Data.m_EkLohn = SYSTEM.CastDouble((sText));
			DATA.Update();
		}

		public object Source_Page1015_C2018()
		{
			return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_BruttoLohn,(8),(2)));
		}

		public void OnValidate_Page1015_C2018()
		{
			int nCol = 0;
			string sText = "";
			nCol = 2018;
			sText = ((ICraftsSubForm)(FORM.SubForm)).GetControlData(nCol);
			Data.m_BruttoLohn = SYSTEM.CastDouble((sText));
			DATA.Update();
		}

		public void OnSelect_ToolbarAnnr()
		{
			// Unlike the Page subforms, which are placed with (0,0), the toolbar subform gets
			// explicit numbers.
			FORM.SetSubForm("ToolbarAnnr",(382),(104));
			UpdateSubform();
		}

		public object Source_ToolbarAnnr_C2003()
		{
			return mToSearch;
		}

		public bool Enable_ToolbarAnnr_C2003()
		{
			// The search box is disabled while bCardMode is set.
			return bCardMode == false;
		}

		public void OnValidate_ToolbarAnnr_C2003()
		{
		}

		public void OnChange_ToolbarAnnr_C2003()
		{
			int nLen = 0;
			// Takes up to 50 characters, trimmed and upper-cased; empty text returns at once
			// without a search and without a beep.
			mToSearch = Convert.ToString(CVbsBase.UCase(CVbsBase.RTrim(Toolbar.GetControlText(2003, (50)))));
			nLen = CVbsBase.LEN(mToSearch);
			if (nLen == (0))
			{
				return;
			}
			// Key 7 is tried first and key 6 second. The compare length 2 + nLen covers a
			// two-character mDestType prefix plus the search text; for "MEI", nLen is 3 and 5
			// characters are compared. On a hit, DATA switches to the same key, marks a column and
			// seeks to the found record. If neither key matches, the form beeps.
			mRecSearch.CurrentKey = 7;
			if (mRecSearch.FindFirst(mDestType + mToSearch,(2 + nLen)) == true)
			{
				DATA.CurrentKey = 7;
				DATA.MarkColumn(1006,true);
				DATA.SeekTo(mRecSearch.Recno);
				return;
			}
			mRecSearch.CurrentKey = 6;
			if (mRecSearch.FindFirst(mDestType + mToSearch,(2 + nLen)) == true)
			{
				DATA.CurrentKey = 6;
				DATA.MarkColumn(1064,true);
				DATA.SeekTo(mRecSearch.Recno);
				return;
			}
			FORM.Beep();
		}

		public void OnSelect_Page1016()
		{
			FORM.SetSubForm("Page1016",(0),(0));
			UpdateSubform();
		}

		public object Source_Page1016_C2001() {
			return CVbsBase.KeyStr(Data.m_LkzImport,2);
		}

		public void OnClick_Page1016_C2001()
		{
			// The grid row is wrapped before the modal check. In modal state the click does
			// nothing, and Recno 0 means no row is selected.
			IBestellungen iRecTmp = ((craftsMgt.Database.IBestellungen)(new craftsMgt.Database.CBestellungen((IsaRecord)(GetSubFormGrid((2001))))));
			if (bModal == true) {
				return;
			}
			if ((iRecTmp.Recno != 0)) {
				this.BSH.Main.EditBestellung(iRecTmp.m_NRHW);
			}
		}

		public void OnSetFocus_Page1016_C2001() {}

		public void OnKillFocus_Page1016_C2001() {}

		public void OnValidate_Page1016_C2001() {}

		public bool OnInsert_Page1016_C2001() {
			bool bReturn = false;
			IBestellungen iRecTmp = ((craftsMgt.Database.IBestellungen)(new craftsMgt.Database.CBestellungen((IsaRecord)(GetSubFormGrid((2001))))));
			if (bModal == true) {
				bReturn = false;
				return bReturn;
			}
			// The new order is based on m_LkzImport and the current grid row. On success the
			// handler returns true and posts OnClick_Page1016_C2001, so the click handler runs
			// later with the grid row of that moment.
			IBestellungen iRecSub = ((craftsMgt.Database.IBestellungen)(this.BSH.Main.BestellungErrichtenEx(this, "", Data.m_LkzImport, iRecTmp)));
			if (SYSTEM.IsEmpty(iRecSub)) {
				bReturn = false;
			} else {
				bReturn = true;
				FORM.PostEvent("OnClick_Page1016_C2001");
			}
			return bReturn;
		}

		public bool OnDelete_Page1016_C2001() {
			// Deletion is left to AskDelete with no prompt text of its own.
			return AskDelete("");
		}

		public void OnSelect_Page1017()
		{
			FORM.SetSubForm("Page1017",(0),(0));
			UpdateSubform();
		}

		public object Source_Page1017_C2001()
		{
			// The Wartungs table is filled for the current customer number and its result serves
			// as the grid's source.
			return FillWartungsTable(Data.m_DESTDEBNR);
		}

		public void OnClick_Page1017_C2001()
		{
			ItmpObAn iRec = null;
			string sNr = "";
			iRec = ((craftsMgt.Database.ItmpObAn)(new craftsMgt.Database.CtmpObAn((IsaRecord)(GetSubFormGrid((2001))))));
			// Only a selected row is handled. A row without an object number is first offered for
			// adoption. The number comes from NaechsteObjektnummer for the row's customer, and an
			// empty number aborts. The number, with installation number "001", is then written to
			// the temp row, to the object and installation records found on key 0 by their 8-digit
			// formatted idents, and to every report of the installation.
			if ((iRec.Recno > 0))
			{
				if (Convert.ToString(iRec.m_ObjNr) == "")
				{
					if (Convert.ToString("Yes") != Convert.ToString(Confirm("YesNo", "Als Wartungsobjekt übernehmen?")))
					{
						
						return;
					}
					sNr = NaechsteObjektnummer(Convert.ToString(iRec.m_KdNr));
					if (sNr == "")
					{
						
						return;
					}
					iRec.o_ObjNr = (sNr);
					iRec.o_AnlNr = ("001");
					iRec.Update();
					IWartungsObjekte iRecSub = null;
					iRecSub = ((craftsMgt.Database.IWartungsObjekte)(Create_WartungsObjekte()));
					iRecSub.CurrentKey = 0;
					if (iRecSub.FindFirst(SYSTEM.FormatLong(iRec.m_ObjIdent,(8)),(8)) == true)
					{
						iRecSub.o_Nr = (sNr);
						iRecSub.Update();
					}
					IWartungsAnlagen iRecSub2 = null;
					iRecSub2 = ((craftsMgt.Database.IWartungsAnlagen)(Create_WartungsAnlagen()));
					iRecSub2.CurrentKey = 0;
					if (iRecSub2.FindFirst(SYSTEM.FormatLong(iRec.m_AnlIdent,(8)),(8)) == true)
					{
						iRecSub2.o_Nr = ("001");
						iRecSub2.Update();
					}
					IWartungsMeldungen iRecSub3 = null;
					iRecSub3 = ((craftsMgt.Database.IWartungsMeldungen)(Create_WartungsMeldungen()));
					iRecSub3.CurrentKey = 0;
					if (iRecSub3.FindFirst(SYSTEM.FormatLong(iRec.m_AnlIdent,(8)),(8)) == true)
					{
						// Starting at the first report found, the loop walks forward and stops at
						// Recno 0 or at the first report of another installation, so all of this
						// installation's reports get the new numbers.
						while (((iRecSub3.Recno > 0 && ((bool)(iRecSub3.m_AnlagenId == iRec.m_AnlIdent)))))
						{
							iRecSub3.o_ObjektNr = (sNr);
							iRecSub3.o_AnlagenNr = ("001");
							iRecSub3.Update();
							iRecSub3.GoNext();
						}
					}
				}
				// The object editor opens for the row's object and installation whether or not
				// numbers were just assigned; a declined prompt or an empty number returns before
				// this point.
				WartStamm xPrg = new WartStamm(this);
				xPrg.ObjektBearbeitenEx(iRec.m_ObjIdent, iRec.m_AnlIdent);
			}
		}

		public void OnValidate_Page1017_C2001()
		{
			IsaGridRecord iGrd = GetSubFormGrid(2001);
			ItmpObAn iRec = new craftsMgt.Database.CtmpObAn((IsaRecord)iGrd);
			// The edited grid column decides the target. Columns 1003 and 1004 write the object
			// descriptions, and 1007 and 1008 write the installation descriptions, each into the
			// temp row and then into the master record found by ident. Other columns are ignored,
			// and later cases reuse variables declared in earlier ones because a switch shares one
			// scope.
			switch (iGrd.InputCol)
			  {
				 case 1003:
					iRec.o_ObjBez1 = (iGrd.InputText);
					iRec.Update();
					IWartungsObjekte iRecSub = null;
					iRecSub = ((craftsMgt.Database.IWartungsObjekte)(Create_WartungsObjekte()));
					iRecSub.CurrentKey = 0;
					if (iRecSub.FindFirst(SYSTEM.FormatLong(iRec.m_ObjIdent,(8)),(8)) == true)
					{
						iRecSub.o_Bez1 = (iGrd.InputText);
						iRecSub.Update();
					}
					break;
				 case 1004:
					iRec.o_ObjBez2 = (iGrd.InputText);
					iRec.Update();
					iRecSub = ((craftsMgt.Database.IWartungsObjekte)(Create_WartungsObjekte()));
					iRecSub.CurrentKey = 0;
					if (iRecSub.FindFirst(SYSTEM.FormatLong(iRec.m_ObjIdent,(8)),(8)) == true)
					{
						iRecSub.o_Bez2 = (iGrd.InputText);
						iRecSub.Update();
					}
					break;
				 case 1007:
					iRec.o_AnlBez1 = (iGrd.InputText);
					iRec.Update();
					IWartungsAnlagen iRecSub2 = null;
					iRecSub2 = ((craftsMgt.Database.IWartungsAnlagen)(Create_WartungsAnlagen()));
					iRecSub2.CurrentKey = 0;
					if (iRecSub2.FindFirst(SYSTEM.FormatLong(iRec.m_AnlIdent,(8)),(8)) == true)
					{
						iRecSub2.o_Bez1 = (iGrd.InputText);
						iRecSub2.Update();
					}
					break;
				 case 1008:
					iRec.o_AnlBez2 = (iGrd.InputText);
					iRec.Update();
					iRecSub2 = ((craftsMgt.Database.IWartungsAnlagen)(Create_WartungsAnlagen()));
					iRecSub2.CurrentKey = 0;
					if (iRecSub2.FindFirst(SYSTEM.FormatLong(iRec.m_AnlIdent,(8)),(8)) == true)
					{
						iRecSub2.o_Bez2 = (iGrd.InputText);
						iRecSub2.Update();
					}
					break;
			  }
		}

		public void OnChange_Page1017_C2001()
		{
			// Any change in the object grid refreshes grid 2003, whose source depends on the
			// selected row's AnlIdent.
			FORM.SubForm.UpdateItem(2003);
		}

		public bool OnInsert_Page1017_C2001()
		{
			int nObj = 0;
			int nAnl = 0;
			ItmpObAn iRec2 = null;
			ItmpObAn iRec = new craftsMgt.Database.CtmpObAn((IsaRecord)(GetSubFormGrid((2001))));
			IWartungsObjekte iRecWO = ((craftsMgt.Database.IWartungsObjekte)(Create_WartungsObjekte()));
			string sMenu = "";
			int nChoice = 0;
			// Choice 102 (new installation in the current object) is only offered when the
			// selected row already has an object number. Cancel (100) or any result up to 100
			// skips all work.
			sMenu = "101 neue Anlage (neues Objekt);-;100 Abbrechen";
			if ((iRec.Recno > 0))
			{
				if (Convert.ToString(iRec.m_ObjNr) != "")
				{
					
					sMenu = "102 neue Anlage (aktuelles Objekt);101 neue Anlage (neues Objekt);-;100 Abbrechen";
				}
			}
			nChoice = GetMenuChoice(sMenu);
			if ((nChoice > (100)))
			{
				if (nChoice == (101))
				{
					// Choice 101 creates a new object for the customer and then an installation in
					// it; either call returning 0 aborts with no table rebuild.
					nObj = ErrichteObjekt(Data.m_DESTDEBNR);
					if (nObj == (0))
					{
						
						return false;
					}
					nAnl = ErrichteAnlage(nObj);
					if (nAnl == (0))
					{
						
						return false;
					}
				}
				if (nChoice == (102))
				{
					// Choice 102 adds an installation only if the row's object is found. Otherwise
					// nObj and nAnl stay 0, and only the table rebuild and control update happen.
					if (iRec.Recno > 0)
					{
						if (((bool)(iRecWO.FindFirst(SYSTEM.FormatLong(iRec.m_ObjIdent,(8)),(8)))))
						{
							nAnl = ErrichteAnlage(iRec.m_ObjIdent);
							nObj = iRec.m_ObjIdent;
						}
					}
				}
				DeleteWartungsTable(Data.m_DESTDEBNR);
				FillWartungsTable(Data.m_DESTDEBNR);
				if ((nObj > (0) && nAnl > (0)))
				{
					iRec2 = ((craftsMgt.Database.ItmpObAn)(iRec.CreateNewInstance()));
					iRec2.CurrentKey = 0;
					// The 31-character key is the customer number at width 15, the object ident at
					// 8 and the installation ident at 8. A hit moves the grid to the new row;
					// otherwise the controls are just redrawn.
					if (iRec2.FindFirst(CVbsBase.KeyStr(Data.m_DESTDEBNR,(15)) + SYSTEM.FormatLong(nObj,(8)) + SYSTEM.FormatLong(nAnl,(8)),31) == true)
					{
						iRec.SeekTo(iRec2.Recno);
					}
					else
					{
						
						FORM.SubForm.UpdateControls();
					}
				}
				else
				{
					
					FORM.SubForm.UpdateControls();
				}
			}
			// The handler always returns false, since any new row is created here and not by the
			// grid.
			return false;
		}

		public bool OnDelete_Page1017_C2001()
		{
			ItmpObAn iRec = new craftsMgt.Database.CtmpObAn((IsaRecord)(GetSubFormGrid((2001))));
			WartStamm wsProc = new WartStamm(this);
			IWartungsObjekte iRecObj = ((craftsMgt.Database.IWartungsObjekte)(Create_WartungsObjekte()));
			IWartungsAnlagen iRecAnl = ((craftsMgt.Database.IWartungsAnlagen)(Create_WartungsAnlagen()));

			// The installation is deleted first, and only if it isn't marked Vorgemerkt; a marked
			// installation shows a message and stops the whole delete, object included.
			if (AskDelete("Anlage löschen ?") == false)
			{
				return false;
			}

			//zuerst die Anlage löschen
			if ((iRec.m_AnlIdent > 0))
			{
				iRecAnl.CurrentKey = 0;
				if (iRecAnl.FindFirst(SYSTEM.FormatLong(iRec.m_AnlIdent,(8)),(8)) == true)
				{
					if ((((iRecAnl.m_Vorgemerkt))))
					{
						Confirm("", "Diese Anlage ist in Arbeit.");
						return false;
					}
					wsProc.DeleteAnlagenRec(iRec.m_AnlIdent);
				}
			}

			//wenn das Objekt keine Anlagen mehr hat, dann löschen.
			if ((iRec.m_ObjIdent > 0))
			{
				// Key 2 looks up installations by object ident. If none are left, the user may
				// delete the object, together with its text blob, whose key is "OBJ" followed by
				// the formatted ident.
				iRecAnl.CurrentKey = 2;
				if (iRecAnl.FindFirst(SYSTEM.FormatLong(iRec.m_ObjIdent,(8)),(8)) == false)
				{
					if (Convert.ToString("Yes") == Convert.ToString(Confirm("YesNo", "Im Objekt befinden sich keine Anlagen." + CVbsBase.Chr(13) + CVbsBase.Chr(10) + "Objekt löschen ?")))
					{
						this.BSH.DeleteTextBlob(25, "OT", "OBJ" + CVbsBase.KeyStrR(SYSTEM.FormatLong(iRec.m_ObjIdent,(8)),(15)));
						iRecObj.CurrentKey = 0;
						// FindFirst is repeated after each Delete, so every object record with
						// this ident is removed, not just the first one.
						while (iRecObj.FindFirst(SYSTEM.FormatLong(iRec.m_ObjIdent,(8)),(8)))
						{
							iRecObj.Delete();
						}
					}
				}
			}

			//Tabelle neu füllen
			DeleteWartungsTable(Data.m_DESTDEBNR);
			FillWartungsTable(Data.m_DESTDEBNR);
			FORM.SubForm.UpdateItem(2001);
			// The handler returns false after doing the delete itself, then rebuilds the table and
			// refreshes grid 2001.
			return false;
		}

		public object Source_Page1017_C2003()
		{
			// The selected object row's AnlIdent at width 8 links the order grid to that
			// installation.
			return SYSTEM.FormatLong(GetSubFormGrid((2001)).Get("AnlIdent"),(8));
		}

		public void OnClick_Page1017_C2003()
		{
			IsaGridRecord iGrd = GetSubFormGrid(2003);
			IWartungsAuftraege iRec = new craftsMgt.Database.CWartungsAuftraege((IsaRecord)iGrd);
			// An order opens only when column 2002 is clicked on an existing row.
			if ((iGrd.CurrentColumn == (2002) && iRec.Recno != (0)))
			{
				AuftragBearbeiten(iRec.Recno);
			}
		}

		public void OnValidate_Page1017_C2003()
		{
			IsaGridRecord iGrd = GetSubFormGrid(2003);
			IWartungsAuftraege iRec = new craftsMgt.Database.CWartungsAuftraege((IsaRecord)iGrd);
			if ((iRec.Recno == (0)))
			{
				return;
			}
			WartStamm wsProc = new WartStamm(this);

			// Status limits each action. Column 1015 (subject) and column 2004 (close) need status
			// 1 or 2, and column 2006 (mark done) needs status 1. WaitCount is raised around each
			// WartStamm call, and Refresh reloads the row afterwards. Declining a confirmation
			// returns with no change.
			switch (iGrd.InputCol)
			{
				case 1015:
					if ((iRec.m_Status == (1) || iRec.m_Status == (2)))
					{
						WaitCount = WaitCount + 1;
						wsProc.SetAuftragBetreff(iRec.m_Ident,(iGrd.InputText));
						WaitCount = WaitCount - 1;
						iRec.Refresh();
					}
					break;
				  case 2004:
					if ((iRec.m_Status == (1) || iRec.m_Status == (2)))
					{
						if (Convert.ToString("Yes") != Convert.ToString(Confirm("YesNo", "Auftrag abschließen?")))
						{
							return;
						}
						WaitCount = WaitCount + 1;
						wsProc.AuftragAbschlissen(iRec.m_Ident);
						WaitCount = WaitCount - 1;
						iRec.Refresh();
					}
					break;
				  case 2006:
					if ((iRec.m_Status == (1)))
					{
						if (Convert.ToString("Yes") != Convert.ToString(Confirm("YesNo", "Auftrag als ausgeführt markieren?")))
						{
							return;
						}
						WaitCount = WaitCount + 1;
						wsProc.AuftragErledigt(iRec.m_Ident);
						WaitCount = WaitCount - 1;
						iRec.Refresh();
					}
					break;
			}
		}

		public bool OnInsert_Page1017_C2003()
		{
			IWartungsAuftraege iRec = new craftsMgt.Database.CWartungsAuftraege((IsaRecord)(GetSubFormGrid((2003))));
			IsaGridRecord iGrd = GetSubFormGrid(2001);
			int nAuftrag = 0;
			int nRec = 0;
			IWartungsObjekte iRecO = ((craftsMgt.Database.IWartungsObjekte)(Create_WartungsObjekte()));
			IWartungsAnlagen iRecA = ((craftsMgt.Database.IWartungsAnlagen)(Create_WartungsAnlagen()));
			ItmpObAn iRecOA = new craftsMgt.Database.CtmpObAn((IsaRecord)(this.BSH.CreateRecord("tmpObjekteAnlagen")));
			WartStamm wsProc = new WartStamm(this);
			string sMenu = "";
			int nChoice = 0;
			int nObj = 0;
			int nAnl = 0;
			
			// Without a selected row, only a repair order is offered. With a row the single entry
			// reads Servicebericht, and an object number adds the maintenance choice.
			sMenu = "101 Reparaturauftrag;-;102 Abbrechen";
			if (iGrd.Recno > (0))
			{
				sMenu = "101 Servicebericht;-;102 Abbrechen";
				if (CVbsBase.CStr(iGrd.Get("ObjNr")) != "")
				{
					sMenu = "101 Reparaturauftrag;100 Wartungsauftrag;-;102 Abbrechen";
				}
			}
			nChoice = GetMenuChoice(sMenu);
			// Choice 100 maps to order type 1 and choice 101 to type 2, whatever its menu text;
			// anything else returns.
			switch (nChoice)
			{
				case (100):
					nAuftrag = 1;
					break;
				  case (101):
					nAuftrag = 2;
					break;
				default:
					return false;
			}

			if ((nChoice == (100) || nChoice == (101)))
			{
				if ((iGrd.Recno > (0)))
				{
					// The selected row's object and installation are reused if they exist. An
					// ident of 0 skips the lookup, and a missing record means a new one is
					// created, so a new installation can end up in a newly created object.
					nObj = SYSTEM.CastLong(iGrd.Get("ObjIdent"));
					if (nObj == (0) || iRecO.FindFirst(SYSTEM.FormatLong(nObj,(8)),(8)) == false)
					{
						nObj = ErrichteObjekt(Data.m_DESTDEBNR);
						if ((nObj == (0)))
						{
							return false;
						}
					}
					nAnl = SYSTEM.CastLong(iGrd.Get("AnlIdent"));
					if (nAnl == (0) || (bool)(iRecA.FindFirst(SYSTEM.FormatLong(nAnl,(8)),(8)) == false))
					{
						nAnl = ErrichteAnlage(nObj);
						if ((nAnl == (0)))
						{
							return false;
						}
					}
				}
				else
				{
					nObj = ErrichteObjekt(Data.m_DESTDEBNR);
					if ((nObj == (0)))
					{
						return false;
					}
					nAnl = ErrichteAnlage(nObj);
					if ((nAnl == (0)))
					{
						
						return false;
					}
				}

				DeleteWartungsTable(Data.m_DESTDEBNR);
				FillWartungsTable(Data.m_DESTDEBNR);
				FORM.SubForm.UpdateItem(2001);
				// After the table rebuild, the 31-character key (customer 15, object 8,
				// installation 8) finds the used pair, and the object grid moves to it.
				iRecOA.FindFirst((CVbsBase.KeyStr(Data.m_DESTDEBNR,(15)) + SYSTEM.FormatLong(nObj,(8)) + SYSTEM.FormatLong(nAnl,(8))),31);
				if ((iRecOA.Recno > (0)))
				{
					iGrd.SeekTo(iRecOA.Recno);
				}
			}
			if ((nAnl > (0)))
			{
				// A single order of the chosen type is created for the installation. If the
				// returned record number is positive, the order grid moves to it and the order
				// opens for editing.
				nRec = wsProc.AuftragErrichtenEinzel((nAnl),(nAuftrag));
				if ((nRec > (0)))
				{
					iRec.SeekTo(nRec);
					AuftragBearbeiten(nRec);
				}
			}
			wsProc = null;
			return false;
		}

		public bool OnDelete_Page1017_C2003()
		{
			IWartungsAuftraege iRec = new craftsMgt.Database.CWartungsAuftraege((IsaRecord)(GetSubFormGrid((2003))));
			if (AskDelete("Auftrag löschen ?") == false)
			{
				return false;
			}
			WartStamm wsProc = new WartStamm(this);
			// The grid gets the result of DeleteAuftragRec, so its row is only removed when that
			// call reports success.
			return wsProc.DeleteAuftragRec(iRec.m_Ident);
		}

		public void OnSelect_Page1018()
		{
			FORM.SetSubForm("Page1018",(0),(0));
			UpdateSubform();
		}

		public object Source_Page1018_C2001()
		{
			// The customer number is given as its KeyStr of width 15, the same width used in the
			// 31-character table keys.
			return CVbsBase.KeyStr(Data.m_DESTDEBNR,(15));
		}

	}
}
