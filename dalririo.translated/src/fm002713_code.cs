/*
 * Runs a grid form over WARTUNGSAUFTRAEGE records, with a toolbar subform that picks the key order
 * from a combo box, narrows rows by a looked-up filter value, and runs a free-text search through
 * a timer control. DalriRioMain sets the form properties and creates the helper and lookup
 * records. OnInit builds the toolbar and switches between picker mode and editing mode depending
 * on whether a dialog parameter exists. The shared fields nFilterComboSelection, bsFilterValue,
 * mFilterStatus, bFreieSuche and mToSearch decide DATA's current key, FORM.KeyFilterLen, the
 * prefix Grid_GenKeyPrefix returns and which toolbar controls are enabled. Calculated columns are
 * read from a lookup record cached by Ident, and inserts, deletes and status changes are passed to
 * a WartStamm instance.
 */
using System;
using System.Runtime.InteropServices;

using craftsBase.Modules;
using craftsBase.Interfaces;

using craftsMgt;
using craftsMgt.Database;
using craftsReport;
using saRecordLib;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B7C1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class fm002713_code : CVbsFormModule, Ifm002713_code
    {
		private IWartungsAuftraege m_DataProxy = null;
		/// <summary>
		/// Wraps DATA in a CWartungsAuftraege on first access and reuses that wrapper afterwards;
		/// typed fields such as m_Ident and m_Status are read through Data, while navigation goes
		/// through DATA.
		/// </summary>
		private IWartungsAuftraege Data
		{
			get
			{
				if (m_DataProxy == null) 
				{
					m_DataProxy = new CWartungsAuftraege(DATA);
				}
				return m_DataProxy;
			}
		}
		/// <summary>
		/// Returns null when the form has no PARAM; any PARAM that is present is cast to
		/// CVbsDialogParameters, so a different type throws InvalidCastException.
		/// </summary>
		private CVbsDialogParameters Param 
        {
			get
			{
				if (PARAM == null) 
				{
					return null;
				}
				return (CVbsDialogParameters)PARAM;
			}
		}

		public fm002713_code(CVbsBsh param_Bsh) : base(param_Bsh)
		{
		}
		
		#region DalriRioMain

		/// <summary>
		/// Set in OnInit from FORM.ParamExists; decides whether double-click accepts a row or opens
		/// it, and whether accept or insert/delete is enabled.
		/// </summary>
		private bool bModal
		{
			get;
			set;
		}
		
		private ICraftsSubForm Toolbar
        { 
            get; 
            set; 
        }

		private IWartungsAuftraege mRecSearch 
        { 
            get; 
            set; 
        }

		/// <summary>
		/// Holds the last search text, upper-cased and right-trimmed; OnChange_Toolbar_C2001
		/// compares against it so the timer restarts only on real changes, and SelectDataKey clears
		/// it.
		/// </summary>
		private string mToSearch 
        { 
            get; 
            set; 
        }

		/// <summary>
		/// Holds "" or "1" to "3", set by OnCmdFilter; a non-empty value makes SelectDataKey use
		/// key 9 with filter length 2 and disables checkbox C2004; for combo selection 1 it follows
		/// "2" in the key prefix.
		/// </summary>
		private string mFilterStatus 
        { 
            get; 
            set; 
        }

		private IQfwHelper oQfwHelper 
        { 
            get; 
            set; 
        }

		/// <summary>
		/// Shared by luKunde (key 0) and luMonteur (key 6); each re-searches only when the cached
		/// fields do not match, so calls that alternate between them reposition this one record.
		/// </summary>
		private IAdressen luDest 
        { 
            get; 
            set; 
        }

		private IWartungsObjekte luObj 
        { 
            get; 
            set; 
        }

		private IWartungsAnlagen luAnl 
        { 
            get; 
            set; 
        }

		private IWartungsMeldungen luMeld 
        { 
            get; 
            set; 
        }

		/// <summary>
		/// Enables search edit C2001 and lets OnSearchData call MatchQfw; SelectKeyAndOrder sets it
		/// true only for combo selection 0.
		/// </summary>
		private bool bFreieSuche 
        { 
            get; 
            set; 
        }

		/// <summary>
		/// Read by the enable callbacks of C2006 and C2007; true only for combo selections 2 to 4.
		/// </summary>
		private bool bFilterValueEnabled 
        { 
            get; 
            set; 
        }

		/// <summary>
		/// Zero-based index of the C2005 combo; it is stored under "Dlg2713_FilterType" and must
		/// follow the entry order in private_SelectFilterCombo.
		/// </summary>
		private int nFilterComboSelection 
        { 
            get; 
            set; 
        }

		/// <summary>
		/// Holds the value resolved from a project, customer or Annr lookup; Grid_GenKeyPrefix pads
		/// it with KeyStr to 8, 15 or 4 characters, matching the KeyFilterLen set next to it.
		/// </summary>
		private string bsFilterValue 
        { 
            get; 
            set; 
        }

		private WartStamm oWartung 
        { 
            get; 
            set; 
        }

		private string iconPath 
        { 
            get;
            set;
        }

		/// <summary>
		/// One record reused by CalcLookupFields for every calculated lookup column.
		/// </summary>
		public IWartungsAuftraege_Lookup recLookupFields 
        { 
            get; 
            set; 
        }

		public override void DalriRioMain()
		{
			this.mRecSearch = this.Create_WartungsAuftraege();
			this.mToSearch = "";
			this.mFilterStatus = "";
			this.FORM.Messages = true;
			this.FORM.Profile = "..\\VBS\\FM002713.ini";
			this.FORM.GridColors = true;
			this.FORM.ValidateGrid = true;
			this.FORM.TableName = "WARTUNGSAUFTRAEGE";
			this.FORM.GridName = "WARTUNGSAUFTRAEGE";
			this.FORM.RecordFilter = false;
			this.FORM.KeyFilterLen = 0;
			this.FORM.SubFormVisible = false;
			this.FORM.GridVisible = true;
			this.FORM.PageTitles = "";
			// The QFW helper is bound to "WartungsAuftraege" and is used only by OnSearchData;
			// OnExit drops it.
			this.oQfwHelper = CQfwHelper.CreateInstance(this.BSH, "WartungsAuftraege");
			this.luDest = this.Create_Adressen();
			this.luObj = this.Create_WartungsObjekte();
			this.luAnl = this.Create_WartungsAnlagen();
			this.luMeld = this.Create_WartungsMeldungen();
			this.bFreieSuche = true;
			this.bFilterValueEnabled = false;
			// Restores the filter type stored by OnChange_Toolbar_C2005, so SelectKeyAndOrder
			// applies the same order as the last session.
			this.nFilterComboSelection = this.GetPrivate_Long("Dlg2713_FilterType");
			this.bsFilterValue = "";
			this.oWartung = new WartStamm(this);
			this.iconPath = this.BSH.Main.GetIconPath();
			this.recLookupFields = new CWartungsAuftraege_Lookup(this.BSH.CreateRecord("WartungsAuftraege_Lookup"));
		}
		#endregion

		private fm002713_code ThisObject()
		{
			return this;
		}

		
		
		#region Standard
		public override int GetFormNo()
		{
			return 2713;
		}
		
		/// <summary>
		/// A dialog parameter turns the form into a picker: Accept on, Insert and Delete off;
		/// otherwise the reverse. Save and Print are off in both modes.
		/// </summary>
		public override void OnInit()
		{
			if (this.FORM.ParamExists)
			{
				this.bModal = true;
			}
			else
			{
				this.bModal = false;
			}
			this.FORM.CreateToolbar();
			this.Toolbar = this.FORM.Toolbar;
            Toolbar.UpdateControls();
			this.FORM.AcceptEnabled = this.bModal;
			this.FORM.InsertEnabled = !this.bModal;
			this.FORM.DeleteEnabled = !this.bModal;
			this.FORM.SaveEnabled = false;
			this.FORM.PrintEnabled = false;
			// Key and order are applied only when the grid setup succeeds.
			if (this.FORM.SetupGrid())
			{
				this.FORM.DlgPages = "(auto)";
				SelectKeyAndOrder(true);
			}
		}


		public override void OnExit()
		{
			// Clears the subform and releases the search helper so neither is used after exit.
			FORM.SetSubForm("", 0, 0);
			oQfwHelper = null;
		}

		public void UpdateSubform()
		{
			if (FORM.SubFormPresent)
			{
				FORM.SubForm.UpdateControls();	
			}
		}

		#region Grid

		public override void Grid_OnRecordChange()
		{
            // GetStatusText returns a fixed text, so only the subform refresh depends on the
            // record.
            this.FORM.StatusText = this.GetStatusText();
			this.UpdateSubform();
		}
		
		public override void Grid_OnAfterDelete()
		{
			this.Grid_OnRecordChange();
		}

		public override void Grid_OnProperties()
		{
			// Opens the editor only when column 2002 is current and a record is positioned;
			// Refresh reloads the row before its Recno is passed to WAuftragEdit.
			if (this.DATA.CurrentColumn == 2002 && this.DATA.Recno > 0)
			{
				this.DATA.Refresh();
                this.BSH.Main.WAuftragEdit(this.DATA.Recno);
			}
		}

		public override void Grid_OnPrint()
		{
            this.OnCmdPrint();
		}
		
		/// <summary>
		/// In picker mode a double-click accepts the row; otherwise it goes through
		/// Grid_OnProperties, so it opens the editor only from column 2002.
		/// </summary>
		public override void Grid_OnDblClk()
		{
			if (this.bModal)
			{
                this.OnCmdAccept();
			}
			else
			{
				this.Grid_OnProperties();
			}
		}
		#endregion
		#endregion

		#region Command

        /// <summary>
        /// Insert, Delete and Save act only while their FORM flag is on and the grid is visible.
        /// </summary>
        public override void OnCmdInsert()
        {
            if (this.FORM.InsertEnabled && this.FORM.GridVisible)
            {
                DATA.Insert();
            }
        }
        public override void OnCmdDelete()
        {
            if (this.FORM.DeleteEnabled && this.FORM.GridVisible)
            {
                DATA.Delete();
            }
        }
        public override void OnCmdSave()
        {
            if (this.FORM.SaveEnabled && this.FORM.GridVisible)
            {
                DATA.Update();
                // Seeks back to the same Recno after Update so the grid stays on the saved record.
                DATA.SeekTo(DATA.Recno);
            }
        }
        /// <summary>
        /// Copies the current position into Param.m_Data and sets m_Success only when every guard
        /// passes; in modal mode the dialog ends either way, so with no current record m_Success is
        /// left as it was.
        /// </summary>
        public override void OnCmdAccept()
        {
            if (this.FORM.AcceptEnabled && this.FORM.GridVisible && Data.Recno > 0 && this.FORM.ParamExists)
            {
                Param.m_Data.SeekTo(DATA.Recno);
                Param.m_Success = true;
            }
            if (this.bModal)
            {
                FORM.EndModal();
            }
        }
		
		#endregion

		#region Grid

		public override void Grid_OnHdrClk()
		{

		}
		
		#endregion

		#region Eigene Funktionen

        /// <summary>
        /// Builds the status menu so the entry matching mFilterStatus carries a leading "+"; for
        /// example with mFilterStatus "2" the 1002 entry is marked. Choice 1000 clears the status
        /// and keeps the current record, 1001 to 1003 set "1" to "3" and go to top, and any other
        /// return value leaves the state unchanged but still refreshes the toolbar.
        /// </summary>
        public void OnCmdFilter()
		{
			string sz;
			int n = 0;
			switch (this.mFilterStatus)
			{
				case "1":
					sz = "1000 alle Reparaturaufträge;-;1001 +nur Status \"offen\";1002 nur Status \"ausgeführt\";1003 nur Status \"abgeschlossen\";";
					break;
				case "2":
					sz = "1000 alle Reparaturaufträge;-;1001 nur Status \"offen\";1002 +nur Status \"ausgeführt\";1003 nur Status \"abgeschlossen\";";
					break;
				case "3":
					sz = "1000 alle Reparaturaufträge;-;1001 nur Status \"offen\";1002 nur Status \"ausgeführt\";1003 +nur Status \"abgeschlossen\";";
					break;
				default:
					sz = "1000 +alle Reparaturaufträge;-;1001 nur Status \"offen\";1002 nur Status \"ausgeführt\";1003 nur Status \"abgeschlossen\";";
					break;
			}
			n = this.GetMenuChoice(sz);
			switch (n)
			{
				case 1000:
					this.mFilterStatus = "";
					this.SelectDataKey(true);
					break;
				case 1001:
					this.mFilterStatus = "1";
					this.SelectDataKey(false);
					break;
				case 1002:
					this.mFilterStatus = "2";
					this.SelectDataKey(false);
					break;
				case 1003:
					this.mFilterStatus = "3";
					this.SelectDataKey(false);
					break;
			}
			this.FORM.Toolbar.UpdateControls();
		}

		public void UpdateView()
		{
			this.SelectKeyAndOrder(true);
		}

		public void SearchDataToolbar()
		{
			this.OnSearchData(this.mToSearch);
		}

		/// <summary>
		/// Searches only when the cached Ident differs, so the lookup columns of one row share a
		/// single FindFirst; the key is the Ident formatted to 8 characters.
		/// </summary>
		private IWartungsAuftraege_Lookup CalcLookupFields(int mIdent)
		{
			if (this.recLookupFields.m_Ident != mIdent)
			{
				this.recLookupFields.FindFirst(this.SYSTEM.FormatLong(mIdent, 8), 8);
			}
			return this.recLookupFields as IWartungsAuftraege_Lookup;
		}

		/// <summary>
		/// Maps a calculated column ID to display text. For 2004, status 3 or higher gives "1". For
		/// 2011, status 2 or 3 gives "1", and 1 or any other value gives "0". Columns 2005 to 2015
		/// read the lookup record. An unknown ID such as 2099 yields "Col2099".
		/// </summary>
		private string private_CalcUserCol(IWartungsAuftraege oCtl, int nColID)
		{
			string sz = "";
			switch (nColID)
			{
				case 2003: // CalcCol_ArtIcon
					// x_Art 2 selects the 16RAUFTR icon and every other value selects 16WAUFTR,
					// both under the icon path from DalriRioMain.
					if (oCtl.x_Art == 2)
					{
						sz = this.iconPath + "16RAUFTR.ico";
					}
					else
					{
						sz = this.iconPath + "16WAUFTR.ico";
					}
					break;
				case 2004: // CalcCol_AbgeschlossenFlag
					if (oCtl.x_Status < 3)
					{
						sz = "0";
					}
					else
					{
						sz = "1";
					}
					break;
				case 2011: // CalcCol_ErledigtFlag
					switch (oCtl.x_Status)
					{
						case 1:
							sz = "0";
							break;
						case 2:
							sz = "1";
							break;
						case 3:
							sz = "1";
							break;
						default:
							sz = "0";
							break;
					}
					break;
				case 2005: // CalcCol_MontTxt
					sz = CalcLookupFields(oCtl.x_Ident).m_MT_Name1;
					break;
				case 2006: // CalcCol_Kd_Nr
					sz = CalcLookupFields(oCtl.x_Ident).m_KD_Nr;
					break;
				case 2007: // CalcCol_Kd_Name1
					sz = CalcLookupFields(oCtl.x_Ident).m_KD_Name1;
					break;
				case 2008: // CalcCol_Kd_Strasse
					sz = CalcLookupFields(oCtl.x_Ident).m_SO_Strasse;
					break;
				case 2009: // CalcCol_Kd_Plz
					sz = CalcLookupFields(oCtl.x_Ident).m_SO_Plz;
					break;
				case 2010: // CalcCol_Kd_Ort
					sz = CalcLookupFields(oCtl.x_Ident).m_SO_Ort;
					break;
				case 2012: // CalcCol_Anlage_BEZ1
					sz = CalcLookupFields(oCtl.x_Ident).m_AN_Bez1;
					break;
				case 2013: // CalcCol_Anlage_BEZ2
					sz = CalcLookupFields(oCtl.x_Ident).m_AN_Bez2;
					break;
				case 2014: // CalcCol_Anlage_Nr
					sz = CalcLookupFields(oCtl.x_Ident).m_AN_Nr;
					break;
				case 2015:
					sz = CalcLookupFields(oCtl.x_Ident).m_WM_Bearb;
					break;
				default:
					sz = "Col" + CStr(nColID);
					break;
			}
			return sz;
		}
		
		/// <summary>
		/// The three timer helpers look the control up by ID and do nothing when it is absent, for
		/// example when OnBeforeCreateSubFormControl skipped control 2003.
		/// </summary>
		private void TimerControl_SetIntervall(ICraftsSubForm oSubform, int nControlID, int nIntervall)
		{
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
		
		/// <summary>
		/// Refuses when deletion is disabled, no record is current or the user declines; otherwise
		/// returns the result of WartStamm.DeleteAuftragRec for the current Ident.
		/// </summary>
		public override bool Grid_OnDeleteRecord()
		{
			if (!this.FORM.DeleteEnabled)
			{
				return false;
			}
			if (this.DATA.Recno == 0)
			{
				return false;
			}
			if (!this.AskDelete("Auftrag löschen ?"))
			{
				return false;
			}
			return oWartung.DeleteAuftragRec(this.Data.m_Ident);
		}

        /// <summary>
        /// Unless flag 9938 is set, the user must first pick an address, and cancelling returns
        /// false. ServiceErrichten is given the chosen DESTDEBNR, or "" when the flag is set; a
        /// positive Id is sought and opened in the editor. The method returns false on every path.
        /// </summary>
        public override bool Grid_OnInsertRecord()
        {
			IAdressen oAdr;
			int nId = 0;
			string bsDebNr = "";
			if (!this.FORM.InsertEnabled)
			{
				return false;
			}
			bsDebNr = "";
			if (!this.GetFS_Bool(9938))
			{
				oAdr = this.BSH.Main.Search_Adressen(this, "");
				if (this.SYSTEM.IsEmpty(oAdr))
				{
					oAdr = null;
					return false;
				}
				bsDebNr = oAdr.m_DESTDEBNR;
			}
			// WaitCount is raised around the ServiceErrichten call and lowered right after it.
			this.WaitCount++;
			nId = this.oWartung.ServiceErrichten(bsDebNr);
			this.WaitCount--;
			if (nId > 0)
			{
				this.DATA.SeekTo(nId);
                this.BSH.Main.WAuftragEdit(nId);
			}
			return false;
        }
		
		/// <summary>
		/// Builds the key prefix for the active combo selection. Selection 1 gives "2" followed by
		/// mFilterStatus, so "" gives "2" and "1" gives "21". Selections 2 to 4 pad bsFilterValue
		/// to 8, 15 or 4 characters, and anything else gives "".
		/// </summary>
		public override string Grid_GenKeyPrefix()
		{
			string sz = "";
			switch (this.nFilterComboSelection)
			{
				case 1:
					sz = "2" + this.mFilterStatus;
					break;
				case 2:
					sz = KeyStr(this.bsFilterValue, 8);
					break;
				case 3:
					sz = KeyStr(this.bsFilterValue, 15);
					break;
				case 4:
					sz = KeyStr(this.bsFilterValue, 4);
					break;
				default:
					sz = "";
					break;
			}
			return sz;
		}
		
		public override bool Grid_RecordFilter()
		{
			return false;
		}
		
		/// <summary>
		/// Acts on the edited column. A date in 1005 is stored only while status is below 2.
		/// Subject edits in 1015 go through WartStamm for status 1 or 2. Ticking 2004 or 2011 asks
		/// for confirmation, and a "No" returns false to reject the edit. Columns not handled
		/// return true.
		/// </summary>
		public override bool Grid_OnValidate()
		{
			int nCol = this.DATA.InputCol;
			switch (nCol)
			{
				case 1005:
                    this.DATA.Refresh();
                    // Refresh loads the row before m_Status is checked, and the converted date is
                    // then written with DATA.Update.
                    if (Data.m_Status < 2)
                    {
                        Data.m_Datum = this.BSH.DateStr(this.DATA.InputText);
                        this.DATA.Update();
                    }
					break;
				case 1015:
					if (Data.m_Status == 1 || Data.m_Status == 2)
					{
						if (!this.SYSTEM.IsEmpty(oWartung))
						{
							this.WaitCount++;
							oWartung.SetAuftragBetreff(Data.m_Ident, this.DATA.InputText);
							this.WaitCount--;
                            this.DATA.Refresh();
						}
					}
					break;
				case 2004:
					if (Data.m_Status == 1 || Data.m_Status == 2)
					{
						if ("Yes" != this.Confirm("YesNo", "Auftrag abschließen?"))
						{
							return false;
						}
						if (!this.SYSTEM.IsEmpty(oWartung))
						{
							this.WaitCount++;
							oWartung.AuftragAbschlissen(Data.m_Ident);
							this.WaitCount--;
                            this.DATA.Refresh();
						}
					}
					break;
				case 2011:
					if (Data.m_Status == 1)
					{
						if ("Yes" != this.Confirm("YesNo", "Auftrag als ausgeführt markieren?"))
						{
							return false;
						}
						if (!this.SYSTEM.IsEmpty(oWartung))
						{
							this.WaitCount++;
							oWartung.AuftragErledigt(Data.m_Ident);
							this.WaitCount--;
                            this.DATA.Refresh();
						}
					}
					break;
			}
			
			return true;
		}
		
		/// <summary>
		/// Ignores oCtl and reads the current record through Data, so the result follows Data's
		/// position.
		/// </summary>
		public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColID)
		{
			return this.private_CalcUserCol(Data as IWartungsAuftraege, nColID);
		}

		

		/// <summary>
		/// Searches by key 0 with DESTDEBNR padded to 15 characters, and only when the cached
		/// number differs.
		/// </summary>
		public IAdressen luKunde(string mDESTDEBNR)
		{
			if (this.luDest.m_DESTDEBNR != mDESTDEBNR)
			{
				this.luDest.CurrentKey = 0;
				this.luDest.FindFirst(KeyStr(mDESTDEBNR, 15), 15);
			}

			return this.luDest;
		}

		public IAdressen luMonteur(string mAnnr)
		{
			// Re-searches when the Annr differs or the cached record is not DESTTYP " 4", for
			// example after luKunde loaded a record with the same Annr; the key is " 4" plus Annr
			// padded to 4, length 6.
			if (this.luDest.m_Annr != mAnnr || this.luDest.m_DESTTYP != " 4")
			{
				this.luDest.CurrentKey = 6;
				this.luDest.FindFirst(" 4" + KeyStr(mAnnr, 4), 6);
			}

			return this.luDest;
		}

		
		/// <summary>
		/// Searches by key 0 with the Ident formatted to 8 characters, and only when the cached
		/// Ident differs.
		/// </summary>
		public IWartungsObjekte luObjekt(int mIdent)
		{
			if (this.luObj.m_Ident != mIdent)
			{
				this.luObj.CurrentKey = 0;
				this.luObj.FindFirst(this.SYSTEM.FormatLong(mIdent, 8), 8);
			}

			return this.luObj;
		}


		/// <summary>
		/// Empty text ends the search: marking is cleared, the view stays on the current record or
		/// goes to top, the hit field shows "Alle" and 9999 is returned. Otherwise the search runs
		/// only while free search is on; with it off, non-empty text returns 0 and the view is
		/// unchanged.
		/// </summary>
		public int OnSearchData(string szText)
		{
			int nOnSearchData = 0;
			int nHits = 0;
			nHits = 0;
			if (Len(szText) == 0)
			{
				this.DATA.MarkedOnly = false;
				if (this.DATA.Recno > 0)
				{
					this.DATA.SeekTo(this.DATA.Recno);
				}
				else
				{
					this.DATA.GoTop();
				}
				this.FORM.Toolbar.SetControlText(2002, "Alle");
				nOnSearchData = 9999;
				return nOnSearchData;
			}
			if (this.bFreieSuche)
			{
				this.WaitCount++;
				// MatchQfw's hit count decides the view: with hits only marked rows are shown and
				// the count is written without leading spaces, for example 12 as "12"; with none
				// the form beeps and shows "-0-".
				nHits = this.oQfwHelper.MatchQfw(this.DATA, szText,0, false);
				if (0 < nHits)
				{
					this.DATA.MarkedOnly = true;
					this.DATA.GoTop();
					this.FORM.Toolbar.SetControlText(2002, LTrim(this.SYSTEM.FormatLong(nHits, 4)));
					nOnSearchData = nHits;
				}
				else
				{
					this.FORM.Beep();
					this.FORM.Toolbar.SetControlText(2002, "-0-");
					nOnSearchData = 0;
				}
				this.WaitCount--;
			}
			
			return nOnSearchData;
		}


		public IWartungsAnlagen luAnlage(int mIdent)
		{
			// Also re-searches when mIdent is 0, even if the cached Ident is already 0.
			if (this.luAnl.m_Ident != mIdent || mIdent == 0)
			{
				this.luAnl.CurrentKey = 0;
				this.luAnl.FindFirst(this.SYSTEM.FormatLong(mIdent, 8), 8);
			}

			return this.luAnl;
		}


		/// <summary>
		/// Clears marking and the search text, then selects key 9 with filter length 2 when a
		/// status filter is set, or key 5 with length 1 otherwise. It keeps the current record only
		/// when bGoCurrent is true and Recno is above 0, and it returns false on every path.
		/// </summary>
		public bool SelectDataKey(bool bGoCurrent)
		{
			bool bSelectDataKey = false;
			this.DATA.MarkedOnly = false;
			this.mToSearch = "";
			if (this.mFilterStatus != "")
			{
				this.DATA.MarkColumn(1003, true);
				this.DATA.CurrentKey = 9;
				this.FORM.KeyFilterLen = 2;
			}
			else
			{
				this.DATA.CurrentKey = 5;
				this.FORM.KeyFilterLen = 1;
			}
			if (bGoCurrent && this.DATA.Recno > 0)
			{
				this.DATA.SeekTo(this.DATA.Recno);
			}
			else
			{
				this.DATA.GoTop();
			}
			this.Toolbar.UpdateControls();
			
			return bSelectDataKey;
		}

		public IWartungsMeldungen luMeldung(int mIdent)
		{
			// Searches by key 3 on AuftragId with the value formatted to 8 characters.
			if (this.luMeld.m_AuftragId != mIdent)
			{
				this.luMeld.CurrentKey = 3;
				this.luMeld.FindFirst(this.SYSTEM.FormatLong(mIdent, 8), 8);
			}

			return this.luMeld;
		}


		/// <summary>
		/// Each combo selection from 0 to 4 sets its key, resets KeyFilterLen to 0, clears the
		/// filter value and marks a sort column. Only selection 0 enables free search, and
		/// selections 2 to 4 enable the filter value. A value outside 0 to 4 leaves the key as it
		/// is.
		/// </summary>
		public bool SelectKeyAndOrder(bool bGoTop)
		{
			bool bSelectKeyAndOrder = false;

			switch (this.nFilterComboSelection)
			{
				//alle nach Datum
				case 0:
					this.DATA.CurrentKey = 7;
					this.FORM.KeyFilterLen = 0;
					this.bFreieSuche = true;
					this.bFilterValueEnabled = false;
					this.bsFilterValue = "";
					this.DATA.MarkColumn(1005, true);
					break;
				//offen nach Datum
				case 1:
					this.DATA.CurrentKey = 8;
					this.FORM.KeyFilterLen = 0;
					this.bFreieSuche = false;
					this.bFilterValueEnabled = false;
					this.bsFilterValue = "";
					this.DATA.MarkColumn(1005, true);
					break;
				//offen nach Projekt
				case 2:
					this.DATA.CurrentKey = 9;
					this.FORM.KeyFilterLen = 0;
					this.bFreieSuche = false;
					this.bFilterValueEnabled = true;
					this.bsFilterValue = "";
					this.DATA.MarkColumn(1004, true);
					break;
				//offen nach Kunde
				case 3:
					this.DATA.CurrentKey = 10;
					this.FORM.KeyFilterLen = 0;
					this.bFreieSuche = false;
					this.bFilterValueEnabled = true;
					this.bsFilterValue = "";
					this.DATA.MarkColumn(2006, true);
					break;
				//alle nach Monteur
				case 4:
					this.DATA.CurrentKey = 13;
					this.FORM.KeyFilterLen = 0;
					this.bFreieSuche = false;
					this.bFilterValueEnabled = true;
					this.bsFilterValue = "";
					this.DATA.MarkColumn(1011, true);
					break;
			}
			// Marking is cleared for every selection; with bGoTop false the position is kept and
			// the toolbar is not refreshed. The method returns false on every path.
			this.DATA.MarkedOnly = false;
			if (bGoTop)
			{
				this.Toolbar.UpdateControls();
				this.DATA.GoTop();
			}

			return bSelectKeyAndOrder;
		}
		
		public string SelectFilterCombo(object oCombo)
		{
			return private_SelectFilterCombo((IVbsCombobox)oCombo);
		}
		
		/// <summary>
		/// Fills the five entries only while the combo is empty, then selects the stored index; the
		/// entry order matches the cases 0 to 4 used throughout.
		/// </summary>
		private string private_SelectFilterCombo(IVbsCombobox oCombo)
		{
			if (oCombo.CbGetCount == 0)
			{
				oCombo.CbAppendString("alle nach Datum");
				oCombo.CbAppendString("offen nach Datum");
				oCombo.CbAppendString("offen nach Projekt");
				oCombo.CbAppendString("offen nach Kunde");
				oCombo.CbAppendString("alle nach Monteur");
			}
            oCombo.CbSelectedIndex = this.nFilterComboSelection;
			return oCombo.CbSelectedText;
		}
		
		#endregion


		#region VBS-Controls

		public void OnSelect_Toolbar()
		{
			this.FORM.SetSubForm("Toolbar", 0, 0);
			this.UpdateSubform();
		}
		
		#region Tab 
		
		
		#region C2005
		
		public object Source_Toolbar_C2005()
		{
			return this.SelectFilterCombo(this.Toolbar.Control(2005));
		}

		/// <summary>
		/// Stores the new index and posts "UpdateView", which calls SelectKeyAndOrder(true) to
		/// apply it.
		/// </summary>
		public void OnChange_Toolbar_C2005()
		{
			IVbsCombobox oCombo = null;
			oCombo = this.GetComboBox(this.Toolbar, 2005);
			this.nFilterComboSelection = oCombo.CbSelectedIndex;
			this.SetPrivate_Long("Dlg2713_FilterType", this.nFilterComboSelection);

			this.FORM.PostEvent("UpdateView");

		}
		
		
		#endregion

		#region C2006
		
		public object Source_Toolbar_C2006()
		{
			return this.bsFilterValue;
		}
		
		public bool Enable_Toolbar_C2006()
		{
			return this.bFilterValueEnabled;
		}
		
		/// <summary>
		/// Resolves the upper-cased text through a new Belege or Adressen record. A hit stores the
		/// resolved value with the matching KeyFilterLen, and empty text clears the filter. A
		/// failed lookup changes nothing, so the previous filter stays. Selections 0 and 1 are
		/// ignored.
		/// </summary>
		public void OnValidate_Toolbar_C2006()
		{
			int nCol = 0;
			string bsText = "";
			nCol = 2006;
			bsText = UCase(this.Toolbar.GetControlData(nCol));
			switch (this.nFilterComboSelection)
			{
				case 2: // offen nach Projekt
					IBelege oBel = this.Create_Belege();
					if (LEN(bsText) > 0)
					{
						if (oBel.FindFirst(bsText, LEN(bsText)))
						{
							this.bsFilterValue = oBel.m_PRJNR;
							this.FORM.KeyFilterLen = 8;
							this.Toolbar.UpdateControls();
							this.DATA.GoTop();
						}
					}
					else
					{
						this.bsFilterValue = "";
						this.FORM.KeyFilterLen = 0;
						this.Toolbar.UpdateControls();
						this.DATA.GoTop();
					}
					break;
				case 3: // offen nach Kunde
					IAdressen oAdr = this.Create_Adressen();
					if (LEN(bsText) > 0)
					{
						if (oAdr.FindFirst(bsText, LEN(bsText)))
						{
							this.bsFilterValue = oAdr.m_DESTDEBNR;
							this.FORM.KeyFilterLen = 15;
							this.Toolbar.UpdateControls();
							this.DATA.GoTop();
						}
					}
					else
					{
						this.bsFilterValue = "";
						this.FORM.KeyFilterLen = 0;
						this.Toolbar.UpdateControls();
						this.DATA.GoTop();
					}
					break;
				case 4: // alle nach Monteur
					IAdressen oMonteur = this.Create_Adressen();
					if (LEN(bsText) > 0)
					{
						oMonteur.CurrentKey = 6;
						// The search key is " 4" plus the text, so the length is text length plus
						// 2; for example "AB" searches " 4AB" with length 4.
						if (oMonteur.FindFirst(" 4" + bsText, LEN(bsText) + 2))
						{
							this.bsFilterValue = oMonteur.m_Annr;
							this.FORM.KeyFilterLen = 4;
							this.Toolbar.UpdateControls();
							this.DATA.GoTop();
						}
					}
					else
					{
						this.bsFilterValue = "";
						this.FORM.KeyFilterLen = 0;
						this.Toolbar.UpdateControls();
						this.DATA.GoTop();
					}
					break;
			}
		}
		
		
		#endregion

		#region C2007
		
		public object Source_Toolbar_C2007()
		{
			return "";
		}
		
		public bool Enable_Toolbar_C2007()
		{
			return this.bFilterValueEnabled;
		}
		
		/// <summary>
		/// Opens the search dialog for the active selection, seeded with the current filter value;
		/// a non-empty result is stored with the same filter lengths as OnValidate_Toolbar_C2006,
		/// and an empty result changes nothing.
		/// </summary>
		public void OnClick_Toolbar_C2007()
		{
			IBelege oBel = null;
			IAdressen oAdr = null;
			switch (this.nFilterComboSelection)
			{
				case 2: // offen nach Projekt
					oBel = this.BSH.Main.Search_PrjNr(this, (string)this.bsFilterValue);
					if (!this.SYSTEM.IsEmpty(oBel))
					{
						this.bsFilterValue = oBel.m_PRJNR;
						this.FORM.KeyFilterLen = 8;
						this.Toolbar.UpdateControls();
						this.DATA.GoTop();
					}
					break;
				case 3: // offen nach Kunde
					oAdr = this.BSH.Main.Search_Adressen(this, (string)this.bsFilterValue);
					if (!this.SYSTEM.IsEmpty(oAdr))
					{
						this.bsFilterValue = oAdr.m_DESTDEBNR;
						this.FORM.KeyFilterLen = 15;
						this.Toolbar.UpdateControls();
						this.DATA.GoTop();
					}
					break;
				case 4: // alle nach Monteur
                    oAdr = this.BSH.Main.Search_Annr(this, this.bsFilterValue);
                    if (!this.SYSTEM.IsEmpty(oAdr))
                    {
                        this.bsFilterValue = oAdr.m_Annr;
                        this.FORM.KeyFilterLen = 4;
                        this.Toolbar.UpdateControls();
                        this.DATA.GoTop();
                    }
				
					break;
			}
		}

		#endregion

		#region C2004

		public object Source_Toolbar_C2004()
		{
			return this.bFreieSuche;
		}
		
		public bool Enable_Toolbar_C2004()
		{
			// The free-search checkbox is enabled only while no status filter is set by
			// OnCmdFilter.
			return this.mFilterStatus == "";
		}
		
		public void OnClick_Toolbar_C2004()
		{
			this.bFreieSuche = !this.bFreieSuche;
			this.FORM.Toolbar.UpdateControls();
		}
		
		#endregion

		#region C2001
		
		public object Source_Toolbar_C2001()
		{
			return this.mToSearch;
		}
		
		public bool Enable_Toolbar_C2001()
		{
			return this.bFreieSuche;
		}
		
		public void OnChange_Toolbar_C2001()
		{
			string szText = "";
			// Reads up to 50 characters, right-trimmed and upper-cased; only a changed text sets
			// the timer interval to 50 and restarts it.
			szText = UCase(RTrim(this.Toolbar.GetControlText(2001, 50)));
			if (szText != this.mToSearch)
			{
				this.mToSearch = szText;
				this.TimerControl_SetIntervall(this.Toolbar, 2003, 50);
				this.TimerControl_Start(this.Toolbar, 2003);
			}
		}
		
		
		#endregion

		#region C2002
		
		public object Source_Toolbar_C2002()
		{
			return "";
		}
		
		public void OnValidate_Toolbar_C2002()
		{
		}
		
		
		#endregion

		#region C2003

        public object Source_Toolbar_C2003()
        {
            return "";
        }
		
		/// <summary>
		/// Stops the timer so one change triggers one search, then posts "SearchDataToolbar", which
		/// calls OnSearchData with mToSearch.
		/// </summary>
		public void OnClick_Toolbar_C2003()
		{
			this.TimerControl_Stop(this.Toolbar, 2003);
			this.FORM.PostEvent("SearchDataToolbar");
		}
		
		#endregion
		#endregion
		#endregion

		#region SubForms

		/// <summary>
		/// Only the name "Toolbar" produces a subform; any other name returns null.
		/// </summary>
		public override ICraftsSubForm CreateSubFormByName(string bsName)
		{
			if (bsName == "Toolbar")
			{
				return this.CreateSubForm_Toolbar();
			}
			return null;
		}

		public override string GetAutoDlgPages()
		{
			return "";
		}

		/// <summary>
		/// Adds each control only when OnBeforeCreateSubFormControl allows it; the timer helpers
		/// and the handlers tolerate a control that was left out.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Toolbar()
		{
			ICraftsSubForm oSubForm = this.FORM.Create_SubForm("Toolbar");
			if (this.OnBeforeCreateSubFormControl(oSubForm, 1001))
			{
				IVbsStatic oStatic = this.Create_Toolbar_IVbsStatic_1001();
				oSubForm.AddControl(oStatic);
				this.OnAfterCreateSubFormControl(oSubForm, 1001, oStatic);
			}
			if (this.OnBeforeCreateSubFormControl(oSubForm, 2005))
			{
				IVbsCombobox oCombo = this.Create_Toolbar_IVbsCombobox_2005();
				oSubForm.AddControl(oCombo);
				this.OnAfterCreateSubFormControl(oSubForm, 2005, oCombo);
			}
			if (this.OnBeforeCreateSubFormControl(oSubForm, 2006))
			{
				IVbsEdit oFilterEdit = this.Create_Toolbar_IVbsEdit_2006();
				oSubForm.AddControl(oFilterEdit);
				this.OnAfterCreateSubFormControl(oSubForm, 2006, oFilterEdit);
			}
			if (this.OnBeforeCreateSubFormControl(oSubForm, 2007))
			{
				IVbsIconButton oButton = this.Create_Toolbar_IVbsIconButton_2007();
				oSubForm.AddControl(oButton);
				this.OnAfterCreateSubFormControl(oSubForm, 2007, oButton);
			}
			if (this.OnBeforeCreateSubFormControl(oSubForm, 2004))
			{
				IVbsCheckbox oCheckbox = this.Create_Toolbar_IVbsCheckbox_2004();
				oSubForm.AddControl(oCheckbox);
				this.OnAfterCreateSubFormControl(oSubForm, 2004, oCheckbox);
			}
			if (this.OnBeforeCreateSubFormControl(oSubForm, 2001))
			{
				IVbsEdit oSearchEdit = this.Create_Toolbar_IVbsEdit_2001();
				oSubForm.AddControl(oSearchEdit);
				this.OnAfterCreateSubFormControl(oSubForm, 2001, oSearchEdit);
			}
			if (this.OnBeforeCreateSubFormControl(oSubForm, 2002))
			{
				IVbsEdit oHitsEdit = this.Create_Toolbar_IVbsEdit_2002();
				oSubForm.AddControl(oHitsEdit);
				this.OnAfterCreateSubFormControl(oSubForm, 2002, oHitsEdit);
			}
			if (this.OnBeforeCreateSubFormControl(oSubForm, 2003))
			{
				IVbsTimerControl oTimer = this.Create_Toolbar_IVbsTimerControl_2003();
				oSubForm.AddControl(oTimer);
				this.OnAfterCreateSubFormControl(oSubForm, 2003, oTimer);
			}
			return oSubForm;
		}

		private IVbsStatic Create_Toolbar_IVbsStatic_1001()
		{
			IVbsStatic oControl = this.FORM.Create_IVbsStatic("C1001");
			oControl.Text = "Suchen nach";
			oControl.x = 4;
			oControl.y = 5;
			oControl.cx = 40;
			oControl.cy = 8;
			oControl.Visible = false;
			oControl.Enabled = true;
			oControl.InputType = craftsInputType.Static;
			return oControl;
		}

		private IVbsCombobox Create_Toolbar_IVbsCombobox_2005()
		{
			IVbsCombobox oControl = this.FORM.Create_IVbsCombobox("C2005");
			oControl.Text = "Combobox";
			oControl.x = 2;
			oControl.y = 3;
			oControl.cx = 80;
			oControl.cy = 100;
			oControl.Visible = true;
			oControl.Enabled = true;
			oControl.TabStop = true;
			// The combo's source callback fills and selects it, and its change callback stores and
			// applies the selection.
			oControl.OnGetSource += this.Source_Toolbar_C2005;
			oControl.OnChange += this.OnChange_Toolbar_C2005;
			return oControl;
		}

		private IVbsEdit Create_Toolbar_IVbsEdit_2006()
		{
			IVbsEdit oControl = this.FORM.Create_IVbsEdit("C2006");
			oControl.Text = "Filtervalue";
			oControl.x = 84;
			oControl.y = 3;
			oControl.cx = 64;
			oControl.cy = 12;
			oControl.Visible = true;
			oControl.Enabled = true;
			oControl.TabStop = true;
			oControl.OnGetSource += this.Source_Toolbar_C2006;
			oControl.OnGetEnabled += this.Enable_Toolbar_C2006;
			oControl.OnValidate2 += this.OnValidate_Toolbar_C2006;
			return oControl;
		}

		private IVbsIconButton Create_Toolbar_IVbsIconButton_2007()
		{
			IVbsIconButton oControl = this.FORM.Create_IVbsIconButton("C2007");
			oControl.Text = "..\\icons\\32search.ico";
			oControl.x = 150;
			oControl.y = 3;
			oControl.cx = 12;
			oControl.cy = 12;
			oControl.Visible = true;
			oControl.Enabled = true;
			oControl.TabStop = true;
			oControl.OnGetEnabled += this.Enable_Toolbar_C2007;
			oControl.OnClick += this.OnClick_Toolbar_C2007;
			return oControl;
		}

		private IVbsCheckbox Create_Toolbar_IVbsCheckbox_2004()
		{
			IVbsCheckbox oControl = this.FORM.Create_IVbsCheckbox("C2004");
			oControl.Text = "Freie Suche";
			oControl.x = 4;
			oControl.y = 5;
			oControl.cx = 46;
			oControl.cy = 8;
			oControl.Visible = false;
			oControl.Enabled = true;
			oControl.TabStop = false;
			oControl.OnGetSource += this.Source_Toolbar_C2004;
			oControl.OnGetEnabled += this.Enable_Toolbar_C2004;
			oControl.OnClick += this.OnClick_Toolbar_C2004;
			return oControl;
		}

		private IVbsEdit Create_Toolbar_IVbsEdit_2001()
		{
			IVbsEdit oControl = this.FORM.Create_IVbsEdit("C2001");
			oControl.Text = "mToSearch";
			oControl.x = 164;
			oControl.y = 3;
			oControl.cx = -34;
			oControl.cy = 12;
			oControl.Visible = true;
			oControl.Enabled = true;
			oControl.TabStop = true;
			oControl.OnGetSource += this.Source_Toolbar_C2001;
			oControl.OnGetEnabled += this.Enable_Toolbar_C2001;
			oControl.OnChange += this.OnChange_Toolbar_C2001;
			return oControl;
		}

		/// <summary>
		/// The hit field is read-only; OnSearchData writes its text with SetControlText.
		/// </summary>
		private IVbsEdit Create_Toolbar_IVbsEdit_2002()
		{
			IVbsEdit oControl = this.FORM.Create_IVbsEdit("C2002");
			oControl.Text = "Treffer";
			oControl.x = -32;
			oControl.y = 3;
			oControl.cx = 30;
			oControl.cy = 12;
			oControl.Visible = true;
			oControl.Enabled = false;
			oControl.TabStop = false;
			oControl.BackColor = 14869204;
			oControl.OnGetSource += this.Source_Toolbar_C2002;
			oControl.OnValidate2 += this.OnValidate_Toolbar_C2002;
			return oControl;
		}

		/// <summary>
		/// The timer is hidden, and its OnClick handler runs the deferred search.
		/// </summary>
		private IVbsTimerControl Create_Toolbar_IVbsTimerControl_2003()
		{
			IVbsTimerControl oControl = this.FORM.Create_IVbsTimerControl("C2003");
			oControl.Text = "Zeitgeber";
			oControl.x = 36;
			oControl.y = 16;
			oControl.cx = 46;
			oControl.cy = 14;
			oControl.Visible = false;
			oControl.Enabled = true;
			oControl.TabStop = false;
			oControl.OnClick += this.OnClick_Toolbar_C2003;
			return oControl;
		}

		#endregion
	}
}
