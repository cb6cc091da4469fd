/*
 * Builds fixed-width 513-character export records from journal rows and appends them to an HWPFBS
 * data file. The public properties form one record's fields and act as shared scratch space. Each
 * Format* method resets them with InitValues and refills them from a row, and WriteToOutput must
 * follow before the next Format* call overwrites them. OnExecute opens the file in append mode,
 * and for every row with export flag 1 it calls FormatLine, which writes the counter-account side
 * and then the account side, and marks the row exported. ScanFromString parses a record back by
 * the same character positions.
 */
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using saRecordLib;
using System;
using System.Runtime.InteropServices;
using craftsBase.Modules;
namespace dalririo.translated
{
	[Guid("7435426D-10C0-4B3A-9CA3-BF8000046351")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class fbsHWP24 : CDalriRio, IfbsHWP24
	{
		/// <summary>
		/// These fields are written by GetAsString in declaration order, each padded or cut to a
		/// fixed width.
		/// </summary>
		public string m_PrjNr { get; set; }

		public string m_BelArt { get; set; }

		public string m_BelNr { get; set; }

		public string m_Datum { get; set; }

		public string m_KtoHaben { get; set; }

		public string m_KtoSoll { get; set; }

		public int m_UstSchl { get; set; }

		public string m_Kst { get; set; }

		public string m_Ktr { get; set; }

		public double m_Betrag { get; set; }

		public string m_Text { get; set; }

		public int m_FaelligTage { get; set; }

		public int m_SkontoTage { get; set; }

		public double m_SkontoSatz { get; set; }

		public string m_Vorname { get; set; }

		public string m_Name1 { get; set; }

		public string m_Name2 { get; set; }

		public string m_Branche { get; set; }

		public string m_Strasse { get; set; }

		public string m_Ort { get; set; }

		public string m_Land { get; set; }

		public string m_Plz { get; set; }

		public string m_PsfPlz { get; set; }

		public string m_Psf { get; set; }

		public string m_PlzGrossEm { get; set; }

		public string m_Telefon1 { get; set; }

		public string m_Telefon2 { get; set; }

		public string m_Telefon3 { get; set; }

		public string m_FaxNummer { get; set; }

		public string m_UstID { get; set; }

		public bool m_Divers { get; set; }

		/// <summary>
		/// Set to true only by the person-account ("P") paths. It is written as the record's last
		/// character, T or F.
		/// </summary>
		public bool m_Type { get; set; }

		public string ExportWaehrung { get; set; }

		public string m_KladdenCode { get; set; }

		public fbsHWP24(CVbsFormModule param_Form)
			: base(param_Form)
		{
		}

		public override void DalriRioMain()
		{
		}

		private fbsHWP24 ThisObject()
		{
			return this;
		}

		public override void OnInit()
		{
			InitValues();
			m_KladdenCode = "BELEGSTAPEL";
			// An empty option value also falls back to "EUR".
			ExportWaehrung = GetFS_String2(6169, "EUR");
			if (ExportWaehrung == "")
			{
				ExportWaehrung = "EUR";
			}
		}

		public override void OnDestroy()
		{
		}

		public string GetKladdenCode()
		{
			return m_KladdenCode;
		}

		public string GetHwpFbsName()
		{
			string result = string.Empty;
			// The default code writes to HWPFBS.DAT, and any other code gets its own file with
			// spaces in the code replaced by underscores.
			if (GetKladdenCode() != "BELEGSTAPEL")
			{
				result = BSH.Main.GetExportPath() + "HWPFBS-" + CVbsBase.Replace(GetKladdenCode(), " ", "_") + ".DAT";
			}
			else
			{
				result = BSH.Main.GetExportPath() + "HWPFBS.DAT";
			}
			return result;
		}

		public bool GetHwpFbsOemCode()
		{
			return true;
		}

		private string GetAufteilungsKonto()
		{
			string result = string.Empty;
			// Uses the string option when it is set, and otherwise the numeric option formatted as
			// the last four digits with zero padding. For example, 42 becomes "0042" and 12345
			// becomes "2345".
			result = BSH.GetFs99OptString(6104);
			if (result == "")
			{
				result = SYSTEM.FormatLong(BSH.GetFs99OptLong(6104), 4);
				result = CVbsBase.Right("0000" + CVbsBase.LTrim(result), 4);
			}
			return result;
		}

		public void OnExecute(string bsKladdenCode)
		{
			m_KladdenCode = bsKladdenCode;
			// In append mode the returned file already holds any earlier content. A null result
			// means neither the old file nor a new one could be opened.
			IsaTextFile outFile = OpenHwpFbsFile(bAppend: true);
			if (SYSTEM.IsEmpty(outFile))
			{
				Confirm("", CVbsBase.CStr((object)("Die Ausgabedatei " + GetHwpFbsName() + " ist nicht offen.")));
				return;
			}
			// WaitCount is raised here and lowered after the loop, so the two steps must stay
			// paired.
			base.WaitCount++;
			IKladdenZeile cursor = Create_KladdenZeile();
			IKladdenZeile zeile = cursor.CreateNewInstance();
			((IsaRecord)cursor).CurrentKey = 3;
			((IsaRecord)cursor).FindFirst(CVbsBase.KeyStr("1" + GetKladdenCode(), 21), 21);
			// Key 3 is walked from "1" plus the code while rows keep export flag 1 and the same
			// code.
			while (((IsaRecord)cursor).Recno != 0 && cursor.m_VkzExport == 1 && cursor.m_Code == GetKladdenCode())
			{
				((IsaRecord)zeile).SeekTo(((IsaRecord)cursor).Recno);
				// zeile is positioned on the cursor's record and formatted before the cursor
				// advances. Only then is its flag set to 2.
				FormatLine(zeile, outFile);
				((IsaRecord)cursor).GoNext();
				zeile.o_VkzExport = (object)2;
				((IsaRecord)zeile).Update();
			}
			outFile.Close();
			base.WaitCount--;
		}

		public void InitValues()
		{
			m_PrjNr = "";
			m_BelArt = "";
			m_BelNr = "";
			// An empty date is written as zeros in the dd.mm.yyyy shape rather than as blanks.
			m_Datum = "00.00.0000";
			m_KtoHaben = "";
			m_KtoSoll = "";
			m_UstSchl = 0;
			m_Kst = "";
			m_Ktr = "";
			m_Betrag = 0.0;
			m_Text = "";
			m_FaelligTage = 0;
			m_SkontoTage = 0;
			m_SkontoSatz = 0.0;
			m_Vorname = "";
			m_Name1 = "";
			m_Name2 = "";
			m_Branche = "";
			m_Strasse = "";
			m_Ort = "";
			m_Land = "";
			m_Plz = "";
			m_PsfPlz = "";
			m_Psf = "";
			m_PlzGrossEm = "";
			m_Telefon1 = "";
			m_Telefon2 = "";
			m_Telefon3 = "";
			m_FaxNummer = "";
			m_UstID = "";
			m_Divers = false;
			m_Type = false;
		}

		public string GetAsString()
		{
			// Field widths add up to 513 characters: 8, 2, 8, the 10-character date, 8, 8, 3, 8,
			// 8, 14, 40, 2, 2, 4, six fields of 40, 6, 10, 10, 15, 10, four fields of 20, 15, 1
			// and 1. The amount has two decimals, and the last two characters are T/F flags.
			return CVbsBase.KeyStr(m_PrjNr, 8) + CVbsBase.KeyStrR(m_BelArt, 2) + CVbsBase.KeyStr(m_BelNr, 8) + BSH.DateStr(m_Datum) + CVbsBase.KeyStr(m_KtoHaben, 8) + CVbsBase.KeyStr(m_KtoSoll, 8) + SYSTEM.FormatLong(m_UstSchl, 3) + CVbsBase.KeyStr(m_Kst, 8) + CVbsBase.KeyStr(m_Ktr, 8) + SYSTEM.FormatDouble(m_Betrag, 14, 2) + Text40(m_Text) + SYSTEM.FormatLong(m_FaelligTage, 2) + SYSTEM.FormatLong(m_SkontoTage, 2) + SYSTEM.FormatDouble(m_SkontoSatz, 4, 2) + Text40(m_Vorname) + Text40(m_Name1) + Text40(m_Name2) + Text40(m_Branche) + Text40(m_Strasse) + Text40(m_Ort) + Text6(m_Land) + Text10(m_Plz) + Text10(m_PsfPlz) + Text15(m_Psf) + Text10(m_PlzGrossEm) + Text20(m_Telefon1) + Text20(m_Telefon2) + Text20(m_Telefon3) + Text20(m_FaxNummer) + Text15(m_UstID) + ((!m_Divers) ? "F" : "T") + ((!m_Type) ? "F" : "T");
		}

		public bool ScanFromString(string cSrc)
		{
			// Any other length is rejected and no field is changed. Positions are 1-based and
			// mirror GetAsString, for example the amount at 64-77.
			if (CVbsBase.Len(cSrc) != 513)
			{
				return false;
			}
			m_PrjNr = CVbsBase.SubStr(cSrc, 1, 8);
			m_BelArt = CVbsBase.SubStr(cSrc, 9, 2);
			m_BelNr = CVbsBase.SubStr(cSrc, 11, 8);
			m_Datum = CVbsBase.SubStr(cSrc, 19, 10);
			m_KtoHaben = CVbsBase.SubStr(cSrc, 29, 8);
			m_KtoSoll = CVbsBase.SubStr(cSrc, 37, 8);
			m_UstSchl = SYSTEM.CastLong(CVbsBase.SubStr(cSrc, 45, 3));
			m_Kst = CVbsBase.SubStr(cSrc, 48, 8);
			m_Ktr = CVbsBase.SubStr(cSrc, 56, 8);
			m_Betrag = SYSTEM.CastDouble(CVbsBase.SubStr(cSrc, 64, 14));
			m_Text = CVbsBase.SubStr(cSrc, 78, 40);
			m_FaelligTage = SYSTEM.CastLong(CVbsBase.SubStr(cSrc, 118, 2));
			m_SkontoTage = SYSTEM.CastLong(CVbsBase.SubStr(cSrc, 120, 2));
			m_SkontoSatz = SYSTEM.CastDouble(CVbsBase.SubStr(cSrc, 122, 4));
			m_Vorname = CVbsBase.SubStr(cSrc, 126, 40);
			m_Name1 = CVbsBase.SubStr(cSrc, 166, 40);
			m_Name2 = CVbsBase.SubStr(cSrc, 206, 40);
			m_Branche = CVbsBase.SubStr(cSrc, 246, 40);
			m_Strasse = CVbsBase.SubStr(cSrc, 286, 40);
			m_Ort = CVbsBase.SubStr(cSrc, 326, 40);
			m_Land = CVbsBase.SubStr(cSrc, 366, 6);
			m_Plz = CVbsBase.SubStr(cSrc, 372, 10);
			m_PsfPlz = CVbsBase.SubStr(cSrc, 382, 10);
			m_Psf = CVbsBase.SubStr(cSrc, 392, 15);
			m_PlzGrossEm = CVbsBase.SubStr(cSrc, 407, 10);
			m_Telefon1 = CVbsBase.SubStr(cSrc, 417, 20);
			m_Telefon2 = CVbsBase.SubStr(cSrc, 437, 20);
			m_Telefon3 = CVbsBase.SubStr(cSrc, 457, 20);
			m_FaxNummer = CVbsBase.SubStr(cSrc, 477, 20);
			m_UstID = CVbsBase.SubStr(cSrc, 497, 15);
			// Any character other than "T" reads as false.
			m_Divers = CVbsBase.SubStr(cSrc, 512, 1) == "T";
			m_Type = CVbsBase.SubStr(cSrc, 513, 1) == "T";
			return true;
		}

		public void WriteToOutput(object oFile)
		{
			// Public entry points take object and cast to the typed private versions. The Format*
			// wrappers also wrap the record's innerRecord in a new CKladdenZeile.
			private_WriteToOutput((oFile != null) ? ((IsaTextFile)oFile) : null);
		}

		private void private_WriteToOutput(IsaTextFile oFile)
		{
			oFile.NextLine = GetAsString();
		}

		public void FormatLine(object rec, object oFile)
		{
			private_FormatLine((rec != null) ? new CKladdenZeile(((IsaRecord)rec).innerRecord) : null, (oFile != null) ? ((IsaTextFile)oFile) : null);
		}

		private void private_FormatLine(IKladdenZeile rec, IsaTextFile oFile)
		{
			// The counter-account side is written only when the row has a counter type and a
			// non-zero amount.
			if (rec.m_GK_Typ != "" && rec.m_Betrag != 0.0)
			{
				// With a VAT account, non-zero VAT and a type other than "P", the booking splits
				// into a net line and a VAT line. For amount 119 with net 100 and VAT 19, the
				// lines carry -100 and -19. Otherwise one line carries the negated gross amount.
				if (rec.m_GK_KtoUSt != "" && rec.m_MWSt != 0.0 && rec.m_GK_Typ != "P")
				{
					FormatGKonto(rec, oFile, 0.0 - rec.m_Netto);
					WriteToOutput(oFile);
					FormatGKontoUSt(rec, oFile, 0.0 - rec.m_MWSt);
					WriteToOutput(oFile);
				}
				else
				{
					FormatGKonto(rec, oFile, 0.0 - rec.m_Betrag);
					WriteToOutput(oFile);
				}
			}
			// The account side follows the same split rule on the row's own account and type.
			if (!(rec.m_Typ != "") || !(rec.m_Betrag != 0.0))
			{
				return;
			}
			if (rec.m_KtoUSt != "" && rec.m_MWSt != 0.0 && rec.m_Typ != "P")
			{
				FormatKonto(rec, oFile, 0.0 - rec.m_Netto);
				WriteToOutput(oFile);
				FormatKontoUSt(rec, oFile, 0.0 - rec.m_MWSt);
				WriteToOutput(oFile);
			}
			else
			{
				FormatKonto(rec, oFile, 0.0 - rec.m_Betrag);
				WriteToOutput(oFile);
			}
		}

		public void FormatGKonto(object rec, object oFile, double nBetrag)
		{
			private_FormatGKonto((rec != null) ? new CKladdenZeile(((IsaRecord)rec).innerRecord) : null, (oFile != null) ? ((IsaTextFile)oFile) : null, nBetrag);
		}

		private void private_FormatGKonto(IKladdenZeile rec, IsaTextFile oFile, double nBetrag)
		{
			InitValues();
			m_Datum = rec.m_BuchDatum;
			// The counter account goes into the debit-account field. FormatKonto puts the row's
			// account into the credit-account field instead.
			m_KtoSoll = rec.m_GK_Kto;
			m_PrjNr = rec.m_PrjNr;
			m_Kst = rec.m_Kst;
			m_Ktr = rec.m_Ktr;
			m_Betrag = nBetrag;
			m_Text = rec.m_BuText;
			// Joined rows leave the document type, document number and payment terms empty.
			if (!rec.m_Joined)
			{
				m_BelArt = rec.m_BelArt;
				m_BelNr = rec.m_BelNr;
				if (rec.m_GK_Typ == "P")
				{
					m_FaelligTage = rec.m_Faellig;
					m_SkontoTage = rec.m_SkoFrist;
					m_SkontoSatz = SYSTEM.CastDouble(rec.m_SkoSatz);
				}
			}
			if (!(rec.m_GK_Typ == "P"))
			{
				return;
			}
			// A person account reads extra details from the address found by key 8 on the account
			// padded to 15 characters. Name2, street, place and postcode come from the row itself.
			IAdressen adresse = Create_Adressen();
			((IsaRecord)adresse).CurrentKey = 8;
			((IsaRecord)adresse).FindFirst(CVbsBase.KeyStr(rec.m_GK_Kto, 15), 15);
			m_Vorname = adresse.m_VorName;
			// The row's Name1 wins, and the address's name is used only when the row's is empty.
			m_Name1 = ((!(rec.m_Name1 == "")) ? rec.m_Name1 : adresse.m_Name1);
			m_Name2 = rec.m_Name2;
			m_Branche = adresse.m_Branche;
			m_Strasse = rec.m_Strasse;
			m_Ort = rec.m_Ort;
			m_Land = adresse.m_Land;
			m_Plz = rec.m_Plz;
			m_Telefon1 = adresse.m_Telefon1;
			m_Telefon2 = adresse.m_Telefon2;
			m_Telefon3 = adresse.m_Telefon3;
			m_FaxNummer = adresse.m_FaxNummer;
			m_UstID = adresse.m_UstId1;
			m_Divers = adresse.m_KzDivers;
			m_Type = true;
		}

		public void FormatGKontoUSt(object rec, object oFile, double nBetrag)
		{
			private_FormatGKontoUSt((rec != null) ? new CKladdenZeile(((IsaRecord)rec).innerRecord) : null, (oFile != null) ? ((IsaTextFile)oFile) : null, nBetrag);
		}

		private void private_FormatGKontoUSt(IKladdenZeile rec, IsaTextFile oFile, double nBetrag)
		{
			InitValues();
			m_Datum = rec.m_BuchDatum;
			// VAT lines carry only the date, VAT account, project, cost fields, amount and text.
			// They have no document data or address.
			m_KtoSoll = rec.m_GK_KtoUSt;
			m_PrjNr = rec.m_PrjNr;
			m_Kst = rec.m_Kst;
			m_Ktr = rec.m_Ktr;
			m_Betrag = nBetrag;
			m_Text = rec.m_BuText;
		}

		public void FormatKonto(object rec, object oFile, double nBetrag)
		{
			private_FormatKonto((rec != null) ? new CKladdenZeile(((IsaRecord)rec).innerRecord) : null, (oFile != null) ? ((IsaTextFile)oFile) : null, nBetrag);
		}

		private void private_FormatKonto(IKladdenZeile rec, IsaTextFile oFile, double nBetrag)
		{
			InitValues();
			m_Datum = rec.m_BuchDatum;
			m_KtoHaben = rec.m_Kto;
			m_PrjNr = rec.m_PrjNr;
			m_Kst = rec.m_Kst;
			m_Ktr = rec.m_Ktr;
			m_Betrag = nBetrag;
			m_Text = rec.m_BuText;
			if (!rec.m_Joined)
			{
				m_BelArt = rec.m_BelArt;
				m_BelNr = rec.m_BelNr;
				if (rec.m_Typ == "P")
				{
					m_FaelligTage = rec.m_Faellig;
					m_SkontoTage = rec.m_SkoFrist;
					m_SkontoSatz = SYSTEM.CastDouble(rec.m_SkoSatz);
				}
			}
			if (!(rec.m_Typ == "P"))
			{
				return;
			}
			IAdressen adresse = Create_Adressen();
			((IsaRecord)adresse).CurrentKey = 8;
			((IsaRecord)adresse).FindFirst(CVbsBase.KeyStr(rec.m_Kto, 15), 15);
			m_Vorname = adresse.m_VorName;
			m_Name1 = ((!(rec.m_Name1 == "")) ? rec.m_Name1 : adresse.m_Name1);
			m_Name2 = rec.m_Name2;
			m_Branche = adresse.m_Branche;
			m_Strasse = rec.m_Strasse;
			m_Ort = rec.m_Ort;
			m_Land = adresse.m_Land;
			m_Plz = rec.m_Plz;
			m_Telefon1 = adresse.m_Telefon1;
			m_Telefon2 = adresse.m_Telefon2;
			m_Telefon3 = adresse.m_Telefon3;
			m_FaxNummer = adresse.m_FaxNummer;
			m_UstID = adresse.m_UstId1;
			m_Divers = adresse.m_KzDivers;
			m_Type = true;
		}

		public void FormatKontoUSt(object rec, object oFile, double nBetrag)
		{
			private_FormatKontoUSt((rec != null) ? new CKladdenZeile(((IsaRecord)rec).innerRecord) : null, (oFile != null) ? ((IsaTextFile)oFile) : null, nBetrag);
		}

		private void private_FormatKontoUSt(IKladdenZeile rec, IsaTextFile oFile, double nBetrag)
		{
			InitValues();
			m_Datum = rec.m_BuchDatum;
			m_KtoHaben = rec.m_KtoUSt;
			m_PrjNr = rec.m_PrjNr;
			m_Kst = rec.m_Kst;
			m_Ktr = rec.m_Ktr;
			m_Betrag = nBetrag;
			m_Text = rec.m_BuText;
		}

		public IsaTextFile OpenHwpFbsFile(bool bAppend)
		{
			IsaTextFile hwpFile = Create_TextFile();
            IsaTextFile tmpFile = null;
			hwpFile.FileName = GetHwpFbsName();
			hwpFile.OEMCode = GetHwpFbsOemCode();
			// Without append mode the file is opened as is and nothing is copied.
			if (!bAppend)
			{
				return hwpFile.Open(mustNotExist: false) ? hwpFile : null;
			}
			// If the file opens with mustNotExist false, its lines are copied to a temp file in
			// the local temp path. The main file is then reopened with mustNotExist true and the
			// lines are written back.
			if (hwpFile.Open(mustNotExist: false))
			{
				base.WaitCount++;
				tmpFile = Create_TextFile();
				tmpFile.FileName = BSH.Main.GetLocalTempPath() + "tmpHWPfbs.dat";
				tmpFile.OEMCode = GetHwpFbsOemCode();
				if (tmpFile.Open(mustNotExist: true))
				{
					while (!hwpFile.EOF)
					{
						tmpFile.NextLine = hwpFile.NextLine;
					}
					tmpFile.Close();
				}
				else
				{
					// When the temp file cannot be created, tmpFile becomes null, so the old lines
					// are not restored below.
					tmpFile = null;
				}
				hwpFile.Close();
				base.WaitCount--;
			}
			if (hwpFile.Open(mustNotExist: true))
			{
				if (!SYSTEM.IsEmpty(tmpFile) && tmpFile.Open(mustNotExist: false))
				{
					while (!tmpFile.EOF)
					{
						hwpFile.NextLine = tmpFile.NextLine;
					}
					tmpFile.Close();
				}
				return hwpFile;
			}
			return null;
		}

		public void DropFileData(string bsFileName)
		{
			IsaTextFile file = Create_TextFile();
			file.FileName = bsFileName;
			file.OEMCode = GetHwpFbsOemCode();
			// Opens the file with mustNotExist true, the same call OpenHwpFbsFile uses to start a
			// fresh output, and closes it at once.
			if (file.Open(mustNotExist: true))
			{
				file.Close();
			}
		}

		private string Text6(string cText)
		{
			return TextN(cText, 6);
		}

		private string Text10(string cText)
		{
			return TextN(cText, 10);
		}

		private string Text15(string cText)
		{
			return TextN(cText, 15);
		}

		private string Text20(string cText)
		{
			return TextN(cText, 20);
		}

		private string Text40(string cText)
		{
			return TextN(cText, 40);
		}

		private string TextN(string cText, int nLen)
		{
			// Pads with spaces and then cuts to nLen. With nLen 6, "Ab" becomes "Ab" plus four
			// spaces, and longer text is truncated to six characters.
			return CVbsBase.Left(CVbsBase.CStr((object)cText) + Space(nLen), nLen);
		}

		/// <summary>
		/// These setters change single fields without resetting the others, so they act on whatever
		/// the last Format* call left.
		/// </summary>
		public void Set_BelNr(string n)
		{
			m_BelNr = n;
		}

		public void Set_Betrag(double n)
		{
			m_Betrag = n;
		}

		public void Set_KtoHaben(string n)
		{
			m_KtoHaben = n;
		}

		public void Set_KtoSoll(string n)
		{
			m_KtoSoll = n;
		}
	}
}
