/*
 * Lets the user pick a project row in a grid over the BELEGVERZEICHNIS table and create a new
 * document of the kind passed in the dialog parameters, numbered with a checked document number.
 * OnInit needs those parameters: it reads the document kind and calling project, derives the
 * number range and a proposed number into mNrKreis and mNummer, builds the toolbar and positions
 * the grid. Each record change recomputes mNummer for the selected project. Typing in the search
 * edit stores mToSearch and starts timer 2005, whose click posts SearchDataRequested, which runs
 * OnSearchData. Accept calls the matching oInit creator, writes the result and a success flag into
 * Param, and ends the modal dialog.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase;
using craftsBase.Interfaces;
using saRecordLib;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;

namespace dalririo.translated
{
    // Formular 58
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004BAC1")]
    [ComVisible(true)]
    public class fm000058_code : CVbsFormModule, Ifm000058_code
    {
        public bool bModal {get;set;}

        public craftsBase.Interfaces.ICraftsSubForm Toolbar {get;set;}

        private IBelege m_DataProxy;
        /// <summary>
        /// Wraps DATA in a CBelege on first read and reuses that wrapper afterwards, so
        /// Data.m_PRJNR reads the project number of whatever record the grid is currently on.
        /// </summary>
        private IBelege Data
        {
            get {
                if (m_DataProxy == null) {
                    m_DataProxy = new CBelege(DATA);
                }
                return m_DataProxy;
            }
        }
        /// <summary>
        /// Returns null when no parameters were passed; otherwise casts PARAM to the FM000058
        /// parameter class, which throws InvalidCastException if PARAM is of another type.
        /// </summary>
        private dalririo.translated.fm000052_code_classes.FM000058 Param
        {
            get {
                if (PARAM == null) {
                    return null;
                }
                return (dalririo.translated.fm000052_code_classes.FM000058)PARAM;
            }
        }

        public string mToSearch {get;set;}
        public IBelege mRecSearch {get;set;}
        public IBelegInit oInit {get;set;}
        public string mNummer {get;set;}
        public int mNrKreis {get;set;}
        public IQfwHelper oQfwHelper {get; set;}
        
        public fm000058_code(CVbsBsh param_Bsh) : base(param_Bsh){}
        
    /// <summary>
    /// KeyFilterLen of 2 matches the length of the two-character prefix " 0" returned by
    /// Grid_GenKeyPrefix.
    /// </summary>
    public override void DalriRioMain()
{
	mToSearch = "";
	mRecSearch = Create_Belege();
	FORM.Messages = true;
	FORM.Profile = "..\\VBS\\FM000058.ini";
	FORM.GridColors = true;
	FORM.ValidateGrid = true;
	FORM.TableName = "BELEGVERZEICHNIS";
	FORM.GridName = "BELEGVERZEICHNIS";
	FORM.RecordFilter = false;
	FORM.KeyFilterLen = 2;
	FORM.SubFormVisible = false;
	FORM.GridVisible = true;
	FORM.ToolSpace = 34;
	FORM.PageTitles = "";
	
	// oInit and oQfwHelper are built here and used later by TesteNummer, OnCmdAccept and
	// OnSearchData.
	oInit = new BelegInit(this);
	oQfwHelper = CQfwHelper.CreateInstance(BSH, "Belege");
}

private fm000058_code ThisObject()
{
	return this;
}


        public override int GetFormNo(){
            return 58;
        }
        public override void OnInit(){
        int recno = 0;
        recno = 0;
	// Without parameters the form shows a message, closes and returns before any toolbar or grid
	// setup; every later use of Param in this method relies on this check.
	if(FORM.ParamExists) { // aufrufende Daten verarbeiten
		recno = Param.m_Projekt.Recno;
		bModal = true;
	} else {
		MsgBox("Für dieses Formular sind Parameter erforderlich.");
		FORM.Close();
		return;
	}
	// The number range comes from the document kind, and the first proposed number comes from that
	// range and the calling project's project number.
	mNrKreis = BSH.Main.NrKreis(Param.m_BelArt);
	mNummer = BSH.Main.NextBelNr(mNrKreis, Param.m_Projekt.m_PRJNR);
	
	FORM.Title = BSH.Main.BelArtName(Param.m_BelArt) + " anlegen...";
	
	FORM.CreateToolbar();
	Toolbar = FORM.Toolbar;
	// Accept starts disabled and is only switched on below, once the grid is set up and
	// TesteNummer accepts the proposed number.
	FORM.AcceptEnabled = false;
	FORM.InsertEnabled = true;
	FORM.DeleteEnabled = false;
	FORM.SaveEnabled = false;
	FORM.PrintEnabled = false;
	if(FORM.SetupGrid()){
		// Key 2 is selected before positioning, so the grid opens on the calling project's record
		// when its recno is positive, or on the first record otherwise.
		DATA.CurrentKey = 2;
		if(0 < recno){
			DATA.SeekTo(recno);
		} else {
			DATA.GoTop();
		}
		FORM.DlgPages = "(auto)";
		// TesteNummer reads Data.m_PRJNR, so the number is checked against the record the grid was
		// just positioned on.
		FORM.AcceptEnabled = TesteNummer(mNummer);
	} else {
		MsgBox("Error on SetupGrid");
	}
	Toolbar.UpdateControls();
	// Puts the cursor into the number edit, control 2003.
	Toolbar.FocusControl = 2003;
    }
	
	public override void OnExit()
{
	// Detaches the toolbar subform and releases the search helper when the form closes.
	FORM.SetSubForm("", 0, 0);
	oQfwHelper = null;
}

public void UpdateSubform()
{
	// Control 2004 is the checkbox whose source compares the current project with " TAGLOHN", so
	// it must be refreshed whenever the record changes.
	Toolbar.UpdateItem(2004);
}
	
	public override void Grid_OnRecordChange()
{
	// A positive Recno means a project row is selected; with no current record the proposed number
	// is computed for the " TAGLOHN" project number instead.
	if(DATA.Recno > 0){
		mNummer = BSH.Main.NextBelNr(mNrKreis, Data.m_PRJNR);
	} else {
		mNummer = BSH.Main.NextBelNr(mNrKreis, " TAGLOHN");
	}
	FORM.StatusText = GetStatusText();
	UpdateSubform();
	// Refreshes the number edit so it shows the newly computed mNummer.
	Toolbar.UpdateItem(2003);
}

public override void Grid_OnAfterDelete()
{
	// After a delete the grid sits on another record, so the record-change logic is reused to
	// recompute the number and refresh the toolbar.
	Grid_OnRecordChange();
}

public override void Grid_OnProperties()
{
	MsgBox("Properties nicht implementiert");
}

public override void Grid_OnPrint()
{
}

public override void Grid_OnDblClk()
{
	// bModal is set true in OnInit whenever parameters exist, so in normal use a double-click acts
	// like pressing Accept.
	if(bModal){
		OnCmdAccept();
	} else {
		Grid_OnProperties();
	}
}

public override void OnCmdInsert()
{
	if(FORM.InsertEnabled && FORM.GridVisible){
		DATA.Insert();
	}
}

public override void OnCmdDelete()
{
	// DeleteEnabled is set false in OnInit, so this does nothing unless that flag is switched on
	// elsewhere.
	if(FORM.DeleteEnabled && FORM.GridVisible){
		DATA.Delete();
	}
}

public override void OnCmdSave()
{
	// After writing the record, seeking to the same recno repositions the grid on the saved row.
	if(FORM.SaveEnabled && FORM.GridVisible){
		DATA.Update();
		DATA.SeekTo(DATA.Recno);
	}
}

public override void OnCmdAccept()
{
	// The project key is the current project number padded or cut to 8 characters by KeyStr, or "
	// TAGLOHN" when no record is selected; nothing is created while Accept is disabled.
	string kdnr = "";
	int   lingNr = 0;
	if(DATA.Recno > 0){
		kdnr = KeyStr(Data.m_PRJNR, 8);
	} else {
		kdnr = " TAGLOHN";
	}
	if(FORM.AcceptEnabled){
		// mNummer holds the number as text, for example "00000123", which CastLong turns into 123.
		lingNr = SYSTEM.CastLong(mNummer);
		// Kinds 1 to 9 each have their own creator; any other kind value is passed on to
		// CreateBelegX. Every branch uses the customer's DESTDEBNR from the parameters.
		switch (SYSTEM.CastLong(Param.m_BelArt)) {
			case 1:
				Param.m_Vorlauf = oInit.CreateRechnung(lingNr, kdnr, Param.m_Kunde.m_DESTDEBNR);
				break;
			case 2:
				Param.m_Vorlauf = oInit.CreateGutschrift(lingNr, kdnr, Param.m_Kunde.m_DESTDEBNR);
				break;
			case 3:
				Param.m_Vorlauf = oInit.CreateTeilrechnung(lingNr, kdnr, Param.m_Kunde.m_DESTDEBNR);
				break;
			case 4:
				Param.m_Vorlauf = oInit.CreateSchlussrechnung(lingNr, kdnr, Param.m_Kunde.m_DESTDEBNR);
				break;
			case 5:
				Param.m_Vorlauf = oInit.CreateMaterialschein(lingNr, kdnr, Param.m_Kunde.m_DESTDEBNR);
				break;
			case 6:
				Param.m_Vorlauf = oInit.CreateLieferschein(lingNr, kdnr, Param.m_Kunde.m_DESTDEBNR);
				break;
			case 7:
				Param.m_Vorlauf = oInit.CreateAuftrag(lingNr, kdnr, Param.m_Kunde.m_DESTDEBNR);
				break;
			case 8:
				Param.m_Vorlauf = oInit.CreateAngebot(lingNr, kdnr, Param.m_Kunde.m_DESTDEBNR);
				break;
			case 9:
				Param.m_Vorlauf = oInit.CreateReservebeleg(lingNr, kdnr, Param.m_Kunde.m_DESTDEBNR);
				break;
			default:
				Param.m_Vorlauf = oInit.CreateBelegX(lingNr, kdnr, Param.m_Kunde.m_DESTDEBNR, Param.m_BelArt);
				break;
		}
		
		// The caller reads m_Vorlauf and m_Success from the shared parameter object after EndModal
		// returns control.
		Param.m_Success = true;
		
		FORM.EndModal();
	}
}

public void SearchDataRequested()
{
	OnSearchData(mToSearch);
}

/// <summary>
/// Each missing right shows a rights message and returns null before form 59 opens. The local Param
/// hides the Param property and carries only the customer number; on success its m_Data is wrapped
/// in a new CBelege, otherwise null is returned.
/// </summary>
public IBelege NeuesProjektAnlegen(string paramKdNr)
{
	if(!BSH.Main.TestRight("Prj_Neu")){
		BSH.Main.RightMsg("Prj_Neu", "Neues Projekt anlegen.");
		return null;
	}
	if(!BSH.Main.TestRight("HWP500")){
		BSH.Main.RightMsg("HWP500", "Projektverwaltung.");
		return null;
	}
	
	CVbsDialogParameters Param = new CVbsDialogParameters(this, "Belegverzeichnis");
	Param.m_KdNr = paramKdNr;
	RunModalPage(59, Param);
	if(Param.m_Success){
		return new CBelege(Param.m_Data);
	}
	return null;
}

private void TimerControl_SetIntervall(ICraftsSubForm oSubform, int nControlID, int nIntervall)
{
	// Each timer helper looks the control up by id and silently does nothing when the subform has
	// no timer with that id.
	if(oSubform.GetTimerControl(nControlID) != null)
	{
		oSubform.GetTimerControl(nControlID).SetIntervall(nIntervall);
	}
}

private void TimerControl_Start(ICraftsSubForm oSubform, int nControlID)
{
	if(oSubform.GetTimerControl(nControlID) != null)
	{
		oSubform.GetTimerControl(nControlID).Start();
	}
}

private void TimerControl_Stop(ICraftsSubForm oSubform, int nControlID)
{
	if(oSubform.GetTimerControl(nControlID) != null)
	{
		oSubform.GetTimerControl(nControlID).Stop();
	}
}

public string GetStatusText()
{
	// Returns fixed text; the record-change handler shows it in the status bar.
	return "kein Status";
}

public override bool Grid_OnDeleteRecord(){
        // Returning false rejects deletion of grid rows from this form.
        return false;
}

/// <summary>
/// Instead of inserting a row in the grid, opens the project-creation form and, if it returns a
/// project with a positive recno, moves the grid onto it. It returns false on every path, so the
/// grid never performs its own insert.
/// </summary>
public override bool Grid_OnInsertRecord()
{
	IBelege newPrj;
	if(!FORM.InsertEnabled){
		return false;
	}
	newPrj = NeuesProjektAnlegen(Param.m_Kunde.m_DESTDEBNR);
	if(!(SYSTEM.IsEmpty(newPrj))){
		if(newPrj.Recno > 0){
			DATA.SeekTo(newPrj.Recno);
		}
	}
	return false;
}

public override string Grid_GenKeyPrefix(){
	    // Two-character key prefix, matching KeyFilterLen set in DalriRioMain.
	    return " 0";
}

public override bool Grid_RecordFilter(){
    return false;
}
	
public override bool Grid_OnValidate()
{
	string lpField = "";
	// Input columns from 2000 up belong to the toolbar and are not written to the record.
	if(DATA.InputCol >= 2000){ // Toolbar 
		return false;
	}
	// Nur wenn die Felder des Grid aktiv sind
	lpField = DATA.FieldName(DATA.InputCol - 1000);
	object inputValue = DATA.InputText;
	DATA.Set(lpField, ref inputValue);
	
	bool isValidInput = true;
	
	UpdateSubform();
	// Grid input is stored unchanged and always reported as valid.
	return isValidInput;
}

public int OnSearchData(string szText) {
    int reInt;
    // WaitCount is raised on entry and lowered again before each of the three returns, so it stays
    // balanced on every normal exit.
    WaitCount = WaitCount + 1;
    // Empty search text clears the marked-only filter, keeps or resets the position, shows "Alle"
    // in the hits field and returns 9999 as a marker for "all".
    if(Len(szText) == 0) {
        DATA.MarkedOnly = false;
        if(DATA.Recno > 0) {
            DATA.SeekTo(DATA.Recno);
        } else {
            DATA.GoTop();
        }
        Toolbar.SetControlText(2002, "Alle");
        reInt = 9999;
        WaitCount = WaitCount - 1;
        return reInt;
    }
    // Runs the query "BV0VB " followed by the search text through the helper and returns the
    // number of matches.
    reInt = oQfwHelper.MatchQfw(DATA, "BV0VB " + szText, 0, false);
    // With hits, only the marked rows are shown, starting from the first one, and the count is
    // formatted to width 4 and then left-trimmed for the hits field.
    if(0 < reInt) {
        DATA.MarkedOnly = true;
        DATA.GoTop();
        Toolbar.SetControlText(2002, LTrim(
            SYSTEM.FormatLong(reInt, 4))
        );
        WaitCount = WaitCount - 1;
        return reInt;
    }
    // No hits beeps, shows "-0-" and returns 0, leaving the previous filter state untouched.
    FORM.Beep();
    Toolbar.SetControlText(2002, "-0-");
    reInt = 0;
    WaitCount = WaitCount - 1;
    return reInt;
}

public bool TesteNummer(string bsNr)
{
    // The document kind is formatted to width 2 and checked, together with the number, against the
    // current record's project number.
    String BelArt = SYSTEM.FormatLong(SYSTEM.CastLong(Param.m_BelArt), 2);
	return oInit.TestBelegNummer(Data.m_PRJNR, BelArt, bsNr);
}

        // Subformular _Toolbar erstellen
        public void OnSelect_Toolbar()
        {
            // Attaching the toolbar as subform makes the framework create it through
            // CreateSubFormByName.
            FORM.SetSubForm("Toolbar", 0, 0);
            UpdateSubform();
        } // End Select Form _Toolbar

        // Source Control2003 // 
		// Universelles Control
        public object Source_Toolbar_C2003()
        {
            // The number edit always shows the current proposed or accepted mNummer.
            return mNummer;
        } // End Source Control2003 // 

        // Control2003.SetFocus
        public void OnSetFocus_Toolbar_C2003()
        {
        } // End SetFocus Control2003 // 

        // Control2003.Validate
        public void OnValidate_Toolbar_C2003()
        {
            string mBelNr = "";
            mBelNr = Toolbar.GetControlData(2003);
            // Normalizes the typed entry through CastLong and FormatLong to width 8, the same
            // width as the edit's TextLimit.
            mBelNr = SYSTEM.FormatLong(SYSTEM.CastLong(mBelNr), 8);
            // An accepted number replaces mNummer and enables Accept; a rejected one only shows a
            // message and leaves both mNummer and the Accept state as they were.
            if(TesteNummer(mBelNr)){
                mNummer = mBelNr;
                FORM.AcceptEnabled = true;
            } else {
                Confirm("", "Diese Belegnummer ist bereit vergeben.");
            }
            Toolbar.UpdateControls();
        } // End Validate Control2003 // 

        // Source Control2004 // 
        public object Source_Toolbar_C2004()
        {
            // The checkbox is checked when the current project number equals " TAGLOHN".
            return Data.m_PRJNR == " TAGLOHN";
        } // End Source Control2004 // 

        public void OnClick_Toolbar_C2004()
        {
            // Looks up key " TAGLOHN 0" through key 10 in the project set and moves the grid there
            // on a hit; on a miss the grid stays where it is.
            if(Param.m_Projekt.FindFirst(" TAGLOHN 0", 10)){
                DATA.SeekTo(Param.m_Projekt.Recno);
            }
        } // End OnClick Control2004 // 

        // Source Control2006 // 
        public object Source_Toolbar_C2006()
        {
            return "";
        } // End Source Control2006 // 

        public bool Enable_Toolbar_C2006()
        {
            // The Errichten button is enabled exactly when Accept is enabled.
            return FORM.AcceptEnabled;
        } // Enable Control2006 // 

        public void OnClick_Toolbar_C2006()
        {
            OnCmdAccept();
        } // End OnClick Control2006 // 

        public object Source_Toolbar_C2001()
        {
            return mToSearch;
        } // End Source Control2001 // 

        public void OnChange_Toolbar_C2001()
        {
            string szText = "";
            // Search text is upper-cased, right-trimmed and read up to 50 characters, so a change
            // only in case or trailing spaces does not restart the search.
            szText = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
            if(szText != mToSearch) {
                mToSearch = szText;
                // Rather than searching on every keystroke, a change sets timer 2005 to 50 and
                // starts it; its click handler then runs the search.
                TimerControl_SetIntervall(Toolbar, 2005, 50);
                TimerControl_Start(Toolbar, 2005);
            }
        } // End Change Control2001 // 

        public object Source_Toolbar_C2002()
        {
            return "";
        } // End Source Control2002 // 

        public void OnValidate_Toolbar_C2002()
        {
        } // End Validate Control2002 // 

        public object Source_Toolbar_C2005()
        {
            return "";
        } // End Source Control2005 // 

        public void OnClick_Toolbar_C2005()
        {
            // The timer is stopped first so it fires once per change; the search runs through the
            // posted SearchDataRequested event rather than inside the timer callback.
            TimerControl_Stop(Toolbar, 2005);
            FORM.PostEvent("SearchDataRequested");
        } // End OnTimer Control2005 // 
        
        // CreateSubFormByName
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            // "Toolbar" is the only subform name this form can build; any other name yields null.
            if(bsName == "Toolbar"){
                return CreateSubForm_Toolbar();
            }
            return null;
        }
        public override string GetAutoDlgPages()
        {
            return "";
        }
        
        // Subformular _Toolbar erstellen
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            //			============================
            //			Subform _Toolbar
            //			============================
            ICraftsSubForm _Me = FORM.Create_SubForm("Toolbar");
            // Each control is created only if the before-hook agrees, and the after-hook receives
            // the control once it has been added to the subform.
            if(OnBeforeCreateSubFormControl(_Me, 1003)){
                IVbsStatic _myControl = Create_Toolbar_IVbsStatic_1003();
                _Me.AddControl(_myControl);
                OnAfterCreateSubFormControl(_Me, 1003, _myControl);
            }
            if(OnBeforeCreateSubFormControl(_Me, 1001)){
                IVbsStatic _myControl = Create_Toolbar_IVbsStatic_1001();
                _Me.AddControl(_myControl);
                OnAfterCreateSubFormControl(_Me, 1001, _myControl);
            }
            if(OnBeforeCreateSubFormControl(_Me, 2003)){
                IVbsEdit _myControl = Create_Toolbar_IVbsEdit_2003();
                _Me.AddControl(_myControl);
                OnAfterCreateSubFormControl(_Me, 2003, _myControl);
            }
            if(OnBeforeCreateSubFormControl(_Me, 2004)){
                IVbsCheckbox _myControl = Create_Toolbar_IVbsCheckbox_2004();
                _Me.AddControl(_myControl);
                OnAfterCreateSubFormControl(_Me, 2004, _myControl);
            }
            if(OnBeforeCreateSubFormControl(_Me, 2006)){
                IVbsPushButton _myControl = Create_Toolbar_IVbsPushButton_2006();
                _Me.AddControl(_myControl);
                OnAfterCreateSubFormControl(_Me, 2006, _myControl);
            }
            if(OnBeforeCreateSubFormControl(_Me, 2001)){
                IVbsEdit _myControl = Create_Toolbar_IVbsEdit_2001();
                _Me.AddControl(_myControl);
                OnAfterCreateSubFormControl(_Me, 2001, _myControl);
            }
            if(OnBeforeCreateSubFormControl(_Me, 2002)){
                IVbsEdit _myControl = Create_Toolbar_IVbsEdit_2002();
                _Me.AddControl(_myControl);
                OnAfterCreateSubFormControl(_Me, 2002, _myControl);
            }
            if(OnBeforeCreateSubFormControl(_Me, 2005)){
                IVbsTimerControl _myControl = Create_Toolbar_IVbsTimerControl_2005();
                _Me.AddControl(_myControl);
                OnAfterCreateSubFormControl(_Me, 2005, _myControl);
            }
            return _Me;
        } //End _Toolbar
        
        	private IVbsStatic Create_Toolbar_IVbsStatic_1003()
	{
		IVbsStatic Me = FORM.Create_IVbsStatic("C1003");
		Me.Text = "Belegnummer";
		Me.x = 4;
		Me.y = 5;
		Me.cx = 40;
		Me.cy = 8;
		Me.Visible = true;
		Me.Enabled = true;
		Me.InputType = craftsInputType.Static;
		return Me;
	} //End C1003
	
	private IVbsStatic Create_Toolbar_IVbsStatic_1001()
	{
	
		//		============================
		//		IVbsStatic C1001
		//		============================
	
		IVbsStatic Me = FORM.Create_IVbsStatic("C1001");
		Me.Text = "Projekt suchen";
		Me.x = 4;
		Me.y = 20;
		Me.cx = 40;
		Me.cy = 8;
		Me.Visible = true;
		Me.Enabled = true;
		Me.InputType = craftsInputType.Static;

		return Me;
	} //End C1001
	
	private IVbsEdit Create_Toolbar_IVbsEdit_2003()
	{
	
	
		//		============================
		//		IVbsEdit C2003
		//		============================
	
		IVbsEdit Me = FORM.Create_IVbsEdit("C2003");
		Me.Text = "Nummer";
		Me.x = 50;
		Me.y = 3;
		Me.cx = 50;
		Me.cy = 12;
		Me.Visible = true;
		Me.Enabled = true;
		//		[Edit Specific]
		Me.TabStop = true;
		// TextLimit 8 matches the width-8 formatting applied in OnValidate_Toolbar_C2003.
		Me.TextLimit = 8;


		//		[C2003 Handler]
		Me.OnGetSource += new __OnGetSourceHandler__(this.Source_Toolbar_C2003);
		Me.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Toolbar_C2003);
		Me.OnValidate2 += new __OnValidate2Handler__(OnValidate_Toolbar_C2003);
		return Me;
	} //End C2003
	
	private IVbsCheckbox Create_Toolbar_IVbsCheckbox_2004()
	{
	
	
		//		============================
		//		IVbsCheckbox C2004
		//		============================
	
		IVbsCheckbox Me = FORM.Create_IVbsCheckbox("C2004");

		//		[Checkbox Specific]
		Me.Text = "im &Taglohnprojket errichten";
		Me.Tooltip = "Beleg immer im Taglohnordner ablegen";
		Me.x = 104;
		Me.y = 5;
		Me.cx = -50;
		Me.cy = 8;
		Me.Visible = true;
		Me.Enabled = true;
		//		[Checkbox Specific]
		Me.TabStop = false;


		//		[C2004 Handler]
		Me.OnGetSource += new __OnGetSourceHandler__(this.Source_Toolbar_C2004);
		Me.OnClick += new __OnClickHandler__(this.OnClick_Toolbar_C2004);
		return Me;
	} //End C2004
	
	private IVbsPushButton Create_Toolbar_IVbsPushButton_2006()
	{
	
	
		//		============================
		//		IVbsPushButton C2006
		//		============================
	
		IVbsPushButton Me = FORM.Create_IVbsPushButton("C2006");
		Me.Text = "Errichten";
		Me.x = -48;
		Me.y = 1;
		Me.cx = 46;
		Me.cy = 14;
		Me.Visible = true;
		Me.Enabled = true;
		//		[PushButton Specific]
		Me.TabStop = true;

		//		[C2006 Handler]
		Me.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Toolbar_C2006);
		Me.OnClick += new __OnClickHandler__(this.OnClick_Toolbar_C2006);
		return Me;
	} //End C2006
	
	private IVbsEdit Create_Toolbar_IVbsEdit_2001()
	{
	
	
		//		============================
		//		IVbsEdit C2001
		//		============================
	
		IVbsEdit Me = FORM.Create_IVbsEdit("C2001");
		Me.Text = "mToSearch";
		Me.x = 50;
		Me.y = 18;
		Me.cx = -34;
		Me.cy = 12;
		Me.Visible = true;
		Me.Enabled = true;
		//		[Edit Specific]
		Me.TabStop = true;


		//		[C2001 Handler]
		Me.OnGetSource += new __OnGetSourceHandler__(this.Source_Toolbar_C2001);
		Me.OnChange += new __OnChangeHandler__(this.OnChange_Toolbar_C2001);
		return Me;
	} //End C2001
	
	private IVbsEdit Create_Toolbar_IVbsEdit_2002()
	{
	
	
		//		============================
		//		IVbsEdit C2002
		//		============================
	
		IVbsEdit Me = FORM.Create_IVbsEdit("C2002");
		Me.Text = "Treffer";
		Me.x = -32;
		Me.y = 18;
		Me.cx = 30;
		Me.cy = 12;
		Me.Visible = true;
		// The hits field is display-only; OnSearchData fills its text through SetControlText 2002.
		Me.Enabled = false;
		//		[Edit Specific]
		Me.TabStop = false;
		////		[Standard-Property]
		Me.BackColor = 14869204;
		Me.OnGetSource += new __OnGetSourceHandler__(this.Source_Toolbar_C2002);


		//		[C2002 Handler]
		Me.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Toolbar_C2002);
		return Me;
	} //End C2002
	
	private IVbsTimerControl Create_Toolbar_IVbsTimerControl_2005()
	{
	
	
		//		============================
		//		IVbsTimerControl C2005
		//		============================
	
		IVbsTimerControl Me = FORM.Create_IVbsTimerControl("C2005");
	
		Me.Text = "Zeitgeber";
		Me.x = 133;
		Me.y = 18;
		Me.cx = 46;
		Me.cy = 14;
		//		[Timer Specific]
		Me.TabStop = false;
		// The timer is hidden and disabled here; OnChange_Toolbar_C2001 and OnClick_Toolbar_C2005
		// drive it through the TimerControl helpers.
		Me.Visible = false;
		Me.Enabled = false;
	
	
		//		[C2005 Handler]
		Me.OnClick += new __OnClickHandler__(this.OnClick_Toolbar_C2005);
		return Me;
	} //End C2005
	}


}
