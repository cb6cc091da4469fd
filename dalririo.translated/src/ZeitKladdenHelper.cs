using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
	/// <summary>
	/// Lines of the time sheets (ZeitKladdenKopf, one per fitter; ZeitKladdenZeile): new lines,
	/// field input and the wage amount of a line (hours times wage rate times the percentage of
	/// the line or of its wage type).
	/// </summary>
	[ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF80000FE1E1"), ClassInterface(ClassInterfaceType.None)]
	public class ZeitKladdenHelper : CDalriRio, IZeitKladdenHelper
	{
		public ZeitKladdenHelper(CVbsFormModule param_Form) : base(param_Form)
		{
		}

		public override void DalriRioMain()
		{
		}

		public override void OnInit()
		{
		}

		public override void OnDestroy()
		{
		}

		/// <summary>
		/// Adds a line at the end of the sheet recKopf for its fitter, dated today; date, wage
		/// type and cost centre come from the line recFrom when it holds one. Returns the new
		/// line, null without a sheet.
		/// </summary>
		public IZeitKladdenZeile InsertZeitKladdenZeile(object recKopf, object recFrom)
		{
			IZeitKladdenKopf recSheet = new CZeitKladdenKopf(((IsaRecord)recKopf).innerRecord);
			if (recSheet.Recno == 0)
			{
				return null;
			}
			IZeitKladdenZeile recZeile = Create_ZeitKladdenZeile();
			int nLfdNr = 1;
			recZeile.CurrentKey = 0;
			if (recZeile.FindLast(KeyStr(recSheet.m_Code, 20), 20))
			{
				nLfdNr = recZeile.m_LfdNr + 1;
			}
			recZeile.SeekTo(0);
			recZeile.o_Code = recSheet.m_Code;
			recZeile.o_LfdNr = nLfdNr;
			recZeile.o_Datum = BSH.DateStr("H");
			IZeitKladdenZeile recVorlage = recFrom == null ? null : new CZeitKladdenZeile(((IsaRecord)recFrom).innerRecord);
			if (recVorlage != null && recVorlage.Recno > 0)
			{
				recZeile.o_Datum = recVorlage.m_Datum;
				recZeile.o_Loa = recVorlage.m_Loa;
				recZeile.o_Kst = recVorlage.m_Kst;
			}
			recZeile.Insert();
			if (recSheet.m_Annr != "")
			{
				ValidateField(recSheet, recZeile, "Annr", recSheet.m_Annr);
				recZeile.Update();
			}
			return recZeile;
		}

		/// <summary>
		/// Checks the input for one field of the line and takes it into the record (the caller
		/// saves it); times and wage inputs recalculate hours and amount. False, with a message,
		/// for a locked line, a line of no sheet or an invalid value.
		/// </summary>
		public bool ValidateField(object recKopf, object recData, string bsFieldName, string newValue)
		{
			IZeitKladdenKopf recSheet = new CZeitKladdenKopf(((IsaRecord)recKopf).innerRecord);
			IZeitKladdenZeile recZeile = new CZeitKladdenZeile(((IsaRecord)recData).innerRecord);
			string pInvalidMsg = "";
			// The caller's sheet follows the current row; a row not yet visited is checked
			// against its own sheet.
			if (recSheet.Recno == 0 || recSheet.m_Code != recZeile.m_Code)
			{
				recSheet = Create_ZeitKladdenKopf();
				recSheet.CurrentKey = 0;
				recSheet.FindFirst(KeyStr(recZeile.m_Code, 20), 20);
			}
			if (recSheet.Recno == 0)
			{
				Confirm("", "Die Zeile gehört zu keinem Zeitbuchblatt.");
				return false;
			}
			if (recZeile.m_Gesperrt)
			{
				Confirm("", "Die Zeile ist gesperrt.");
				return false;
			}
			switch (UCase(bsFieldName))
			{
				case "ANNR":
					IAdressen recMitarbeiter = Create_Adressen();
					recMitarbeiter.CurrentKey = 6;
					if (recMitarbeiter.FindFirst(" 4" + KeyStr(newValue, 4), 6))
					{
						recZeile.o_Annr = recMitarbeiter.m_Annr;
						recZeile.o_Lohnsatz = recMitarbeiter.m_BruttoLohn;
						if (recZeile.m_Kst == "")
						{
							recZeile.o_Kst = recMitarbeiter.m_KostSt;
						}
					}
					else
					{
						pInvalidMsg = "Mitarbeiter " + newValue + " nicht vorhanden.";
					}
					break;
				case "LOA":
					if (LuLohnart(newValue).Recno > 0)
					{
						recZeile.o_Loa = LuLohnart(newValue).m_lohnart;
					}
					else
					{
						pInvalidMsg = "Lohnart " + newValue + " nicht vorhanden.";
					}
					break;
				case "DATUM":
					if (BSH.DateStr(newValue) != "00.00.0000")
					{
						recZeile.o_Datum = BSH.DateStr(newValue);
					}
					else
					{
						pInvalidMsg = "Ungültiges Datum.";
					}
					break;
				case "VON":
				case "BIS":
					string cZeit = GetUhrzeit(newValue);
					if (cZeit == null)
					{
						pInvalidMsg = "Die Uhrzeit ist als SS:MM einzugeben.";
					}
					else
					{
						object oZeit = cZeit;
						recZeile.Set(UCase(bsFieldName) == "VON" ? "Von" : "Bis", ref oZeit);
						// From and to together give the hours.
						if (recZeile.m_Von != "" && recZeile.m_Bis != "" && GetMinuten(recZeile.m_Bis) > GetMinuten(recZeile.m_Von))
						{
							recZeile.o_Stunden = SYSTEM.Round((GetMinuten(recZeile.m_Bis) - GetMinuten(recZeile.m_Von)) / 60.0, 2);
						}
					}
					break;
				case "STUNDEN":
					if (SYSTEM.CastDouble(newValue) >= 0)
					{
						recZeile.o_Stunden = SYSTEM.CastDouble(newValue);
					}
					else
					{
						pInvalidMsg = "Die Stunden dürfen nicht negativ sein.";
					}
					break;
				case "LOHNSATZ":
					recZeile.o_Lohnsatz = SYSTEM.CastDouble(newValue);
					break;
				case "PROZENT":
					if (SYSTEM.CastDouble(newValue) >= 0 && SYSTEM.CastDouble(newValue) < 1000)
					{
						recZeile.o_Prozent = SYSTEM.CastDouble(newValue);
					}
					else
					{
						pInvalidMsg = "Nur Werte von 0 bis 999 sind zugelassen.";
					}
					break;
				case "PRJNR":
					IBelege recProjekt = Create_Belege();
					recProjekt.CurrentKey = 0;
					if (newValue == "" || recProjekt.FindFirst(KeyStr(newValue, 8) + " 0" + KeyStr(newValue, 8), 18))
					{
						recZeile.o_PrjNr = newValue;
					}
					else
					{
						pInvalidMsg = "Projekt " + newValue + " nicht vorhanden.";
					}
					break;
				case "BELART":
					recZeile.o_BelArt = newValue == "" ? "" : SYSTEM.FormatLong(SYSTEM.CastLong(newValue), 2);
					break;
				case "BELNR":
					recZeile.o_BelNr = newValue;
					break;
				case "KST":
					IKostenstellen recKst = new CKostenstellen(BSH.CreateRecord("KOSTENSTELLEN"));
					recKst.CurrentKey = 0;
					if (newValue == "" || recKst.FindFirst(KeyStr(newValue, 8), 8))
					{
						recZeile.o_Kst = newValue;
					}
					else
					{
						pInvalidMsg = "Kostenstelle " + newValue + " nicht vorhanden.";
					}
					break;
				case "BEMERKUNG":
					recZeile.o_Bemerkung = newValue;
					break;
				case "SERVICEBER":
					recZeile.o_ServiceBer = newValue;
					break;
				default:
					pInvalidMsg = "Nicht zulässig: " + bsFieldName + " := " + newValue;
					break;
			}
			if (pInvalidMsg != "")
			{
				Confirm("", pInvalidMsg);
				return false;
			}
			recZeile.o_Betrag = CalcLohnBetrag(recZeile, LuLohnart(recZeile.m_Loa));
			return true;
		}

		/// <summary>
		/// Wage amount of the line: hours times wage rate times its percentage, else the
		/// percentage of the wage type, else 100; a line without a known wage type pays nothing.
		/// </summary>
		public double CalcLohnBetrag(object recData, object recLoa)
		{
			IZeitKladdenZeile recZeile = new CZeitKladdenZeile(((IsaRecord)recData).innerRecord);
			ILohnarten recLohnart = recLoa == null ? null : new CLohnarten(((IsaRecord)recLoa).innerRecord);
			if (recLohnart == null || recLohnart.Recno == 0)
			{
				return 0;
			}
			double dProzent = recZeile.m_Prozent;
			if (dProzent == 0)
			{
				dProzent = recLohnart.m_Prozent != 0 ? recLohnart.m_Prozent : 100;
			}
			return SYSTEM.RoundKfm(recZeile.m_Stunden * recZeile.m_Lohnsatz * dProzent / 100, 2);
		}

		private ILohnarten LuLohnart(string bsNr)
		{
			ILohnarten recLohnart = Create_Lohnarten();
			recLohnart.CurrentKey = 0;
			recLohnart.FindFirst(KeyStr(bsNr, 3), 3);
			return recLohnart;
		}

		/// <summary>
		/// "SS:MM" (also "SSMM" or "SS") of a valid time of day, "" for an empty input, null else.
		/// </summary>
		private string GetUhrzeit(string bsZeit)
		{
			string cZeit = Replace(LTrim(RTrim(bsZeit)), ":", "");
			if (cZeit == "")
			{
				return "";
			}
			if (Len(cZeit) == 2)
			{
				cZeit = cZeit + "00";
			}
			if (!Regex.IsMatch(cZeit, "^[0-9]{4}$") || SYSTEM.CastLong(Left(cZeit, 2)) > 23 || SYSTEM.CastLong(Right(cZeit, 2)) > 59)
			{
				return null;
			}
			return Left(cZeit, 2) + ":" + Right(cZeit, 2);
		}

		private int GetMinuten(string bsZeit)
		{
			return SYSTEM.CastLong(Left(bsZeit, 2)) * 60 + SYSTEM.CastLong(Right(bsZeit, 2));
		}
	}
}
