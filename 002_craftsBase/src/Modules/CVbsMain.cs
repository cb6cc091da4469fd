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
	/// Programm-Dienste der Skripte (BSH.Main): Angaben und Pfade des Clients, Rechte, Lizenz,
	/// Benutzer-Optionen und Belege. Die Clients (003 WebView, 007 Web-Dienst) liefern die Angaben
	/// ihrer Umgebung durch die abstrakten Member.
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
		/// Gibt die Satzpuffer frei, die Main zwischen den Aufrufen hält (Ende des Threads).
		/// </summary>
		public virtual void Cleanup()
		{
			m_Belege = null;
		}

		#endregion

		#region Lizenz / Rechte

		/// <summary>
		/// Module, die nur die Lizenz freischaltet: die Namen, die die Skripte mit TestRight prüfen
		/// und die kein Recht des Benutzers (Feld der Tabelle Benutzer) sind.
		/// </summary>
		private static readonly string[] m_LizenzModule =
		{
			"HWP500", "HWP700", "HWPGAEB", "HWPWartung", "DATEV", "ZUGFeRD", "MfrPortal", "Win",
			"SQL", "SQLplus", "Fibu", "Buchblatt", "Planung", "BelArt05", "BelArt06", "BelArt09"
		};

		/// <summary>
		/// Lizenz der Sitzung vom Lizenzdienst, angefragt mit der Produkt-ID des Klienten.
		/// </summary>
		public CSessionLicence GetSessionLicence()
		{
			return LicenceService.GetSessionLicence(ProductId);
		}

		/// <summary>
		/// Ablaufdatum der Lizenz (TT.MM.JJJJ), leer ohne Lizenz.
		/// </summary>
		public string GetLicenceExpirationDate()
		{
			return GetSessionLicence().ExpirationDate;
		}

		/// <summary>
		/// Gültig ist eine Lizenz mit freigeschalteten Modulen, die heute nicht abgelaufen ist.
		/// </summary>
		private bool LicenceValid()
		{
			CSessionLicence oLizenz = GetSessionLicence();
			string bsDate = oLizenz.ExpirationDate;
			return oLizenz.getHwpBits() != 0 && !string.IsNullOrEmpty(bsDate) && craftsMgtTools.DateFromString(bsDate) >= DateTime.Today;
		}

		/// <summary>
		/// Ein lizenzpflichtiges Modul braucht eine gültige Lizenz. Jedes andere Recht (Admin,
		/// Adr_Neu, Rng_Loe, ...) ist das gleichnamige logische Feld im Satz des angemeldeten
		/// Benutzers in der Tabelle Benutzer; ein Recht ohne Feld ist nicht erteilt.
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
		/// Rechte des angemeldeten Benutzers: die logischen Felder seines Satzes in Benutzer
		/// (Schlüssel 0, Anmeldename); ohne Satz keine. Einmal je Sitzung gelesen und in
		/// SessionData.Permissions gehalten; null, solange keine Datenbank offen ist.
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
		/// Ein langer Text liegt in nCount aufeinander folgenden Fs99-Optionen ab nOption; jedes
		/// Stück füllt die volle Breite des Textfeldes der Option.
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
		/// Benutzer-Optionen liegen in der Datei craftsOptionen.ini im Arbeitsordner: allgemeine
		/// Werte eines Formulars im Abschnitt [Formular], Werte eines Benutzers in [Formular@Benutzer].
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
		/// Option eines Formulars: der Wert des Benutzers geht vor dem Wert für alle Benutzer; fehlen
		/// beide, kommt bsDefault.
		/// </summary>
		public string GetOptionValue10(string bsForm, string bsName, string bsDefault)
		{
			string bsValue = SYSTEM.GetProfileString(GetOptionFileName(), GetUserSection(bsForm), bsName);
			if (string.IsNullOrEmpty(bsValue))
			{
				bsValue = SYSTEM.GetProfileString(GetOptionFileName(), bsForm, bsName);
			}
			return string.IsNullOrEmpty(bsValue) ? bsDefault : bsValue;
		}

		#endregion

		#region Belege

		/// <summary>
		/// Nummer des Formulars, das einen Beleg bearbeitet (Parameter m_PrjNr, m_BelArt, m_BelNr,
		/// m_ReadOnly).
		/// </summary>
		private const int FormBelegBearbeiten = 4000;

		/// <summary>
		/// Tabellen mit den Einzelheiten eines Beleges; ihr Schlüssel 0 beginnt mit dem Belegschlüssel
		/// Projekt (8) + Belegart (2) + Belegnummer (8).
		/// </summary>
		private static readonly string[] m_BelegDetailTabellen =
		{
			"BELEGPOSITIONEN", "BELEGKOPF_ERWEITERUNG", "BELEGADRESSEN", "PROJEKTNICHTEISEN",
			"BELEGMASSKETTENREFERENZ", "AUFMASSREFERENZ", "BELAUFMASSE", "BELBAUABSCHNITTE", "BELRAUM",
			"BELSUMMENSPEICHER", "BELSUMMENSPEICHERREFS", "BELKALKGRUPPEN", "BELPOSDIMENSION"
		};

		protected IBelege m_Belege;

		/// <summary>
		/// Öffnet den Beleg im Belegformular; verbuchte Belege nur zum Lesen. False, wenn es den
		/// Beleg nicht gibt.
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
		/// Löscht alle Einzelheiten des Beleges (Positionen, Adressen, Aufmaße, Summen, ...); den
		/// Belegkopf selbst löscht der Aufrufer.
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
				// Immer den ersten passenden Satz löschen, bis keiner mehr da ist; bleibt ein Satz
				// stehen, endet die Schleife.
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
