/*
 * Writes the export-flagged lines of one journal code to a semicolon-separated DATEV EXTF CSV
 * file. OnExecute first checks the licence right. GetDatevFibName then finds the booking month
 * from the first record that passes CheckRecord and asks for a target file. The file gets
 * VorlaufSatz's header line, FeldNamen's column-title line, and one ZeileSchreiben line for each
 * record that ZeilenDaten walks. CheckRecord filters records and raises the m_bError flags, which
 * OnExecute turns into a summary message after the file is closed. OnInit loads the option-based
 * settings and clears the flags that all these steps read.
 */
using System;

using System.Runtime.InteropServices;
using craftsBase.Modules;

namespace dalririo.translated
{
  /// <summary>
  /// Exposed to COM under a fixed Guid; with ClassInterfaceType.None, COM clients reach it only
  /// through IfbsDatev2025 and IfbsDatev.
  /// </summary>
  [ComVisible(true)]
  [Guid("7435426D-10C0-4B3A-9CA3-BF800007B2A1")]
  [ClassInterface(ClassInterfaceType.None)]
  public class fbsDatev2025 : craftsBase.Modules.CDalriRio, IfbsDatev2025, IfbsDatev
  {
    public fbsDatev2025(craftsBase.Modules.CVbsFormModule param_Form) : base(param_Form)
    {
    }

    /// <summary>
    /// When true, Belegfeld 2 holds a due date computed from the document date; when false, it
    /// holds the external document number.
    /// </summary>
    public bool m_fBelFld2Ftag { get; set; }

    /// <summary>
    /// When true, cost centre and cost unit trade places in the KOST1 and KOST2 columns.
    /// </summary>
    public bool m_fSwapKstKtr { get; set; }

    /// <summary>
    /// Currency code written to the header line; empty when option 6164 is non-zero.
    /// </summary>
    public string m_cWaehrung { get; set; }

    public bool m_fSollHabenKzExtra { get; set; }

    /// <summary>
    /// Booking period as "MM/YYYY"; the value "00/0000" means that no exportable record has been
    /// found yet.
    /// </summary>
    public string m_Zeitraum { get; set; }

    /// <summary>
    /// Last day of the booking period as "dd.mm.yyyy", built by GetDatevFibName and used for the
    /// file name and the header dates.
    /// </summary>
    public string m_LetzterTag { get; set; }

    /// <summary>
    /// The error flags are set only by CheckRecord and cleared only in OnInit; OnExecute reads them
    /// after writing to build its message.
    /// </summary>
    public bool m_bErrorZeitraum { get; set; }

    public bool m_bErrorSollkonto { get; set; }

    public bool m_bErrorHabenkonto { get; set; }

    public bool m_bErrorWaehrung { get; set; }

    public bool m_bErrorDatum { get; set; }

    public bool m_bErrorWJBeginn { get; set; }

    /// <summary>
    /// Written unchanged into the header line and into the Festschreibung column of every row.
    /// </summary>
    public int m_FestSchreibeKz { get; set; }

    /// <summary>
    /// Start of the financial year as "dd.mm.yyyy"; "00.00.0000" means no value is set, and
    /// VorlaufSatz then falls back to 1 January.
    /// </summary>
    public string m_WJBeginn { get; set; }

    /// <summary>
    /// Journal code whose records are exported; it forms part of the lookup key and of the file
    /// name.
    /// </summary>
    public string m_KladdenCode { get; set; }

    /// <summary>
    /// Folder for exported attachments, always ending in a backslash once OnExecute has set it;
    /// empty when attachments are off.
    /// </summary>
    public string m_bsLinkBase { get; set; }

    public bool m_bExportAttachment { get; set; }

    public bool m_bBelegArtVorNummer { get; set; }

    public override void DalriRioMain()
    {
    }

    private fbsDatev2025 ThisObject()
    {
      return this;
    }

