/*
 * Builds and handles the context menus of a document grid, plus the grid's unlock, posting-status,
 * journal, XML, cell-validation, new-address-number and address-to-clipboard actions. Each menu is
 * one string of entries "id text;" and is shown by GetMenuChoice, which returns the chosen id. A
 * switch then turns that id into a report call, a record operation or a call to one of the helpers
 * below. The public methods that take object wrap the passed record's innerRecord in CBelege or
 * CAdressen and forward it to a private, typed twin; a null argument is forwarded as null. Most
 * enable rules test the first character of m_PHASE: "0" for normal editing, "1" for the locked
 * state that the unlock path clears by writing "00".
 */
using System;

namespace dalririo.translated
{
	public partial class fm000052_code : craftsBase.Modules.CVbsFormModule, Ifm000052_code
	{
		/// <summary>
		/// Shows the main document menu. bFunktions adds the record, XML and posting entries and
		/// bPrint adds the print entries. Returns true only when the user picks 401 (Öffnen), or
		/// when 502 leads to the extended menu and that menu returns true. Every other choice does
		/// its work here and returns false.
		/// </summary>
		bool OnKontext_BelegGrid2(craftsMgt.Database.IBelege oGrid, saRecordLib.IsaGridRecord oGrid2, bool bPrint, bool bFunktions)
		{
			string s1 = "";
			bool b1 = false;
			string s2 = "";
			IBeleg_vbs objBeleg = null;
			BelBuch objBelBuch = null;
			bool b2 = false;
			int l1 = 0;
			int l2 = 0;
			
			// Refreshes first, so that the phase and flags tested below match the stored record
			// rather than a stale buffer.
			oGrid.Refresh();
			// A right-click in column 2013 of a real grid skips the menu. In phase "0" it sets the
			// active construction phase through SelectBauPhase, and it always returns false.
			if (! SYSTEM.IsEmpty(oGrid2) && oGrid2.CurrentColumn == 2013)
			{
				if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
				{
					oGrid.o_BAUPHAAKT = SelectBauPhase(oGrid, oGrid.m_BAUPHAAKT);
					oGrid.Update();
				}
				return false;
			}
			
			b1 = false;
			s1 = "";
			if (bFunktions)
			{
				// Each entry exists in two forms: the plain text where the action is allowed, and
				// the text with a leading "-" in the branch where it is not.
				if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && BSH.Main.IsBelegArtEnabled(oGrid.m_BELEGART))
				{
					s1 = s1 + "401 Ö&ffnen;";
				}
				else
				{
					s1 = s1 + "401 -Öffnen;";
				}
				if (! SYSTEM.IsEmpty(oGrid2))
				{
					s1 = s1 + "402 Neuer Beleg;";
				}
				// Delete is refused when the document is in phase "1", is already posted, or has
				// no grid wrapper. Otherwise the document type must be enabled.
				if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "1" || oGrid.m_VERBUCHT || SYSTEM.IsEmpty(oGrid2))
				{
					s1 = s1 + "403 -Beleg Löschen;";
				}
				else if (BSH.Main.IsBelegArtEnabled(oGrid.m_BELEGART))
				{
					s1 = s1 + "403 Beleg &Löschen;";
				}
				else
				{
					s1 = s1 + "403 -Beleg Löschen;";
				}
				// The project window and Duplicate need a current record, so they are only offered
				// when Recno is positive.
				if (oGrid.Recno > 0)
				{
					s1 = s1 + "-;";
					s1 = s1 + "404 Projektfenster;";
					s1 = s1 + "405 Duplizieren...;";
				}
				s1 = s1 + "-;";
			}
			if (bPrint)
			{
				if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
				{
					s1 = s1 + "101 Seiten&vorschau;";
				}
				else
				{
					s1 = s1 + "101 -Seitenvorschau;";
				}
				// The summary and costing reports are offered only for document types 0 to 9 in
				// phase "0". The Aufmaßspiegel entry is added only for the Win32 client type.
				if (SYSTEM.CastLong(oGrid.m_BELEGART) >= 0 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 9 && craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
				{
					s1 = s1 + "103 &Zusammenstellung;104 &Kalkulation (kurz);";
					if (BSH.Main.ClientType == "Win32")
					{
						s1 = s1 + "105 Auf&maßspiegel;";
					}
				}
				else
				{
					s1 = s1 + "103 -Zusammenstellung;104 -Kalkulation (kurz);";
					if (BSH.Main.ClientType == "Win32")
					{
						s1 = s1 + "105 -Aufmaßspiegel;";
					}
				}
				// The two statistics reports are listed only when the right HWP500 is granted.
				if (BSH.Main.TestRight("HWP500"))
				{
					s1 = s1 + "107 Statistik nach Belegen;";
					s1 = s1 + "108 Statistik nach Positionen;";
				}
				s1 = s1 + "106 &Journal;";
			}
			// The separator between the print group and the function group is only needed when
			// both groups are shown. The non-short-circuit & gives the same result as && here.
			if (bFunktions & bPrint)
			{
				s1 = s1 + "-;";
			}
			if (bFunktions)
			{
				if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
				{
					s1 = s1 + "202 &XML exportieren;";
				}
				else
				{
					s1 = s1 + "202 -XML exportieren;";
				}
				// Phase characters are cast to numbers, so phases 0, 1 and 2 allow XML import. For
				// example, phase "2…" gives 2 < 3 and enables the entry, while "3…" disables it.
				if (SYSTEM.CastLong(craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1)) < 3)
				{
					s1 = s1 + "203 XML importieren;";
				}
				else
				{
					s1 = s1 + "203 -XML importieren;";
				}
				s1 = s1 + "-;";
				if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "1")
				{
					s1 = s1 + "301 Sperre auf&heben;";
				}
				else
				{
					s1 = s1 + "301 -Sperre aufheben;";
				}
				// Posting to the Kladde needs a phase other than "1", document type 1 to 4, the
				// to-be-posted flag set and no earlier posting. Setting the posted status (306)
				// clears that flag.
				if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1" && SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 4 && oGrid.m_ZUVERBUCH && ! oGrid.m_VERBUCHT)
				{
					s1 = s1 + "302 In &Kladde verbuchen;";
				}
				else
				{
					s1 = s1 + "302 -In Kladde verbuchen;";
				}
				if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1" && SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 4)
				{
					s1 = s1 + "303 In &Mahnwesen übernehmen;";
				}
				else
				{
					s1 = s1 + "303 -In Mahnwesen übernehmen;";
				}
				if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1" && ! oGrid.m_VERBUCHT)
				{
					s1 = s1 + "306 als verbucht markieren;";
				}
				else
				{
					s1 = s1 + "306 -als verbucht markieren;";
				}
				s1 = s1 + "-;";
				s1 = s1 + "501 Aktualisieren;";
				if (oGrid.Recno != 0)
				{
					s1 = s1 + "502 Sonderfunktionen;";
				}
			}
			
			// Separator lines and ids with no case below reach no branch, so b1 stays false.
			l1 = GetMenuChoice(s1);
			switch (l1)
			{
				case 101: 
					TmpBelMain.BelegDrucken(this, oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
					break;
				case 103: 
					// The report filter key joins the project number, type and document number
					// through KeyStr with widths 8, 2 and 8. Cases 104 and 105 append a ";" that
					// this one leaves out.
					s2 = "FltKey=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGNR, 8);
					BSH.ReportCall(this, 402, s2);
					break;
				case 104: 
					// Before the costing report, if the totals are not flagged exact and the user
					// agrees, the document is opened, flagged exact, its sums are recalculated,
					// and it is saved and closed. This lets the report read current totals.
					if (! oGrid.m_EXACT && "Yes" == Confirm("YesNo", "Belegsummen aktualisieren?"))
					{
						WaitCount++;
						objBeleg = new Beleg_vbs(this);
						if (! SYSTEM.IsEmpty(objBeleg))
						{
							if (objBeleg.Open(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR))
							{
								objBeleg.Vorlauf.m_EXACT = true;
								objBeleg.Vorlauf.Update();
								objBeleg.SummenAktuell();
								objBeleg.Save();
								objBeleg.Close();
							}
							WaitCount--;
						}
					}
					s2 = "FltKey=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) + ";";
					BSH.ReportCall(this, 404, s2);
					break;
				case 105: 
					s2 = "FltKey=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) + ";";
					BSH.ReportCall(this, 406, s2);
					break;
				case 106: 
					BelegGrid_Journal(oGrid);
					break;
				case 107: 
					s2 = "pProjekt=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";";
					BSH.ReportCall(this, 8100, s2);
					break;
				case 108: 
					s2 = "pBelegFlt=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) + ";";
					BSH.ReportCall(this, 8101, s2);
					break;
				case 202: 
					BelegExport_XML(oGrid);
					break;
				case 203: 
					BelegImport_XML(oGrid);
					// The import can change the record set. The current Recno is saved, the grid
					// moves to the top, and then it seeks back to the saved Recno when that was
					// positive.
					l2 = oGrid.Recno;
					oGrid.GoTop();
					if (l2 > 0)
					{
						oGrid.SeekTo(l2);
					}
					break;
				case 301: 
					BelegSperreAufheben(oGrid, oGrid2);
					break;
				case 302: 
					// Posting is refused until option 6170 (the confirmed Fibu setup) is true.
					if (! GetFS_Bool(6170))
					{
						Confirm("", "Bitte erst die Fibu-Einrichtungsdaten überprüfen und bestätigen.");
					}
					else
					{
						objBelBuch = new BelBuch(this);
						if ("Yes" == Confirm("YesNo", "Beleg verbuchen ?"))
						{
							WaitCount++;
							b2 = false;
							objBelBuch.InKladdeVerbuchen(oGrid.Recno, true, b2);
							WaitCount--;
						}
						// Refreshes even when the user said no, so the grid reflects any flag that
						// InKladdeVerbuchen changed.
						oGrid.Refresh();
						objBelBuch = null;
					}
					break;
				case 303: 
					objBelBuch = new BelBuch(this);
					if ("Yes" == Confirm("YesNo", "Beleg ins Mahnwesen übernehmen ?"))
					{
						WaitCount++;
						objBelBuch.MahnwesenAktualisieren(oGrid, true, true);
						WaitCount--;
					}
					oGrid.Refresh();
					objBelBuch = null;
					break;
				case 306: 
					BelegStatusVerbuchtSet(oGrid);
					break;
				case 401: 
					b1 = true;
					break;
				case 402: 
					oGrid.Insert();
					break;
				case 403: 
					oGrid.Delete();
					break;
				case 404: 
					BSH.Main.ProjektOeffnen(oGrid.m_PRJNR);
					break;
				case 405: 
					BSH.Main.CloneBeleg(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
					break;
				// Reloads the current row by seeking to its own Recno. With no current record it
				// goes to the top instead.
				case 501: 
					if (oGrid.Recno != 0)
					{
						oGrid.SeekTo(oGrid.Recno);
					}
					if (oGrid.Recno == 0)
					{
						oGrid.GoTop();
					}
					break;
				case 502: 
					b1 = OnKontext_BelegGridEx(oGrid);
					break;
			}
			return b1;
		}
		
		/// <summary>
		/// Clears the edit lock of a phase "1" document after two confirmations. The transaction
		/// backup text and time are read before the phase check, and only this first lookup feeds
		/// l1 and l2.
		/// </summary>
		void BelegSperreAufheben(craftsMgt.Database.IBelege oGrid, saRecordLib.IsaGridRecord oGrid2)
		{
			string s1 = "";
			string s2 = "";
			string l1 = "";
			string l2 = "";
			
			luBelegStatus(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR, "TRANSACTIO");
			l1 = recLuBelegStatus.m_StText;
			l2 = recLuBelegStatus.m_StDateTime;
			s1 = "Der Beleg ist für die Bearbeitung gesperrt." + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "Wollen Sie die Sperre jetzt wirklich aufheben ?";
			s2 = "Der Sperrzustand deutet darauf hin, dass zur Zeit ein anderer Benutzer an diesem Beleg arbeitet." + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "Sie sollten die Sperre nur dann aufheben, wenn Sie sicher sind, dass dieser Beleg momentan tatsächlich nicht bearbeitet wird.";
			oGrid.Refresh();
			// Documents that are not in phase "1" are left untouched.
			if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1")
			{
				return ;
			}
			if ("Yes" != Confirm2("NoNoYes", s1, s2))
			{
				return ;
			}
			luBelegStatus(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR, "TRANSACTIO");
			// A non-empty backup text means saved transaction data exists. Cancel leaves the lock
			// in place. Yes restores the saved state first. Both Yes and No then close the
			// transaction.
			if (l1 != "")
			{
				s1 = "Zustand vor der Bearbeitung am " + l2 + " wiederherstellen?";
				s2 = "Es liegen Transaktionssicherungsdaten vom " + l2 + " vor." + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "Durch die Wiederherstellung dieser Daten kann auf eine konsistente Version vor Beginn der abgebrochenen Bearbeitung aufgesetzt werden.";
				switch (Confirm2("YesNoCancel", s1, s2))
				{
					case "Cancel": 
						return ;
					case "Yes": 
						BSH.Main.Beleg_Sql_TrnCall(this, "[dbo].[nornefen_TrnRestore_Beleg]", oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
						break;
				}
				BSH.Main.Beleg_Sql_TrnCall(this, "[dbo].[nornefen_TrnClose_Beleg]", oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
				// A fresh instance is moved to the top and then the bottom before the grid itself
				// is refreshed.
				craftsMgt.Database.IBelege oTmpBel = oGrid.CreateNewInstance();
				oTmpBel.GoTop();
				oTmpBel.GoBottom();
				oGrid.Refresh();
			}
			// Writing "00" returns the document to the normal editable phase. oGrid2 is refreshed
			// so that the visible grid shows the change.
			oGrid.o_PHASE = "00";
			oGrid.Update();
			oGrid2.Refresh();
		}
		public void BelegGrid_Journal(object oGrid)
		{
			this.private_BelegGrid_Journal(oGrid != null ? new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord) oGrid).innerRecord) : null);
		}
		/// <summary>
		/// Starts report 407 with a filter chosen by document type. VonDatum puts "01" in place of
		/// all but the last eight characters of today's date string, and BisDatum is today.
		/// </summary>
		private void private_BelegGrid_Journal(craftsMgt.Database.IBelege oGrid)
		{
			string s1 = "";
			// Types 1 to 4 are filtered by customer, project and date, and the type range is
			// always the whole band 1 to 4.
			if (SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 4)
			{
				s1 = "BisDatum=" + BSH.DateStr("H") + ";VonDatum=01" + craftsBase.Modules.CVbsBase.Right(BSH.DateStr("H"), 8) + ";VonKnd=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";BisKnd=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";VonPrj=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";BisPrj=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";BelegArt= 1;BisBelArt= 4;";
			}
			else if (SYSTEM.CastLong(oGrid.m_BELEGART) == 0)
			{
				// Type 0 is filtered only by customer and its own type, with no date or project
				// limits.
				s1 = "VonKnd=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";BisKnd=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";BelegArt=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";BisBelArt=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";";
			}
			else
			{
				// Any other type uses the customer, project and date limits with a type range of
				// exactly its own type.
				s1 = "BisDatum=" + BSH.DateStr("H") + ";VonDatum=01" + craftsBase.Modules.CVbsBase.Right(BSH.DateStr("H"), 8) + ";VonKnd=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";BisKnd=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";VonPrj=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";BisPrj=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";BelegArt=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";BisBelArt=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";";
			}
			BSH.ReportCall(this, 407, s1);
		}
		public void BelegExport_XML(object oVorlauf)
		{
			this.private_BelegExport_XML(oVorlauf != null ? new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord) oVorlauf).innerRecord) : null);
		}
		/// <summary>
		/// Delegates the whole export to a new BelegImpEx. The true flag is passed unchanged to
		/// Export_XML.
		/// </summary>
		private void private_BelegExport_XML(craftsMgt.Database.IBelege oVorlauf)
		{
			BelegImpEx objEx = null;
			
			objEx = new BelegImpEx(this);
			objEx.Export_XML(oVorlauf, true);
		}
		public void BelegImport_XML(object oVorlauf)
		{
			this.private_BelegImport_XML(oVorlauf != null ? new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord) oVorlauf).innerRecord) : null);
		}
		/// <summary>
		/// Delegates to BelegImpEx, which runs its own dialog. The caller in the main menu
		/// repositions the grid afterwards.
		/// </summary>
		private void private_BelegImport_XML(craftsMgt.Database.IBelege oVorlauf)
		{
			BelegImpEx objImp = null;
			
			objImp = new BelegImpEx(this);
			objImp.Import_XML_WithDialog(oVorlauf);
			
		}
		public bool OnKontext_BelegGridEx(object oGrid)
		{
			return this.private_OnKontext_BelegGridEx(oGrid != null ? new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord) oGrid).innerRecord) : null);
		}
		/// <summary>
		/// Shows the maintenance submenu. Returns true only for 101, whether or not the extension
		/// record was found, and that result becomes the main menu's open request.
		/// </summary>
		private bool private_OnKontext_BelegGridEx(craftsMgt.Database.IBelege oGrid)
		{
			bool b = false;
			string s = "";
			string s1 = "";
			
			
			oGrid.Refresh();
			
			// The history entries are offered only when a BelegArchiv table exists.
			if (this.BSH.TestTable("BelegArchiv"))
			{
				s = s + "104 Historie anzeigen;";
				s = s + "105 zur Historie hinzufügen;";
				s = s + "-;";
			}
			
			// Without a current record, or outside phase "0", every maintenance entry is shown in
			// its "-" form.
			if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "0" || oGrid.Recno == 0)
			{
				s = s + "101 -Zu Version 3.3 kompatibel öffnen;";
				s = s + "106 -als verbucht markieren;";
				s = s + "102 -Verbuchungsstatus zurücksetzen;";
				s = s + "103 -Beleg prüfen / reparieren;";
			}
			else
			{
				s = s + "101 Zu Version 3.3 kompatibel öffnen;";
				if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && ! oGrid.m_VERBUCHT)
				{
					s = s + "106 als verbucht markieren;";
				}
				else
				{
					s = s + "106 -als verbucht markieren;";
				}
				// Resetting the posted status also needs option 5370 to be non-zero.
				if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && oGrid.m_VERBUCHT && BSH.GetFs99OptLong(5370) != 0)
				{
					s = s + "102 Verbuchungsstatus zurücksetzen;";
				}
				else
				{
					s = s + "102 -Verbuchungsstatus zurücksetzen;";
				}
				s = s + "103 Beleg prüfen / reparieren;";
			}
			// "100 Abbrechen" has no branch below, so choosing it returns false.
			s = s + "-;100 Abbrechen;";
			
			
			int inputChoice = GetMenuChoice(s);
			if (inputChoice == 101)
			{
				craftsMgt.Database.IBelKopfExt objInfo = base.Create_BelKopfExt();
				// The 18-character key is the 8 + 2 + 8 KeyStr parts of project, type and number.
				// Setting ProgVers to 0 on the found record serves the compatible-open entry.
				if (objInfo.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGNR, 8), 18))
				{
					objInfo.o_ProgVers = 0;
					objInfo.Update();
				}
				b = true;
			}
			else if (inputChoice == 102)
			{
				BelegStatusVerbuchtReset(oGrid);
			}
			else if (inputChoice == 106)
			{
				BelegStatusVerbuchtSet(oGrid);
			}
			else if (inputChoice == 103)
			{
				// The check window and the archive window each get a separate instance positioned
				// at the current Recno, so they do not share the grid's cursor.
				craftsMgt.Database.IBelege oTmp = oGrid.CreateNewInstance();
				oTmp.SeekTo(oGrid.Recno);
				s1 = "Überprüfen " + oTmp.m_BELARTTEXT + " " + craftsBase.Modules.CVbsBase.LTrim(oTmp.m_BELEGNR);
				BSH.RunMdiDocument(4012, oTmp, craftsBase.Modules.CVbsBase.CStr(s1));
			}
			else if (inputChoice == 104)
			{
				craftsMgt.Database.IBelege oTmp = oGrid.CreateNewInstance();
				oTmp.SeekTo(oGrid.Recno);
				s1 = "Archiv zu " + oTmp.m_BELARTTEXT + " " + craftsBase.Modules.CVbsBase.LTrim(oTmp.m_BELEGNR);
				BSH.RunMdiDocument(79, oTmp, craftsBase.Modules.CVbsBase.CStr(s1));
			}
			else if (inputChoice == 105)
			{
				craftsMgt.Database.IBelege oTmp = oGrid.CreateNewInstance();
				oTmp.SeekTo(oGrid.Recno);
				s1 = "manuell archiviert";
				// The user edits the default label, limited to 80. After trimming, an empty result
				// saves nothing to history.
				s1 = TextInput("Bezeichnung", s1, 80);
				s1 = craftsBase.Modules.CVbsBase.RTrim(craftsBase.Modules.CVbsBase.LTrim(s1));
				if (s1 != "")
				{
					BSH.Main.BelegInHistorySpeichern(oTmp, s1);
				}
			}
			
			return b;
		}
		public void BelegStatusVerbuchtReset(object oGrid)
		{
			this.private_BelegStatusVerbuchtReset(oGrid != null ? new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord) oGrid).innerRecord) : null);
		}
		/// <summary>
		/// Clears only the posted flag, and only in phase "0" after a NoNoYes confirmation. The
		/// to-be-posted flag is not restored.
		/// </summary>
		private void private_BelegStatusVerbuchtReset(craftsMgt.Database.IBelege oGrid)
		{
			string s1 = "";
			string s2 = "";
			
			s1 = "Der Beleg ist bereits verbucht." + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "Wollen Sie den Verbuchtstatus jetzt wirklich aufheben ?";
			s2 = "Wenn Sie den Verbuchtstatus aufheben, können Sie diesen Beleg nochmals verbuchen." + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "Das Aufheben des Verbuchtstatus storniert jedoch nicht die Buchungssätze selbst. Dieses müssen Sie dann noch entsprechend der Anleitung zu Ihrer Finanzbuchhaltung zusätzlich durchführen.";
			oGrid.Refresh();
			
			if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && "Yes" == Confirm2("NoNoYes", s1, s2))
			{
				oGrid.o_VERBUCHT = false;
				oGrid.Update();
			}
		}
		public void BelegStatusVerbuchtSet(object oGrid)
		{
			this.private_BelegStatusVerbuchtSet(oGrid != null ? new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord) oGrid).innerRecord) : null);
		}
		/// <summary>
		/// Marks the document posted and clears the to-be-posted flag, so Kladde posting is no
		/// longer offered for it. This works only in phase "0" and only after a Yes.
		/// </summary>
		private void private_BelegStatusVerbuchtSet(craftsMgt.Database.IBelege oGrid)
		{
			string s1 = "";
			string s2 = "";
			
			s1 = "Wollen Sie den Verbuchtstatus jetzt wirklich setzen ?";
			s2 = "Wenn Sie den Verbuchtstatus setzen, können Sie diesen Beleg nicht mehr ändern." + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10);
			oGrid.Refresh();
			
			if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && "Yes" == Confirm2("YesNo", s1, s2))
			{
				oGrid.o_VERBUCHT = true;
				oGrid.o_ZUVERBUCH = false;
				oGrid.Update();
			}
		}
		public bool OnValidateBelegGrid(object recGrid)
		{
			return this.private_OnValidateBelegGrid((saRecordLib.IsaGridRecord) recGrid);
		}
		/// <summary>
		/// Writes the edited cell into the matching field. It returns true for handled columns and
		/// false for unknown ones and for 2013, which still stores the phase text.
		/// </summary>
		private bool private_OnValidateBelegGrid(saRecordLib.IsaGridRecord recGrid)
		{
			bool b = false;
			
			craftsMgt.Database.IBelege oGrid = new craftsMgt.Database.CBelege(recGrid.innerRecord);
			if (recGrid.InputCol == 1022)
			{
				// When the completion flag reads back as true after the write, the SHOW-WEB status
				// is reset to 0.
				oGrid.o_FERTIGJN = recGrid.InputText;
				if (oGrid.m_FERTIGJN)
				{
					setBelegStatusI(oGrid, "SHOW-WEB", 0);
				}
				b = true;
			}
			else if (recGrid.InputCol == 1057)
			{
				// The input is cut through KeyStr to 20 characters and then right-trimmed.
				oGrid.o_VORHABEN = craftsBase.Modules.CVbsBase.RTrim(craftsBase.Modules.CVbsBase.KeyStr(recGrid.InputText, 20));
				b = true;
			}
			else if (recGrid.InputCol == 1097)
			{
				oGrid.o_BEZAHLT = recGrid.InputText;
				b = true;
			}
			else if (recGrid.InputCol == 1099)
			{
				oGrid.o_ZAHLDATUM = BSH.DateStr(recGrid.InputText);
				b = true;
			}
			else if (recGrid.InputCol == 2007)
			{
				// Column 2007 edits the SHOW-WEB status directly, using the input cast to a
				// number.
				setBelegStatusI(oGrid, "SHOW-WEB", SYSTEM.CastLong(recGrid.InputText));
				b = true;
			}
			else if (recGrid.InputCol == 2013)
			{
				oGrid.o_BAUPHAAKT = recGrid.InputText;
			}
			else
			{
				b = false;
			}
			return b;
		}
		public bool InputNewAdressNr(string xType, object xDATA)
		{
			return this.private_InputNewAdressNr(xType, xDATA != null ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord) xDATA).innerRecord) : null);
		}
		/// <summary>
		/// Assigns a new address number and fills in default fields. Returns whether the number was
		/// accepted.
		/// </summary>
		private bool private_InputNewAdressNr(string xType, craftsMgt.Database.IAdressen xDATA)
		{
			fm000057_parameters dlgPara = null;
			int lNr = 0;
			
			dlgPara = new fm000057_parameters(BSH);
			dlgPara.m_Type = xType;
			dlgPara.CalcNextNummer();
			// Types 21 to 24 skip the dialog and only test the calculated number. All other types
			// let the user confirm it in modal page 57.
			if (SYSTEM.CastLong(xType) >= 21 && SYSTEM.CastLong(xType) <= 24)
			{
				dlgPara.m_Success = dlgPara.TestNummer();
			}
			else
			{
				this.RunModalPage(57, dlgPara);
			}
			if (dlgPara.m_Success)
			{
				dlgPara.SaveNummer();
				xDATA.x_DESTTYP = dlgPara.m_Type;
				xDATA.x_DESTDEBNR = dlgPara.m_Nr;
				xDATA.x_LkzImport = dlgPara.m_Lkz;
				xDATA.x_Annr = dlgPara.m_Annr;
				xDATA.x_DatumAnlag = BSH.DateStr("H");
				xDATA.x_Land = "";
				xDATA.x_DatenHerk = "Manuell erfasst";
				lNr = SYSTEM.CastLong(dlgPara.m_Nr);
				// Only five-digit numbers become the Fibu account. For example, 12345 gives
				// "12345", while 9999 or 100000 leave the account unset.
				if (lNr >= 10000 && lNr <= 99999)
				{
					xDATA.x_FibuKonto = SYSTEM.FormatLong(lNr, 5);
				}
				// The type codes carry a leading space. Any other code, including those of types
				// 21 to 24, gets the generic name "(neu)".
				switch (dlgPara.m_Type)
				{
					case " 3": 
						xDATA.x_Name1 = "neuer Lieferant";
						xDATA.x_Res4NG2 = "102221";
						break;
					case " 4": 
						xDATA.x_Name1 = "neuer Mitarbeiter";
						break;
					case " 0": 
						xDATA.x_Name1 = "neuer Kunde";
						break;
					default: 
						xDATA.x_Name1 = "(neu)";
						break;
				}
			}
			bool result = dlgPara.m_Success;
			dlgPara = null;
			return result;
		}
		public void CLP_CopyAdresse(object rec)
		{
			this.private_CLP_CopyAdresse(rec != null ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord) rec).innerRecord) : null);
		}
		/// <summary>
		/// Builds a multi-line postal address joined by CRLF and puts it on the clipboard.
		/// </summary>
		private void private_CLP_CopyAdresse(craftsMgt.Database.IAdressen rec)
		{
			string s1 = "";
			string l1 = "";
			
			s1 = craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10);
			// Option 7111 being true suppresses the salutation line.
			if (! GetFS_Bool(7111) && rec.m_Anrede != "")
			{
				l1 = l1 + rec.m_Anrede + s1;
			}
			// The first name shares a line with Name1, separated by a space.
			if (rec.m_VorName != "")
			{
				l1 = l1 + rec.m_VorName + " ";
			}
			l1 = l1 + rec.m_Name1 + s1;
			if (rec.m_Name2 != "")
			{
				l1 = l1 + rec.m_Name2 + s1;
			}
			if (rec.m_zuHaenden != "")
			{
				l1 = l1 + rec.m_zuHaenden + s1;
			}
			if (rec.m_Strasse != "")
			{
				l1 = l1 + rec.m_Strasse + s1;
			}
			// The country prefixes the postal code with a dash, so Land "D", Plz "12345" and Ort
			// "X" give the line "D-12345 X". The postal code is formatted to width 8 and
			// right-trimmed.
			if (rec.m_Land != "")
			{
				l1 = l1 + rec.m_Land + "-";
			}
			l1 = l1 + craftsBase.Modules.CVbsBase.RTrim(craftsBase.Modules.CVbsBase.KeyStr(rec.m_Plz, 8)) + " ";
			l1 = l1 + rec.m_Ort + s1;
			// An empty line separates the address block from the contact lines.
			l1 += s1;
			// Phone and fax lines depend on options 7120 and 7121. A second phone number is
			// appended after " / " on the same line.
			if (GetFS_Bool(7120) && rec.m_Telefon1 != "")
			{
				if (rec.m_Telefon2 != "")
				{
					l1 = l1 + "Tel. " + rec.m_Telefon1 + " / " + rec.m_Telefon2 + s1;
				}
				else
				{
					l1 = l1 + "Tel. " + rec.m_Telefon1 + s1;
				}
			}
			if (GetFS_Bool(7121) && rec.m_FaxNummer != "")
			{
				l1 = l1 + "Fax " + rec.m_FaxNummer + s1;
			}
			this.BSH.Main.SetClipboardText(l1);
		}
		/// <summary>
		/// Wraps the address record in CAdressen and passes it on with the project number and the
		/// document type.
		/// </summary>
		public craftsMgt.Database.IBelege NeuerBelegFuerKundenAdresse(object paramDest, string paramPrjNr, string paramBelArt)
		{
			return this.private_NeuerBelegFuerKundenAdresse(paramDest != null ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord) paramDest).innerRecord) : null, paramPrjNr, paramBelArt);
		}
	}
}
