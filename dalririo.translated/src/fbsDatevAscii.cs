/*
 * Exports the journal rows of one journal code to a semicolon-separated DATEV text file. OnInit
 * reads the option flags and the line prefix. OnExecute then checks the licence right, optionally
 * carries the file's existing lines over through a temp file, and appends one line per row with a
 * non-zero amount. Every row it visits is marked exported, including zero-amount rows that produce
 * no line. The export code passed to OnExecute is stored in m_KladdenCode before the file name or
 * record key is built from it.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using saRecordLib;
using System;
using System.Runtime.InteropServices;
namespace dalririo.translated
{
	[Guid("7435426D-10C0-4B3A-9CA3-BF8000052441")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class fbsDatevAscii : CDalriRio, IfbsDatevAscii, IfbsDatev
	{
		public bool m_fBelFld2Ftag { get; set; }

		public bool m_fSwapKstKtr { get; set; }

		public string m_cOutPrefix { get; set; }

		public bool m_fSollHabenKzExtra { get; set; }

		public string m_KladdenCode { get; set; }

		public fbsDatevAscii(CVbsFormModule param_Form)
			: base(param_Form)
		{
		}

		public override void DalriRioMain()
		{
		}

		private fbsDatevAscii ThisObject()
		{
			return this;
		}

		public override void OnInit()
		{
			// The three flags are true when their option value is non-zero.
			m_fSwapKstKtr = (BSH.GetFs99OptLong(6161) != 0) ? true : false;
			m_fBelFld2Ftag = (BSH.GetFs99OptLong(6162) != 0) ? true : false;
			m_fSollHabenKzExtra = ((BSH.GetFs99OptLong(5062) != 0) ? true : false);
			m_cOutPrefix = "";
			m_KladdenCode = "BELEGSTAPEL";
			// The prefix stays empty unless option 6163 is set. It is then either a bare ";" or
			// the option 6169 string (default "EUR") followed by ";", so every output line gains
			// one extra leading field.
			if (BSH.GetFs99OptLong(6163) != 0)
			{
				if (BSH.GetFs99OptLong(6164) != 0)
				{
					m_cOutPrefix = ";";
				}
				else
				{
					m_cOutPrefix = GetFS_String2(6169, "EUR") + ";";
				}
			}
		}

		public override void OnDestroy()
		{
		}

		public string GetDescription()
		{
			return "Fibu-Export-Schnittstelle Datev";
		}

		private string GetKladdenCode()
		{
			return m_KladdenCode;
		}

		private string GetDatevFibName()
		{
			string fileName = string.Empty;
			fileName = BSH.GetFs99OptString(6107);
			// A configured name is used only for the default code. Any other code gets its own
			// name under the export path, with spaces turned into underscores.
			if (fileName == "")
			{
				fileName = BSH.Main.GetExportPath() + "DATEV.TXT";
			}
			if (m_KladdenCode != "BELEGSTAPEL")
			{
				fileName = BSH.Main.GetExportPath() + "DATEV_" + CVbsBase.Replace(m_KladdenCode, " ", "_") + ".txt";
			}
			return fileName;
		}

		public string GetTmpFibName()
		{
			return BSH.Main.GetExportPath() + "TMP.TMP";
		}

		public void OnExecute(string bsKladdenCode)
		{
			string details = "";
			string msg = "";
			if (!BSH.Main.TestRight("DATEV"))
			{
				msg = "Dieses Modul erfordert eine Lizenz.";
				details = "Die Ausgabe im DATEV Format erfordert eine Lizenz für die Schnittstelle und die entsprechenden Benutzerrechte. Wenden Sie sich im Zweifelsfalle an Ihren OBDEDEX Vertriebspartner.";
				Confirm2("", msg, details);
				return;
			}
			// Stored first because GetDatevFibName and GetKladdenCode below both read it.
			m_KladdenCode = bsKladdenCode;
			IKladdenZeile kz = Create_KladdenZeile();
			IKladdenZeile cursor = kz.CreateNewInstance();
			IsaTextFile outFile = Create_TextFile();
			IsaTextFile tmpFile = Create_TextFile();
			outFile.FileName = GetDatevFibName();
			outFile.OEMCode = true;
			bool incomplete = false;
			bool appendOld = false;
			// A successful open with mustNotExist false means the file already exists. The user
			// then chooses to keep its lines (Yes), start over (No) or stop (Cancel).
			if (outFile.Open(mustNotExist: false))
			{
				msg = "Die Zieldatei existiert bereits.\r\nWollen Sie die neuen Buchungen an das Ende der existierenden Datei anhängen ?";
				details = "Klicken Sie auf 'Ja', wenn Sie die in der Datei bereits vorhandenen Buchungssätze behalten wollen.\r\n\nKlicken Sie auf 'Nein', wenn Sie die Datei neu beginnen möchten.\r\n\nKlicken Sie auf 'Abbrechen', wenn Sie vor der Entscheidung weitere Informationen einholen müssen.";
				string answer = Confirm2("YesNoCancel", msg, details);
				if (answer == "Cancel")
				{
					outFile.Close();
					return;
				}
				if (answer == "Yes")
				{
					tmpFile.FileName = GetTmpFibName();
					tmpFile.OEMCode = false;
					// The old lines are copied to TMP.TMP. appendOld is set only if that copy was
					// made, so a failed temp open silently drops the old content.
					if (tmpFile.Open(mustNotExist: true))
					{
						while (!outFile.EOF)
						{
							tmpFile.NextLine = outFile.NextLine;
						}
						appendOld = true;
						tmpFile.Close();
					}
				}
				outFile.Close();
			}
			// The output is reopened with mustNotExist true, and the saved lines are written back
			// before any new rows.
			if (!outFile.Open(mustNotExist: true))
			{
				Confirm("", "Fehler beim Erstellen der Ausgabedatei.");
				return;
			}
			if (appendOld)
			{
				tmpFile.FileName = GetTmpFibName();
				tmpFile.OEMCode = false;
				if (tmpFile.Open(mustNotExist: false))
				{
					while (!tmpFile.EOF)
					{
						outFile.NextLine = tmpFile.NextLine;
					}
					tmpFile.Close();
				}
			}
			((IsaRecord)cursor).CurrentKey = 3;
			((IsaRecord)cursor).FindFirst(CVbsBase.KeyStr("1" + GetKladdenCode(), 21), 21);
			// Walks key 3 from "1" plus the code, and stops at the end, at the first row whose
			// export flag isn't 1, or at the first row of another code.
			while (((IsaRecord)cursor).Recno != 0 && cursor.m_VkzExport == 1 && cursor.m_Code == GetKladdenCode())
			{
				((IsaRecord)kz).SeekTo(((IsaRecord)cursor).Recno);
				((IsaRecord)cursor).GoNext();
				// The cursor has already moved on, so flag 2 is written through the separate kz
				// instance positioned on the same record number.
				kz.o_VkzExport = (object)2;
				((IsaRecord)kz).Update();
				SYSTEM.CastLong(kz.m_SchlDatev);
				double betrag = kz.m_Betrag;
				SYSTEM.CastLong(kz.m_Kto);
				SYSTEM.CastLong(kz.m_GK_Kto);
				// For a date shaped dd.mm.yyyy, positions 1-2 and 4-5 give ddmm.
				string buchDatum = CVbsBase.SubStr(kz.m_BuchDatum, 1, 2) + CVbsBase.SubStr(kz.m_BuchDatum, 4, 2);
				string belNr = CVbsBase.LTrim(CVbsBase.RTrim(kz.m_BelNr));
				string faelligDatum = "";
				// The due date is the document date plus m_Faellig days, cut to ddmmyy. It is
				// filled only when the option is on and the term is positive.
				if (m_fBelFld2Ftag && kz.m_Faellig > 0)
				{
					faelligDatum = kz.m_BelegDatum;
					faelligDatum = BSH.DateStr(faelligDatum);
					faelligDatum = BSH.DateCalc(faelligDatum, SYSTEM.CastLong(kz.m_Faellig));
					faelligDatum = CVbsBase.SubStr(faelligDatum, 1, 2) + CVbsBase.SubStr(faelligDatum, 4, 2) + CVbsBase.SubStr(faelligDatum, 9, 2);
				}
				if (betrag != 0.0)
				{
					string line;
					if (m_fSollHabenKzExtra)
					{
						// The amount is written in hundredths without sign, and the S/H marker
						// carries the sign. For example, -12.5 gives "1250H;", or "H;1250;" when
						// the marker has its own field.
						line = ((!(betrag > 0.0)) ? ("H;" + CVbsBase.LTrim(SYSTEM.FormatDouble(100.0 * (0.0 - betrag), 12, 0)) + ";") : ("S;" + CVbsBase.LTrim(SYSTEM.FormatDouble(100.0 * betrag, 12, 0)) + ";"));
					}
					else
					{
						line = ((!(betrag > 0.0)) ? (CVbsBase.LTrim(SYSTEM.FormatDouble(100.0 * (0.0 - betrag), 12, 0)) + "H;") : (CVbsBase.LTrim(SYSTEM.FormatDouble(100.0 * betrag, 12, 0)) + "S;"));
					}
					// Rows of type "P" leave the key field empty.
					line = line + ((!(kz.m_Typ == "P")) ? kz.m_SchlDatev : "") + ";" + kz.m_Kto + ";" + belNr + ";" + faelligDatum + ";" + buchDatum + ";";
					line = line + kz.m_GK_Kto + ";";
					// With the swap flag set, the two cost fields are written in reverse order.
					line = line + CVbsBase.LTrim(CVbsBase.RTrim((!m_fSwapKstKtr) ? kz.m_Kst : kz.m_Ktr)) + ";";
					line = line + CVbsBase.LTrim(CVbsBase.RTrim((!m_fSwapKstKtr) ? kz.m_Ktr : kz.m_Kst)) + ";;;";
					// Semicolons are stripped from the booking text so it cannot add fields to the
					// line.
					line = line + CVbsBase.Replace(CVbsBase.LTrim(CVbsBase.RTrim(kz.m_BuText)), ";", "");
					line = m_cOutPrefix + line + ";;;;;;;;";
					outFile.NextLine = line;
				}
			}
			outFile.Close();
			if (incomplete)
			{
				Confirm("", "Nicht alle Buchungen konnten übernommen werden.\r\nMögliche Ursachen sind:\r\n1. Aufteilungsbuchungen\r\n2. von EUR abweichende Währungen\r\n3. fehlende Datumsangabe");
			}
			else
			{
				Confirm("", "Die Buchungszeilen wurden übernommen.");
			}
		}
	}
}