    /// <summary>
    /// Converts the numeric options to booleans with "non-zero means true" and sets the period,
    /// last-day and error state to their empty values.
    /// </summary>
    public override void OnInit()
    {
      m_fSwapKstKtr = IIF(BSH.GetFs99OptLong(6161) != 0, true, false);
      m_fBelFld2Ftag = IIF(BSH.GetFs99OptLong(6162) != 0, true, false);
      m_fSollHabenKzExtra = IIF(BSH.GetFs99OptLong(5062) != 0, true, false);
      // A non-zero option 6164 suppresses the currency; otherwise option 6169 is used, falling
      // back to "EUR".
      m_cWaehrung = IIF(BSH.GetFs99OptLong(6164) != 0, "", GetFS_String2(6169, "EUR"));

      m_KladdenCode = "BELEGSTAPEL";
      m_Zeitraum = "00/0000";
      m_LetzterTag = "00.00.0000";
      m_WJBeginn = GetFS_String2(6113, "00.00.0000");
      m_FestSchreibeKz = BSH.GetFs99OptLong(6168);
      m_bsLinkBase = "";
      m_bExportAttachment = GetFS_Bool(6172);
      m_bBelegArtVorNummer = GetFS_Bool(6173);
      m_bErrorZeitraum = false;
      m_bErrorSollkonto = false;
      m_bErrorHabenkonto = false;
      m_bErrorWaehrung = false;
      m_bErrorDatum = false;
      m_bErrorWJBeginn = false;
    }

    public override void OnDestroy()
    {
    }

    public string GetDescription()
    {
      return "Fibu-Export-Schnittstelle Datev 2025";
    }

    private string GetKladdenCode()
    {
      return m_KladdenCode;
    }

    /// <summary>
    /// Returns the chosen target path, or "" when nothing is to be exported or the save dialog
    /// yields "". As a side effect it sets m_Zeitraum and m_LetzterTag, which VorlaufSatz later
    /// needs.
    /// </summary>
    private string GetDatevFibName()
    {
      string bsFileName = "";
      int iRPos, i2RPos;
      string bsTag, bsMonat;
      string bsName;
      craftsMgt.Database.IKladdenZeile rKast;
      int DD;
      m_Zeitraum = "00/0000";
      // The configured path or pattern is used only for its directory; the file part is replaced
      // below.
      bsFileName = BSH.GetFs99OptString(6107);
      if (bsFileName == "")
      {
        bsFileName = BSH.Main.GetExportPath() + "EXTF_*.csv";
      }

      // The last '/', '\' or ':' marks the end of the directory. For example, "C:\Exp\EXTF_*.csv"
      // keeps "C:\Exp\", and a bare "EXTF_*.csv" with no separator becomes "".
      iRPos = InStrRev(bsFileName, "/");
      i2RPos = InStrRev(bsFileName, "\\");
      if (i2RPos > iRPos)
      {
        iRPos = i2RPos;
      }

      i2RPos = InStrRev(bsFileName, ":");
      if (i2RPos > iRPos)
      {
        iRPos = i2RPos;
      }

      if (iRPos > 0)
      {
        bsFileName = Left(bsFileName, iRPos);
      }
      else
      {
        bsFileName = "";
      }

      /*
      Den Zeitraum muss man erst mal aus den Belegen bestimmen.
      */
      rKast = Create_KladdenZeile();
      // The loop walks the records from the "1"+code key onwards and stops at the first record
      // whose export flag is not 1 or whose code differs.
      rKast.CurrentKey = (int)craftsMgt.Database.TKZ.Code;
      rKast.FindFirst(CVbsBase.KeyStr("1" + GetKladdenCode(), 21), 21);
      while (rKast.Recno != 0 && rKast.m_VkzExport == 1 && rKast.m_Code == GetKladdenCode())
      {
        // The period test is off here because the period is not known yet. Failing records can
        // still raise the account and financial-year flags.
        if (CheckRecord(rKast, false))
        {
          DD = 31;
          // Despite their names, bsTag takes characters 4–5 of the "dd.mm.yyyy" booking date (the
          // month) and bsMonat takes characters 7–10 (the year).
          bsTag = SubStr(rKast.m_BuchDatum, 4, 2);
          bsMonat = SubStr(rKast.m_BuchDatum, 7, 4);
          m_Zeitraum = bsTag + "/" + bsMonat;
          m_LetzterTag = BSH.DateStr(SYSTEM.FormatLong(DD, 2) + "." + bsTag + "." + bsMonat);
          // Starting at day 31, DD steps down while the month in the DateStr result differs from
          // the period month, stopping at 28 at the latest. For 04/YYYY, "31.04.YYYY" is tried
          // first and then "30.04.YYYY".
          while (SubStr(m_LetzterTag, 4, 2) != Left(m_Zeitraum, 2) && DD > 28)
          {
            DD = DD - 1;
            m_LetzterTag = BSH.DateStr(SYSTEM.FormatLong(DD, 2) + "." + bsTag + "." + bsMonat);
          }

          // Jumping to the bottom ends the loop, so only the first valid record sets the period.
          rKast.GoBottom();
        }

        rKast.GoNext();
      }

      if (m_Zeitraum == "00/0000")
      {
        Confirm("", "Es gibt nichts zur DATEV zu übertragen.");
        return "";
      }

      // The last day is reordered to "YYYY-MM-DD". For a last day of 30.04.YYYY and the code
      // "BELEGSTAPEL", the proposed file is "EXTF_YYYY-04-30-belegstapel.csv"; spaces in the code
      // become underscores.
      bsName = Right(m_LetzterTag, 4) + "-" + SubStr(m_LetzterTag, 4, 2) + "-" + Left(m_LetzterTag, 2);
      bsFileName = bsFileName + "EXTF_" + bsName + "-" + LCase(Replace(GetKladdenCode(), " ", "_")) + ".csv";
      bsFileName = BSH.AskSaveFileName(FormModule, bsFileName, "csv");
      return bsFileName;
    }

