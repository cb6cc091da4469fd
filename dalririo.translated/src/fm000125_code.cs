/*
 * Runs a single-page mail dialog: DalriRioMain resets the message state and form settings, and
 * OnInit takes recipient, address, document record and attachment from the optional
 * CVbsEMailDialogParameters, locates a mail profile and raises OnProfileChanged. OnProfileChanged
 * fills subject and body from the profile, and ReplaceTextElement swaps each [FieldName]
 * placeholder for a value from the document record, then from the recipient record.
 * CreateSubForm_Page1001 builds the page's controls and wires each to Source, Enable, OnClick or
 * OnValidate handlers that read and write the shared fields. The send button raises SendTheMail,
 * which hands profile and texts to SmtpHelper. On success it sets bSuccess, which disables the
 * editable controls and the send button.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using saRecordLib;
using craftsMgt.Database;
namespace dalririo.translated
{
	/// <summary>
	/// ClassInterfaceType.None gives COM clients no generated class interface, so they reach the
	/// object only through the interfaces it implements, such as Ifm000125_code; the fixed Guid
	/// keeps its COM class id.
	/// </summary>
	[ComVisible(true)]
	[Guid("7435426D-10C0-4B3A-9CA3-BF800004B411")]
	[ClassInterface(ClassInterfaceType.None)]
	public class fm000125_code : CVbsFormModule, Ifm000125_code
	{
		/// <summary>
		/// Does no setup of its own; the fields get their starting values in DalriRioMain.
		/// </summary>
		public fm000125_code(CVbsBsh param_Bsh) : base(param_Bsh)
		{
		}
		
		/// <summary>
		/// Typed view of the base PARAM, or null when no parameter was passed; read only after
		/// FORM.ParamExists has been checked.
		/// </summary>
		CVbsEMailDialogParameters Param
		{
			get
			{
				if (PARAM == null) return (null);
				return (CVbsEMailDialogParameters) PARAM;
			}
		}
		/// <summary>
		/// True only when the form was opened with a parameter; Grid_OnDblClk branches on it.
		/// </summary>
		bool bModal { get; set; }
		/// <summary>
		/// Created in DalriRioMain and repositioned by GetProfileData and the C2001 click; many
		/// handlers treat Recno 0 as "no profile row".
		/// </summary>
		IMailSetup recProfile { get; set; }
		/// <summary>
		/// Recipient record used as the second placeholder source; stays null when no parameter was
		/// passed.
		/// </summary>
		IAdressen recDest { get; set; }
		/// <summary>
		/// Document record used as the first placeholder source; stays null when no parameter was
		/// passed.
		/// </summary>
		IsaRecord recDoc { get; set; }
		/// <summary>
		/// Set only by SendTheMail; while it is true, most Enable handlers return false, which
		/// freezes the input controls and the send button.
		/// </summary>
		bool bSuccess { get; set; }
		/// <summary>
		/// bsTo, bsSubject and bsBody hold the message as edited on the page; subject and body are
		/// stored after placeholder replacement.
		/// </summary>
		string bsTo { get; set; }
		string bsSubject { get; set; }
		string bsBody { get; set; }
		string bsAttachment { get; set; }
		/// <summary>
		/// Decides whether SendTheMail passes bsAttachment; bsAttachment can be known while this is
		/// false.
		/// </summary>
		bool bSendAttachment { get; set; }
		public override void DalriRioMain()
		{
			// The profile record must exist before OnInit calls GetProfileData and before any
			// control reads it.
			recProfile = Create_MailSetup();
			recDest = null;
			recDoc = null;
			bSuccess = false;
			bsTo = "";
			bsSubject = "";
			bsBody = "";
			bsAttachment = "";
			bSendAttachment = false;
			FORM.Messages = true;
			// The profile path is relative and uses backslashes, so it resolves against the
			// process working directory.
			FORM.Profile = "..\\VBS\\FM000125.ini";
			FORM.SubFormVisible = true;
			FORM.GridVisible = false;
			FORM.ToolSpace = 2;
			// Gives page 1001, the only page CreateSubFormByName can build, its title.
			FORM.PageTitles = "Page1001=Nachricht;";
		}
		
		fm000125_code ThisObject()
		{
			return this;
		}
		

		public override int GetFormNo()
		{
			return 125;
		}
		

		/// <summary>
		/// With a parameter the dialog is modal and prefilled. The attachment box starts ticked
		/// only if the path has non-space characters, so "   " leaves it unticked.
		/// </summary>
		public override void OnInit()
		{
			if (FORM.ParamExists)
			{
				bModal = true;
				recDest = Param.m_recDest;
				recDoc = Param.m_recDoc;
				bsTo = Param.m_SendTo;
				bsAttachment = Param.m_Attachment;
				if (RTrim(bsAttachment) != "")
				{
					bSendAttachment = true;
				}
				
			}
			else
			{
				bModal = false;
			}
			
			// The return value is ignored; a missing profile shows up as an unticked C2001 and as
			// defaults set in OnProfileChanged.
			GetProfileData();
			// All record commands are switched off, and the matching OnCmd handlers do nothing.
			FORM.AcceptEnabled = false;
			FORM.InsertEnabled = false;
			FORM.DeleteEnabled = false;
			FORM.SaveEnabled = false;
			FORM.PrintEnabled = false;
			FORM.DlgPages = "(auto)";
			// OnProfileChanged is raised by name, as OnClick_Page1001_C2009 does with SendTheMail;
			// it needs GetProfileData to have positioned recProfile first.
			FORM.PostEvent("OnProfileChanged");
		}
		

		/// <summary>
		/// Detaches the page so no control handler runs against this module after exit.
		/// </summary>
		public override void OnExit()
		{
			FORM.SetSubForm("", 0, 0);
		}
		

		/// <summary>
		/// Called after each state change so the controls read their Source and Enable handlers
		/// again; the guard covers calls made before Page1001 has been created.
		/// </summary>
		public void UpdateSubform()
		{
			if (FORM.SubFormPresent)
			{
				FORM.SubForm.UpdateControls();
			}
			
		}
		

		/// <summary>
		/// The grid is hidden by DalriRioMain, so this only refreshes the fixed status text and the
		/// page.
		/// </summary>
		public override void Grid_OnRecordChange()
		{
			FORM.StatusText = GetStatusText();
			UpdateSubform();
		}
		

		public override void Grid_OnAfterDelete()
		{
			Grid_OnRecordChange();
		}
		

		public override void Grid_OnProperties()
		{
			MsgBox("Properties nicht implementiert");
		}
		

		public override void Grid_OnPrint()
		{
			OnCmdPrint();
		}
		

		/// <summary>
		/// In modal use a double-click goes to OnCmdAccept, which does nothing; otherwise it shows
		/// the message box from Grid_OnProperties.
		/// </summary>
		public override void Grid_OnDblClk()
		{
			if (bModal)
			{
				OnCmdAccept();
			}
			else
			{
				Grid_OnProperties();
			}
			
		}
		

		public override void OnCmdInsert()
		{
		}
		

		public override void OnCmdDelete()
		{
		}
		

		public override void OnCmdSave()
		{
		}
		

		public override void OnCmdPrint()
		{
		}
		

		public override void OnCmdAccept()
		{
		}
		

		/// <summary>
		/// The two checks are separate. With Recno 0 only defaults are written to the record
		/// buffer, and subject and body keep their earlier values. With a positioned row both texts
		/// are reloaded and any edits are overwritten.
		/// </summary>
		public void OnProfileChanged()
		{
			if (((IsaRecord) recProfile).Recno == 0)
			{
				recProfile.o_ClientType = 1;
				recProfile.o_InvAskSend = 1;
			}
			
			if (((IsaRecord) recProfile).Recno != 0)
			{
				bsSubject = recProfile.m_InvSubject;
				bsSubject = ReplaceTextElement(bsSubject);
				// The body is stored apart from the profile; its key is the profile's
				// m_InvBodyTxt, padded by KeyStr to width 18.
				bsBody = this.BSH.LoadTextBlob(31, "  ", KeyStr(recProfile.m_InvBodyTxt, 18));
				bsBody = ReplaceTextElement(bsBody);
			}
			
			UpdateSubform();
		}
		
		/// <summary>
		/// Only a ticked attachment is passed; otherwise an empty path is sent. A failed send
		/// leaves bSuccess false, so the controls stay enabled for a retry. Only a success with a
		/// caller parameter writes m_Success back to the caller.
		/// </summary>
		public void SendTheMail()
		{
			SmtpHelper mh;
			string bsAttach = "";
			mh = new SmtpHelper(this);
			bsAttach = IIF(bSendAttachment, bsAttachment, "");
			bSuccess = mh.Send(recProfile, bsTo, bsSubject, bsBody, bsAttach);
			if (FORM.ParamExists && bSuccess)
			{
				Param.m_Success = true;
			}
			
			UpdateSubform();
		}
		
		/// <summary>
		/// A fixed text; it does not depend on any record.
		/// </summary>
		public string GetStatusText()
		{
			return "kein Status";
		}
		

		#region FORM METHODS
		
		/// <summary>
		/// Grid callbacks refuse every record action, since the grid is hidden and unused.
		/// </summary>
		public override bool Grid_OnDeleteRecord()
		{
			return false;
		}
		

		public override bool Grid_OnInsertRecord()
		{
			return false;
		}
		

		public override string Grid_GenKeyPrefix()
		{
			return "";
		}
		

		public override bool Grid_RecordFilter()
		{
			return false;
		}
		

		public override bool Grid_OnValidate()
		{
			return false;
		}
		

		#endregion FORM METHODS
		
		/// <summary>
		/// Tries the sources in order: the caller's profile code, or SeekTo(0) without a parameter.
		/// If no row is positioned, it then uses the m_MailRng code stored on the current user's
		/// Benutzer record. Example: the caller asks for profile "A" and it is missing, so the
		/// user's m_MailRng "B" is looked up. Returns whether recProfile ends on a row.
		/// </summary>
		public bool GetProfileData()
		{
			bool GetProfileData = false;
			
			if (FORM.ParamExists)
			{
				((IsaRecord) recProfile).FindFirst(KeyStr(Param.m_Profile, 20), 20);
			}
			else
			{
				((IsaRecord) recProfile).SeekTo(0);
			}
			if (((IsaRecord) recProfile).Recno == 0)
			{
				// The user lookup uses key 0 and the current user name padded to width 20, the
				// same width used for profile codes.
				ITalbeto_Benutzer recUser = new CTalbeto_Benutzer(this.BSH.CreateRecord("Benutzer"));
				((IsaRecord) recUser).CurrentKey = 0;
				((IsaRecord) recUser).FindFirst(KeyStr(this.BSH.CurrentUserName, 20), 20);
				// An empty m_MailRng skips the second profile lookup, which leaves Recno at 0.
				if (recUser.m_MailRng != "")
				{
					((IsaRecord) recProfile).FindFirst(KeyStr(recUser.m_MailRng, 20), 20);
				}
				
			}
			
			if (((IsaRecord) recProfile).Recno != 0)
			{
				GetProfileData = true;
			}
			else
			{
				GetProfileData = false;
			}
			
			return GetProfileData;
		}
		
		/// <summary>
		/// Builds "code - sender" and adds a client label for m_ClientType 1, 2 or 3; other values
		/// add nothing. Example: code "A", sender "B", type 2 gives "A - B - Smtp".
		/// </summary>
		public string GetProfileDescription()
		{
			string GetProfileDescription = "";
			
			GetProfileDescription = recProfile.m_Code + " - " + recProfile.m_AdrFrom;
			switch(recProfile.m_ClientType)
			{
				case 1 :  //Outlook 
					GetProfileDescription += " - Outlook"; 
					break;
				case 2 :  //SMTP 
					GetProfileDescription += " - Smtp"; 
					break;
				case 3 :  //Outlook | SMTP 
					GetProfileDescription += " - Outlook/Smtp"; 
					break;
			}
			
			return GetProfileDescription;
		}
		
		/// <summary>
		/// Fills the document's fields first, then the recipient's. An unresolved placeholder keeps
		/// its brackets, so the second pass can still fill it. Example: "[Nr] an [Name]" with Nr
		/// only on the document yields "&lt;Nr value&gt; an [Name]", then the recipient pass fills
		/// Name.
		/// </summary>
		public string ReplaceTextElement(string bsText)
		{
			string i_ = bsText;
			i_ = ReplaceFromRecord(i_, recDoc);
			i_ = ReplaceFromRecord(i_, recDest);
			return i_;
		}
		
		/// <summary>
		/// Scans the text one character at a time. "[" starts collecting a field name, "]" appends
		/// FormatRecordField's result for it, and any other character goes into the name or
		/// straight to the output. A second "[" restarts the name. An unclosed "[abc" at the end is
		/// dropped from the result, and inserted values are not scanned again.
		/// </summary>
		public string ReplaceFromRecord(string bsText, object rec)
		{
			string retValue;
			saRecordLib.IsaRecord iRec =  (saRecordLib.IsaRecord) rec;
			int i = 0;
			int iLast = 0;
			string wc = "";
			string bs = "";
			string BSGres = "";
			bool bField = false;
			// Empty text returns "" before the loop.
			iLast = Len(bsText);
			if (iLast <= 0)
			{
				return "";
			}
			
			BSGres = "";
			bField = false;
			// SubStr is indexed from 1, so i runs 1..iLast.
			for (i = 1; i <= iLast; i++)
			{
				wc = SubStr(bsText, i, 1);
				switch(wc)
				{
					case "[" : 
						{ 
							bs = ""; 
							bField = true; 
							break;
						}
					case "]" : 
						{ 
							bField = false; 
							if (Len(bs) < 0) 
							{ 
								break;
							} 
							BSGres = BSGres + FormatRecordField(iRec, bs); 
							break;
						}
					default: 
						{ 
							if (bField) 
							{ 
								bs = bs + wc; 
								break;
							} 
							
							BSGres = BSGres + wc; 
							break;
						}
				}
			}
			retValue = BSGres;
			
			return retValue;
		}

		/// <summary>
		/// Returns the placeholder "[name]" unchanged when the record is empty, the field name is
		/// unknown (index 0 or less), or the field type is not one of the listed cases. Listed
		/// types become text: numeric with decimals through FormatDouble width 14, numeric without
		/// decimals through FormatLong width 12, both left-trimmed; the flag type as "1" or "0";
		/// and four types as their string value.
		/// </summary>
		public string FormatRecordField(object rec, string bsFieldName)
		{
			saRecordLib.IsaRecord iRec =  (saRecordLib.IsaRecord) rec;
			string retValue = "";
			int i = 0;
			int iType = 0;
			string bsResult = "";
			bsResult = "[" + bsFieldName + "]";
			if (SYSTEM.IsEmpty(iRec))
			{
				return bsResult;
			}
			
			i = iRec.FieldIndex(bsFieldName);
			if (i <= 0)
			{
				return bsResult;
			}
			
			iType = iRec.FieldType(i);
			switch(iType)
			{
				case 78 : 
					if (iRec.FieldDec(i) > 0) 
					{ 
						// LTrim removes leading spaces that the fixed width of 14 or 12 would
						// leave in the message.
						bsResult = LTrim(SYSTEM.FormatDouble(iRec.GetI(i), 14, iRec.FieldDec(i))); 
					} 
					else 
					{ 
						bsResult = LTrim(SYSTEM.FormatLong(iRec.GetI(i), 12)); 
					} 
					break;
				case 76 : 
					bsResult = IIF(SYSTEM.CastLong(iRec.GetI(i)) != 0, "1", "0"); 
					break;
				case 67 : 
					bsResult = (string) iRec.GetI(i); 
					break;
				case 68 : 
					bsResult = (string) iRec.GetI(i); 
					break;
				case 99 : 
					bsResult = (string) iRec.GetI(i); 
					break;
				case 117 : 
					bsResult = (string) iRec.GetI(i); 
					break;
			}
			
			
			retValue = bsResult;
			
			return retValue;
		}
		
		/// <summary>
		/// Attaches the page, then refreshes it so the controls show the current fields.
		/// </summary>
		public void OnSelect_Page1001()
		{
			FORM.SetSubForm("Page1001", 0, 0);
			UpdateSubform();
		}
		
		/// <summary>
		/// Ticked exactly when recProfile is on a row.
		/// </summary>
		public object Source_Page1001_C2001()
		{
			object retValue;
			retValue = ((IsaRecord) recProfile).Recno != 0;
			return retValue;
		}
		
		public bool Enable_Page1001_C2001()
		{
			bool retValue;
			retValue = bSuccess == false;
			return retValue;
		}
		
		/// <summary>
		/// When a profile is positioned it calls SeekTo(0); otherwise it reruns the full lookup. In
		/// both cases OnProfileChanged then reloads or defaults the texts and refreshes the page.
		/// </summary>
		public void OnClick_Page1001_C2001()
		{
			if (((IsaRecord) recProfile).Recno != 0)
			{
				((IsaRecord) recProfile).SeekTo(0);
			}
			else
			{
				GetProfileData();
			}
			
			OnProfileChanged();
		}
		
		/// <summary>
		/// Display only: shows GetProfileDescription, and its validate handler does nothing.
		/// </summary>
		public object Source_Page1001_C2008()
		{
			object retValue;
			retValue = GetProfileDescription();
			return retValue;
		}
		
		public void OnValidate_Page1001_C2008()
		{
		}
		
		public object Source_Page1001_C2002()
		{
			object retValue;
			retValue = bsTo;
			return retValue;
		}
		
		public bool Enable_Page1001_C2002()
		{
			bool retValue;
			retValue = bSuccess == false;
			return retValue;
		}
		
		/// <summary>
		/// Copies the address as typed; unlike subject and body, no placeholder replacement is
		/// applied.
		/// </summary>
		public void OnValidate_Page1001_C2002()
		{
			int iC = 0;
			string vC = "";
			iC = 2002;
			vC = FORM.SubForm.GetControlData(iC);
			bsTo = vC;
		}
		
		/// <summary>
		/// Shows the profile's Bcc address; the empty validate handler means edits are not kept.
		/// </summary>
		public object Source_Page1001_C2003()
		{
			object retValue;
			retValue = recProfile.m_AdrBcc;
			return retValue;
		}
		
		public void OnValidate_Page1001_C2003()
		{
		}
		
		public object Source_Page1001_C2004()
		{
			object retValue;
			retValue = bsSubject;
			return retValue;
		}
		
		public bool Enable_Page1001_C2004()
		{
			bool retValue;
			retValue = bSuccess == false;
			return retValue;
		}
		
		/// <summary>
		/// Placeholders typed into the subject are replaced when it is validated, so the field then
		/// shows the filled text.
		/// </summary>
		public void OnValidate_Page1001_C2004()
		{
			string bs = "";
			bs = FORM.SubForm.GetControlData(2004);
			bsSubject = ReplaceTextElement(bs);
		}
		
		public object Source_Page1001_C2007()
		{
			object retValue;
			retValue = bSendAttachment;
			return retValue;
		}
		
		public bool Enable_Page1001_C2007()
		{
			bool retValue;
			retValue = bSuccess == false;
			return retValue;
		}
		
		/// <summary>
		/// Three cases: a ticked box unticks; a known path ticks it again; with no path it asks for
		/// a PDF file and ticks only if one was chosen. Cancelling leaves both the path and the box
		/// empty.
		/// </summary>
		public void OnClick_Page1001_C2007()
		{
			if (bSendAttachment)
			{
				bSendAttachment = false;
			}
			else if (bsAttachment != "")
			{
				bSendAttachment = true;
			}
			else
			{
				bsAttachment = this.BSH.AskOpenFileName(this, "*.pdf", "pdf", false);
				if (bsAttachment != "")
				{
					bSendAttachment = true;
					UpdateSubform();
				}
				
			}
			
		}
		
		public object Source_Page1001_C2005()
		{
			object retValue;
			retValue = bsAttachment;
			return retValue;
		}
		
		public void OnValidate_Page1001_C2005()
		{
		}
		
		public object Source_Page1001_C2011()
		{
			object retValue;
			retValue = "";
			return retValue;
		}
		
		/// <summary>
		/// Enabled only while a path is known; the click passes the path to the BSH to show the
		/// file.
		/// </summary>
		public bool Enable_Page1001_C2011()
		{
			bool retValue;
			retValue = bsAttachment != "";
			return retValue;
		}
		
		public void OnClick_Page1001_C2011()
		{
			this.BSH.ShowFileInBrowser(this, bsAttachment);
		}
		
		public object Source_Page1001_C2010()
		{
			object retValue;
			retValue = bsBody;
			return retValue;
		}
		
		public bool Enable_Page1001_C2010()
		{
			bool retValue;
			retValue = bSuccess == false;
			return retValue;
		}
		
		/// <summary>
		/// Clearing Modify on entry lets OnKillFocus tell a real edit from a visit, so leaving the
		/// box untouched keeps bsBody as it is.
		/// </summary>
		public void OnSetFocus_Page1001_C2010()
		{
			IVbsTextBox txtBody;
			txtBody = FORM.SubForm.GetTextBox(2010);
			txtBody.Modify = false;
		}
		
		public void OnKillFocus_Page1001_C2010()
		{
			IVbsTextBox txtBody;
			txtBody = FORM.SubForm.GetTextBox(2010);
			if (txtBody.Modify)
			{
				// Edited body text goes through placeholder replacement before it is stored.
				bsBody = ReplaceTextElement(((ICraftsControl) txtBody).Text);
			}
			 
		}
		
		public object Source_Page1001_C2006()
		{
			object retValue;
			retValue = recProfile.m_InvAskSend != 0;
			return retValue;
		}
		
		public bool Enable_Page1001_C2006()
		{
			bool retValue;
			retValue = bSuccess == false;
			return retValue;
		}
		
		/// <summary>
		/// Switching on always works. Switching off works only when a profile row is positioned and
		/// it has a sender address; otherwise the click is ignored. Only the record buffer changes,
		/// and nothing here saves it.
		/// </summary>
		public void OnClick_Page1001_C2006()
		{
			if (recProfile.m_InvAskSend == 0)
			{
				recProfile.o_InvAskSend = 1;
			}
			else
			{
				if (((IsaRecord) recProfile).Recno == 0)
				{
					return;
				}
				
				if (recProfile.m_AdrFrom == "")
				{
					return;
				}
				
				recProfile.o_InvAskSend = 0;
			}
			
		}
		
		public object Source_Page1001_C2009()
		{
			object retValue;
			retValue = "";
			return retValue;
		}
		
		public bool Enable_Page1001_C2009()
		{
			bool retValue;
			retValue = bSuccess == false;
			return retValue;
		}
		
		/// <summary>
		/// Starts the send by raising SendTheMail by name instead of calling it;
		/// Enable_Page1001_C2009 disables the button once bSuccess is set.
		/// </summary>
		public void OnClick_Page1001_C2009()
		{
			FORM.PostEvent("SendTheMail");
		}

		/// <summary>
		/// Page1001 is the only name handled; any other name yields null.
		/// </summary>
		public override ICraftsSubForm CreateSubFormByName(string bsName)
		{
			if (bsName == "Page1001") return CreateSubForm_Page1001();
			return null;
		}

		public override string GetAutoDlgPages()
		{
			return "Page1001;";
		}
		/// <summary>
		/// Builds the controls in a fixed order. Each one is created only if
		/// OnBeforeCreateSubFormControl allows its id, and OnAfterCreateSubFormControl runs after
		/// it is added.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Page1001()
		{
			ICraftsSubForm RES = FORM.Create_SubForm("Page1001");
			if (OnBeforeCreateSubFormControl(RES, 1001)){{ IVbsGroupbox ctlX1001 = Create_Page1001_IVbsGroupbox_1001();RES.AddControl((ICraftsControl) ctlX1001);OnAfterCreateSubFormControl(RES, 1001, (ICraftsControl) ctlX1001); }}
			if (OnBeforeCreateSubFormControl(RES, 1002)){{ IVbsStatic ctlX1002 = Create_Page1001_IVbsStatic_1002();RES.AddControl((ICraftsControl) ctlX1002);OnAfterCreateSubFormControl(RES, 1002, (ICraftsControl) ctlX1002); }}
			if (OnBeforeCreateSubFormControl(RES, 1003)){{ IVbsStatic ctlX1003 = Create_Page1001_IVbsStatic_1003();RES.AddControl((ICraftsControl) ctlX1003);OnAfterCreateSubFormControl(RES, 1003, (ICraftsControl) ctlX1003); }}
			if (OnBeforeCreateSubFormControl(RES, 1004)){{ IVbsStatic ctlX1004 = Create_Page1001_IVbsStatic_1004();RES.AddControl((ICraftsControl) ctlX1004);OnAfterCreateSubFormControl(RES, 1004, (ICraftsControl) ctlX1004); }}
			if (OnBeforeCreateSubFormControl(RES, 1005)){{ IVbsStatic ctlX1005 = Create_Page1001_IVbsStatic_1005();RES.AddControl((ICraftsControl) ctlX1005);OnAfterCreateSubFormControl(RES, 1005, (ICraftsControl) ctlX1005); }}
			if (OnBeforeCreateSubFormControl(RES, 2001)){{ IVbsCheckbox ctlX2001 = Create_Page1001_IVbsCheckbox_2001();RES.AddControl((ICraftsControl) ctlX2001);OnAfterCreateSubFormControl(RES, 2001, (ICraftsControl) ctlX2001); }}
			if (OnBeforeCreateSubFormControl(RES, 2008)){{ IVbsEdit ctlX2008 = Create_Page1001_IVbsEdit_2008();RES.AddControl((ICraftsControl) ctlX2008);OnAfterCreateSubFormControl(RES, 2008, (ICraftsControl) ctlX2008); }}
			if (OnBeforeCreateSubFormControl(RES, 2002)){{ IVbsEdit ctlX2002 = Create_Page1001_IVbsEdit_2002();RES.AddControl((ICraftsControl) ctlX2002);OnAfterCreateSubFormControl(RES, 2002, (ICraftsControl) ctlX2002); }}
			if (OnBeforeCreateSubFormControl(RES, 2003)){{ IVbsEdit ctlX2003 = Create_Page1001_IVbsEdit_2003();RES.AddControl((ICraftsControl) ctlX2003);OnAfterCreateSubFormControl(RES, 2003, (ICraftsControl) ctlX2003); }}
			if (OnBeforeCreateSubFormControl(RES, 2004)){{ IVbsEdit ctlX2004 = Create_Page1001_IVbsEdit_2004();RES.AddControl((ICraftsControl) ctlX2004);OnAfterCreateSubFormControl(RES, 2004, (ICraftsControl) ctlX2004); }}
			if (OnBeforeCreateSubFormControl(RES, 2007)){{ IVbsCheckbox ctlX2007 = Create_Page1001_IVbsCheckbox_2007();RES.AddControl((ICraftsControl) ctlX2007);OnAfterCreateSubFormControl(RES, 2007, (ICraftsControl) ctlX2007); }}
			if (OnBeforeCreateSubFormControl(RES, 2005)){{ IVbsEdit ctlX2005 = Create_Page1001_IVbsEdit_2005();RES.AddControl((ICraftsControl) ctlX2005);OnAfterCreateSubFormControl(RES, 2005, (ICraftsControl) ctlX2005); }}
			if (OnBeforeCreateSubFormControl(RES, 2011)){{ IVbsIconButton ctlX2011 = Create_Page1001_IVbsIconButton_2011();RES.AddControl((ICraftsControl) ctlX2011);OnAfterCreateSubFormControl(RES, 2011, (ICraftsControl) ctlX2011); }}
			if (OnBeforeCreateSubFormControl(RES, 2010)){{ IVbsTextBox ctlX2010 = Create_Page1001_IVbsTextBox_2010();RES.AddControl((ICraftsControl) ctlX2010);OnAfterCreateSubFormControl(RES, 2010, (ICraftsControl) ctlX2010); }}
			if (OnBeforeCreateSubFormControl(RES, 2006)){{ IVbsCheckbox ctlX2006 = Create_Page1001_IVbsCheckbox_2006();RES.AddControl((ICraftsControl) ctlX2006);OnAfterCreateSubFormControl(RES, 2006, (ICraftsControl) ctlX2006); }}
			if (OnBeforeCreateSubFormControl(RES, 2009)){{ IVbsPushButton ctlX2009 = Create_Page1001_IVbsPushButton_2009();RES.AddControl((ICraftsControl) ctlX2009);OnAfterCreateSubFormControl(RES, 2009, (ICraftsControl) ctlX2009); }}
			return RES;
		}
		private IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
		{
			IVbsGroupbox ctl1001 = FORM.Create_IVbsGroupbox("C1001");
			((ICraftsControl) ctl1001).Text = "Vorgaben";
			((ICraftsControl) ctl1001).x = 2;
			((ICraftsControl) ctl1001).y = 2;
			((ICraftsControl) ctl1001).cx = -2;
			((ICraftsControl) ctl1001).cy = 86;
			((ICraftsControl) ctl1001).Visible = true;
			((ICraftsControl) ctl1001).Enabled = true;
			return ctl1001;}
		/// <summary>
		/// Created hidden; checkbox C2001, one unit to the left and the same size, carries the
		/// visible "Profil" text.
		/// </summary>
		private IVbsStatic Create_Page1001_IVbsStatic_1002()
		{
			IVbsStatic ctl1002 = FORM.Create_IVbsStatic("C1002");
			((ICraftsControl) ctl1002).Text = "Profil";
			((ICraftsControl) ctl1002).x = 8;
			((ICraftsControl) ctl1002).y = 16;
			((ICraftsControl) ctl1002).cx = 40;
			((ICraftsControl) ctl1002).cy = 8;
			((ICraftsControl) ctl1002).Visible = false;
			((ICraftsControl) ctl1002).Enabled = true;
			((ICraftsControl) ctl1002).InputType = craftsInputType.Static;
			return ctl1002;}
		private IVbsStatic Create_Page1001_IVbsStatic_1003()
		{
			IVbsStatic ctl1003 = FORM.Create_IVbsStatic("C1003");
			((ICraftsControl) ctl1003).Text = "Empfänger";
			((ICraftsControl) ctl1003).x = 8;
			((ICraftsControl) ctl1003).y = 30;
			((ICraftsControl) ctl1003).cx = 40;
			((ICraftsControl) ctl1003).cy = 8;
			((ICraftsControl) ctl1003).Visible = true;
			((ICraftsControl) ctl1003).Enabled = true;
			((ICraftsControl) ctl1003).InputType = craftsInputType.Static;
			return ctl1003;}
		private IVbsStatic Create_Page1001_IVbsStatic_1004()
		{
			IVbsStatic ctl1004 = FORM.Create_IVbsStatic("C1004");
			((ICraftsControl) ctl1004).Text = "Kopie an";
			((ICraftsControl) ctl1004).x = 8;
			((ICraftsControl) ctl1004).y = 44;
			((ICraftsControl) ctl1004).cx = 40;
			((ICraftsControl) ctl1004).cy = 8;
			((ICraftsControl) ctl1004).Visible = true;
			((ICraftsControl) ctl1004).Enabled = true;
			((ICraftsControl) ctl1004).InputType = craftsInputType.Static;
			return ctl1004;}
		private IVbsStatic Create_Page1001_IVbsStatic_1005()
		{
			IVbsStatic ctl1005 = FORM.Create_IVbsStatic("C1005");
			((ICraftsControl) ctl1005).Text = "Betreff";
			((ICraftsControl) ctl1005).x = 8;
			((ICraftsControl) ctl1005).y = 58;
			((ICraftsControl) ctl1005).cx = 40;
			((ICraftsControl) ctl1005).cy = 8;
			((ICraftsControl) ctl1005).Visible = true;
			((ICraftsControl) ctl1005).Enabled = true;
			((ICraftsControl) ctl1005).InputType = craftsInputType.Static;
			return ctl1005;}
		/// <summary>
		/// A profile toggle wired to Source, Enable and Click handlers; TabStop is off, so the tab
		/// key skips it.
		/// </summary>
		private IVbsCheckbox Create_Page1001_IVbsCheckbox_2001()
		{
			IVbsCheckbox ctlX2001 = FORM.Create_IVbsCheckbox("C2001");
			((ICraftsControl) ctlX2001).Text = "Profil";
			((ICraftsControl) ctlX2001).x = 7;
			((ICraftsControl) ctlX2001).y = 16;
			((ICraftsControl) ctlX2001).cx = 39;
			((ICraftsControl) ctlX2001).cy = 8;
			((ICraftsControl) ctlX2001).Visible = true;
			((ICraftsControl) ctlX2001).Enabled = true;
			ctlX2001.TabStop = false;
			ctlX2001.TextAtLeft = true;
			((ICraftsControl) ctlX2001).OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1001_C2001);
			((ICraftsControl) ctlX2001).OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(Enable_Page1001_C2001);
			ctlX2001.OnClick += new craftsBase.Interfaces.__OnClickHandler__(OnClick_Page1001_C2001);
			return ctlX2001;
		}
		/// <summary>
		/// Display-only: it has no Enable handler, TabStop is off, and it shares its BackColor with
		/// C2003 and C2005.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2008()
		{
			IVbsEdit ctlX2008 = FORM.Create_IVbsEdit("C2008");
			((ICraftsControl) ctlX2008).Text = "Profilname";
			((ICraftsControl) ctlX2008).x = 50;
			((ICraftsControl) ctlX2008).y = 14;
			((ICraftsControl) ctlX2008).cx = -8;
			((ICraftsControl) ctlX2008).cy = 12;
			((ICraftsControl) ctlX2008).Visible = true;
			((ICraftsControl) ctlX2008).Enabled = true;
			ctlX2008.TabStop = false;
			ctlX2008.BackColor = 12632256;
			((ICraftsControl) ctlX2008).OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1001_C2008);
			ctlX2008.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1001_C2008);
			return ctlX2008;
		}
		/// <summary>
		/// The only edit besides the subject whose validation changes a field (bsTo).
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2002()
		{
			IVbsEdit ctlX2002 = FORM.Create_IVbsEdit("C2002");
			((ICraftsControl) ctlX2002).Text = "bsTo";
			((ICraftsControl) ctlX2002).x = 50;
			((ICraftsControl) ctlX2002).y = 28;
			((ICraftsControl) ctlX2002).cx = -8;
			((ICraftsControl) ctlX2002).cy = 12;
			((ICraftsControl) ctlX2002).Visible = true;
			((ICraftsControl) ctlX2002).Enabled = true;
			ctlX2002.TabStop = true;
			((ICraftsControl) ctlX2002).OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1001_C2002);
			((ICraftsControl) ctlX2002).OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(Enable_Page1001_C2002);
			ctlX2002.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1001_C2002);
			return ctlX2002;
		}
		private IVbsEdit Create_Page1001_IVbsEdit_2003()
		{
			IVbsEdit ctlX2003 = FORM.Create_IVbsEdit("C2003");
			((ICraftsControl) ctlX2003).Text = "bsBcc";
			((ICraftsControl) ctlX2003).x = 50;
			((ICraftsControl) ctlX2003).y = 42;
			((ICraftsControl) ctlX2003).cx = -8;
			((ICraftsControl) ctlX2003).cy = 12;
			((ICraftsControl) ctlX2003).Visible = true;
			((ICraftsControl) ctlX2003).Enabled = true;
			ctlX2003.TabStop = false;
			ctlX2003.BackColor = 12632256;
			((ICraftsControl) ctlX2003).OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1001_C2003);
			ctlX2003.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1001_C2003);
			return ctlX2003;
		}
		private IVbsEdit Create_Page1001_IVbsEdit_2004()
		{
			IVbsEdit ctlX2004 = FORM.Create_IVbsEdit("C2004");
			((ICraftsControl) ctlX2004).Text = "bsSubject";
			((ICraftsControl) ctlX2004).x = 50;
			((ICraftsControl) ctlX2004).y = 56;
			((ICraftsControl) ctlX2004).cx = -8;
			((ICraftsControl) ctlX2004).cy = 12;
			((ICraftsControl) ctlX2004).Visible = true;
			((ICraftsControl) ctlX2004).Enabled = true;
			ctlX2004.TabStop = true;
			((ICraftsControl) ctlX2004).OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1001_C2004);
			((ICraftsControl) ctlX2004).OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(Enable_Page1001_C2004);
			ctlX2004.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1001_C2004);
			return ctlX2004;
		}
		/// <summary>
		/// Attachment toggle; see OnClick_Page1001_C2007 for the three click cases.
		/// </summary>
		private IVbsCheckbox Create_Page1001_IVbsCheckbox_2007()
		{
			IVbsCheckbox ctlX2007 = FORM.Create_IVbsCheckbox("C2007");
			((ICraftsControl) ctlX2007).Text = "Anhang";
			((ICraftsControl) ctlX2007).x = 7;
			((ICraftsControl) ctlX2007).y = 72;
			((ICraftsControl) ctlX2007).cx = 39;
			((ICraftsControl) ctlX2007).cy = 8;
			((ICraftsControl) ctlX2007).Visible = true;
			((ICraftsControl) ctlX2007).Enabled = true;
			ctlX2007.TabStop = false;
			ctlX2007.TextAtLeft = true;
			((ICraftsControl) ctlX2007).OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1001_C2007);
			((ICraftsControl) ctlX2007).OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(Enable_Page1001_C2007);
			ctlX2007.OnClick += new craftsBase.Interfaces.__OnClickHandler__(OnClick_Page1001_C2007);
			return ctlX2007;
		}
		private IVbsEdit Create_Page1001_IVbsEdit_2005()
		{
			IVbsEdit ctlX2005 = FORM.Create_IVbsEdit("C2005");
			((ICraftsControl) ctlX2005).Text = "bsAttachment";
			((ICraftsControl) ctlX2005).x = 50;
			((ICraftsControl) ctlX2005).y = 70;
			((ICraftsControl) ctlX2005).cx = -24;
			((ICraftsControl) ctlX2005).cy = 12;
			((ICraftsControl) ctlX2005).Visible = true;
			((ICraftsControl) ctlX2005).Enabled = true;
			ctlX2005.TabStop = false;
			ctlX2005.BackColor = 12632256;
			((ICraftsControl) ctlX2005).OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1001_C2005);
			ctlX2005.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1001_C2005);
			return ctlX2005;
		}
		/// <summary>
		/// For this icon button, Text holds an icon file path, not a caption.
		/// </summary>
		private IVbsIconButton Create_Page1001_IVbsIconButton_2011()
		{
			IVbsIconButton ctlX2011 = FORM.Create_IVbsIconButton("C2011");
			((ICraftsControl) ctlX2011).Text = "..\\icons\\32vaimpo.ico";
			((ICraftsControl) ctlX2011).x = -22;
			((ICraftsControl) ctlX2011).y = 70;
			((ICraftsControl) ctlX2011).cx = 14;
			((ICraftsControl) ctlX2011).cy = 14;
			((ICraftsControl) ctlX2011).Visible = true;
			((ICraftsControl) ctlX2011).Enabled = true;
			ctlX2011.TabStop = false;
			((ICraftsControl) ctlX2011).OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(Enable_Page1001_C2011);
			ctlX2011.OnClick += new craftsBase.Interfaces.__OnClickHandler__(OnClick_Page1001_C2011);
			return ctlX2011;
		}
		/// <summary>
		/// The body text box, limited to 32000 characters; its focus handlers decide whether edits
		/// reach bsBody.
		/// </summary>
		private IVbsTextBox Create_Page1001_IVbsTextBox_2010()
		{
			IVbsTextBox ctlX2010 = FORM.Create_IVbsTextBox("C2010");
			((ICraftsControl) ctlX2010).Text = "Textbox";
			((ICraftsControl) ctlX2010).x = 2;
			((ICraftsControl) ctlX2010).y = 90;
			((ICraftsControl) ctlX2010).cx = -2;
			((ICraftsControl) ctlX2010).cy = -20;
			((ICraftsControl) ctlX2010).Visible = true;
			((ICraftsControl) ctlX2010).Enabled = true;
			ctlX2010.TabStop = true;
			ctlX2010.TextLimit = 32000;
			ctlX2010.TextWidth = 120;
			((ICraftsControl) ctlX2010).OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1001_C2010);
			((ICraftsControl) ctlX2010).OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(Enable_Page1001_C2010);
			ctlX2010.OnSetFocus += new craftsBase.Interfaces.__OnSetFocusHandler__(OnSetFocus_Page1001_C2010);
			ctlX2010.OnKillFocus += new craftsBase.Interfaces.__OnKillFocusHandler__(OnKillFocus_Page1001_C2010);
			return ctlX2010;
		}
		/// <summary>
		/// Wired like the other toggles, but its state lives on recProfile, not in a field of this
		/// module.
		/// </summary>
		private IVbsCheckbox Create_Page1001_IVbsCheckbox_2006()
		{
			IVbsCheckbox ctlX2006 = FORM.Create_IVbsCheckbox("C2006");
			((ICraftsControl) ctlX2006).Text = "Absenden bestätigen";
			((ICraftsControl) ctlX2006).x = -120;
			((ICraftsControl) ctlX2006).y = -14;
			((ICraftsControl) ctlX2006).cx = 70;
			((ICraftsControl) ctlX2006).cy = 8;
			((ICraftsControl) ctlX2006).Visible = true;
			((ICraftsControl) ctlX2006).Enabled = true;
			ctlX2006.TabStop = false;
			((ICraftsControl) ctlX2006).OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1001_C2006);
			((ICraftsControl) ctlX2006).OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(Enable_Page1001_C2006);
			ctlX2006.OnClick += new craftsBase.Interfaces.__OnClickHandler__(OnClick_Page1001_C2006);
			return ctlX2006;
		}
		/// <summary>
		/// Has an Enable handler but no Source handler; a click only raises SendTheMail.
		/// </summary>
		private IVbsPushButton Create_Page1001_IVbsPushButton_2009()
		{
			IVbsPushButton ctlX2009 = FORM.Create_IVbsPushButton("C2009");
			((ICraftsControl) ctlX2009).Text = "Absenden";
			((ICraftsControl) ctlX2009).x = -48;
			((ICraftsControl) ctlX2009).y = -16;
			((ICraftsControl) ctlX2009).cx = 46;
			((ICraftsControl) ctlX2009).cy = 14;
			((ICraftsControl) ctlX2009).Visible = true;
			((ICraftsControl) ctlX2009).Enabled = true;
			ctlX2009.TabStop = true;
			((ICraftsControl) ctlX2009).OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(Enable_Page1001_C2009);
			ctlX2009.OnClick += new craftsBase.Interfaces.__OnClickHandler__(OnClick_Page1001_C2009);
			return ctlX2009;
		}
	}
}
