/*
 * Abstract host services for script modules: forms, dialogs, file prompts, progress breaks and
 * printing are left to a subclass. Database access, options, currency, text blobs and date helpers
 * are built on ThreadData and Main. The option record, the currency record and both text handlers
 * are created on first use and then kept. The option getters and setters share one Optionen
 * record, and the currency methods share one Waehrungen record, so every call moves that record's
 * position.
 */
using System;
using System.IO;

using craftsBase.Client;
using saRecordLib;

using craftsMgt;
using craftsMgt.CsvObjects;
using craftsMgt.Database;

namespace craftsBase.Modules
{
    public abstract class CVbsBsh
    {
		/* Form Function */
		public abstract CVbsThreadData ThreadData
		{
			get;
		}

		/// <summary>
		/// Opens the form as an MDI document with no explicit title.
		/// </summary>
		public void RunMdiForm(int FormNumber, Object Parameters = null)
		{
			RunMdiDocument(FormNumber, Parameters, null);
		}

		public abstract void RunModalPage(CVbsFormModule ParentForm, int FormNumber, Object Parameters);
		public abstract void RunMdiDocument(int FormNumber, Object Parameters, string bsTitle);
		public abstract int GetMenuChoice(CVbsFormModule ParentForm, string bsOptions);

		public abstract string AskOpenFileName(CVbsFormModule ParentForm, string cDefName, string cDefExt, bool disableModify = false);
		public abstract string AskSaveFileName(CVbsFormModule ParentForm, string cDefName, string cDefExt);
		public abstract string AskPathName(CVbsFormModule ParentForm);

		public abstract void OpenHyperLink(CVbsFormModule ParentForm, String bsLink, Boolean bInNewTab, Boolean bIsExtern);
		public abstract void OpenExternalDocument(CVbsFormModule ParentForm, String bsFileName);
		public abstract void ShowFileInBrowser(CVbsFormModule ParentForm, String bsFileName);
		public abstract void ShowFolderInBrowser(CVbsFormModule ParentForm, String bsFileName);

		public void ReportCall(CVbsFormModule ParentForm, int nReport, string bsParams)
		{
			CVbsDialogParameters Parameters = new CVbsDialogParameters();
			// The report number is padded to four digits, so 7 becomes "0007". A number with more
			// digits stays unchanged.
			Parameters.m_Nr = nReport.ToString().PadLeft(4, '0');
			Parameters.m_Params = bsParams;
			RunModalPage(ParentForm, (int)DialogCodes.dlgReport, Parameters);
		}

		public bool BelegBearbeiten(string bsPrjNr, string bsBelArt, string bsBelNr)
		{
			return Main.EditBeleg2005AutoRO(bsPrjNr, bsBelArt, bsBelNr);
		}

		public void MailTo(CVbsFormModule ParentForm, String bsEmail)
		{
			// Builds a mailto link and opens it in a new tab as a non-external link.
			OpenHyperLink(ParentForm, "mailto:" + bsEmail, true, false);
		}

		/* Browser Break */
		public abstract void BreakStart(CVbsFormModule ParentForm, bool bEnableBreak);
		public abstract void BreakExit(bool bWait4Confirm);
		public abstract String BreakText { get; set; }
		public abstract double BreakPercent { get; set; }
		public abstract bool BreakState { get; }

		/* Print Functions */
		public abstract void ViewPrtFile(CVbsFormModule ParentForm, string bsName, bool bUnlink);
		public abstract void PrintPrtFile(CVbsFormModule ParentForm, string cName, string cDeviceName);
		
