/*
 * Abstract base for form script modules. A subclass supplies the form number, sub-forms and
 * lifecycle hooks, while this class offers dialog helpers routed through BSH and default grid and
 * command handlers to override. DATA, PARAM and WaitCount forward to FORM, so FORM must be set
 * before any of them is used. Text input, confirm and delete questions run as modal pages with
 * parameter objects. The helpers read the result back from the same object once RunModalPage
 * returns.
 */
using System;

using craftsBase.Client;
using craftsBase.Interfaces;
using craftsBase.Modules;

using saRecordLib;

using craftsMgt;
using craftsMgt.Database;

namespace craftsBase.Modules
{
	public abstract class CVbsFormModule : CVbsBase
    {
		protected CVbsBsh m_BSH;
		public override CVbsBsh BSH
		{
			get
			{
				return m_BSH;
			}
		}

        public ICraftsForm FORM { get; set; }
		public IsaGridRecord DATA
		{
			get
			{
				return FORM.DATA;
			}
		}
		public object PARAM
		{
			get
			{
				return FORM.PARAM;
			}
		}


		public CVbsFormModule(CVbsBsh param_Bsh)
		{
			m_BSH = param_Bsh;
		}

		~CVbsFormModule()
		{
		}

		public abstract void DalriRioMain();
		public abstract void OnInit();
		public abstract void OnExit();

		public abstract int GetFormNo();
		public abstract ICraftsSubForm CreateSubFormByName(String bsName);
		public abstract String GetAutoDlgPages();


		/// <summary>
		/// Passes this module to the host as the parent form.
		/// </summary>
		public void RunModalPage(int FormNumber, Object Parameters)
		{
			BSH.RunModalPage(this, FormNumber, Parameters);
		}

		public int GetMenuChoice(String bsOptions)
		{
			return BSH.GetMenuChoice(this, bsOptions);
		}

		public String TextInput(String bsPrompt, String bsDefault, int nMaxLen)
		{
			CVbsTextInputParameters Params = new CVbsTextInputParameters(bsPrompt, bsDefault, nMaxLen);
			RunModalPage((int)DialogCodes.dlgTextInput, Params);
			// A cancelled or failed input returns an empty string, which cannot be told apart from
			// an empty entry.
			if (!Params.m_Success)
			{
				return "";
			}
			return Params.m_Text;
		}

		public string Confirm2(string s1, string s2, string s3)
		{
			CVbsConfirmParameters Params = new CVbsConfirmParameters(
				s1, s2, s3
			);
			// m_Result starts as "" and holds the chosen action after the modal page returns.
			RunModalPage((int)DialogCodes.dlgConfirm, Params);
			return Params.m_Result;
		}

		public string Confirm(string s1, string s2)
		{
			return Confirm2(s1, s2, null);
		}

		protected void MsgBox(string msg)
		{
			// Passes an empty actions string, which replaces the "OK" default of
			// CVbsConfirmParameters.
			Confirm("", msg);
		}

		/*
		 * MessageBox / Delete Confirm
		 */
		protected String GetAskDeleteSettingName(bool bBeleg)
		{
			return bBeleg ? "AskDelete_Beleg" : "Ask_Delete_Default";
		}

		protected bool AskDelete(string bsMsg)
		{
			return AskDeleteEx(bsMsg, false);
		}

