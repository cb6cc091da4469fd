using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using craftsMgt;
using craftsMgt.Database;
using saRecordLib;
using Licence;

namespace craftsBase.Modules
{
	/// <summary>
	/// Program services of the scripts (BSH.Main): details and paths of the client, rights, licence,
	/// user options and documents. The clients (003 WebView, 007 web service) supply the details
	/// of their environment through the abstract members.
	/// </summary>
	public abstract partial class CVbsMain : CVbsClass
	{
		public CVbsMain(CVbsBsh param_Bsh)
			: base(param_Bsh)
		{
		}

		#region Client

		public abstract string ClientType { get; }
		public abstract string LoginName { get; }
		public abstract string ComputerName { get; }
		public abstract string ProductId { get; }

		#endregion

		#region Pfade

		public abstract string GetModulePath();
		public abstract string GetExportPath();
		public abstract string GetDefDataPath();
		public abstract string GetIconPath();
		public abstract string GetHtmlPath();
		public abstract string GetFoxPath();
		public abstract string GetWorkDir();
		public abstract string GetOleDocDst();
		public abstract void SetOleDocDst(string cPath);

		#endregion

		#region Misc

		public abstract void MsgYield();
		public abstract bool IsLinkedAlias(string orgTableName, string linkTableName);
		public abstract bool SetClipboardText(string bsText);

		/// <summary>
		/// Frees the record buffers Main keeps between calls (end of the thread).
		/// </summary>
		public virtual void Cleanup()
		{
			m_Belege = null;
		}

		#endregion

		#region Lizenz / Rechte

		/// <summary>
		/// Modules only the licence unlocks: the names the scripts test with TestRight
		/// that are no right of the user (field of the table Benutzer).
		/// </summary>
		private static readonly string[] m_LizenzModule =
		{
			"HWP500", "HWP700", "HWPGAEB", "HWPWartung", "DATEV", "ZUGFeRD", "MfrPortal", "Win",
			"SQL", "SQLplus", "Fibu", "Buchblatt", "Planung", "BelArt05", "BelArt06", "BelArt09"
		};

		/// <summary>
		/// Licence of the session from the licence service, requested with the product ID of the client.
		/// </summary>
		public CSessionLicence GetSessionLicence()
		{
			return LicenceService.GetSessionLicence(ProductId);
		}

		/// <summary>
		/// Expiry date of the licence (DD.MM.YYYY), empty without a licence.
		/// </summary>
		public string GetLicenceExpirationDate()
		{
			return GetSessionLicence().ExpirationDate;
		}

		/// <summary>
		/// Valid is a licence with unlocked modules that has not expired today.
		/// </summary>
		private bool LicenceValid()
		{
			CSessionLicence oLizenz = GetSessionLicence();
			string bsDate = oLizenz.ExpirationDate;
			return oLizenz.getHwpBits() != 0 && !string.IsNullOrEmpty(bsDate) && craftsMgtTools.DateFromString(bsDate) >= DateTime.Today;
		}

		/// <summary>
		/// A module that needs a licence needs a valid licence. Every other right (Admin,
		/// Adr_Neu, Rng_Loe, ...) is the logical field of the same name in the record of the logged-in
		/// user in the table Benutzer; a right without a field is not granted.
		/// </summary>
		public bool TestRight(string bsRight)
		{
			foreach (string bsModul in m_LizenzModule)
			{
				if (string.Equals(bsModul, bsRight, StringComparison.OrdinalIgnoreCase))
				{
					return LicenceValid();
				}
			}

			Dictionary<string, bool> Permissions = GetUserPermissions();
			bool bValue;
			return Permissions != null && Permissions.TryGetValue(bsRight, out bValue) && bValue;
		}

		/// <summary>
		/// Rights of the logged-in user: the logical fields of his record in Benutzer
		/// (key 0, login name); without a record none. Read once per session and kept in
		/// SessionData.Permissions; null as long as no database is open.
		/// </summary>
		private Dictionary<string, bool> GetUserPermissions()
		{
			CVbsSessionData SessionData = BSH.ThreadData.SessionData;
			if (SessionData.Permissions != null)
			{
				return SessionData.Permissions;
			}
			IsaRecord rec = BSH.CreateRecord("Benutzer");
			if (rec == null)
			{
				return null;
			}

			Dictionary<string, bool> Permissions = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
			CTalbeto_Benutzer recUser = new CTalbeto_Benutzer(rec);
			recUser.CurrentKey = 0;
			if (recUser.FindFirst(KeyStr(CStr(BSH.CurrentUserName), 20), 20))
			{
				for (int i = 1; i <= recUser.FieldCount; i++)
				{
					if (recUser.FieldType(i) == 'L')
					{
						Permissions[recUser.FieldName(i)] = (bool)recUser.GetI(i);
					}
				}
			}
			SessionData.Permissions = Permissions;
			return Permissions;
		}

		#endregion

		#region Optionen

