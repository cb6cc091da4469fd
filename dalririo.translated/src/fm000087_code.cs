/*
 * A modal file-open or file-save dialog that lets the user browse a user, customer-address or
 * project folder and returns the chosen full path through an fm000087_Parameters object; without
 * parameters it runs as a plain, non-modal folder browser. OnInit reads the folder type, number
 * and mode from the parameters, and the posted OnAfterInit resolves the number to a folder through
 * ValidateNr. Selecting Page1001 builds the FolderViewHelper, whose events and the name edit all
 * flow into UpdateNameAndActions; that method keeps m_bsSelectedPath and m_bsSelectedName current.
 * The OK button then runs HandleButtonOK, which combines those two fields, checks the file and
 * writes the result back before ending the modal loop.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using calriDex.Revised;

namespace dalririo.translated
{
	#region COM

	/// <summary>
	/// Exposed to COM under a fixed GUID with no generated class interface, so COM callers reach it
	/// only through Ifm000087_code.
	/// </summary>
	[Guid ("7435426D-10C0-4B3A-9CA3-BF800004BCF1")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class fm000087_code : CVbsFormModule, Ifm000087_code
	{

	#endregion
		#region INIT

		/// <summary>
		/// Created anew in SetupBrowser each time Page1001 is selected; OnUpdateDocBrowser and
		/// UpdateNameAndActions dereference it, so they depend on that page having been set up
		/// first.
		/// </summary>
		private FolderViewHelper m_FolderViewHelper = null;
		/// <summary>
		/// Folder and file name of the current choice, combined by HandleButtonOK; the path only
		/// changes when UpdateNameAndActions receives a non-null name.
		/// </summary>
		private string m_bsSelectedName = "", m_bsSelectedPath = "";

		public fm000087_code (CVbsBsh param_Bsh) : base(param_Bsh) 
		{
		}

		/// <summary>
		/// Typed view of PARAM, null when the form was opened without parameters; bSaveFileMode can
		/// only become true from here, so code gated on it may read Param.
		/// </summary>
		private fm000087_Parameters Param
		{
			get
			{
				if (PARAM == null) return null;
				return (fm000087_Parameters)PARAM;
			}
		}

		/// <summary>
		/// True exactly when parameters were passed; it gates Accept, OK, Cancel and the
		/// folder-view event hookups.
		/// </summary>
		private bool bModal { get; set;}
		private ICraftsSubForm Toolbar { get; set;}
		private Object oBrowserEvents { get; set;}
		private IDocHelper oDocHelper { get; set;}
		private string bsFolderName { get; set;}
		/// <summary>
		/// 0 = user folder, 1 = customer address, 2 = project; these values double as the index
		/// into the location combo filled by private_SelectLocationCombo, so their order must stay
		/// in step with it.
		/// </summary>
		private int iFolderType { get; set;}
		private string bsNr { get; set;}
		private string bsDescr { get; set;}
		private bool bSaveFileMode { get; set; }
		private bool bDisableAddElements { get; set; }

		/// <summary>
		/// Starts in the user folder with folder type 0, so a form without parameters browses
		/// bsFolderName from GetUserFolder until the toolbar changes it.
		/// </summary>
		public override void DalriRioMain ()
		{
			FORM.Messages = true;
			FORM.Profile = "..\\VBS\\FM000087.ini";
			FORM.SubFormVisible = true;	
			FORM.GridVisible = false;
			FORM.PageTitles = "Page1001=Ordnerinhalt;";
			oDocHelper = new DocHelper(this);
			oDocHelper.SetFORM(FORM);
			bsFolderName = oDocHelper.GetUserFolder();
			iFolderType = 0; bsNr = ""; bsDescr = "";
            bSaveFileMode = false;
            bDisableAddElements = false;
		}

		#endregion
		#region FORM EVENTS

		private fm000087_code ThisObject() {return this;}

		public override int GetFormNo()
		{
			return 87;
		}

		public override void OnInit()
		{
			if (FORM.ParamExists)
			{
				bModal = true;
				iFolderType = Param.m_FolderType;
				// Only types 1 and 2 take a number from the parameters; any other type leaves bsNr
				// empty, which OnAfterInit then treats as invalid.
				switch (iFolderType)
				{
					case 1:
						bsNr = Param.m_KdNr;
						break;
					case 2:
						bsNr = Param.m_PrjNr;
						break;
				}
				bSaveFileMode = Param.m_SaveFileMode;
                bDisableAddElements = Param.m_DisableAddElements;
            }
			else
			{
				bModal = false;
			}

			if (bModal)
			{
				FORM.Title = IIF(bSaveFileMode, "Datei speichern...", "Datei auswählen...");
				FORM.UpdateFormLayout(true);
			}

			// setup toolbar
			FORM.CreateToolbar();
			Toolbar = FORM.Toolbar;

			FORM.AcceptEnabled = bModal;
			FORM.InsertEnabled = false;
			FORM.DeleteEnabled = false;
			FORM.SaveEnabled = false;
			FORM.PrintEnabled = false;
			FORM.DlgPages = "(auto)";

			// Number validation and the name preset are deferred to OnAfterInit through a posted
			// event instead of being done here.
			FORM.PostEvent("OnAfterInit");
		}

		/// <summary>
		/// Clears the subform, drops the browser events reference and detaches the form from the
		/// doc helper, which was handed FORM in DalriRioMain.
		/// </summary>
		public override void OnExit()
		{
			FORM.SetSubForm("", 0, 0);
			oBrowserEvents = null;
			if (!SYSTEM.IsEmpty(oDocHelper)) oDocHelper.SetFORM(null);
		}

		public void OnAfterInit()
		{
			// ValidateNr returns false for type 0 and for a number with no matching record, so
			// both fall back to the user view; bsFolderName is not touched on failure and still
			// holds the user folder. Example: type 1 with an unknown customer number finds Recno
			// 0, and the dialog opens on the user folder.
			if (!ValidateNr(bsNr))
			{
				iFolderType = 0;
				bsNr = "";
				bsDescr = "";

				FORM.SubForm.UpdateControls();
				Toolbar.UpdateControls();
			}

			// set file name
			if (bSaveFileMode && !string.IsNullOrEmpty(Param.m_FileName))
			{
				SetSelectedName(Param.m_FileName);
			}
		}
		#endregion
		#region PUBLIC FUNCTIONS
		public string SelectLocationCombo(Object oCombo)
		{
			return private_SelectLocationCombo(oCombo == null ? null : (IVbsCombobox)oCombo);
		}
		private string private_SelectLocationCombo(IVbsCombobox oCombo)
		{
			// Entries are appended only while the combo is empty, so repeated source calls don't
			// duplicate them; their order 0/1/2 must match iFolderType.
			if (oCombo.CbGetCount == 0)
			{
				oCombo.CbAppendString("Benutzer");
				oCombo.CbAppendString("Kunden");
				oCombo.CbAppendString("Projekte");
			}

			// Re-sourcing the combo forces its selection back to iFolderType, which undoes a
			// choice the change handler refused.
			oCombo.CbSelectedIndex = iFolderType;
			return oCombo.CbSelectedText;
		}

		
		/// <summary>
		/// "?" opens the search dialog seeded with the current bsNr; any other text is looked up
		/// directly, addresses by a 15-character key and projects by the number key plus " 0"
		/// searched with length 10. On a hit the record's own number replaces the typed text and
		/// the folder switches; on a miss nothing changes and false is returned, as it is for type
		/// 0.
		/// </summary>
		public bool ValidateNr(string bsNewNr)
		{
			var bValid = false;
		
		
			if (iFolderType == 1)
			{
				IAdressen oAdresse;
				if (bsNewNr == "?") oAdresse = BSH.Main.Search_Adressen(this, bsNr);
				else
				{
					oAdresse = Create_Adressen();
					oAdresse.FindFirst(KeyStr(bsNewNr, 15), 15);
				}

				if ((!SYSTEM.IsEmpty(oAdresse)) && oAdresse.Recno != 0)
				{
					bsNr = oAdresse.m_DESTDEBNR;
					bsDescr = oAdresse.m_Name1;
					// The new folder reaches the browser through Source_Page1001_C2002, which
					// reads bsFolderName when the subform controls are refreshed.
					bsFolderName = oDocHelper.GetAdrFolder(bsNr);
				
					FORM.SubForm.UpdateControls();
					Toolbar.UpdateControls();
					bValid = true;
				}
			}
			else if (iFolderType == 2)
			{
				IBelege oBeleg;
				if (bsNewNr == "?") oBeleg = BSH.Main.Search_PrjNr(this, bsNr);
				else
				{
					oBeleg = Create_Belege();
					oBeleg.FindFirst(KeyStr(bsNewNr, 8) + " 0", 10);
				}

				if ((!SYSTEM.IsEmpty(oBeleg)) && oBeleg.Recno != 0)
				{
					bsNr = oBeleg.m_PRJNR;
					bsDescr = oBeleg.m_BETREFF1;
					bsFolderName = oDocHelper.GetPrjFolder(bsNr);
				
					FORM.SubForm.UpdateControls();
					Toolbar.UpdateControls();
					bValid = true;
				}
			}
			return bValid;
		}
		#endregion
		#region SUBFORM EVENTS

		/// <summary>
		/// Builds the folder helper before the browser control's source callback needs it.
		/// </summary>
		public void OnSelect_Page1001()
		{
			FORM.SetSubForm("Page1001", 0, 0);

			SetupBrowser();
		}
	
		/// <summary>
		/// Each query of the browser source resets the root to bsFolderName and refreshes the name
		/// and button state; the empty string is the control's data.
		/// </summary>
		public Object Source_Page1001_C2002()
		{
			// Update the folder browser according to the current selection.

			return OnUpdateDocBrowser();

		}

		public Object Source_Page1001_C2004()
		{
			return GetSelectedName();
		}

		public bool Enable_Page1001_C2004()
		{
			return bSaveFileMode;
		}

		/// <summary>
		/// Typed names that fail CheckFileName are dropped, and the previous name stays selected.
		/// </summary>
		public void OnValidate_Page1001_C2004()
		{

			int iControl = 0;
			string bsText;

			iControl = 2004;
			bsText = FORM.SubForm.GetControlData(iControl);
			SetSelectedName(bsText);
		}

		public Object Source_Page1001_C2001()
		{
			return "";
		}

		public bool Enable_Page1001_C2001()
		{
			// OK is clickable only in modal mode and only while the selected name is non-empty and
			// free of invalid file-name characters.
			return bModal && CheckSelectedName();
		}

		public void OnClick_Page1001_C2001()
		{
			if (bModal) HandleButtonOK();
		}

		public Object Source_Page1001_C2003()
		{
			return "";
		}

		public bool Enable_Page1001_C2003()
		{
			return bModal;
		}

		public void OnClick_Page1001_C2003()
		{
			if (bModal)
			{
				// Cancel reports failure to the caller before closing the modal loop.
				Param.m_Success = false;
				FORM.EndModal();
			}
		}

        
		public void OnSelect_Toolbar()
		{
			FORM.SetSubForm("Toolbar", 0, 0);
		}
	
		public Object Source_Toolbar_C2001()
		{

			return SelectLocationCombo(GetComboBox(Toolbar, 2001));
		}
	
		/// <summary>
		/// Index 0 switches to the user folder at once. Indexes 1 and 2 only switch the type, and
		/// only with the matching right; the folder changes later, when a number validates.
		/// Example: without "Prj_Verw", choosing Projekte leaves iFolderType at its old value, and
		/// the toolbar refresh re-selects that entry.
		/// </summary>
		public void OnChange_Toolbar_C2001()
		{
			int iNewSelection = 0;

			iNewSelection = GetComboBox(Toolbar, 2001).CbSelectedIndex;
			switch (iNewSelection)
			{
				case 0:
					iFolderType = 0;
					bsNr = "";
					bsDescr = "";
					bsFolderName = oDocHelper.GetUserFolder();

					FORM.SubForm.UpdateControls();
					break;
				case 1:
					if (BSH.Main.TestRight("Adr_Neu"))
					{
						iFolderType = 1;
						bsNr = "";
						bsDescr = "";
					}
					break;
				case 2:
					if (BSH.Main.TestRight("Prj_Verw"))
					{
						iFolderType = 2;
						bsNr = "";
						bsDescr = "";
					}
					break;
			}

			Toolbar.UpdateControls();

		}
	
		public Object Source_Toolbar_C2002()
		{
			return bsNr;
		}

		public bool Enable_Toolbar_C2002()
		{
			// The number edit and the search button are usable only for customer or project
			// folders.
			return iFolderType > 0;
		}

		public void OnValidate_Toolbar_C2002()
		{
			string bsText = "";

			bsText = Toolbar.GetControlData(2002);
			// The result is ignored; an unknown number leaves the previous number, description and
			// folder in place.
			ValidateNr(bsText);
		}

		public Object Source_Toolbar_C2003()
		{
			return "";
		}

		public bool Enable_Toolbar_C2003()
		{
			return iFolderType > 0;
		}

		public void OnClick_Toolbar_C2003()
		{
			ValidateNr("?");
		}

		public Object Source_Toolbar_C2004()
		{

			return bsDescr;
		}

		/// <summary>
		/// Empty handler: the description edit is display-only in effect, and its source always
		/// re-supplies bsDescr.
		/// </summary>
		public void OnValidate_Toolbar_C2004()
		{

		}
		#endregion
		#region SUBFORM FUNCTIONS

		void SetupBrowser()
		{
			m_FolderViewHelper = new FolderViewHelper(this, FORM.SubForm.GetWebViewControl(2002));
			// Upload and copy are blocked in save mode or when adding is disabled; folder creation
			// depends only on the disable flag.
			m_FolderViewHelper.EnableUploadFile = (!bSaveFileMode) && !bDisableAddElements;
			m_FolderViewHelper.EnableCopyFile = (!bSaveFileMode) && !bDisableAddElements;
			m_FolderViewHelper.EnableCreateFolder = !bDisableAddElements;

			// Only the modal dialog tracks opens, folder changes and uploads, so a non-modal
			// browser never fills the selection fields.
			if (bModal)
			{
				m_FolderViewHelper.OnOpenFile += (FolderViewHelper.__OnFolderViewHelperOpenFileHandler__)M_FolderViewHelper_OnOpenFile;
				m_FolderViewHelper.OnChangeFolder += (FolderViewHelper.__OnFolderViewHelperChangeFolderHandler__)M_FolderViewHelper_OnChangeFolder;
				m_FolderViewHelper.OnUploadFile += (FolderViewHelper.__OnFolderViewHelperUploadFileHandler__)M_FolderViewHelper_OnUploadFile;
			}

			FORM.SubForm.UpdateControls();
		}

		string OnUpdateDocBrowser()
		{
			m_FolderViewHelper.SetRoot(bsFolderName);
			// Passing "" rather than null makes UpdateNameAndActions take the helper's current
			// folder as the selected path.
			UpdateNameAndActions("");
			return "";
		}

		void M_FolderViewHelper_OnOpenFile(string bsFileName)
		{
			UpdateNameAndActions(bsFileName);
		}

		void M_FolderViewHelper_OnChangeFolder()
		{
			UpdateNameAndActions("");
		}

		void M_FolderViewHelper_OnUploadFile(string bsFileName)
		{
			UpdateNameAndActions(bsFileName);
		}

		/// <summary>
		/// Null only refreshes the name edit and both buttons. Any other value reads
		/// m_FolderViewHelper.CurrentFolder, so SetupBrowser must have run. In save mode an empty
		/// name keeps the typed name: with "report.txt" entered, a folder change updates only the
		/// path. In open mode a folder change clears the name and so disables OK.
		/// </summary>
		void UpdateNameAndActions(string bsFileName = null)
		{
			if (bsFileName != null)
			{
				m_bsSelectedPath = m_FolderViewHelper.CurrentFolder;
				if (!string.IsNullOrEmpty(bsFileName) || !bSaveFileMode)
					m_bsSelectedName = bsFileName;
			}

			FORM.SubForm.UpdateItem(2004);
			FORM.SubForm.UpdateItem(2001);
			FORM.SubForm.UpdateItem(2003);
		}

		string GetSelectedName()
		{
			return m_bsSelectedName;
		}

		void SetSelectedName(string bsNewName)
		{
			if (CheckFileName(bsNewName))
				UpdateNameAndActions(bsNewName);
		}

		bool CheckSelectedName()
		{
			return CheckFileName(m_bsSelectedName);
		}

		/// <summary>
		/// Rejects null, empty, and any name containing a character from GetInvalidFileNameChars,
		/// such as a path separator, so the name cannot point outside m_bsSelectedPath.
		/// </summary>
		bool CheckFileName(string bsName)
		{
			if (string.IsNullOrEmpty(bsName)) return false;

			if (bsName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
				return false;
            return true;
		}

		/// <summary>
		/// Returns the caller's extension with a leading dot only when it is non-empty and contains
		/// none of |, *, ? or . ; for example "pdf" gives ".pdf", while "*.pdf" or ".pdf" give null
		/// and no extension is added.
		/// </summary>
		string GetDefaultExtension()
		{
            if (FORM.ParamExists)
            {
                var extension = Param.m_Extension;
                if (!string.IsNullOrEmpty(extension) &&
                    extension.IndexOfAny(@"|*?.".ToCharArray()) < 0)
                {
                    extension = "." + extension;
                    return extension;
                }
            }

            return null;
		}

		/// <summary>
		/// Builds the final path, checks it and hands it back to the caller. In open mode a missing
		/// file shows a message and keeps the dialog open. In save mode an existing file needs an
		/// explicit "Yes" to overwrite, and any other answer aborts.
		/// </summary>
		void HandleButtonOK()
		{
			string bsSelectedPath;
			bool bExists;

			bsSelectedPath = System.IO.Path.Combine(m_bsSelectedPath, m_bsSelectedName);
			if (bSaveFileMode)
			{
				string bsDefaultExt = GetDefaultExtension();
				string bsFileExt = System.IO.Path.GetExtension(m_bsSelectedName);
				// The default extension is added only when the name has none: "report" in C:\Docs
				// with "pdf" becomes C:\Docs\report.pdf, while "report.txt" is kept as is.
				if (!string.IsNullOrEmpty(bsDefaultExt) && string.IsNullOrEmpty(bsFileExt))
					bsSelectedPath += bsDefaultExt;
			}

			// Existence is tested after the extension is appended, so the overwrite prompt
			// concerns the final path, although the message shows m_bsSelectedName.
			bExists = System.IO.File.Exists(bsSelectedPath);

			if (!bExists && !bSaveFileMode)
			{
				Confirm2("", "Diese Datei existiert nicht mehr.",
					m_bsSelectedName);
				return;
			}

			if (bSaveFileMode && bExists &&
				(Confirm2("NoNoYes", "Wollen Sie die bereits existierenden Datei mit dem gleichen Namen überschreiben?",
				  m_bsSelectedName) != "Yes"))
				return;


			if (bModal)
			{
				// m_FileName, which may have carried the preset name in, now returns the full
				// path.
				Param.m_FileName = bsSelectedPath;
				Param.m_Success = true;
				FORM.EndModal();
			}
		}

		#endregion
		#region SUBFORM EVENTS

		/// <summary>
		/// Maps the subform names used by SetSubForm to their builders; an unknown name yields
		/// null.
		/// </summary>
		public override ICraftsSubForm CreateSubFormByName(string bsName)
		{
			switch(bsName)
			{
				case	"Page1001":	
					return CreateSubForm_Page1001();
				case	"Toolbar":	
					return CreateSubForm_Toolbar();
				default:
					return null;
			}
		}

		/// <summary>
		/// Page1001 is the only automatic dialog page, matching DlgPages "(auto)" set in OnInit.
		/// </summary>
		public override string GetAutoDlgPages()
		{
			return "Page1001;";
		}

		/// <summary>
		/// Each control is added only if OnBeforeCreateSubFormControl allows its id; the after-hook
		/// receives the added control.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Page1001()
		{
			ICraftsSubForm oSubForm = FORM.Create_SubForm("Page1001");

			if (OnBeforeCreateSubFormControl(oSubForm, 1001))
			{
				ICraftsControl oLabel = (ICraftsControl)Create_Page1001_IVbsStatic_1001();
				oSubForm.AddControl(oLabel);
				OnAfterCreateSubFormControl(oSubForm, 1001, oLabel);
			}
			if (OnBeforeCreateSubFormControl(oSubForm, 2002))
			{
				ICraftsControl oBrowser = (ICraftsControl)Create_Page1001_IVbsWebViewControl_2002();
				oSubForm.AddControl(oBrowser);
				OnAfterCreateSubFormControl(oSubForm, 2002, oBrowser);
			}
			if (OnBeforeCreateSubFormControl(oSubForm, 2004))
			{
				ICraftsControl oNameEdit = (ICraftsControl)Create_Page1001_IVbsEdit_2004();
				oSubForm.AddControl(oNameEdit);
				OnAfterCreateSubFormControl(oSubForm, 2004, oNameEdit);
			}
			if (OnBeforeCreateSubFormControl(oSubForm, 2001))
			{
				ICraftsControl oOkButton = (ICraftsControl)Create_Page1001_IVbsPushButton_2001();
				oSubForm.AddControl(oOkButton);
				OnAfterCreateSubFormControl(oSubForm, 2001, oOkButton);
			}
			if (OnBeforeCreateSubFormControl(oSubForm, 2003))
			{
				ICraftsControl oCancelButton = (ICraftsControl)Create_Page1001_IVbsPushButton_2003();
				oSubForm.AddControl(oCancelButton);
				OnAfterCreateSubFormControl(oSubForm, 2003, oCancelButton);
			}
			return oSubForm;
		}

		private IVbsStatic Create_Page1001_IVbsStatic_1001()
		{
			IVbsStatic oStatic = FORM.Create_IVbsStatic("C1001");
			ICraftsControl oControl = (ICraftsControl)oStatic;
			oControl.Text = "Dateiname";
			oControl.x = 2;
			oControl.y = -13;
			oControl.cx = 40;
			oControl.cy = 8;
			oControl.Visible = true;
			oControl.Enabled = true;
			oControl.InputType = craftsInputType.Static;
			return oStatic;
		}

		private IVbsWebViewControl Create_Page1001_IVbsWebViewControl_2002()
		{
			IVbsWebViewControl oWebView = FORM.Create_IVbsWebViewControl("C2002");
			ICraftsControl oControl = (ICraftsControl)oWebView;
			oControl.Text = "";
			oControl.x = 2;
			oControl.y = 2;
			oControl.cx = -2;
			oControl.cy = -18;
			oControl.Visible = true;
			oControl.Enabled = true;
			oWebView.TabStop = true;
			// The browser has only a source callback; its file events are wired through
			// FolderViewHelper in SetupBrowser.
			oControl.OnGetSource += Source_Page1001_C2002;
			return oWebView;
		}

		private IVbsEdit Create_Page1001_IVbsEdit_2004()
		{
			IVbsEdit oEdit = FORM.Create_IVbsEdit("C2004");
			ICraftsControl oControl = (ICraftsControl)oEdit;
			oControl.Text = "Dateiname";
			oControl.x = 40;
			oControl.y = -15;
			oControl.cx = -100;
			oControl.cy = 12;
			oControl.Visible = true;
			oControl.Enabled = true;
			oEdit.TabStop = true;
			// Limits the typed file name to 30 characters, extension included.
			oEdit.TextLimit = 30;
			oControl.OnGetSource += Source_Page1001_C2004;
			oControl.OnGetEnabled += Enable_Page1001_C2004;
			oEdit.OnValidate2 += OnValidate_Page1001_C2004;
			return oEdit;
		}

		private IVbsPushButton Create_Page1001_IVbsPushButton_2001()
		{
			IVbsPushButton oButton = FORM.Create_IVbsPushButton("C2001");
			ICraftsControl oControl = (ICraftsControl)oButton;
			oControl.Text = "OK";
			oControl.x = -96;
			oControl.y = -16;
			oControl.cx = 46;
			oControl.cy = 14;
			oControl.Visible = true;
			oControl.Enabled = true;
			oButton.TabStop = true;
			oControl.OnGetEnabled += Enable_Page1001_C2001;
			oButton.OnClick += OnClick_Page1001_C2001;
			return oButton;
		}

		private IVbsPushButton Create_Page1001_IVbsPushButton_2003()
		{
			IVbsPushButton oButton = FORM.Create_IVbsPushButton("C2003");
			ICraftsControl oControl = (ICraftsControl)oButton;
			oControl.Text = "Abbrechen";
			oControl.x = -48;
			oControl.y = -16;
			oControl.cx = 46;
			oControl.cy = 14;
			oControl.Visible = true;
			oControl.Enabled = true;
			oButton.TabStop = true;
			oControl.OnGetEnabled += Enable_Page1001_C2003;
			oButton.OnClick += OnClick_Page1001_C2003;
			return oButton;
		}

		/// <summary>
		/// Builds the location combo, the number edit with its search button, and the read-only
		/// description edit that drive ValidateNr.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Toolbar()
		{
			ICraftsSubForm oSubForm = FORM.Create_SubForm("Toolbar");

			if (OnBeforeCreateSubFormControl(oSubForm, 1001))
			{
				ICraftsControl oLabel = (ICraftsControl)Create_Toolbar_IVbsStatic_1001();
				oSubForm.AddControl(oLabel);
				OnAfterCreateSubFormControl(oSubForm, 1001, oLabel);
			}
			if (OnBeforeCreateSubFormControl(oSubForm, 2001))
			{
				ICraftsControl oLocationCombo = (ICraftsControl)Create_Toolbar_IVbsCombobox_2001();
				oSubForm.AddControl(oLocationCombo);
				OnAfterCreateSubFormControl(oSubForm, 2001, oLocationCombo);
			}
			if (OnBeforeCreateSubFormControl(oSubForm, 2002))
			{
				ICraftsControl oNrEdit = (ICraftsControl)Create_Toolbar_IVbsEdit_2002();
				oSubForm.AddControl(oNrEdit);
				OnAfterCreateSubFormControl(oSubForm, 2002, oNrEdit);
			}
			if (OnBeforeCreateSubFormControl(oSubForm, 2003))
			{
				ICraftsControl oSearchButton = (ICraftsControl)Create_Toolbar_IVbsIconButton_2003();
				oSubForm.AddControl(oSearchButton);
				OnAfterCreateSubFormControl(oSubForm, 2003, oSearchButton);
			}
			if (OnBeforeCreateSubFormControl(oSubForm, 2004))
			{
				ICraftsControl oDescrEdit = (ICraftsControl)Create_Toolbar_IVbsEdit_2004();
				oSubForm.AddControl(oDescrEdit);
				OnAfterCreateSubFormControl(oSubForm, 2004, oDescrEdit);
			}
			return oSubForm;
		}

		private IVbsStatic Create_Toolbar_IVbsStatic_1001()
		{
			IVbsStatic oStatic = FORM.Create_IVbsStatic("C1001");
			ICraftsControl oControl = (ICraftsControl)oStatic;
			oControl.Text = "Nr.";
			oControl.x = 70;
			oControl.y = 5;
			oControl.cx = 14;
			oControl.cy = 8;
			oControl.Visible = true;
			oControl.Enabled = true;
			oControl.InputType = craftsInputType.Static;
			return oStatic;
		}

		private IVbsCombobox Create_Toolbar_IVbsCombobox_2001()
		{
			IVbsCombobox oCombo = FORM.Create_IVbsCombobox("C2001");
			ICraftsControl oControl = (ICraftsControl)oCombo;
			oControl.Text = "iFolderType";
			oControl.x = 2;
			oControl.y = 3;
			oControl.cx = 60;
			oControl.cy = 100;
			oControl.Visible = true;
			oControl.Enabled = true;
			oCombo.TabStop = true;
			oControl.OnGetSource += Source_Toolbar_C2001;
			oCombo.OnChange += OnChange_Toolbar_C2001;
			return oCombo;
		}

		private IVbsEdit Create_Toolbar_IVbsEdit_2002()
		{
			IVbsEdit oEdit = FORM.Create_IVbsEdit("C2002");
			ICraftsControl oControl = (ICraftsControl)oEdit;
			oControl.Text = "bsNr";
			oControl.x = 84;
			oControl.y = 3;
			oControl.cx = 60;
			oControl.cy = 12;
			oControl.Visible = true;
			oControl.Enabled = true;
			oEdit.TabStop = true;
			oControl.OnGetSource += Source_Toolbar_C2002;
			oControl.OnGetEnabled += Enable_Toolbar_C2002;
			oEdit.OnValidate2 += OnValidate_Toolbar_C2002;
			return oEdit;
		}

		private IVbsIconButton Create_Toolbar_IVbsIconButton_2003()
		{
			IVbsIconButton oButton = FORM.Create_IVbsIconButton("C2003");
			ICraftsControl oControl = (ICraftsControl)oButton;
			oControl.Text = "..\\icons\\32search.ico";
			oControl.x = 145;
			oControl.y = 2;
			oControl.cx = 14;
			oControl.cy = 14;
			oControl.Visible = true;
			oControl.Enabled = true;
			oButton.TabStop = true;
			oControl.OnGetEnabled += Enable_Toolbar_C2003;
			oButton.OnClick += OnClick_Toolbar_C2003;
			return oButton;
		}

		private IVbsEdit Create_Toolbar_IVbsEdit_2004()
		{
			IVbsEdit oEdit = FORM.Create_IVbsEdit("C2004");
			ICraftsControl oControl = (ICraftsControl)oEdit;
			oControl.Text = "bsDescr";
			oControl.x = 162;
			oControl.y = 3;
			oControl.cx = -2;
			oControl.cy = 12;
			oControl.Visible = true;
			oControl.Enabled = true;
			oEdit.TabStop = true;
			oEdit.BackColor = 12632256;
			oControl.OnGetSource += Source_Toolbar_C2004;
			oEdit.OnValidate2 += OnValidate_Toolbar_C2004;
			return oEdit;
		}

		#endregion
	}

	/// <summary>
	/// Exchange object between caller and dialog. The caller sets the folder type, the number for
	/// type 1 or 2, the mode flags, the extension and an optional preset name. The dialog writes
	/// back m_FileName and m_Success.
	/// </summary>
	public class fm000087_Parameters
	{
		public string m_KdNr = "";
		public string m_PrjNr = "";
		public string m_FileName = "";
		public string m_Extension = "";
		public bool m_Success = false;
		public bool m_SaveFileMode = false;
        public int m_FolderType = 0;
        public bool m_DisableAddElements = false;
	}
}