		protected bool AskDeleteEx(string bsMsg, bool bBeleg = false)
		{
			if (String.IsNullOrEmpty(bsMsg))
			{
				bsMsg = "Wollen Sie diesen Datensatz Löschen ?";
			}
			// The user setting picks how deletion is confirmed: "0" deletes without asking, "1"
			// asks with YesNo, "2" with NoYes, and any other value with NoNoYes. Only the answer
			// "Yes" returns true.
			string bsQuest = GetPrivate_String(GetAskDeleteSettingName(bBeleg));
			switch (bsQuest)
			{
				case "0":
					return true;
				case "1":
					return Confirm("YesNo", bsMsg) == "Yes";
				case "2":
					return Confirm("NoYes", bsMsg) == "Yes";
				default:
					return Confirm("NoNoYes", bsMsg) == "Yes";
			}
		}
		public bool AskDeleteBeleg(String bsMsgParam, IsaRecord oVorlauf)
		{
			// Booked Belege are refused first unless option 5370 is nonzero. VERBUCHT is cast to
			// bool, so that field must hold a boolean.
			if ((bool)oVorlauf.Get("VERBUCHT") && BSH.GetFs99OptLong(5370) == 0)
			{
				this.Confirm2("", "Verbuchte Belege dürfen nicht gelöscht werden.", null);
				return false;
			}

			bool bHaveRight = true;
			// Types 0, 1 to 4, 7 and 8 each need their own delete right, and any other type passes
			// without a rights check.
			int ArtNo = SYSTEM.CastLong(oVorlauf.Get("BELEGART"));
			switch (ArtNo)
			{
				case 0:
					bHaveRight = BSH.Main.TestRight("Prj_Loe");
					break;
				case 1:
				case 2:
				case 3:
				case 4:
					bHaveRight = BSH.Main.TestRight("Rng_Loe");
					break;
				case 7:
					bHaveRight = BSH.Main.TestRight("Auftr_Loe");
					break;
				case 8:
					bHaveRight = BSH.Main.TestRight("Ang_Loe");
					break;
			}

			if (!bHaveRight)
			{
				String bsMsg = "Sie dürfen Belege diesen Types nicht löschen.";
				String bsInf = "Ihre aktuellen Benutzereinstellungen erlauben das Löschen dieses Beleges nicht."
					+ " Wenden Sie sich im Zweifelsfalle an Ihren Systemadministrator, um die Einstellungen zu überprüfen.";
				this.Confirm2("", bsMsg, bsInf);
				return false;
			}

			string bsBelPrjNr = (string)oVorlauf.Get("PRJNR");
			string bsBelArt = (string)oVorlauf.Get("BELARTTEXT");
			string bsBelNr = (string)oVorlauf.Get("BELEGNR");

			// The question names the project and the Beleg on separate lines: the caller's
			// message, then "Projektnr. = <number>", then "<type text> Nr. <number>".
			string bsMynMsg = bsMsgParam
				+ "\r\nProjektnr. = " + bsBelPrjNr
				+ "\r\n" + bsBelArt + " Nr. " + bsBelNr;
			string bsMynInfo = "ACHTUNG: bei diesem Beleg handelt es sich um einen aufbewahrungspflichtigen Rechnungsbeleg."
					+ " Sie sollten diesen Beleg nur löschen, wenn Sie das Original vom Empfänger zurückgefordert und auch erhalten haben"
					+ " und dieser Beleg noch nicht in Ihrer Buchhaltung verarbeitet wurde.";

			string bsAnswer;
			// Types 1 to 4 get the NoNoYes question with the retention warning, and all other
			// types get NoYes without extra info.
			if (1 <= ArtNo && ArtNo <= 4)
			{
				bsAnswer = this.Confirm2("NoNoYes", bsMynMsg, bsMynInfo);
			}
			else
			{
				bsAnswer = this.Confirm2("NoYes", bsMynMsg, null);
			}

			if ("Yes" != bsAnswer)
				return false;

			// Only after a Yes are the Beleg's details dropped through Main, and then true is
			// returned.
			BSH.Main.DropAllBelegDetails(oVorlauf);

			return true;
		}

		public void PhoneCall(String bsPhoneNo)
		{
			if (bsPhoneNo == null)
				bsPhoneNo = "";
			// Keeps only digits and a plus sign that comes before any digit, so "+49 (0)30-123"
			// becomes "+49030123". A later plus sign is dropped.
			String bsValues = "";
			foreach (char cc in bsPhoneNo)
			{
				switch (cc)
				{
					case '0':
					case '1':
					case '2':
					case '3':
					case '4':
					case '5':
					case '6':
					case '7':
					case '8':
					case '9':
						bsValues += cc;
						break;
					case '+':
						if (bsValues == "")
						{
							bsValues += cc;
						}
						break;
				}
			}
			// Null input or input without digits shows an error and dials nothing.
			if (String.IsNullOrEmpty(bsValues))
			{
				ErrorDisplay.Show("Eine leere Telefonnummer kann nicht angerufen werden.", null);
				return;
			}
			// The number gets the GetPhoneUriPrefix prefix and is opened by the host as an
			// external link in a new tab.
			bsValues = GetPhoneUriPrefix() + bsValues;
			BSH.OpenHyperLink(this, bsValues, true, true);
		}