		public string GetNextSpoolFileName()
		{
			const string fileExt = ".spl";
			// Main.GetWorkDir() is joined directly to "..\spool", and GetFullPath resolves the
			// ".." part.
			string bsDirectory = Path.GetFullPath(Main.GetWorkDir() + @"..\spool");
			if (!Directory.Exists(bsDirectory))
			{
				// If that folder does not exist, the system temp folder is used instead.
				bsDirectory = Path.GetTempPath();
			}
			// Makes sure the folder ends in a backslash before the file name is appended.
			if (bsDirectory.Substring(bsDirectory.Length - 1) != @"\")
			{
				bsDirectory += @"\";
			}
			// A new GUID makes every name unique, giving a name of the form folder\guid.spl. Only
			// the name is built here, and no file is created.
			return bsDirectory + Guid.NewGuid().ToString() + fileExt;
		}

		/* Database Functions */
		public IsaRecord CreateRecord(String bsTableName)
		{
			// Without an open database no record can be made, so null is returned.
			if (ThreadData.Database == null)
			{
				return null;
			}
			else
			{
				return ThreadData.Database.CreateRecord(bsTableName);
			}
		}

		public bool TestTable(String bsTableName)
		{
			// Reports false rather than failing when no database is open.
			if (ThreadData.Database == null)
			{
				return false;
			}
			else
			{
				return ThreadData.Database.TestTable(bsTableName);
			}
		}

		public String OpenTempTable(String bsStrukture)
		{
			// Unlike CreateRecord and TestTable, this and the following database calls go straight
			// to ThreadData.Database without a null check.
			return ThreadData.Database.OpenTempTable(bsStrukture);
		}

		public void ChangeTableAlias(String bsOldAlias, String bsNewAlias)
		{
			ThreadData.Database.ChangeTableAlias(bsOldAlias, bsNewAlias);
		}

		public void CloseTable(String bsTableName)
		{
			// Closing is skipped when the table is unknown or no database is open, because
			// TestTable returns false in both cases.
			if (TestTable(bsTableName))
			{
				ThreadData.Database.CloseTable(bsTableName);
			}
		}

		public int Blob_InsertFromFile(String bsFileName)
		{
			return ThreadData.Database.Blob_InsertFromFile(bsFileName);
		}
		public Boolean Blob_Delete(int nBlobId)
		{
			return ThreadData.Database.Blob_Delete(nBlobId);
		}

		/* Optionen Funktions */
		protected IOptionen m_Fs99;
		/// <summary>
		/// Created on first access over a record of the Optionen table and kept for later calls.
		/// </summary>
		protected IOptionen Fs99
		{
			get
			{
				if (m_Fs99 == null)
				{
					m_Fs99 = new COptionen(CreateRecord("Optionen"));
				}
				return m_Fs99;
			}
		}
		/// <summary>
		/// Positions the shared Optionen record on option nOption and returns it. With bAutoAppend,
		/// a missing option is inserted first.
		/// </summary>
		private IOptionen GetFs99(int nOption, bool bAutoAppend)
		{
			IOptionen rec = this.Fs99;
			// Option ids are stored right-aligned in five characters, so 7008 becomes " 7008" and
			// 42 becomes "   42".
			string cOpt = nOption.ToString().PadLeft(5);
			// A Recno of 0 means the buffer holds no record yet, so a search is needed even if the
			// id field happens to match.
			if (rec.Recno != 0 && rec.m_OptId == cOpt)
			{
				/* passt in den Datensatzpuffer, aktuellen Datensatz weiterverwenden */
			}
			else
			{
				/* muß den Datensatz suchen */
				if (!rec.FindFirst(cOpt, 5))
				{
					/* Option fehlt noch in den Personaloptionen */
					if (bAutoAppend)
					{
						// The new record gets only its id here. The calling setter then writes the
						// value and calls Update.
						rec.m_OptId = cOpt;
						rec.Insert();
					}
				}
			}
			return rec;
		}
		public int GetFs99OptLong(int nOption)
		{
			// Getters pass false, so reading an option never creates it.
			return this.GetFs99(nOption, false).m_OptDataI;
		}
		public void SetFs99OptLong(int nOption, int nNewValue)
		{
			// Setters pass true, so writing an option creates it when it is missing and then
			// stores the value with Update.
			IOptionen rec = this.GetFs99(nOption, true);
			rec.m_OptDataI = nNewValue;
			rec.Update();
		}
		public double GetFs99OptDouble(int nOption)
		{
			return this.GetFs99(nOption, false).m_OptDataD;
		}
		public void SetFs99OptDouble(int nOption, double nNewValue)
		{
			IOptionen rec = this.GetFs99(nOption, true);
			rec.m_OptDataD = nNewValue;
			rec.Update();
		}
		public string GetFs99OptString(int nOption)
		{
			return this.GetFs99(nOption, false).m_OptDataC;
		}
		public void SetFs99OptString(int nOption, string bsNewValue)
		{
			IOptionen rec = this.GetFs99(nOption, true);
			rec.m_OptDataC = bsNewValue;
			rec.Update();
		}
		public double MwstSatz(int n)
		{
			double result;
			// Only rates 1 to 3 exist, and any other n yields 0.0 without touching the options.
			if (n < 1 || n > 3)
			{
				result = 0.0;
				return result;
			}
			// Rate n is stored under option 7002 + n, so n = 2 reads option 7004.
			result = this.GetFs99OptDouble(7002 + n);
			return result;
		}
		public string Waehrung
		{
			get
			{
				// The currency name is the text value of option 7008.
				return this.GetFs99OptString(7008);
			}
		}

        protected IWaehrungen m_Waehrungen;
		protected IWaehrungen Waehrungen
		{
			get
			{
				if (m_Waehrungen == null)
				{
					m_Waehrungen = new CWaehrungen(CreateRecord("Waehrungen"));
				}
				return m_Waehrungen;
			}
		}
		public double Eurokurs(string bsWaehrung)
		{
			IWaehrungen rec = this.Waehrungen;
			// Selects index 1 before the search. The name is upper-cased and padded to ten
			// characters to match the stored key.
			rec.CurrentKey = 1;
			if (rec.FindFirst(bsWaehrung.ToUpperInvariant().PadRight(10), 10))
			{
				return rec.m_Eurokurs;
			}
			// An unknown currency counts as rate 1.0.
			return 1.0;
		}
		public double WaeUmrechnen(string von, string nach, double dBetrag)
		{
			IWaehrungen rec = this.Waehrungen;
			rec.CurrentKey = 1;
			double num;
			// Unlike Eurokurs, both names here are only padded, not upper-cased, and the second
			// search moves the same record again.
			if (rec.FindFirst(von.PadRight(10), 10))
			{
				num = rec.m_Eurokurs;
			}
			else
			{
				num = 1.0;
			}
			double num2;
			if (rec.FindFirst(nach.PadRight(10), 10))
			{
				num2 = rec.m_Eurokurs;
			}
			else
			{
				num2 = 1.0;
			}
			// A target rate of zero is treated as 1.0, so the division is never by zero.
			double num3 = num2;
			if (num3 == 0.0)
			{
				num3 = 1.0;
			}
			// The amount is scaled by source rate over target rate. With rates 2.0 and 4.0, an
			// amount of 100 becomes 100 * (2.0 / 4.0) = 50.
			return dBetrag * (num / num3);
		}

		/* Stamm Text Functions */
		protected IbshTextBlobHandler m_StammTextHandler;
		protected IbshTextBlobHandler StammTextHandler
		{
			get
			{
				// Connected to the session's SQL connection string on first use and then reused
				// for every text call.
				if (m_StammTextHandler == null)
				{
					m_StammTextHandler = new CTextBlobStamm();
					m_StammTextHandler.T3ConnectTo(ThreadData.SessionData.sqlConnectString);
				}
				return m_StammTextHandler;
			}
		}

		public string LoadTextBlob(int nArt, String bsLkz, String bsNr)
		{
			return StammTextHandler.T3Read(nArt, bsLkz, bsNr);
		}

		public bool SaveTextBlob(int nArt, String bsLkz, String bsNr, String bsText, bool bFormat)
		{
			return StammTextHandler.T3Save(nArt, bsLkz, bsNr, bsText);
		}

		public bool ExistsTextBlob(int nArt, String bsLkz, String bsNr)
		{
			return StammTextHandler.T3Exists(nArt, bsLkz, bsNr);
		}

		public bool DeleteTextBlob(int nArt, String bsLkz, String bsNr)
		{
			return StammTextHandler.T3Delete(nArt, bsLkz, bsNr);
		}

		/* Beleg Text Functions */
		protected CTextBlobBeleg m_BelegTextHandler;
		protected CTextBlobBeleg BelegTextHandler
		{
			get
			{
				if (m_BelegTextHandler == null)
				{
					m_BelegTextHandler = new CTextBlobBeleg();
					// Connected on first use with the session's SQL connection string and reused
					// afterwards.
					m_BelegTextHandler.ConnectTo(ThreadData.SessionData.sqlConnectString);
				}
				return m_BelegTextHandler;
			}
		}

		public String LoadBelegText(int nArt, String cPrjNr, String cBelArt, String cBelNr, String cRefKey)
		{
			// The text kind is passed to the handler as its decimal string, so 3 becomes "3".
			return BelegTextHandler.Read(nArt.ToString(), cPrjNr, cBelArt, cBelNr, cRefKey);
		}

		public Boolean SaveBelegText(int nArt, String cPrjNr, String cBelArt, String cBelNr, String cRefKey, String cText)
		{
			return BelegTextHandler.Save(nArt.ToString(), cPrjNr, cBelArt, cBelNr, cRefKey, cText);
		}

		/* Date Conversion */
		public String DateStr(String bsDate)
		{
			// Round-trips the text through the date parser and the date formatter.
			return craftsMgtTools.DateToString(craftsMgtTools.DateFromString(bsDate), false);
		}

		public String DateCalc(String bsStartDate, int nDaysToAdd)
		{
			// Converts the date to a day count, adds nDaysToAdd (a negative value moves back) and
			// converts back, so month and year boundaries come out of the day count.
			return craftsMgtTools.DateToString(craftsMgtTools.TagzahlToDate(
				craftsMgtTools.DateToTagzahl(craftsMgtTools.DateFromString(bsStartDate)) + nDaysToAdd), 
				false);
		}

		/* Misc Info */
		public string CurrentUserName
		{
			get
			{
				return ThreadData.SessionData.userName;
			}
		}

		/* Misc Tools */
		public abstract CVbsMain Main { get; }
	}
}
