/*
 * Handles user actions on Beleg records in a form module: releasing an edit lock with an optional
 * restore of saved transaction data, setting and resetting the booked flag, a context menu, a
 * journal report, XML import and export, and grid validation and deletion for a dunning view.
 * Public entry points take a plain object, wrap its innerRecord in a new CBelege and hand that to
 * a private twin. All status lookups share the single recLuBelegStatus cursor, which is re-sought
 * only when the requested key differs from the row it already holds. The phase list is built once
 * and kept in m_BauPhaseList. The dunning grid overrides read the mFilter* fields and a temporary
 * table named by mTempMahnTableName.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace dalririo.translated
{
	public partial class fm000890_code : CVbsFormModule, Ifm000890_code
	{
		//
		// "private" marks the dalririo entries so that they don't take precedence
		// i.e. when calling similarly-named methods
		//
		private void BelegSperreAufheben(IBelege oGrid, IsaGridRecord oGrid2)
		{
			string sMsg = String.Empty;
			string sMsgZusatz = String.Empty;
			string sLockZustand = String.Empty;
			string cLockZeit = String.Empty;
			// The lock text and time are copied out here, before any dialog runs, because later
			// lookups may move the shared recLuBelegStatus cursor. The text decides below whether
			// a restore is offered.
			luBelegStatus(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR, "TRANSACTIO");
			sLockZustand = recLuBelegStatus.m_StText;
			cLockZeit = recLuBelegStatus.m_StDateTime;

			sMsg = "Der Beleg ist für die Bearbeitung gesperrt." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Wollen Sie die Sperre jetzt wirklich aufheben ?";
			sMsgZusatz = "Der Sperrzustand deutet darauf hin, dass zur Zeit ein anderer Benutzer an diesem Beleg arbeitet." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Sie sollten die Sperre nur dann aufheben, wenn Sie sicher sind, dass dieser Beleg momentan tatsächlich nicht bearbeitet wird.";
			oGrid.Refresh();
			// Only a first PHASE character of "1" leads anywhere; for any other phase the method
			// falls through without a dialog or any change.
			if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "1")
			{
				if ("Yes" == base.Confirm2("NoNoYes", sMsg, sMsgZusatz))
				{
					// The key is the same as above, so luBelegStatus only seeks again if the
					// shared cursor was moved in between.
					this.luBelegStatus(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR, "TRANSACTIO");
					// Restore and close are only offered when a non-empty lock text exists;
					// otherwise the phase is reset directly.
					if (sLockZustand != "")
					{
						sMsg = "Zustand vor der Bearbeitung am " + cLockZeit + " wiederherstellen?";
						sMsgZusatz = "Es liegen Transaktionssicherungsdaten vom " + cLockZeit + " vor." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Durch die Wiederherstellung dieser Daten kann auf eine konsistente Version vor Beginn der abgebrochenen Bearbeitung aufgesetzt werden.";
						// "Cancel" leaves the lock untouched. "Yes" runs the restore procedure and
						// then falls through to the close call. Any other answer runs only the
						// close call.
						switch (base.Confirm2("YesNoCancel", sMsg, sMsgZusatz))
						{
							case "Cancel":
								return;
							case "Yes":
								//Restore and release
								this.BSH.Main.Beleg_Sql_TrnCall(this, "[dbo].[itcproc_TrnRestore_Beleg]", oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
								break;
						}
						//Release only
						this.BSH.Main.Beleg_Sql_TrnCall(this, "[dbo].[itcproc_TrnClose_Beleg]", oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
						IBelege oGridClone = oGrid.CreateNewInstance();
						oGridClone.GoTop();
						oGridClone.GoBottom();
						oGrid.Refresh();
					}
					// PHASE goes back to "00" whether or not transaction data was handled, and the
					// second grid is refreshed to show the written value.
					oGrid.o_PHASE = "00";
					oGrid.Update();
					oGrid2.Refresh();
				}
				return;
			}
		}

		//
		// Update to own record instance
		//

		public void BelegGrid_Journal(object oGrid)
		{
			// The object is wrapped in a new CBelege around its innerRecord so the private method
			// works through its own record instance; null is passed on as null.
			private_BelegGrid_Journal(oGrid != null ? new CBelege(((IsaRecord)oGrid).innerRecord) : null);
		}
		private void private_BelegGrid_Journal(IBelege oGrid)
		{
			string acPar = "";
			// Types 1 to 4 get one shared report range with fixed BelegArt 1 to 4. Type 0 omits
			// dates and project. Every other type is filtered to its own two-character type.
			if (this.SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && this.SYSTEM.CastLong(oGrid.m_BELEGART) <= 4)
			{
				// VonDatum is built from today's date. With the DD.MM.YYYY form implied by the
				// "00.00.0000" checks below, Right(...,8) keeps ".MM.YYYY", so prefixing "01"
				// yields the first day of the current month.
				acPar = "BisDatum=" + this.BSH.DateStr("H") + ";VonDatum=01" + CVbsBase.Right(this.BSH.DateStr("H"), 8) + ";VonKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";BisKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";VonPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";BisPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";BelegArt= 1;BisBelArt= 4;" + "";
			}
			else if (this.SYSTEM.CastLong(oGrid.m_BELEGART) == 0)
			{
				acPar = "VonKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";BisKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";BelegArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";BisBelArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";" + "";
			}
			else
			{
				acPar = "BisDatum=" + this.BSH.DateStr("H") + ";VonDatum=01" + CVbsBase.Right(this.BSH.DateStr("H"), 8) + ";VonKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";BisKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";VonPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";BisPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";BelegArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";BisBelArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";" + "";
			}
			// Report 407 receives the parameters as one string of "Name=Value;" pairs.
			this.BSH.ReportCall(this, 407, acPar);
		}

		//
		// Update to own record instance
		//
		public void BelegExport_XML(object oVorlauf)
		{
			private_BelegExport_XML(oVorlauf != null ? new CBelege(((IsaRecord)oVorlauf).innerRecord) : null);
		}
		private void private_BelegExport_XML(IBelege oVorlauf)
		{
			// A fresh BelegImpEx bound to this module is created for each export; nothing is kept
			// between calls.
			BelegImpEx belImpEx = new BelegImpEx(this);
			belImpEx.Export_XML(oVorlauf, true);
		}

		//
		// Update to own record instance
		//
		public void BelegImport_XML(object oVorlauf)
		{
			private_BelegImport_XML(oVorlauf != null ? new CBelege(((IsaRecord)oVorlauf).innerRecord) : null);
		}

		private void private_BelegImport_XML(IBelege oVorlauf)
		{
			BelegImpEx belImpEx = new BelegImpEx(this);
			belImpEx.Import_XML_WithDialog(oVorlauf);
		}

		public bool OnKontext_BelegGridEx(object oGrid)
		{
			return private_OnKontext_BelegGridEx(oGrid != null ? (IBelege)new CBelege(((IsaRecord)oGrid).innerRecord) : null);
		}
		private bool private_OnKontext_BelegGridEx(IBelege oGrid)
		{
			bool Rtn = false;
			string menu = "";
			string caption = "";
			IBelege oGridClone = null;

			// Refresh first so the PHASE and VERBUCHT tests below see the stored state rather than
			// stale grid values.
			oGrid.Refresh();

			// The history entries 104 and 105 only appear when the BelegArchiv table exists.
			if (this.BSH.TestTable("BelegArchiv"))
			{
				menu += "104 Historie anzeigen;";
				menu += "105 zur Historie hinzufügen;";
				menu += "-;";
			}

			// A PHASE not starting with "0", or no current record (Recno 0), gets only the
			// "-"-prefixed forms of entries 101, 106, 102 and 103.
			if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "0" || oGrid.Recno == 0)
			{
				menu += "101 -Zu Version 3.3 kompatibel öffnen;";
				menu += "106 -als verbucht markieren;";
				menu += "102 -Verbuchungsstatus zurücksetzen;";
				menu += "103 -Beleg prüfen / reparieren;";
			}
			else
			{
				menu += "101 Zu Version 3.3 kompatibel öffnen;";
				if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && !oGrid.m_VERBUCHT)
				{
					menu += "106 als verbucht markieren;";
				}
				else
				{
					menu += "106 -als verbucht markieren;";
				}
				// Resetting the booked flag is offered only for a phase-0, already booked record,
				// and only when option 5370 is non-zero.
				if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && oGrid.m_VERBUCHT && this.BSH.GetFs99OptLong(5370) != 0)
				{
					menu += "102 Verbuchungsstatus zurücksetzen;";
				}
				else
				{
					menu += "102 -Verbuchungsstatus zurücksetzen;";
				}
				menu += "103 Beleg prüfen / reparieren;";
			}
			menu += "-;" + "100 Abbrechen;";
			// Only choice 101 makes the method return true. Choice 100 and any unlisted value
			// change nothing and return false.
			switch (base.GetMenuChoice(menu))
			{
				case 101:
					IBelKopfExt recExtBelKopf = base.Create_BelKopfExt();
					// The lookup key is 8 + 2 + 8 = 18 characters of project, type and number;
					// when a header row is found its ProgVers is set to 0.
					if (recExtBelKopf.FindFirst(CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8), 18))
					{
						recExtBelKopf.o_ProgVers = 0;
						recExtBelKopf.Update();
					}
					Rtn = true;
					break;
				case 102:
					this.BelegStatusVerbuchtReset(oGrid);
					break;
				case 106:
					this.BelegStatusVerbuchtSet(oGrid);
					break;
				case 103:
					// A new instance positioned on the same Recno gives the opened document its
					// own cursor, separate from the grid's.
					oGridClone = oGrid.CreateNewInstance();
					oGridClone.SeekTo(oGrid.Recno);
					caption = "Überprüfen " + oGridClone.m_BELARTTEXT + " " + CVbsBase.LTrim(oGridClone.m_BELEGNR);
					this.BSH.RunMdiDocument(4012, oGridClone, CVbsBase.CStr(caption));
					break;
				case 104:
					oGridClone = oGrid.CreateNewInstance();
					oGridClone.SeekTo(oGrid.Recno);
					caption = "Archiv zu " + oGridClone.m_BELARTTEXT + " " + CVbsBase.LTrim(oGridClone.m_BELEGNR);
					this.BSH.RunMdiDocument(79, oGridClone, CVbsBase.CStr(caption));
					break;
				case 105:
					oGridClone = oGrid.CreateNewInstance();
					oGridClone.SeekTo(oGrid.Recno);
					caption = "manuell archiviert";
					// The user may edit the proposed caption up to 80 characters; an all-blank
					// result skips saving to the history.
					caption = base.TextInput("Bezeichnung", caption, 80);
					caption = CVbsBase.RTrim(CVbsBase.LTrim(caption));
					if (caption != "")
					{
						this.BSH.Main.BelegInHistorySpeichern(oGridClone, caption);
					}
					break;
			}
			return Rtn;
		}

		//
		// Update to own record instance
		//
		public void BelegStatusVerbuchtReset(object oGrid)
		{
			private_BelegStatusVerbuchtReset(oGrid != null ? new CBelege(((IsaRecord)oGrid).innerRecord) : null);
		}
		private void private_BelegStatusVerbuchtReset(IBelege oGrid)
		{
			string sMsg = String.Empty;
			string sMsgZusatz = String.Empty;

			sMsg = "Der Beleg ist bereits verbucht." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Wollen Sie den Verbuchtstatus jetzt wirklich aufheben ?";
			sMsgZusatz = "Wenn Sie den Verbuchtstatus aufheben, können Sie diesen Beleg nochmals verbuchen." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Das Aufheben des Verbuchtstatus storniert jedoch nicht die Buchungssätze selbst. Dieses müssen Sie dann noch entsprechend der Anleitung zu Ihrer Finanzbuchhaltung zusätzlich durchführen.";
			oGrid.Refresh();
			// Only a first PHASE character of "0" is acted on. Only VERBUCHT is cleared; nothing
			// else on the record changes.
			if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
			{
				if ("Yes" == base.Confirm2("NoNoYes", sMsg, sMsgZusatz))
				{
					oGrid.o_VERBUCHT = false;
					oGrid.Update();
				}
			}
		}

		//
		// Update to own record instance
		//
		public void BelegStatusVerbuchtSet(object oGrid)
		{
			private_BelegStatusVerbuchtSet(oGrid != null ? new CBelege(((IsaRecord)oGrid).innerRecord) : null);
		}

		private void private_BelegStatusVerbuchtSet(IBelege oGrid)
		{
			string sMsg = String.Empty;
			string sMsgZusatz = String.Empty;

			sMsg = "Wollen Sie den Verbuchtstatus jetzt wirklich setzen ?";
			sMsgZusatz = "Wenn Sie den Verbuchtstatus setzen, können Sie diesen Beleg nicht mehr ändern." + CVbsBase.CHR(13) + CVbsBase.CHR(10);
			oGrid.Refresh();
			if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
			{
				if ("Yes" == base.Confirm2("YesNo", sMsg, sMsgZusatz))
				{
					// Setting the booked flag also clears ZUVERBUCH in the same Update.
					oGrid.o_VERBUCHT = true;
					oGrid.o_ZUVERBUCH = false;
					oGrid.Update();
				}
			}
		}

		//
		// Update to own record instance
		//
		public bool OnValidateBelegGrid(object recGrid)
		{
			// Unlike the other wrappers, the object is cast directly to IsaGridRecord; the private
			// method then builds its CBelege from recGrid.innerRecord.
			return private_OnValidateBelegGrid(recGrid != null ? (IsaGridRecord)recGrid : null);
		}
		private bool private_OnValidateBelegGrid(IsaGridRecord recGrid)
		{
			bool Rtn = false;
			IBelege recAmvz = new CBelege(recGrid.innerRecord);
			// The return value is true for the handled columns. Column 2013 stores its value but
			// leaves Rtn false, as unknown columns do.
			switch (recGrid.InputCol)
			{
				case 1022: // FERTIGJN
					recAmvz.o_FERTIGJN = recGrid.InputText;
					if (recAmvz.m_FERTIGJN)
					{
						// Marking the record finished sets SHOW-WEB to 0. Through setBelegStatusI
						// this overwrites an existing status row but never inserts a new one.
						this.setBelegStatusI(recAmvz, "SHOW-WEB", 0);
					}
					Rtn = true;
					break;

				case 1057: // VORHABEN
					// KeyStr cuts the input to 20 characters and RTrim drops trailing blanks, so
					// an overlong entry is truncated instead of rejected.
					recAmvz.o_VORHABEN = CVbsBase.RTrim(CVbsBase.KeyStr(recGrid.InputText, 20));
					Rtn = true;
					break;

				case 1097: // BEZAHLT
					recAmvz.o_BEZAHLT = recGrid.InputText;
					Rtn = true;
					break;

				case 1099: // ZAHLDATUM
					recAmvz.o_ZAHLDATUM = this.BSH.DateStr(recGrid.InputText);
					Rtn = true;
					break;

				case 2007: // WEB-ITEM
					this.setBelegStatusI(recAmvz, "SHOW-WEB", this.SYSTEM.CastLong(recGrid.InputText));
					Rtn = true;
					break;

				case 2013: // BAUPHAAKT
					recAmvz.o_BAUPHAAKT = recGrid.InputText;
					break;

				default:            // Ohne Belegung
					Rtn = false;
					break;
			}
			return Rtn;
		}
		private IStatusfelder luBelegStatus(string bsPrjNr, string bsBelArt, string bsBelNr, string bsStatus)
		{
			// Acts as a one-entry cache: the seek runs only when project, type, number or status
			// id differs from the row the cursor already holds.
			if ((recLuBelegStatus.m_PrjNr != bsPrjNr || recLuBelegStatus.m_BelArt != bsBelArt || recLuBelegStatus.m_BelNr != bsBelNr || recLuBelegStatus.m_StatId != bsStatus))
			{
				recLuBelegStatus.CurrentKey = 1;
				// Index 1 is searched with status(10) + project(8) + type(2) + number(8) = 28
				// characters. The FindFirst result is not checked here; callers test Recno
				// instead.
				recLuBelegStatus.FindFirst(CVbsBase.KeyStr(bsStatus, 10) + CVbsBase.KeyStr(bsPrjNr, 8) + CVbsBase.KeyStr(bsBelArt, 2) + CVbsBase.KeyStr(bsBelNr, 8), 28);
			}
			return recLuBelegStatus;
		}
		private IStatusfelder luBelegStatus2(IBelege recAmvz, string bsStatus)
		{
			// Same lookup as luBelegStatus, but reads the key parts through the x_ accessors
			// instead of m_.
			return luBelegStatus(recAmvz.x_PRJNR, recAmvz.x_BELEGART, recAmvz.x_BELEGNR, bsStatus);
		}
		private void setBelegStatusI(IBelege recAmvz, string bsStatus, int nWert)
		{
			IStatusfelder recBelStatus = this.luBelegStatus(recAmvz.m_PRJNR, recAmvz.m_BELEGART, recAmvz.m_BELEGNR, bsStatus);
			// An existing row is always overwritten, even with 0. A missing row is inserted only
			// for a non-zero value, so a 0 never creates a row.
			if (recBelStatus.Recno != 0)
			{
				recBelStatus.o_StWertI = this.SYSTEM.CastLong(nWert);
				recBelStatus.Update();
			}
			else
			{
				if (this.SYSTEM.CastLong(nWert) != 0)
				{
					recBelStatus.o_PrjNr = recAmvz.m_PRJNR;
					recBelStatus.o_BelArt = recAmvz.m_BELEGART;
					recBelStatus.o_BelNr = recAmvz.m_BELEGNR;
					// The status id is padded to 10 characters, matching the width used in the
					// lookup key.
					recBelStatus.o_StatId = CVbsBase.KeyStr(bsStatus, 10);
					recBelStatus.o_StWertI = this.SYSTEM.CastLong(nWert);
					recBelStatus.Insert();
				}
			}
		}
		private IStatusfelder luDestStatus(string bsKdNr, string bsStatus)
		{
			// Customer-level rows are those with an empty PrjNr, so any cursor row with a project
			// forces a fresh seek on index 0.
			if ((recLuBelegStatus.m_PrjNr != "" || recLuBelegStatus.m_KdNr != bsKdNr || recLuBelegStatus.m_StatId != bsStatus))
			{
				recLuBelegStatus.CurrentKey = 0;
				// Index 0 is searched with customer(23) + status(10) = 33 characters.
				recLuBelegStatus.FindFirst(CVbsBase.KeyStr(bsKdNr, 23) + CVbsBase.KeyStr(bsStatus, 10), 33);
			}
			return recLuBelegStatus;
		}
		private void setDestStatusC(string bsKdNr, string bsStatus, string bsValue)
		{
			luDestStatus(bsKdNr, bsStatus);
			// A Recno of 0 after the lookup means no row was found, so a new customer-level row is
			// inserted; otherwise only StText is replaced.
			if (recLuBelegStatus.Recno == 0)
			{
				recLuBelegStatus.o_KdNr = bsKdNr;
				recLuBelegStatus.o_PrjNr = "";
				recLuBelegStatus.o_StatId = bsStatus;
				recLuBelegStatus.o_StText = bsValue;
				recLuBelegStatus.Insert();
			}
			else
			{
				recLuBelegStatus.o_StText = bsValue;
				recLuBelegStatus.Update();
			}
		}
		private string GetBauPhaseList()
		{
			IZusatztexte recZus = null;
			int i = 0;
			string sPhase = "";
			string sKey = "";

			// The list is built only while m_BauPhaseList is empty. Later calls reuse the cached
			// string until something clears the field.
			if (m_BauPhaseList == "")
			{
				recZus = base.Create_Zusatztexte();
				for (i = 0; i < 100; i++)
				{
					// Each index becomes a two-digit suffix; for example, i = 7 gives "07" and the
					// key "SYSPRJSTAT_07", padded to 18 characters.
					sPhase = CVbsBase.Right("0" + CVbsBase.CStr(i), 2);
					sKey = CVbsBase.KeyStr("SYSPRJSTAT_" + sPhase, 18);
					recZus.CurrentKey = 0;
					recZus.FindFirst(sKey, 18);
					// Semicolons inside a text become commas, so each phase takes exactly one
					// ";"-separated slot and the token positions match the phase numbers.
					m_BauPhaseList += CVbsBase.Replace(recZus.m_Text42, ";", ",") + ";";
				}
			}
			return m_BauPhaseList;
		}
		private string GetBauPhaseText(int nPhase)
		{
			// Picks token nPhase from the cached list, using ';' as the separator.
			return this.SYSTEM.Token(this.GetBauPhaseList(), nPhase, CVbsBase.ASC(";"));
		}
		private int SelectBauPhase(object paramControl, int nPhaseDefault)
		{
			int Rtn = 0;
			string menu = "";
			string cDescr = "";
			int i = 0;
			int nChoice = 0;
			menu = "";
			for (i = 0; i < 100; i++)
			{
				cDescr = this.SYSTEM.Token(this.GetBauPhaseList(), i, CVbsBase.ASC(";"));
				// An empty entry is skipped from the menu, except phase 0, which is shown as
				// "(leer)" so it can still be chosen.
				if (i == 0 && cDescr == "")
				{
					cDescr = "(leer)";
				}
				if (cDescr != "")
				{
					menu += CVbsBase.CStr(i + 1000) + " " + cDescr + ";";
				}
			}
			menu += "-;" + "100 Abbrechen;";
			nChoice = base.GetMenuChoice(menu);
			// Menu ids are the phase plus 1000, so choosing 1005 returns phase 5. "Abbrechen"
			// (100) or any lower value returns nPhaseDefault.
			if (nChoice >= 1000)
			{
				Rtn = nChoice - 1000;
			}
			else
			{
				Rtn = nPhaseDefault;
			}
			return Rtn;
		}
		private void TimerControl_SetIntervall(ICraftsSubForm oSubform, int nControlID, int nIntervall)
		{
			// The control is looked up twice; a missing timer control is ignored instead of
			// raising an error.
			if (oSubform.GetTimerControl(nControlID) != null)
			{
				oSubform.GetTimerControl(nControlID).SetIntervall(nIntervall);
			}
		}
		private void TimerControl_Start(ICraftsSubForm oSubform, int nControlID)
		{
			if (oSubform.GetTimerControl(nControlID) != null)
			{
				oSubform.GetTimerControl(nControlID).Start();
			}
		}
		private void TimerControl_Stop(ICraftsSubForm oSubform, int nControlID)
		{
			if (oSubform.GetTimerControl(nControlID) != null)
			{
				oSubform.GetTimerControl(nControlID).Stop();
			}
		}
		public string GetStatusText()
		{
			return "kein Status";
		}
		//' *******************************************************************************
		//' Wird vom Grid aufgerufen, wenn DeleteRecord durchgeführt werden soll. Es muss
		//' eine Rückgabe von True oder False erfolgen.
		//' *******************************************************************************
		public override bool Grid_OnDeleteRecord()
		{
			int nRecno = 0;
			string cKey = "";
			// Deletion is refused outright when the form disallows deleting or when the status
			// filter is "G".
			if (!base.FORM.DeleteEnabled)
			{
				return false;
			}
			if (mFilterStatus == "G")
			{
				return false;
			}
			ItmpMahn oTempMahn = new CtmpMahn(this.BSH.CreateRecord(mTempMahnTableName));
			cKey = CVbsBase.KeyStr(Data.m_PRJNR, 8) + CVbsBase.KeyStr(Data.m_BELART, 2) + CVbsBase.KeyStr(Data.m_BELNR, 8);
			// All temporary dunning rows for this record are removed before any question is asked,
			// whatever the user answers next. The loop repeats FindFirst until no match remains.
			if (oTempMahn.FindFirst(cKey, 18))
			{
				while (oTempMahn.FindFirst(cKey, 18))
				{
					oTempMahn.Delete();
				}
			}
			// With no status filter, a "Yes" returns true and lets the grid delete the row itself.
			// With any other filter, the record is closed through StatusAendern instead and the
			// method returns false.
			if (mFilterStatus == "")
			{
				if ("Yes" == base.Confirm("YesNo", "Beleg aus Mahnwesen löschen ?"))
				{
					return true;
				}
			}
			else
			{
				if ("Yes" == base.Confirm("YesNo", "Beleg abschliessen ?"))
				{
					oMahnwesen.StatusAendern(Data.m_PRJNR, Data.m_BELART, Data.m_BELNR, false);
					// After the status change the cursor steps to the next record, and GoTop
					// followed by SeekTo brings the grid back onto that record number.
					base.DATA.GoNext();
					nRecno = base.DATA.Recno;
					base.DATA.GoTop();
					base.DATA.SeekTo(nRecno);
				}
			}
			return false;
		}

		//' *******************************************************************************
		//' Wird vom Grid aufgerufen, wenn ein neuer Record erzeugt werden soll
		//' *******************************************************************************
		public override bool Grid_OnInsertRecord()
		{
			return false;
		}
		//' *******************************************************************************
		//' Wird vom Grid aufgerufen, wenn ein Keywechsel von sich aus durchgeführt wird.
		//' *******************************************************************************
		public override string Grid_GenKeyPrefix()
		{
			// The filter fields are joined in a fixed order, and that order has to match the key
			// layout the grid seeks with.
			return mFilterStatus + mFilterArt + mFilterProjekt + mFilterKunde + mFilterKonto + mFilterStufe;
		}

		public override bool Grid_RecordFilter()
		{
			bool RetVal = false;
			if (this.mFilterFaellig)
			{
				// nur offene und mind. teilw bez Rechnungen anzeigen
				RetVal = GetBelegStatus(base.DATA) > 0;
			}
			else
			{
				// Without the due filter every record passes; with it, only records whose
				// GetBelegStatus is above 0 are shown.
				RetVal = true;
			}
			return RetVal;

		}

		public override bool Grid_OnValidate()
		{
			double dSkonto = 0d;
			string cKey = String.Empty;
			string cFaelldat = String.Empty;
			string cSkontodat = String.Empty;
			// The 18-character project, type and number key is built once up front for the luBeleg
			// lookups in the date cases.
			cKey = CVbsBase.KeyStr(Data.m_PRJNR, 8) + CVbsBase.KeyStr(Data.m_BELART, 2) + CVbsBase.KeyStr(Data.m_BELNR, 8);
			switch (base.DATA.InputCol)
			{
				case 1011:
					// Skonto-Satz
					dSkonto = SYSTEM.CastDouble(base.DATA.InputText);
					// Rates from 0 up to, but not including, 100 are stored; anything outside that
					// range is silently ignored.
					if (dSkonto >= 0d && dSkonto < 100d)
					{
						Data.m_SkontoSatz = dSkonto;
						base.DATA.Update();
						base.DATA.Refresh();
					}
					break;
				case 1013: // MAHNSTUFE
					// For type 2 only levels 0 and 1 are accepted. Other types must name an
					// existing Mahnplan level, or 0 to clear it.
					if (this.SYSTEM.CastLong(Data.m_BELART) == 2)
					{
						if (this.SYSTEM.CastLong(base.DATA.InputText) == 0 || this.SYSTEM.CastLong(base.DATA.InputText) == 1)
						{
							Data.m_MahnStufe = this.SYSTEM.CastLong(base.DATA.InputText);
							base.DATA.Update();
						}
					}
					if (this.SYSTEM.CastLong(Data.m_BELART) != 2)
					{
						if (this.SYSTEM.CastLong(base.DATA.InputText) != 0)
						{
							var recPlan = base.Create_Mahnplan();
							// The Mahnplan key is "00" followed by the two-character FormatLong
							// result, 4 characters in all. If it is not found, only a message is
							// shown and MahnStufe keeps its old value.
							if (recPlan.FindFirst("00" + this.SYSTEM.FormatLong(base.DATA.InputText, 2), 4))
							{
								Data.m_MahnStufe = recPlan.m_Stufe;
								base.DATA.Update();
							}
							else
							{
								base.Confirm("", "Mahnstufe " + CVbsBase.LTrim(this.SYSTEM.FormatLong(base.DATA.InputText, 2)) + " ist nicht vorhanden.");
							}
						}
						else
						{
							Data.m_MahnStufe = 0;
							base.DATA.Update();
						}
					}
					break;
				case 1021: // FAELLIGKEITSDATUM
					Data.m_FDatum = this.BSH.DateStr(base.DATA.InputText);
					// An empty date ("00.00.0000" or "01.01.1900") is recalculated. With option
					// 9802 equal to 1, the start is the day, month and year from luBeleg plus
					// FAELLTAGE; otherwise it is BELDATUM plus Faelligkeit.
					if (this.BSH.DateStr(base.DATA.InputText) == "00.00.0000" || this.BSH.DateStr(base.DATA.InputText) == "01.01.1900")
					{
						if (this.BSH.GetFs99OptLong(9802) == 1)
						{
							cFaelldat = this.BSH.DateStr(luBeleg(cKey).m_TAG + "." + luBeleg(cKey).m_MONAT + "." + luBeleg(cKey).m_JAHR);
							cFaelldat = this.BSH.DateCalc(cFaelldat, luBeleg(cKey).m_FAELLTAGE);
						}
						else
						{
							cFaelldat = this.BSH.DateCalc(this.BSH.DateStr(Data.m_BELDATUM), Data.m_Faelligkeit);
						}

						Data.m_FDatum = cFaelldat;
					}
					base.DATA.Update();
					break;
				case 1022: // SKONTODATUM
					Data.m_SDatum = this.BSH.DateStr(base.DATA.InputText);
					// The same fallback as the due date, but using SKONTOTAGE or SkontoTage as the
					// number of days.
					if (this.BSH.DateStr(base.DATA.InputText) == "00.00.0000" || this.BSH.DateStr(base.DATA.InputText) == "01.01.1900")
					{
						if (this.BSH.GetFs99OptLong(9802) == 1)
						{
							cSkontodat = this.BSH.DateStr(luBeleg(cKey).m_TAG + "." + luBeleg(cKey).m_MONAT + "." + luBeleg(cKey).m_JAHR);
							cSkontodat = this.BSH.DateCalc(cSkontodat, luBeleg(cKey).m_SKONTOTAGE);
						}
						else
						{
							cSkontodat = this.BSH.DateCalc(this.BSH.DateStr(Data.m_BELDATUM), Data.m_SkontoTage);
						}
						Data.m_SDatum = cSkontodat;
					}
					base.DATA.Update();
					break;
				case 2004: // Flag für Mahnansicht
					ItmpMahn recTemp = new CtmpMahn(this.BSH.CreateRecord(mTempMahnTableName));
					cKey = CVbsBase.KeyStr(Data.m_PRJNR, 8) + CVbsBase.KeyStr(Data.m_BELART, 2) + CVbsBase.KeyStr(Data.m_BELNR, 8);
					// Works as a toggle: if temporary rows exist for this record they are all
					// deleted, otherwise one new row is inserted after SeekTo(0).
					if (recTemp.FindFirst(cKey, 18))
					{
						while (recTemp.FindFirst(cKey, 18))
						{
							recTemp.Delete();
						}
					}
					else
					{
						recTemp.SeekTo(0);
						recTemp.o_PRJNR = Data.m_PRJNR;
						recTemp.o_BELART = Data.m_BELART;
						recTemp.o_BELNR = Data.m_BELNR;
						recTemp.Insert();
					}
					break;
				case 2012: // Activate
					// Only records with status "G" can be reactivated. The status filter is then
					// set to " " and the data key is selected again so the grid shows the changed
					// set.
					if (Data.m_Status == "G" && "Yes" == base.Confirm("YesNo", "Beleg aktivieren?"))
					{
						oMahnwesen.StatusAendern(Data.m_PRJNR, Data.m_BELART, Data.m_BELNR, true);
						mFilterStatus = " ";
						this.SelectDataKey(true);
						base.DATA.Refresh();
					}
					break;
				case 2013: // PAUSE_FDATUM
					// Same due-date handling as column 1021, including the fallback for an empty
					// date.
					Data.m_FDatum = this.BSH.DateStr(base.DATA.InputText);
					if (this.BSH.DateStr(base.DATA.InputText) == "00.00.0000" || this.BSH.DateStr(base.DATA.InputText) == "01.01.1900")
					{
						if (this.BSH.GetFs99OptLong(9802) == 1)
						{
							cFaelldat = this.BSH.DateStr(luBeleg(cKey).m_TAG + "." + luBeleg(cKey).m_MONAT + "." + luBeleg(cKey).m_JAHR);
							cFaelldat = this.BSH.DateCalc(cFaelldat, luBeleg(cKey).m_FAELLTAGE);
						}
						else
						{
							cFaelldat = this.BSH.DateCalc(this.BSH.DateStr(Data.m_BELDATUM), Data.m_Faelligkeit);
						}

						Data.m_FDatum = cFaelldat;
					}
					base.DATA.Update();
					break;
			}

			// Every column reports success, including columns that no case handles.
			return true;
		}
	}
}