		public int WaitCount
		{
			get
			{
				return FORM.WaitCount;
			}
			set
			{
				FORM.WaitCount = value;
			}
		}

		public saRecordLib.IsaGridRecord GetSubFormGrid(int nId)
		{
			return this.FORM.SubForm.GetGrid(nId);
		}

		public craftsBase.Interfaces.IVbsCombobox GetComboBox(craftsBase.Interfaces.ICraftsSubForm sf, int nId)
		{
			return sf.GetComboBox(nId);
		}

		/* Grid Interface - Functions */
		public virtual void Grid_OnRecordChange() { }
		public virtual void Grid_OnColumnChange() { }
		/// <summary>
		/// After a delete, the default handles the grid as having moved to another record.
		/// </summary>
		public virtual void Grid_OnAfterDelete()
		{
			Grid_OnRecordChange();
		}
		public virtual void Grid_OnProperties() { }
		/// <summary>
		/// Printing from the grid defaults to the form's print command.
		/// </summary>
		public virtual void Grid_OnPrint()
		{
			OnCmdPrint();
		}
		public virtual void Grid_OnDblClk() { }
		public virtual void Grid_OnHdrClk() { }
		/// <summary>
		/// Defaults: the delete, insert and validate handlers return false, the record filter
		/// accepts every record and the key prefix is empty.
		/// </summary>
		public virtual bool Grid_OnDeleteRecord()
		{
			return false;
		}
		public virtual bool Grid_OnInsertRecord()
		{
			return false;
		}
		public virtual String Grid_GenKeyPrefix()
		{
			return "";
		}
		public virtual bool Grid_RecordFilter()
		{
			return true;
		}
		public virtual bool Grid_OnValidate()
		{
			return false;
		}
		public virtual void Grid_OnSetFocus() { }
		public virtual void Grid_OnKillFocus() { }

		public void OnDesignGridLayout(IsaGridRecord GridControl, String FormName, String BaseName, String LayoutName, String TableName)
		{
			CVbsDialogParameters Params = new CVbsDialogParameters();
			Params.m_FormName = FormName;
			// The grid name joins base and layout as "Base::Layout", and the title reads "Layout
			// Form/Base::Layout". The layout editor opens as an MDI document, not as a modal page.
			Params.m_GridName = BaseName + "::" + LayoutName;
			Params.m_TableName = TableName;
			String bsTitle = String.Format("Layout {0}/{1}", FormName, Params.m_GridName);
			BSH.RunMdiDocument((int)DialogCodes.dlgGridLayout, Params, bsTitle);
		}

		public virtual String Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
		{
			// Default text for a user column, for example "Column-5" when nColId is 5.
			return "Column-" + Convert.ToString(nColId);
		}

		/* Command Butons / Shortcuts */
		public virtual void OnCmdInsert()
		{
			// Insert acts only when the form allows it and the grid is visible, and delete below
			// follows the same rule.
			if (FORM.InsertEnabled && FORM.GridVisible)
			{
				DATA.Insert();
			}
		}

		public virtual void OnCmdDelete()
		{
			if (FORM.DeleteEnabled && FORM.GridVisible)
			{
				DATA.Delete();
			}
		}

		public virtual void OnCmdSave()
		{
		}

		public virtual void OnCmdPrint()
		{
		}

		public virtual void OnCmdAccept()
		{
		}

		public virtual void OnCmdSearch()
		{
		}

		public virtual void OnCmdImport()
		{
		}

		public virtual void OnCmdExport()
		{
		}

		public virtual bool OnBeforeCreateSubFormControl(ICraftsSubForm SF, int ControlID)
        {
			return true;
		}

		public virtual void OnAfterCreateSubFormControl(ICraftsSubForm SF, int ControlID, ICraftsControl Control)
		{
		}
	}
}