    /// <summary>
    /// Runs its checks in order and returns false at the first failure, setting only that failure's
    /// flag. A record whose export flag is not 1 is rejected without setting any flag. The
    /// financial-year check uses DateCompare against m_WJBeginn.
    /// </summary>
    private bool CheckRecord(craftsMgt.Database.IKladdenZeile rKast, bool bTesteZeitraum)
    {
      if (rKast.m_VkzExport != 1)
        return false;

      if (rKast.m_Kto == "")
      {
        m_bErrorSollkonto = true;
        return false;
      }

      if (rKast.m_GK_Kto == "")
      {
        m_bErrorHabenkonto = true;
        return false;
      }

      if (DateCompare(rKast.m_BuchDatum, m_WJBeginn) < 0)
      {
        m_bErrorWJBeginn = true;
        return false;
      }

      // The year and the month of the booking date must each match m_Zeitraum, so every line in
      // one file falls into the same month.
      if (bTesteZeitraum)
      {
        if (SubStr(rKast.m_BuchDatum, 7, 4) != Right(m_Zeitraum, 4))
        {
          m_bErrorZeitraum = true;
          return false;
        }

        if (SubStr(rKast.m_BuchDatum, 4, 2) != Left(m_Zeitraum, 2))
        {
          m_bErrorZeitraum = true;
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// The order of steps matters. The licence check comes first. GetDatevFibName must run before
    /// the header is written, because it sets the period. The file is opened for writing only after
    /// any overwrite question has been answered.
    /// </summary>
    public void OnExecute(string bsKladdenCode)
    {
      string binhalt = "";
      string bsText = "";
      string bsPath = "";
      if (!BSH.Main.TestRight("DATEV"))
      {
        bsText = "Dieses Modul erfordert eine Lizenz.";
        binhalt = "Die Ausgabe im DATEV Format erfordert eine Lizenz für die Schnittstelle und die entsprechenden Benutzerrechte. Wenden Sie sich im Zweifelsfalle an Ihren OBDEDEX Vertriebspartner.";
        Confirm2("", bsText, binhalt);
        return;
      }

      // GetKladdenCode reads this field, so it has to be set before the file-name search and the
      // export loop.
      m_KladdenCode = bsKladdenCode;
      bsPath = GetDatevFibName();
      if (bsPath == "")
        return;

      craftsMgt.saScriptLib.IsaTextFile oFile;
      oFile = Create_TextFile();
      oFile.FileName = bsPath;
      oFile.OEMCode = false;
      // Opening the file for reading only tests whether it exists; the file is closed again
      // straight away before the user is asked.
      if (oFile.Open(false))
      {
        oFile.Close();
        bsText = "Die Zieldatei existiert bereits." + CHR(13) + CHR(10) + "Wollen Sie die vorhandenen Daten überschreiben ?";
        if (Confirm("NoYes", bsText) != "Yes")
        {
          return;
        }
      }

      oFile.FileName = bsPath;
      oFile.OEMCode = false;
      if (!oFile.Open(true))
      {
        Confirm("", "Fehler beim Erstellen der Ausgabedatei.");
        return;
      }

      if (m_bExportAttachment)
      {
        // Everything up to the last dot is kept and "_links" is appended. For example,
        // "C:\Exp\EXTF_a.csv" gives the folder "C:\Exp\EXTF_a_links\".
        m_bsLinkBase = SubStr(bsPath, 1, InStrRev(bsPath, ".") - 1) + "_links";
        craftsMgt.craftsMgtTools.CreateDirEx(m_bsLinkBase, false);
        m_bsLinkBase = m_bsLinkBase + "\\";
      }

      // The header line, the column titles and the data rows must be written in this order.
      VorlaufSatz(oFile);
      FeldNamen(oFile);
      ZeilenDaten(oFile);
      oFile.Close();
      binhalt = "";
      // The lines are only added when their flag is set, so the final message lists only the
      // problems that actually occurred.
      if (m_bErrorWJBeginn)
      {
        binhalt = binhalt + "- Das Datum liegt vor dem " + m_WJBeginn + "." + CHR(13) + CHR(10);
      }

      if (m_bErrorZeitraum)
      {
        binhalt = binhalt + "- Das Datum fällt nicht in den Zeitraum " + m_Zeitraum + "." + CHR(13) + CHR(10);
      }

      if (m_bErrorSollkonto)
      {
        binhalt = binhalt + "- Das Konto darf nicht leer sein." + CHR(13) + CHR(10);
      }

      if (m_bErrorHabenkonto)
      {
        binhalt = binhalt + "- Das Gegenkonto darf nicht leer sein." + CHR(13) + CHR(10);
      }

      if (m_bErrorWaehrung)
      {
        binhalt = binhalt + "- Die Währung ist weicht von " + m_cWaehrung + " ab." + CHR(13) + CHR(10);
      }

      if (m_bErrorDatum)
      {
        binhalt = binhalt + "- Es wurde ein ungültiges Datum angegeben." + CHR(13) + CHR(10);
      }

      // Any raised flag replaces the success message with a list of the reasons why lines were
      // skipped.
      if (binhalt != "")
      {
        binhalt = "Eine oder mehrere Zeilen weisen folgende Merkmale auf:" + CHR(13) + CHR(10) + CHR(13) + CHR(10) + binhalt;
        Confirm2("", "Nicht alle Buchungen konnten übernommen werden.", binhalt);
        return;
      }

      Confirm("", "Die Buchungszeilen wurden übernommen.");
    }

    /// <summary>
    /// Builds the single header line. Dates are reordered from "dd.mm.yyyy" to "yyyymmdd"; for
    /// example, an export date of 05.03.YYYY becomes "YYYY0305", followed by nine zeros.
    /// </summary>
    private void VorlaufSatz(craftsMgt.saScriptLib.IsaTextFile oFile)
    {
      string bsBuff = "", bsExportDatum = "", bsWJBeginn = "", bsFibuSachNr = "", bsMA_Nr = "0";
      bsBuff = "";
      bsExportDatum = BSH.DateStr("S");
      bsExportDatum = SubStr(bsExportDatum, 7, 4) + SubStr(bsExportDatum, 4, 2) + SubStr(bsExportDatum, 1, 2);
      if (m_WJBeginn != "00.00.0000")
      {
        bsWJBeginn = SubStr(m_WJBeginn, 7, 4) + SubStr(m_WJBeginn, 4, 2) + SubStr(m_WJBeginn, 1, 2);
      }
      else
      {
        // When no financial-year start is set, the start falls back to 1 January of the period's
        // year, taken from the last four characters of m_LetzterTag.
        bsWJBeginn = Right(m_LetzterTag, 4) + "0101";
      }

      bsFibuSachNr = GetFS_String2(6101, "1001");
      bsMA_Nr = GetFS_String2(6102, "1");
      craftsMgt.Database.IKladdenKopf rKoph;
      rKoph = Create_KladdenKopf();
      // A non-blank m_AbwMandant in the journal header record for this code overrides the number
      // from option 6102.
      rKoph.FindFirst(CVbsBase.KeyStr(GetKladdenCode(), 20), 20);
      if (LTrim(rKoph.m_AbwMandant) != "")
      {
        bsMA_Nr = LTrim(rKoph.m_AbwMandant);
      }

      bsBuff = bsBuff + TextFeld("EXTF") + ";";
      bsBuff = bsBuff + "700" + ";";
      bsBuff = bsBuff + "21" + ";";
      bsBuff = bsBuff + "Buchungsstapel" + ";";
      bsBuff = bsBuff + "13" + ";";
      bsBuff = bsBuff + bsExportDatum + "000000000" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "RE" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + bsFibuSachNr + ";";
      bsBuff = bsBuff + bsMA_Nr + ";";
      bsBuff = bsBuff + bsWJBeginn + ";";
      bsBuff = bsBuff + "4" + ";";
      // The period runs from day 01 to the computed last day of the month, both written as
      // yyyymmdd.
      bsBuff = bsBuff + SubStr(m_LetzterTag, 7, 4) + SubStr(m_LetzterTag, 4, 2) + "01" + ";";
      bsBuff = bsBuff + SubStr(m_LetzterTag, 7, 4) + SubStr(m_LetzterTag, 4, 2) + SubStr(m_LetzterTag, 1, 2) + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + CStr(m_FestSchreibeKz) + ";";
      bsBuff = bsBuff + m_cWaehrung + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "";
      oFile.NextLine = bsBuff;
    }

    /// <summary>
    /// Writes the column-title line. Its column order must stay in step with the fields that
    /// ZeileSchreiben writes, one for one.
    /// </summary>
    private void FeldNamen(craftsMgt.saScriptLib.IsaTextFile oFile)
    {
      string bsBuff = "";
      bsBuff = "";
      bsBuff = bsBuff + "Umsatz (ohne Soll/Haben-Kz)" + ";";
      bsBuff = bsBuff + "Soll/Haben-Kennzeichen" + ";";
      bsBuff = bsBuff + "WKZ Umsatz" + ";";
      bsBuff = bsBuff + "Kurs" + ";";
      bsBuff = bsBuff + "Basis-Umsatz" + ";";
      bsBuff = bsBuff + "WKZ Basis-Umsatz" + ";";
      bsBuff = bsBuff + "Konto" + ";";
      bsBuff = bsBuff + "Gegenkonto (ohne BU-Schlüssel)" + ";";
      bsBuff = bsBuff + "BU-Schlüssel" + ";";
      bsBuff = bsBuff + "Belegdatum" + ";";
      bsBuff = bsBuff + "Belegfeld 1" + ";";
      bsBuff = bsBuff + "Belegfeld 2" + ";";
      bsBuff = bsBuff + "Skonto" + ";";
      bsBuff = bsBuff + "Buchungstext" + ";";
      bsBuff = bsBuff + "Postensperre" + ";";
      bsBuff = bsBuff + "Diverse Adressnummer" + ";";
      bsBuff = bsBuff + "Geschäftspartnerbank" + ";";
      bsBuff = bsBuff + "Sachverhalt" + ";";
      bsBuff = bsBuff + "Zinssperre" + ";";
      bsBuff = bsBuff + "Beleglink" + ";";
      bsBuff = bsBuff + "Beleginfo - Art 1" + ";";
      bsBuff = bsBuff + "Beleginfo - Inhalt 1" + ";";
      bsBuff = bsBuff + "Beleginfo - Art 2" + ";";
      bsBuff = bsBuff + "Beleginfo - Inhalt 2" + ";";
      bsBuff = bsBuff + "Beleginfo - Art 3" + ";";
      bsBuff = bsBuff + "Beleginfo - Inhalt 3" + ";";
      bsBuff = bsBuff + "Beleginfo - Art 4" + ";";
      bsBuff = bsBuff + "Beleginfo - Inhalt 4" + ";";
      bsBuff = bsBuff + "Beleginfo - Art 5" + ";";
      bsBuff = bsBuff + "Beleginfo - Inhalt 5" + ";";
      bsBuff = bsBuff + "Beleginfo - Art 6" + ";";
      bsBuff = bsBuff + "Beleginfo - Inhalt 6" + ";";
      bsBuff = bsBuff + "Beleginfo - Art 7" + ";";
      bsBuff = bsBuff + "Beleginfo - Inhalt 7" + ";";
      bsBuff = bsBuff + "Beleginfo - Art 8" + ";";
      bsBuff = bsBuff + "Beleginfo - Inhalt 8" + ";";
      bsBuff = bsBuff + "KOST1 - Kostenstelle" + ";";
      bsBuff = bsBuff + "KOST2 - Kostenstelle" + ";";
      bsBuff = bsBuff + "Kost-Menge" + ";";
      bsBuff = bsBuff + "EU-Land u. UStID (Bestimmung)" + ";";
      bsBuff = bsBuff + "EU-Steuersatz (Bestimmung)" + ";";
      bsBuff = bsBuff + "Abw. Versteuerungsart" + ";";
      bsBuff = bsBuff + "Sachverhalt L+L" + ";";
      bsBuff = bsBuff + "Funktionsergänzung L+L" + ";";
      bsBuff = bsBuff + "BU 49 Hauptfunktionstyp" + ";";
      bsBuff = bsBuff + "BU 49 Hauptfunktionsnummer" + ";";
      bsBuff = bsBuff + "BU 49 Funktionsergänzung" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 1" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 1" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 2" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 2" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 3" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 3" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 4" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 4" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 5" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 5" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 6" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 6" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 7" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 7" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 8" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 8" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 9" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 9" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 10" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 10" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 11" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 11" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 12" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 12" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 13" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 13" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 14" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 14" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 15" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 15" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 16" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 16" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 17" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 17" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 18" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 18" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 19" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 19" + ";";
      bsBuff = bsBuff + "Zusatzinformation - Art 20" + ";";
      bsBuff = bsBuff + "Zusatzinformation- Inhalt 20" + ";";
      bsBuff = bsBuff + "Stück" + ";";
      bsBuff = bsBuff + "Gewicht" + ";";
      bsBuff = bsBuff + "Zahlweise" + ";";
      bsBuff = bsBuff + "Forderungsart" + ";";
      bsBuff = bsBuff + "Veranlagungsjahr" + ";";
      bsBuff = bsBuff + "Zugeordnete Fälligkeit" + ";";
      bsBuff = bsBuff + "Skontotyp" + ";";
      bsBuff = bsBuff + "Auftragsnummer" + ";";
      bsBuff = bsBuff + "Buchungstyp" + ";";
      bsBuff = bsBuff + "Ust-Schlüssel (Anzahlungen)" + ";";
      bsBuff = bsBuff + "EU-Land (Anzahlungen)" + ";";
      bsBuff = bsBuff + "Sachverhalt L+L (Anzahlungen)" + ";";
      bsBuff = bsBuff + "EU-Steuersatz (Anzahlungen)" + ";";
      bsBuff = bsBuff + "Erlöskonto (Anzahlungen)" + ";";
      bsBuff = bsBuff + "Herkunft-Kz" + ";";
      bsBuff = bsBuff + "Leerfeld" + ";";
      bsBuff = bsBuff + "KOST-Datum" + ";";
      bsBuff = bsBuff + "SEPA-Mandatsreferenz" + ";";
      bsBuff = bsBuff + "Skontosperre" + ";";
      bsBuff = bsBuff + "Gesellschaftername" + ";";
      bsBuff = bsBuff + "Beteiligtennummer" + ";";
      bsBuff = bsBuff + "Identifikationsnummer" + ";";
      bsBuff = bsBuff + "Zeichnernummer" + ";";
      bsBuff = bsBuff + "Postensperre bis" + ";";
      bsBuff = bsBuff + "Bezeichnung SoBil-Sachverhalt" + ";";
      bsBuff = bsBuff + "Kennzeichen SoBil-Buchung" + ";";
      bsBuff = bsBuff + "Festschreibung" + ";";
      bsBuff = bsBuff + "Leistungsdatum" + ";";
      bsBuff = bsBuff + "Datum Zuord.Steuerperiode" + ";";
      bsBuff = bsBuff + "Fälligkeit" + ";";
      bsBuff = bsBuff + "Generalumkehr (GU)" + ";";
      bsBuff = bsBuff + "Steuersatz" + ";";
      bsBuff = bsBuff + "Land" + ";";
      bsBuff = bsBuff + "Abrechnungsreferenz" + ";";
      bsBuff = bsBuff + "BVV-Position" + ";";
      bsBuff = bsBuff + "EU-Land u. UStID (Ursprung)" + ";";
      bsBuff = bsBuff + "EU-Steuersatz (Ursprung)" + ";";
      bsBuff = bsBuff + "Abw. Skontokonto";
      oFile.NextLine = bsBuff;
    }

    /// <summary>
    /// Uses two cursors on the same table. lKast drives the walk, and rKast is placed on lKast's
    /// current record before lKast moves on.
    /// </summary>
    private void ZeilenDaten(craftsMgt.saScriptLib.IsaTextFile oFile)
    {
      craftsMgt.Database.IKladdenZeile rKast, lKast;
      bool IsJoined;
      string bsBelegNr;
      rKast = Create_KladdenZeile();
      lKast = rKast.CreateNewInstance();
      IsJoined = false;
      bsBelegNr = "";
      lKast.CurrentKey = (int)craftsMgt.Database.TKZ.Code;
      lKast.FindFirst(CVbsBase.KeyStr("1" + GetKladdenCode(), 21), 21);
      while (lKast.Recno != 0 && lKast.m_VkzExport == 1 && lKast.m_Code == GetKladdenCode())
      {
        rKast.SeekTo(lKast.Recno);
        // lKast is moved on before rKast's export flag is rewritten, so the cursor that drives the
        // loop is already past the record that Update changes.
        lKast.GoNext();
        if (CheckRecord(rKast, true))
        {
          // A record that is not joined starts a new group, and its purpose and external number
          // carry over to the joined records that follow it.
          if (!rKast.m_Joined)
          {
            IsJoined = rKast.m_Purpose == 2; // purpose 2: supplier document line
            bsBelegNr = rKast.m_ExtBelNr;
          }

          // Lines with a zero amount are not written but are still marked as exported. Records
          // that fail CheckRecord keep their flag and are not marked.
          if (rKast.m_Betrag != 0D)
            ZeileSchreiben(oFile, rKast, IsJoined, bsBelegNr);
          rKast.o_VkzExport = 2;
          rKast.Update();
        }
      }
    }

    /// <summary>
    /// Builds one data row with the columns in the same order as FeldNamen. bIsKredPosten and
    /// bsExtBelNr come from the first record of the group in ZeilenDaten.
    /// </summary>
    private void ZeileSchreiben(craftsMgt.saScriptLib.IsaTextFile oFile, craftsMgt.Database.IKladdenZeile rKast, bool bIsKredPosten, string bsExtBelNr)
    {
      string bsBuff = "";
      double cMoney = 0D;
      string bsSH = "", bsBelDat = "", bsBelFld1 = "", bsBelFld2 = "", bsBelLink = "";
      // The sign of the amount becomes the Soll/Haben mark, and the amount itself is written
      // without its sign. For example, -12.5 gives "H" and 12.5, while 12.5 gives "S".
      if (rKast.m_Betrag < 0D)
      {
        bsSH = "H";
        cMoney = 0D - rKast.m_Betrag;
      }
      else
      {
        bsSH = "S";
        cMoney = rKast.m_Betrag;
      }

      bsBelDat = rKast.m_BelegDatum;
      bsBelFld1 = "";
      // For a supplier group, a non-empty external number takes priority in Belegfeld 1.
      if (bIsKredPosten && bsExtBelNr != "")
      {
        bsBelFld1 = bsExtBelNr;
      }

      if (bsBelFld1 == "")
      {
        // When option 6173 is on, the document type is put before the number. For example, type
        // "RE" and number "123" give "RE-123", while an empty type gives "123".
        if (m_bBelegArtVorNummer)
        {
          bsBelFld1 = LTrim(RTrim(rKast.m_BelArt));
          if (bsBelFld1 != "")
          {
            bsBelFld1 = bsBelFld1 + "-";
          }
        }

        bsBelFld1 = bsBelFld1 + LTrim(RTrim(rKast.m_BelNr));
      }

      bsBelFld2 = "";
      if (m_fBelFld2Ftag)
      {
        if (rKast.m_Faellig > 0)
        {
          // DateCalc adds m_Faellig to the document date. Characters 1–2, 4–5 and 9–10 of the
          // "dd.mm.yyyy" result then form a DDMMYY value.
          bsBelFld2 = BSH.DateCalc(bsBelDat, SYSTEM.CastLong(rKast.m_Faellig));
          bsBelFld2 = SubStr(bsBelFld2, 1, 2) + SubStr(bsBelFld2, 4, 2) + SubStr(bsBelFld2, 9, 2);
        }
      }
      else
      {
        bsBelFld2 = bsExtBelNr;
      }

      bsBelLink = "";
      // A link is written only when attachments are enabled, the record has both a stamp and a
      // name, and ExportFileRef returns true. The column then holds only the file name, not the
      // folder.
      if (m_bExportAttachment && rKast.m_AttStamp != "" && rKast.m_AttName != "")
      {
        bsBelLink = m_bsLinkBase + rKast.m_AttName;
        if (BSH.Main.ExportFileRef(rKast.m_AttStamp, bsBelLink, true))
        {
          bsBelLink = rKast.m_AttName;
        }
        else
        {
          bsBelLink = "";
        }
      }

      // FormatDouble pads to width 14 with two decimals, and LTrim removes the leading padding.
      bsBuff = bsBuff + LTrim(SYSTEM.FormatDouble(cMoney, 14, 2)) + ";";
      bsBuff = bsBuff + TextFeld(bsSH) + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + rKast.m_Kto + ";";
      bsBuff = bsBuff + rKast.m_GK_Kto + ";";
      bsBuff = bsBuff + rKast.m_SchlDatev + ";";
      // Only the day and month of the document date are written, as DDMM.
      bsBuff = bsBuff + SubStr(bsBelDat, 1, 2) + SubStr(bsBelDat, 4, 2) + ";";
      bsBuff = bsBuff + TextFeld(bsBelFld1) + ";";
      bsBuff = bsBuff + TextFeld(bsBelFld2) + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld(rKast.m_BuText) + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld(bsBelLink) + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      // With m_fSwapKstKtr set, the cost unit goes into KOST1 and the cost centre into KOST2;
      // otherwise the two stay as stored.
      bsBuff = bsBuff + TextFeld(LTrim(IIF(m_fSwapKstKtr, rKast.m_Ktr, rKast.m_Kst))) + ";";
      bsBuff = bsBuff + TextFeld(LTrim(IIF(m_fSwapKstKtr, rKast.m_Kst, rKast.m_Ktr))) + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("RS") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + CStr(m_FestSchreibeKz) + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      bsBuff = bsBuff + TextFeld("") + ";";
      bsBuff = bsBuff + "" + ";";
      oFile.NextLine = bsBuff;
    }

    /// <summary>
    /// Quotes a text field. Inner double quotes become apostrophes and semicolons become commas, so
    /// a value cannot end the field or split the line. For example, Ab;"C" becomes "Ab,'C'".
    /// </summary>
    private string TextFeld(string bsText)
    {
      string bsQuote = "";
      bsQuote = "\"";
      return bsQuote + Replace(Replace(bsText, bsQuote, "'"), ";", ",") + bsQuote;
    }
  }
}