		/// <summary>
		/// A long text lies in nCount consecutive Fs99 options from nOption on; each
		/// piece fills the full width of the text field of the option.
		/// </summary>
		public string GetFs99BigString(int nOption, int nCount)
		{
			IsaRecord rec = BSH.CreateRecord("Optionen");
			int nLen = rec != null && rec.FieldIndex("OptDataC") > 0 ? rec.FieldLen(rec.FieldIndex("OptDataC")) : 0;

			StringBuilder bsResult = new StringBuilder();
			for (int i = 0; i < nCount; i++)
			{
				bsResult.Append(CStr(BSH.GetFs99OptString(nOption + i)).PadRight(nLen));
			}
			return bsResult.ToString().TrimEnd();
		}

		/// <summary>
		/// User options lie in the file craftsOptionen.ini in the work folder: general
		/// values of a form in the section [Formular], values of one user in [Formular@Benutzer].
		/// </summary>
		private string GetOptionFileName()
		{
			return Path.Combine(CStr(GetWorkDir()), "craftsOptionen.ini");
		}

		private string GetUserSection(string bsForm)
		{
			return bsForm + "@" + BSH.CurrentUserName;
		}

		public string GetUserOptionValue(string bsName)
		{
			return SYSTEM.GetProfileString(GetOptionFileName(), GetUserSection("Benutzer"), bsName);
		}

		public void SetUserOptionValue(string bsName, string bsValue)
		{
			SYSTEM.WriteProfile(GetOptionFileName(), GetUserSection("Benutzer"), bsName, bsValue);
		}

		/// <summary>
		/// Option of a form: the user's value goes before the value for all users; if both
		/// are missing, bsDefault comes (empty for null).
		/// </summary>
		public string GetOptionValue10(string bsForm, string bsName, string bsDefault)
		{
			string bsValue = SYSTEM.GetProfileString(GetOptionFileName(), GetUserSection(bsForm), bsName);
			if (string.IsNullOrEmpty(bsValue))
			{
				bsValue = SYSTEM.GetProfileString(GetOptionFileName(), bsForm, bsName);
			}
			return string.IsNullOrEmpty(bsValue) ? bsDefault ?? "" : bsValue;
		}

		#endregion

		#region Belege

		/// <summary>
		/// Number of the form that edits a document (parameters m_PrjNr, m_BelArt, m_BelNr,
		/// m_ReadOnly).
		/// </summary>
		private const int FormBelegBearbeiten = 4000;

		/// <summary>
		/// Tables with the details of a document (the transaction backup of documents keeps them too).
		/// </summary>
		private static readonly string[] m_BelegDetailTabellen = craftsMgt.CsvObjects.CBelegTransaction.BelegDetailTabellen;

		protected IBelege m_Belege;

		/// <summary>
		/// Opens the document in the document form; posted documents read-only. False when the
		/// document does not exist.
		/// </summary>
		public bool EditBeleg2005AutoRO(string bsPrjNr, string bsBelArt, string bsBelNr)
		{
			if (m_Belege == null)
			{
				m_Belege = Create_Belege();
			}
			m_Belege.CurrentKey = 0;
			if (!m_Belege.FindFirst(KeyStr(bsPrjNr, 8) + KeyStr(bsBelArt, 2) + KeyStr(bsBelNr, 8), 18))
			{
				Client.ErrorDisplay.ShowInfo("Der Beleg " + bsPrjNr + "/" + bsBelArt + "/" + bsBelNr + " wurde nicht gefunden.");
				return false;
			}

			CVbsDialogParameters Params = new CVbsDialogParameters();
			Params.m_PrjNr = bsPrjNr;
			Params.m_BelArt = bsBelArt;
			Params.m_BelNr = bsBelNr;
			Params.m_ReadOnly = m_Belege.m_VERBUCHT;
			BSH.RunMdiDocument(FormBelegBearbeiten, Params, null);
			return true;
		}

		/// <summary>
		/// Deletes all details of the document (lines, addresses, measurements, totals, ...); the
		/// document head itself is deleted by the caller.
		/// </summary>
		public void DropAllBelegDetails(IsaRecord oVorlauf)
		{
			string bsKey = KeyStr(CStr(oVorlauf.Get("PRJNR")), 8)
				+ KeyStr(CStr(oVorlauf.Get("BELEGART")), 2)
				+ KeyStr(CStr(oVorlauf.Get("BELEGNR")), 8);

			foreach (string bsTable in m_BelegDetailTabellen)
			{
				if (!BSH.TestTable(bsTable))
				{
					continue;
				}
				IsaRecord rec = BSH.CreateRecord(bsTable);
				rec.CurrentKey = 0;
				int nLastRecno = 0;
				// Always delete the first matching record until none is left; if a record
				// stays, the loop ends.
				while (rec.FindFirst(bsKey, 18) && rec.Recno != nLastRecno)
				{
					nLastRecno = rec.Recno;
					rec.Delete();
				}
			}
		}

		#endregion
	}
}
