/*
 * Runs an editing form for mail setup records: a grid over the MAILSETUP table, one detail page
 * (Page1001) whose controls read and write fields of the current record, and a toolbar with an
 * incremental search box. DalriRioMain sets the form properties first. OnInit then builds the
 * toolbar, sets up the grid and positions it either on a record number passed in dialog parameters
 * or at the top. The Create_ methods wire each control to its Source_, Enable_, OnChange_,
 * OnValidate_ or OnClick_ handler, and most write handlers store the value through the Data
 * wrapper and then call DATA.Update. The separate mRecSearch record serves duplicate checks and
 * searches, so the grid record moves only when a match is found.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;
using saRecordLib;
using craftsMgt.Database;
using craftsMgt;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
	/// <summary>
	/// COM-visible form module for form number 124, built on CVbsFormModule and exposed through
	/// Ifm000124_code.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[System.Runtime.InteropServices.GuidAttribute("7435426D-10C0-4B3A-9CA3-BF800004B2B1")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class fm000124_code : CVbsFormModule, Ifm000124_code
	{
		/// <summary>
		/// Only passes the shell object to the base class; all setup happens later in DalriRioMain
		/// and OnInit.
		/// </summary>
		public fm000124_code(CVbsBsh param_Bsh)
			: base(param_Bsh)
		{
		}

		/// <summary>
		/// Backing field for Data, null until the first access creates the wrapper.
		/// </summary>
		IMailSetup m_DataProxy;

		/// <summary>
		/// Wraps the form's DATA record in a CMailSetup on first use and returns the same wrapper
		/// afterwards, so typed field access and DATA.Update work on the same underlying record
		/// object.
		/// </summary>
		IMailSetup Data
		{
			get
			{
				if (m_DataProxy == null)
				{
					m_DataProxy = new CMailSetup((IsaRecord)DATA);
				}
				return m_DataProxy;
			}
		}

		/// <summary>
		/// Yields null when the form was opened without parameters; callers reach Param.m_Data only
		/// after FORM.ParamExists is true.
		/// </summary>
		CVbsDialogParameters Param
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

		/// <summary>
		/// Set once in OnInit: true when dialog parameters were passed, which makes Accept and grid
		/// double-click close the dialog.
		/// </summary>
		private bool bModal { get; set; }
		private ICraftsSubForm Toolbar { get; set; }
    /// <summary>
    /// Last toolbar search text, stored upper-cased and right-trimmed by OnChange_Toolbar_C2001.
    /// </summary>
    public string mToSearch {get; set;}
    /// <summary>
    /// Second MailSetup record used only for lookups (duplicate codes on insert, toolbar search),
    /// keeping the grid's record in place while searching.
    /// </summary>
    public IMailSetup mRecSearch {get; set;}
    /// <summary>
    /// Recipient for SendTest; edited through C2011 and held in memory only, never written to the
    /// record.
    /// </summary>
    public string m_TestMailAddr {get; set;}

    /// <summary>
    /// Sets initial state and form properties before OnInit runs; TableName and GridName both point
    /// to MAILSETUP, and the page title entry uses the same Page1001 name that SetSubForm and
    /// CreateSubFormByName use.
    /// </summary>
    public override void DalriRioMain()
    {
      mToSearch = "";
      mRecSearch = (IMailSetup)(Create_MailSetup());
      m_TestMailAddr = "info@example.com";
      FORM.Messages = true;
      FORM.Profile = @"..\VBS\FM000124.ini";
      FORM.GridColors = true;
      FORM.ValidateGrid = true;
      FORM.TableName = "MAILSETUP";
      FORM.GridName = "MAILSETUP";
      FORM.RecordFilter = false;
      FORM.KeyFilterLen = 0;
      FORM.SubFormVisible = true;
      FORM.GridVisible = true;
      FORM.PageTitles = "Page1001=Konto;";
    }

    fm000124_code ThisObject()
    {
      return this;
    }

    public override int GetFormNo()
    {
      return 124;
    }

    /// <summary>
    /// Order matters: the mode and start record come from the parameters first, the toolbar is
    /// built before the grid, and the grid must be set up before the record is positioned and
    /// OnAfterInit is posted.
    /// </summary>
    public override void OnInit()
    {
      int lRecno = 0;
      {
        lRecno = 0;
        // With parameters the form acts as a picker: it remembers the caller's record number so
        // the grid opens on that record.
        if (FORM.ParamExists == true)
        {
          bModal = true;
          lRecno = Param.m_Data.Recno;
        }
        else
        {
          bModal = false;
        }
      }

      // Creates the toolbar and keeps it in Toolbar, which OnChange_Toolbar_C2001 later reads the
      // search text from.
      FORM.CreateToolbar();
      Toolbar = (ICraftsSubForm)(FORM.Toolbar);
      Toolbar.UpdateControls();

      // Accept is enabled only in modal mode; OnCmdAccept checks this flag before saving.
      FORM.AcceptEnabled = bModal;
      FORM.InsertEnabled = true;
      FORM.DeleteEnabled = true;
      // Save stays disabled because the field handlers write each change themselves through
      // DATA.Update.
      FORM.SaveEnabled = false;
      FORM.PrintEnabled = false;
      // If SetupGrid fails, the record is not positioned and OnAfterInit is not posted; only the
      // error message appears.
      if (FORM.SetupGrid() == true)
      {
        // Starts on key 0; the toolbar search may later switch DATA to another key.
        DATA.CurrentKey = 0;
        // lRecno stays 0 without parameters, or when the passed record number is 0, and then the
        // grid goes to the first record.
        if (lRecno > 0)
        {
          DATA.SeekTo(lRecno);
        }
        else
        {
          DATA.GoTop();
        }

        FORM.DlgPages = "(auto)";
        // Posts OnAfterInit, whose handler below does nothing.
        FORM.PostEvent("OnAfterInit");
      }
      else
      {
        MsgBox("Error on SetupGrid");
      }
    }

    public void OnAfterInit()
    {
    }

    /// <summary>
    /// Clears the subform by passing an empty name before the form closes.
    /// </summary>
    public override void OnExit()
    {
      FORM.SetSubForm("", 0, 0);
    }

    /// <summary>
    /// Refreshes the controls of the current subform, if there is one; called after any change that
    /// affects what the page shows or enables.
    /// </summary>
    public void UpdateSubform()
    {
      if (FORM.SubFormPresent)
      {
        (FORM.SubForm as ICraftsSubForm).UpdateControls();
      }
    }

    public override void Grid_OnRecordChange()
    {
      UpdateSubform();
    }

    /// <summary>
    /// Reuses the record-change handler so the detail page follows the record the grid lands on
    /// after a delete.
    /// </summary>
    public override void Grid_OnAfterDelete()
    {
      Grid_OnRecordChange();
    }

    /// <summary>
    /// In modal mode a double-click picks the record and closes the dialog; otherwise it opens the
    /// properties.
    /// </summary>
    public override void Grid_OnDblClk()
    {
      if (bModal == true)
      {
        OnCmdAccept();
      }
      else
      {
        Grid_OnProperties();
      }
    }

    /// <summary>
    /// Saves the current record and, when the caller passed parameters, moves the caller's m_Data
    /// to the same record number and sets m_Success. With no current record (Recno 0) nothing is
    /// saved and m_Success is left alone, but a modal dialog still closes.
    /// </summary>
    public override void OnCmdAccept()
    {
			{
				if (FORM.AcceptEnabled && FORM.GridVisible && DATA.Recno > 0)
				{
					DATA.Update();
					if (FORM.ParamExists == true)
					{
						Param.m_Data.SeekTo(DATA.Recno);
						Param.m_Success = true;
					}
				}
			}
      if (bModal == true)
      {
        FORM.EndModal();
      }
    }

    /// <summary>
    /// Sends a fixed test message to m_TestMailAddr, using the settings of the current record
    /// passed as Data; SetAlwaysInteractive(true) is set on the helper before sending.
    /// </summary>
    public void SendTest()
    {
      string sSubject = "";
      string sBody = "";
      {
        sSubject = "Test message";
        sBody = "This message is for testing purposes only.";
        SmtpHelper smtp = new SmtpHelper(this);
        smtp.SetAlwaysInteractive(true);
        smtp.Send(Data, m_TestMailAddr, sSubject, sBody, "");
      }
    }

    /// <summary>
    /// Refuses when deleting is disabled; otherwise the user's answer from AskDelete decides
    /// whether the row is removed.
    /// </summary>
    public override bool Grid_OnDeleteRecord()
    {
      if (FORM.DeleteEnabled == false)
      {
        return false;
      }
      return AskDelete("");
    }

    /// <summary>
    /// Asks for a code of up to 20 characters, trims both ends and cancels on empty input. It looks
    /// the code up in mRecSearch on key 0 in its KeyStr(…, 20) form, which is the same form stored
    /// in x_Code. If the code exists, the user is told and the insert is refused. Example: input "
    /// ab " is looked up and stored as KeyStr("ab", 20).
    /// </summary>
    public override bool Grid_OnInsertRecord()
    {
      string sCode = "";
      string sMsg = "";
      if (FORM.InsertEnabled == false)
      {
        return false;
      }
      sCode = CVbsBase.RTrim(CVbsBase.LTrim(TextInput("Code vergeben", "", 20)));
      
      if (CVbsBase.Len(sCode) == 0)
      {
        return false;
      }

      ((IsaRecord)mRecSearch).CurrentKey = 0;
      if (((IsaRecord)mRecSearch).FindFirst(CVbsBase.KeyStr(sCode, 20), 20))
      {
        bool functionReturnValue = false;
        sMsg = "Der Code '" + sCode + "' existiert bereits";
        Confirm("", sMsg);
        return functionReturnValue;
      }
      Data.x_Code = CVbsBase.KeyStr(sCode, 20);
      return true;
    }

    /// <summary>
    /// Grid input column ids of 2000 and above are rejected. Below that, the id minus 1000 gives
    /// the field index, so InputCol 1003 writes the typed text into FieldName(3). No DATA.Update
    /// happens here; the value is only set on the record and the detail page is refreshed.
    /// </summary>
    public override bool Grid_OnValidate()
    {
      string sName = "";
      if (DATA.InputCol >= 2000)
      {
        return false;
      }
      sName = DATA.FieldName(DATA.InputCol - 1000);
			object value = DATA.InputText;
      DATA.Set(sName, ref value);
      {
        bool functionReturnValue = true;
        UpdateSubform();
        return functionReturnValue;
      }
    }

    /// <summary>
    /// Every column except 2003 shows the placeholder "Column-" plus its id, so 2005 gives
    /// "Column-2005". Column 2003 maps x_ClientType 1 to 3 to a text, and any other value,
    /// including 0, to "nicht konfiguriert".
    /// </summary>
    public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
    {
      string result = "Column-" + CVbsBase.CStr(nColId);
      if (nColId == 2003)
      {
        switch (Data.x_ClientType)
        {
          case 1: // Outlook
            result = "Outlook";
            break;
          case 2: // Smtp
            result = "Smtp";
            break;
          case 3: // Both
            result = "Outlook oder Smtp";
            break;
          default:
            result = "nicht konfiguriert";
            break;
        }
      }
      return result;
    }

    /// <summary>
    /// Public entry that takes the control as object, as Source_Page1001_C2001 passes it, and casts
    /// it to a combobox.
    /// </summary>
    public string SelectClientTypeCombo(object oCombo)
    {
      return private_SelectClientTypeCombo((IVbsCombobox)(oCombo));
    }

    /// <summary>
    /// Fills the four entries only while the list is empty, so repeated refreshes add no
    /// duplicates. The selected index is m_ClientType itself, so values 0 to 3 line up with the
    /// order the strings are appended. The text of the selected entry is returned.
    /// </summary>
    string private_SelectClientTypeCombo(IVbsCombobox oCombo)
    {
      if (oCombo.CbGetCount == 0)
      {
        oCombo.CbAppendString("nicht konfiguriert");
        oCombo.CbAppendString("Outlook");
        oCombo.CbAppendString("Smtp");
        oCombo.CbAppendString("Outlook/Smtp");
      }
      oCombo.CbSelectedIndex = Data.m_ClientType;
      return oCombo.CbSelectedText;
    }

    /// <summary>
    /// Decrypts the stored password with the same tool and arguments that OnValidate_Page1001_C2005
    /// uses to encrypt it, so the edit shows what the user typed.
    /// </summary>
    public string GetDecryptedPassword()
    {
      string sPW = "";
      string sResult = "";
      sPW = Data.m_Password;
      sResult = new craftsMgtPublicTools().DecryptString(sPW, "", "");
      return sResult;
    }

    /// <summary>
    /// Shows the detail page as the subform and fills its controls from the current record.
    /// </summary>
    public void OnSelect_Page1001()
    {
      FORM.SetSubForm("Page1001", 0, 0);
      UpdateSubform();
    }

    public object Source_Page1001_C2001()
    {
      return SelectClientTypeCombo(FORM.SubForm.Control(2001));
    }

    /// <summary>
    /// Stores the combo index as the client type. Types 0 and 1 clear server, port, user and
    /// password. Types 2 and 3 get port 587, the usual mail submission port, only while the port is
    /// still 0. Example: switching from 1 to 2 sets 587; switching back to 1 wipes all four server
    /// fields. The refresh then re-evaluates the Enable_ handlers of C2002 to C2005.
    /// </summary>
    public void OnChange_Page1001_C2001()
    {
      IVbsCombobox oCombo = (IVbsCombobox)(GetComboBox(FORM.SubForm, 2001));
      Data.m_ClientType = oCombo.CbSelectedIndex;
      if (Data.m_ClientType < 2)
      {
        Data.m_ServerName = "";
        Data.m_ServerPort = 0;
        Data.m_UserName = "";
        Data.m_Password = "";
      }
      else if (Data.m_ServerPort == 0)
      {
        Data.m_ServerPort = 587;
      }
      DATA.Update();
      UpdateSubform();
    }

    public object Source_Page1001_C2002()
    {
      // Trailing blanks are trimmed for display only; OnValidate_Page1001_C2002 stores the text as
      // entered.
      return CVbsBase.RTrim(Data.m_ServerName);
    }

    /// <summary>
    /// Server, port, user and password are editable only for client types 2 and 3.
    /// </summary>
    public bool Enable_Page1001_C2002()
    {
      return Data.m_ClientType > 1;
    }

    public void OnValidate_Page1001_C2002()
    {
      string sNew = "";
      sNew = FORM.SubForm.GetControlData(2002);
      Data.m_ServerName = sNew;
      DATA.Update();
    }

    public object Source_Page1001_C2003()
    {
      // Formats the port as a number of width 6 with no decimals and strips the leading spaces, so
      // 587 is shown as "587".
      return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_ServerPort, 6, 0));
    }

    public bool Enable_Page1001_C2003()
    {
      return Data.m_ClientType > 1;
    }

    /// <summary>
    /// A value CastDouble reads as positive is stored as a long, so "25" becomes port 25. Anything
    /// else, such as "0" or a negative number, falls back to 587.
    /// </summary>
    public void OnValidate_Page1001_C2003()
    {
      object vNew = FORM.SubForm.GetControlData(2003);
      if (SYSTEM.CastDouble(vNew) > 0)
      {
        Data.m_ServerPort = SYSTEM.CastLong(vNew);
      }
      else
      {
        Data.m_ServerPort = 587;
      }
      DATA.Update();
    }

    public object Source_Page1001_C2004()
    {
      return CVbsBase.RTrim(Data.m_UserName);
    }

    public bool Enable_Page1001_C2004()
    {
      return Data.m_ClientType > 1;
    }

    public void OnValidate_Page1001_C2004()
    {
      string sNew = "";
      sNew = FORM.SubForm.GetControlData(2004);
      Data.m_UserName = sNew;
      DATA.Update();
    }

    public object Source_Page1001_C2005()
    {
      return GetDecryptedPassword();
    }

    public bool Enable_Page1001_C2005()
    {
      return Data.m_ClientType > 1;
    }

    /// <summary>
    /// The password is encrypted before it is stored, so m_Password never holds the plain text
    /// typed here.
    /// </summary>
    public void OnValidate_Page1001_C2005()
    {
      string sSet = "";
      string sEncryptedPW = "";
      sSet = FORM.SubForm.GetControlData(2005);
      sEncryptedPW = new craftsMgtPublicTools().EncryptString(sSet, "", "");
      Data.m_Password = sEncryptedPW;
      DATA.Update();
    }

    public object Source_Page1001_C2006()
    {
      return CVbsBase.RTrim(Data.m_AdrFrom);
    }

    public void OnValidate_Page1001_C2006()
    {
      string sSet = "";
      sSet = FORM.SubForm.GetControlData(2006);
      Data.m_AdrFrom = sSet;
      DATA.Update();
    }

    public object Source_Page1001_C2007()
    {
      return CVbsBase.RTrim(Data.m_AdrBcc);
    }

    public void OnValidate_Page1001_C2007()
    {
      string sSet = "";
      sSet = FORM.SubForm.GetControlData(2007);
      Data.m_AdrBcc = sSet;
      DATA.Update();
    }

    /// <summary>
    /// Any nonzero m_InvAskSend shows as checked.
    /// </summary>
    public object Source_Page1001_C2013()
    {
      return Data.m_InvAskSend != 0;
    }

    /// <summary>
    /// Each click toggles the flag between 1 and 0; a stored value other than 0 or 1 becomes 0. It
    /// saves through the Data wrapper cast to IsaRecord instead of DATA.
    /// </summary>
    public void OnClick_Page1001_C2013()
    {
      if (Data.m_InvAskSend == 0)
      {
        Data.m_InvAskSend = 1;
      }
      else
      {
        Data.m_InvAskSend = 0;
      }
      ((IsaRecord)Data).Update();
    }

    public object Source_Page1001_C2011()
    {
      return m_TestMailAddr;
    }

    /// <summary>
    /// Only updates the in-memory test address; DalriRioMain resets it when the form starts again.
    /// </summary>
    public void OnValidate_Page1001_C2011()
    {
      m_TestMailAddr = FORM.SubForm.GetControlData(2011);
    }

    /// <summary>
    /// The send button has no bound value, so its source is an empty string.
    /// </summary>
    public object Source_Page1001_C2012()
    {
      return "";
    }

    public void OnClick_Page1001_C2012()
    {
      SendTest();
    }

    public object Source_Page1001_C2008()
    {
      return CVbsBase.RTrim(Data.m_InvSubject);
    }

    public void OnValidate_Page1001_C2008()
    {
      string sSet = "";
      sSet = FORM.SubForm.GetControlData(2008);
      Data.m_InvSubject = sSet;
      DATA.Update();
    }

    public object Source_Page1001_C2009()
    {
      return CVbsBase.RTrim(Data.m_InvBodyTxt);
    }

    /// <summary>
    /// The text number is passed through KeyStr with length 18 and then right-trimmed before it is
    /// stored.
    /// </summary>
    public void OnValidate_Page1001_C2009()
    {
      string sSet = "";
      sSet = FORM.SubForm.GetControlData(2009);
      Data.m_InvBodyTxt = CVbsBase.RTrim(CVbsBase.KeyStr(sSet, 18));
      DATA.Update();
    }

    public object Source_Page1001_C2010()
    {
      return "";
    }

    /// <summary>
    /// Opens the long-text search with the current number; the record changes only when the search
    /// returns a non-empty result, whose m_Nr is stored, saved and shown.
    /// </summary>
    public void OnClick_Page1001_C2010()
    {
      ILangtexte oCaddie = BSH.Main.Search_Langtext75(this, "", Data.m_InvBodyTxt);
      if ((SYSTEM.IsEmpty(oCaddie) == false))
      {
        Data.m_InvBodyTxt = oCaddie.m_Nr;
        DATA.Update();
        UpdateSubform();
      }
    }

    /// <summary>
    /// Shows the toolbar as the subform and refreshes its controls.
    /// </summary>
    public void OnSelect_Toolbar()
    {
      FORM.SetSubForm("Toolbar", 0, 0);
      UpdateSubform();
    }

    public object Source_Toolbar_C2001()
    {
      return mToSearch;
    }

    /// <summary>
    /// Reads up to 50 characters, right-trims them and upper-cases them; empty text does nothing.
    /// Each key of mRecSearch is tried from 0 upward, with the text length as the compare length,
    /// and the first hit switches the grid to that key and seeks its record number. Example: "AB"
    /// tries key 0, then key 1, and so on; if no key matches, the form beeps and the grid stays
    /// where it was.
    /// </summary>
    public void OnChange_Toolbar_C2001()
    {
      int i;
      int searchLen;
      mToSearch = CVbsBase.UCase(CVbsBase.RTrim(Toolbar.GetControlText(2001, 50)));
      searchLen = CVbsBase.LEN(mToSearch);
      if (searchLen == 0)
      {
        return;
      }
      for (i = 0; i < ((IsaRecord)mRecSearch).KeyCount; i++)
      {
        ((IsaRecord)mRecSearch).CurrentKey = i;
        if (((IsaRecord)mRecSearch).FindFirst(mToSearch, searchLen))
        {
          DATA.CurrentKey = i;
          DATA.SeekTo(((IsaRecord)mRecSearch).Recno);
          return;
        }
      }
      FORM.Beep();
    }

    public object Source_Toolbar_C2002()
    {
      return "";
    }

    /// <summary>
    /// The hits field C2002 is disabled and has nothing to validate.
    /// </summary>
    public void OnValidate_Toolbar_C2002()
    {
    }

    /// <summary>
    /// Maps the names used by SetSubForm to their builders; any other name yields null.
    /// </summary>
    public override ICraftsSubForm CreateSubFormByName(string bsName)
    {
      switch (bsName)
      {
        case @"Page1001":
          return CreateSubForm_Page1001();
        case @"Toolbar":
          return CreateSubForm_Toolbar();
      }
      return null;
    }

    public override string GetAutoDlgPages()
    {
      return "Page1001;";
    }

    /// <summary>
    /// Builds the detail page. Each control is created and added only when
    /// OnBeforeCreateSubFormControl returns true for its id, and OnAfterCreateSubFormControl then
    /// gets the same id and control. Ids 1001 to 1013 are group boxes and labels, and ids 2001 to
    /// 2013 are the inputs and buttons wired to the handlers above. Controls are added in the order
    /// written here, so 1013 comes before 1012 and 2013 before 2011.
    /// </summary>
    ICraftsSubForm CreateSubForm_Page1001()
    {
      ICraftsSubForm oForm = (ICraftsSubForm)(FORM.Create_SubForm("Page1001"));
      if (OnBeforeCreateSubFormControl(oForm, 1001) == true)
      {
        {
          //--- "C1001" 
          IVbsGroupbox oCtl = Create_Page1001_IVbsGroupbox_1001();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 1001, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 1002) == true)
      {
        {
          //--- "C1002" 
          IVbsStatic oCtl = Create_Page1001_IVbsStatic_1002();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 1002, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 1003) == true)
      {
        {
          //--- "C1003" 
          IVbsStatic oCtl = Create_Page1001_IVbsStatic_1003();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 1003, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 1004) == true)
      {
        {
          //--- "C1004" 
          IVbsStatic oCtl = Create_Page1001_IVbsStatic_1004();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 1004, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 1005) == true)
      {
        {
          //--- "C1005" 
          IVbsStatic oCtl = Create_Page1001_IVbsStatic_1005();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 1005, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 1006) == true)
      {
        {
          //--- "C1006" 
          IVbsStatic oCtl = Create_Page1001_IVbsStatic_1006();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 1006, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 1007) == true)
      {
        {
          //--- "C1007" 
          IVbsGroupbox oCtl = Create_Page1001_IVbsGroupbox_1007();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 1007, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 1008) == true)
      {
        {
          //--- "C1008" 
          IVbsStatic oCtl = Create_Page1001_IVbsStatic_1008();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 1008, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 1009) == true)
      {
        {
          //--- "C1009" 
          IVbsStatic oCtl = Create_Page1001_IVbsStatic_1009();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 1009, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 1013) == true)
      {
        {
          //--- "C1013" 
          IVbsStatic oCtl = Create_Page1001_IVbsStatic_1013();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 1013, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 1012) == true)
      {
        {
          //--- "C1012" 
          IVbsGroupbox oCtl = Create_Page1001_IVbsGroupbox_1012();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 1012, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 1010) == true)
      {
        {
          //--- "C1010" 
          IVbsStatic oCtl = Create_Page1001_IVbsStatic_1010();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 1010, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 1011) == true)
      {
        {
          //--- "C1011" 
          IVbsStatic oCtl = Create_Page1001_IVbsStatic_1011();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 1011, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2001) == true)
      {
        {
          //--- "C2001" 
          IVbsCombobox oCtl = Create_Page1001_IVbsCombobox_2001();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2001, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2002) == true)
      {
        {
          //--- "C2002" 
          IVbsEdit oCtl = Create_Page1001_IVbsEdit_2002();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2002, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2003) == true)
      {
        {
          //--- "C2003" 
          IVbsEdit oCtl = Create_Page1001_IVbsEdit_2003();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2003, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2004) == true)
      {
        {
          //--- "C2004" 
          IVbsEdit oCtl = Create_Page1001_IVbsEdit_2004();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2004, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2005) == true)
      {
        {
          //--- "C2005" 
          IVbsEdit oCtl = Create_Page1001_IVbsEdit_2005();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2005, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2006) == true)
      {
        {
          //--- "C2006" 
          IVbsEdit oCtl = Create_Page1001_IVbsEdit_2006();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2006, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2007) == true)
      {
        {
          //--- "C2007" 
          IVbsEdit oCtl = Create_Page1001_IVbsEdit_2007();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2007, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2013) == true)
      {
        {
          //--- "C2013" 
          IVbsCheckbox oCtl = Create_Page1001_IVbsCheckbox_2013();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2013, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2011) == true)
      {
        {
          //--- "C2011" 
          IVbsEdit oCtl = Create_Page1001_IVbsEdit_2011();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2011, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2012) == true)
      {
        {
          //--- "C2012" 
          IVbsPushButton oCtl = Create_Page1001_IVbsPushButton_2012();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2012, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2008) == true)
      {
        {
          //--- "C2008" 
          IVbsEdit oCtl = Create_Page1001_IVbsEdit_2008();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2008, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2009) == true)
      {
        {
          //--- "C2009" 
          IVbsEdit oCtl = Create_Page1001_IVbsEdit_2009();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2009, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2010) == true)
      {
        {
          //--- "C2010" 
          IVbsIconButton oCtl = Create_Page1001_IVbsIconButton_2010();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2010, oCtl);
        }
      }

      return oForm;
    }

    /// <summary>
    /// Group box around the client type and server fields; its x and width also span the label
    /// column at x 8 and the input column at x 50.
    /// </summary>
    IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
    {
      IVbsGroupbox oCtl = (IVbsGroupbox)(FORM.Create_IVbsGroupbox("C1001"));
      //--- "C1001" - 
      oCtl.Text = "Senden mit";
      oCtl.x = 2;
      oCtl.y = 2;
      oCtl.cx = 154;
      oCtl.cy = -2;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      return oCtl;
    }

    /// <summary>
    /// The label column at x 8 steps down by 14 units per row (16, 30, 44, 58, 72), matching the
    /// input rows at y 14, 28, 42, 56 and 70.
    /// </summary>
    IVbsStatic Create_Page1001_IVbsStatic_1002()
    {
      IVbsStatic oCtl = (IVbsStatic)(FORM.Create_IVbsStatic("C1002"));
      //--- "C1002" - 
      oCtl.Text = "Klienttyp";
      oCtl.x = 8;
      oCtl.y = 16;
      oCtl.cx = 40;
      oCtl.cy = 8;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.InputType = craftsInputType.Static;
      return oCtl;
    }

    IVbsStatic Create_Page1001_IVbsStatic_1003()
    {
      IVbsStatic oCtl = (IVbsStatic)(FORM.Create_IVbsStatic("C1003"));
      //--- "C1003" - 
      oCtl.Text = "Server";
      oCtl.x = 8;
      oCtl.y = 30;
      oCtl.cx = 40;
      oCtl.cy = 8;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.InputType = craftsInputType.Static;
      return oCtl;
    }

    IVbsStatic Create_Page1001_IVbsStatic_1004()
    {
      IVbsStatic oCtl = (IVbsStatic)(FORM.Create_IVbsStatic("C1004"));
      //--- "C1004" - 
      oCtl.Text = "Port";
      oCtl.x = 8;
      oCtl.y = 44;
      oCtl.cx = 40;
      oCtl.cy = 8;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.InputType = craftsInputType.Static;
      return oCtl;
    }

    IVbsStatic Create_Page1001_IVbsStatic_1005()
    {
      IVbsStatic oCtl = (IVbsStatic)(FORM.Create_IVbsStatic("C1005"));
      //--- "C1005" - 
      oCtl.Text = "Benutzer";
      oCtl.x = 8;
      oCtl.y = 58;
      oCtl.cx = 40;
      oCtl.cy = 8;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.InputType = craftsInputType.Static;
      return oCtl;
    }

    IVbsStatic Create_Page1001_IVbsStatic_1006()
    {
      IVbsStatic oCtl = (IVbsStatic)(FORM.Create_IVbsStatic("C1006"));
      //--- "C1006" - 
      oCtl.Text = "Passwort";
      oCtl.x = 8;
      oCtl.y = 72;
      oCtl.cx = 40;
      oCtl.cy = 8;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.InputType = craftsInputType.Static;
      return oCtl;
    }

    /// <summary>
    /// Second group box, starting at x 158, right after the first box ends at 2 + 154 = 156.
    /// </summary>
    IVbsGroupbox Create_Page1001_IVbsGroupbox_1007()
    {
      IVbsGroupbox oCtl = (IVbsGroupbox)(FORM.Create_IVbsGroupbox("C1007"));
      //--- "C1007" - 
      oCtl.Text = "Absender und nachrichtlicher Empfänger";
      oCtl.x = 158;
      oCtl.y = 2;
      oCtl.cx = 174;
      oCtl.cy = -2;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      return oCtl;
    }

    IVbsStatic Create_Page1001_IVbsStatic_1008()
    {
      IVbsStatic oCtl = (IVbsStatic)(FORM.Create_IVbsStatic("C1008"));
      //--- "C1008" - 
      oCtl.Text = "Absender";
      oCtl.x = 164;
      oCtl.y = 16;
      oCtl.cx = 40;
      oCtl.cy = 8;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.InputType = craftsInputType.Static;
      return oCtl;
    }

    IVbsStatic Create_Page1001_IVbsStatic_1009()
    {
      IVbsStatic oCtl = (IVbsStatic)(FORM.Create_IVbsStatic("C1009"));
      //--- "C1009" - 
      oCtl.Text = "BCC";
      oCtl.x = 164;
      oCtl.y = 30;
      oCtl.cx = 40;
      oCtl.cy = 8;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.InputType = craftsInputType.Static;
      return oCtl;
    }

    IVbsStatic Create_Page1001_IVbsStatic_1013()
    {
      IVbsStatic oCtl = (IVbsStatic)(FORM.Create_IVbsStatic("C1013"));
      //--- "C1013" - 
      oCtl.Text = "Testempfänger";
      oCtl.x = 164;
      oCtl.y = 72;
      oCtl.cx = 40;
      oCtl.cy = 8;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.InputType = craftsInputType.Static;
      return oCtl;
    }

    /// <summary>
    /// Third group box at x 334, right after the second ends at 158 + 174 = 332.
    /// </summary>
    IVbsGroupbox Create_Page1001_IVbsGroupbox_1012()
    {
      IVbsGroupbox oCtl = (IVbsGroupbox)(FORM.Create_IVbsGroupbox("C1012"));
      //--- "C1012" - 
      oCtl.Text = "Rechnung";
      oCtl.x = 334;
      oCtl.y = 2;
      oCtl.cx = -2;
      oCtl.cy = -2;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      return oCtl;
    }

    IVbsStatic Create_Page1001_IVbsStatic_1010()
    {
      IVbsStatic oCtl = (IVbsStatic)(FORM.Create_IVbsStatic("C1010"));
      //--- "C1010" - 
      oCtl.Text = "Betreff";
      oCtl.x = 340;
      oCtl.y = 16;
      oCtl.cx = 40;
      oCtl.cy = 8;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.InputType = craftsInputType.Static;
      return oCtl;
    }

    IVbsStatic Create_Page1001_IVbsStatic_1011()
    {
      IVbsStatic oCtl = (IVbsStatic)(FORM.Create_IVbsStatic("C1011"));
      //--- "C1011" - 
      oCtl.Text = "Langtext";
      oCtl.x = 340;
      oCtl.y = 30;
      oCtl.cx = 40;
      oCtl.cy = 8;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.InputType = craftsInputType.Static;
      return oCtl;
    }

    /// <summary>
    /// The type combobox gets its entries and selection from Source_Page1001_C2001, and each change
    /// runs OnChange_Page1001_C2001, which may reset the server fields.
    /// </summary>
    IVbsCombobox Create_Page1001_IVbsCombobox_2001()
    {
      IVbsCombobox oCtl = (IVbsCombobox)(FORM.Create_IVbsCombobox("C2001"));
      //--- "C2001" - 
      oCtl.Text = "Combobox";
      oCtl.x = 50;
      oCtl.y = 14;
      oCtl.cx = 100;
      oCtl.cy = 100;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.TabStop = true;
      oCtl.OnGetSource += Source_Page1001_C2001;
      oCtl.OnChange += OnChange_Page1001_C2001;

      return oCtl;
    }

    IVbsEdit Create_Page1001_IVbsEdit_2002()
    {
      IVbsEdit oCtl = (IVbsEdit)(FORM.Create_IVbsEdit("C2002"));
      //--- "C2002" - 
      oCtl.Text = "Server";
      oCtl.x = 50;
      oCtl.y = 28;
      oCtl.cx = 100;
      oCtl.cy = 12;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.TabStop = true;
      oCtl.OnGetSource += Source_Page1001_C2002;
      // Enablement follows the client type through Enable_Page1001_C2002, re-evaluated when the
      // page is refreshed after a type change.
      oCtl.OnGetEnabled  += Enable_Page1001_C2002;
      oCtl.OnValidate2 += OnValidate_Page1001_C2002;

      return oCtl;
    }

    IVbsEdit Create_Page1001_IVbsEdit_2003()
    {
      IVbsEdit oCtl = (IVbsEdit)(FORM.Create_IVbsEdit("C2003"));
      //--- "C2003" - 
      oCtl.Text = "Port";
      oCtl.x = 50;
      oCtl.y = 42;
      oCtl.cx = 26;
      oCtl.cy = 12;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.TabStop = true;
      oCtl.OnGetSource += Source_Page1001_C2003;
      oCtl.OnGetEnabled  += Enable_Page1001_C2003;
      oCtl.OnValidate2 += OnValidate_Page1001_C2003;

      return oCtl;
    }

    IVbsEdit Create_Page1001_IVbsEdit_2004()
    {
      IVbsEdit oCtl = (IVbsEdit)(FORM.Create_IVbsEdit("C2004"));
      //--- "C2004" - 
      oCtl.Text = "Benutzer";
      oCtl.x = 50;
      oCtl.y = 56;
      oCtl.cx = 100;
      oCtl.cy = 12;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.TabStop = true;
      oCtl.OnGetSource += Source_Page1001_C2004;
      oCtl.OnGetEnabled  += Enable_Page1001_C2004;
      oCtl.OnValidate2 += OnValidate_Page1001_C2004;

      return oCtl;
    }

    /// <summary>
    /// The password edit shows the decrypted value from GetDecryptedPassword and encrypts whatever
    /// is validated.
    /// </summary>
    IVbsEdit Create_Page1001_IVbsEdit_2005()
    {
      IVbsEdit oCtl = (IVbsEdit)(FORM.Create_IVbsEdit("C2005"));
      //--- "C2005" - 
      oCtl.Text = "Passwort";
      oCtl.x = 50;
      oCtl.y = 70;
      oCtl.cx = 100;
      oCtl.cy = 12;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.TabStop = true;
      oCtl.OnGetSource += Source_Page1001_C2005;
      oCtl.OnGetEnabled  += Enable_Page1001_C2005;
      oCtl.OnValidate2 += OnValidate_Page1001_C2005;

      return oCtl;
    }

    IVbsEdit Create_Page1001_IVbsEdit_2006()
    {
      IVbsEdit oCtl = (IVbsEdit)(FORM.Create_IVbsEdit("C2006"));
      //--- "C2006" - 
      oCtl.Text = "From";
      oCtl.x = 206;
      oCtl.y = 14;
      oCtl.cx = 120;
      oCtl.cy = 12;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.TabStop = true;
      oCtl.OnGetSource += Source_Page1001_C2006;
      oCtl.OnValidate2 += OnValidate_Page1001_C2006;

      return oCtl;
    }

    IVbsEdit Create_Page1001_IVbsEdit_2007()
    {
      IVbsEdit oCtl = (IVbsEdit)(FORM.Create_IVbsEdit("C2007"));
      //--- "C2007" - 
      oCtl.Text = "Bcc";
      oCtl.x = 206;
      oCtl.y = 28;
      oCtl.cx = 120;
      oCtl.cy = 12;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.TabStop = true;
      oCtl.OnGetSource += Source_Page1001_C2007;
      oCtl.OnValidate2 += OnValidate_Page1001_C2007;

      return oCtl;
    }

    /// <summary>
    /// Checkbox bound to m_InvAskSend; clicks toggle the stored flag instead of going through a
    /// validate handler.
    /// </summary>
    IVbsCheckbox Create_Page1001_IVbsCheckbox_2013()
    {
      IVbsCheckbox oCtl = (IVbsCheckbox)(FORM.Create_IVbsCheckbox("C2013"));
      //--- "C2013" - 
      oCtl.Text = "Eine Bestätigung vor dem Senden der Nachricht anfordern.";
      oCtl.x = 163;
      oCtl.y = 44;
      oCtl.cx = 162;
      oCtl.cy = 8;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.TabStop = true;
      oCtl.TextAtLeft = true;
      oCtl.OnGetSource += Source_Page1001_C2013;
      oCtl.OnClick += OnClick_Page1001_C2013;

      return oCtl;
    }

    /// <summary>
    /// Test recipient edit; its value lives only in m_TestMailAddr.
    /// </summary>
    IVbsEdit Create_Page1001_IVbsEdit_2011()
    {
      IVbsEdit oCtl = (IVbsEdit)(FORM.Create_IVbsEdit("C2011"));
      //--- "C2011" - 
      oCtl.Text = "Testempfänger";
      oCtl.x = 206;
      oCtl.y = 70;
      oCtl.cx = 80;
      oCtl.cy = 12;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.TabStop = true;
      oCtl.OnGetSource += Source_Page1001_C2011;
      oCtl.OnValidate2 += OnValidate_Page1001_C2011;

      return oCtl;
    }

    /// <summary>
    /// The Absenden button has no source or enable handler; clicking it calls SendTest with the
    /// current record's settings.
    /// </summary>
    IVbsPushButton Create_Page1001_IVbsPushButton_2012()
    {
      IVbsPushButton oCtl = (IVbsPushButton)(FORM.Create_IVbsPushButton("C2012"));
      //--- "C2012" - 
      oCtl.Text = "Absenden";
      oCtl.x = 288;
      oCtl.y = 70;
      oCtl.cx = 38;
      oCtl.cy = 12;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.TabStop = true;
      oCtl.OnClick += OnClick_Page1001_C2012;

      return oCtl;
    }

    IVbsEdit Create_Page1001_IVbsEdit_2008()
    {
      IVbsEdit oCtl = (IVbsEdit)(FORM.Create_IVbsEdit("C2008"));
      //--- "C2008" - 
      oCtl.Text = "Betreff";
      oCtl.x = 382;
      oCtl.y = 14;
      oCtl.cx = -8;
      oCtl.cy = 12;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.TabStop = true;
      oCtl.OnGetSource += Source_Page1001_C2008;
      oCtl.OnValidate2 += OnValidate_Page1001_C2008;

      return oCtl;
    }

    IVbsEdit Create_Page1001_IVbsEdit_2009()
    {
      IVbsEdit oCtl = (IVbsEdit)(FORM.Create_IVbsEdit("C2009"));
      //--- "C2009" - 
      oCtl.Text = "BodyTextNr";
      oCtl.x = 382;
      oCtl.y = 28;
      oCtl.cx = 80;
      oCtl.cy = 12;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.TabStop = true;
      oCtl.OnGetSource += Source_Page1001_C2009;
      oCtl.OnValidate2 += OnValidate_Page1001_C2009;

      return oCtl;
    }

    /// <summary>
    /// Icon button whose Text holds the icon path; clicking it opens the long-text search that
    /// fills m_InvBodyTxt.
    /// </summary>
    IVbsIconButton Create_Page1001_IVbsIconButton_2010()
    {
      IVbsIconButton oCtl = (IVbsIconButton)(FORM.Create_IVbsIconButton("C2010"));
      //--- "C2010" - 
      oCtl.Text = @"..\icons\32search.ico";
      oCtl.x = 462;
      oCtl.y = 28;
      oCtl.cx = 14;
      oCtl.cy = 14;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.TabStop = true;
      oCtl.OnClick += OnClick_Page1001_C2010;

      return oCtl;
    }

    /// <summary>
    /// Builds the toolbar page the same way as Page1001: a label, the search edit and the hits
    /// field, each gated by OnBeforeCreateSubFormControl.
    /// </summary>
    ICraftsSubForm CreateSubForm_Toolbar()
    {
      ICraftsSubForm oForm = (ICraftsSubForm)(FORM.Create_SubForm("Toolbar"));
      if (OnBeforeCreateSubFormControl(oForm, 1001) == true)
      {
        {
          //--- "C1001" 
          IVbsStatic oCtl = Create_Toolbar_IVbsStatic_1001();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 1001, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2001) == true)
      {
        {
          //--- "C2001" 
          IVbsEdit oCtl = Create_Toolbar_IVbsEdit_2001();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2001, oCtl);
        }
      }

      if (OnBeforeCreateSubFormControl(oForm, 2002) == true)
      {
        {
          //--- "C2002" 
          IVbsEdit oCtl = Create_Toolbar_IVbsEdit_2002();
          oForm.AddControl(oCtl);
          OnAfterCreateSubFormControl(oForm, 2002, oCtl);
        }
      }

      return oForm;
    }

    IVbsStatic Create_Toolbar_IVbsStatic_1001()
    {
      IVbsStatic oCtl = (IVbsStatic)(FORM.Create_IVbsStatic("C1001"));
      //--- "C1001" - 
      oCtl.Text = "Suchen nach";
      oCtl.x = 4;
      oCtl.y = 5;
      oCtl.cx = 40;
      oCtl.cy = 8;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.InputType = craftsInputType.Static;
      return oCtl;
    }

    /// <summary>
    /// Search edit: its change handler runs the search over all keys, and its source shows the last
    /// stored search text.
    /// </summary>
    IVbsEdit Create_Toolbar_IVbsEdit_2001()
    {
      IVbsEdit oCtl = (IVbsEdit)(FORM.Create_IVbsEdit("C2001"));
      //--- "C2001" - 
      oCtl.Text = "mToSearch";
      oCtl.x = 50;
      oCtl.y = 3;
      oCtl.cx = -34;
      oCtl.cy = 12;
      oCtl.Visible = true;
      oCtl.Enabled = true;
      oCtl.TabStop = true;
      oCtl.OnGetSource += Source_Toolbar_C2001;
      oCtl.OnChange += OnChange_Toolbar_C2001;

      return oCtl;
    }

    /// <summary>
    /// Hits field: it is disabled, out of the tab order and has an empty source, so it only shows
    /// blank text on its own background color.
    /// </summary>
    IVbsEdit Create_Toolbar_IVbsEdit_2002()
    {
      IVbsEdit oCtl = (IVbsEdit)(FORM.Create_IVbsEdit("C2002"));
      //--- "C2002" - 
      oCtl.Text = "Treffer";
      oCtl.x = -32;
      oCtl.y = 3;
      oCtl.cx = 30;
      oCtl.cy = 12;
      oCtl.Visible = true;
      oCtl.Enabled = false;
      oCtl.TabStop = false;
      oCtl.BackColor = 0xE2E2D4;
      oCtl.OnGetSource += Source_Toolbar_C2002;
      oCtl.OnValidate2 += OnValidate_Toolbar_C2002;

      return oCtl;
    }
  }
}
