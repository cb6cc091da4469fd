/*
 * Lists the CODEUNITS table in a grid and compares each record's last-edit date with the write
 * dates of its .xml, .vbs and .ini files in ..\VBS. It also turns those dates into version labels.
 * Grid_CalcUserCol fills the computed columns from the FileDate* helpers, DatumsVergleich and
 * VersionFromDate. All file lookups share the single FF finder, which is closed after each lookup.
 * A file that is not found yields the placeholder "00.00.0000", which sorts before every real date
 * and is shown as an empty cell.
 */
using craftsBase.Modules;
using System;
using craftsMgt;
using craftsMgt.Database;
using craftsBase.Interfaces;
using saRecordLib;
using craftsReport.Interfaces;
using calriDex;

namespace dalririo.translated {
  public class fm000002_code : CVbsFormModule {
    /// <summary>
    /// Built on first use by the Data property and reused for every later access.
    /// </summary>
    private ICodeUnits? m_DataProxy;
    /// <summary>
    /// One finder is shared by every FileDate* method, so each lookup opens and closes it before
    /// the next lookup can run.
    /// </summary>
    IcraftsMgtFileFind FF = new craftsMgtFileFind();
    private string? iconPath;
    public fm000002_code(CVbsBsh param_Bsh) : base(param_Bsh) {
    }
    /// <summary>
    /// Wraps DATA in a CCodeUnits view the first time it is read, so the grid callbacks read fields
    /// of the current record through typed members.
    /// </summary>
    private ICodeUnits Data => m_DataProxy ?? (m_DataProxy = new CCodeUnits(DATA));
    public override void DalriRioMain() {
      FORM.SubFormVisible = false;
      FORM.ToolSpace = 2;
      FORM.Messages = true;
      FORM.TableName = "CODEUNITS";
      FORM.Profile = "..\\VBS\\FM000002.ini";
      FORM.GridName = "browse";
      FORM.GridColors = true;
      FORM.ValidateGrid = true;
      // Stored once here, because CalcDialogIcon builds an icon reference from it for every grid
      // row.
      iconPath = (BSH.Main.GetIconPath());
    }
    public override int GetFormNo() {
      return 2;
    }
    public override void OnInit() {
      FORM.SaveEnabled = true;
      FORM.AcceptEnabled = false;
      FORM.InsertEnabled = false;
      FORM.DeleteEnabled = false;
      FORM.SaveEnabled = false;
      FORM.PrintEnabled = false;
      FORM.RecordFilter = true;
      // The cursor is reset to key 0 and the first record only when the grid was set up; otherwise
      // only an error box is shown.
      if (FORM.SetupGrid()) {
        DATA.CurrentKey = 0;
        DATA.GoTop();
      }
      else {
        MsgBox("Error on SetupGrid");
      }
    }
    public override void OnExit() {
    }
    public override ICraftsSubForm? CreateSubFormByName(string bsName) {
      return (null);
    }
    public override string GetAutoDlgPages() {
      return ("");
    }
    public override bool Grid_RecordFilter() {
      // Returns whether a form with the current record's number is implemented, which is the
      // answer given to the grid's record filter.
      return IsDialogImplemented(Data.x_Nr);
    }
    public override void Grid_OnDblClk() {
      // Opens the form for the record's m_Nr as an MDI window, passing no extra parameter.
      BSH.RunMdiForm(Data.m_Nr, (null));
    }
    public override void Grid_OnColumnChange() {
      // Grid validation is off only while column 2001 is current, and back on for any other
      // column.
      if (DATA.CurrentColumn == 2001) {
        FORM.ValidateGrid = false;
      }
      else {
        FORM.ValidateGrid = true;
      }
    }
    public string GetVersion4NewForms() {
      // Gives new forms the version label of the date BSH.DateStr returns for "S".
      return VersionFromDate(BSH.DateStr("S"));
    }
    /// <summary>
    /// Reports a conflict when the .xml or the .vbs file was written strictly later than cDateOld;
    /// a missing file never counts, since its placeholder date is the earliest.
    /// </summary>
    public bool Konflikt(string cDateOld, int nNr) {
      if (DatumsVergleich(cDateOld, FileDateXML(nNr))) {
        return true;
      }
      if (DatumsVergleich(cDateOld, FileDateVBS(nNr))) {
        return true;
      }
      return false;
    }
    public string NameFromNr(int nNr) {
      // Pads the formatted number to six digits, so 2 becomes "FM000002"; Right keeps only the
      // last six characters of longer numbers.
      return "FM" + Right("000000" + LTrim(SYSTEM.FormatLong(nNr, 6)), 6);
    }
    /// <summary>
    /// Returns the higher of the labels for the .xml and .vbs dates; on a tie the .xml label is
    /// returned. The labels from VersionFromDate are zero-padded, so string order follows their
    /// order in that chain.
    /// </summary>
    public string MindestVersion(int nNr) {
      string cv = VersionFromDate(FileDateXML(nNr));
      string cp = VersionFromDate(FileDateVBS(nNr));
      if (StringCompare(cp, cv) <= 0) {
        return cv;
      }
      return cp;
    }
    public string CalcDialogIcon(int nNr) {
      // Gives an empty string, and so no icon, for numbers whose form is not implemented.
      if (IsDialogImplemented(nNr)) {
        return ("00:" + iconPath + "16Dialog.ico");
      }
      return ("");
    }
    public bool DatumsVergleich(string cDateOld, string cDateNew) {
      // Moves the last four characters, two from the middle and the first two into that order, so
      // a DD.MM.YYYY string becomes YYYYMMDD and a plain string comparison follows calendar order.
      string cOld = Right(cDateOld, 4) + SubStr(cDateOld, 4, 2) + Left(cDateOld, 2);
      string cNew = Right(cDateNew, 4) + SubStr(cDateNew, 4, 2) + Left(cDateNew, 2);
      // The comparison is strict, so an equal date returns false.
      return StringCompare(cNew, cOld) > 0;
    }
    //--------------------------
    // Objektgenerierungsdatum
    //--------------------------
    // Versionstabelle:
    // V04.01  D  Version 1
    // V03.09x  D
    // V03.09w  D
    // V03.09r  D
    // V03.09q  D
    // V03.09l  D
    // V03.09k   D
    // V03.09j   D
    // V03.09h   D
    // V03.09g   D
    // V03.08g   D
    // V03.07k   D
    // V03.07j  D
    // V03.07g  D
    // V03.06q  D
    // V03.06o  D
    // V03.06n  D
    // V03.06m  D
    // V03.06k  D
    // V03.06j  D
    // V03.06h D
    // V03.06g D
    // V03.05m D
    // V03.05j D
    // V03.05h  D
    // V03.05g  D
    // V03.04n  D
    // V03.04m  D
    // V03.04k D
    // V03.04j  D
    // V03.04h  D
    // V03.04g  D
    // V03.04c  D
    // V03.04b  D
    // V03.03p D
    // V03.03o D
    // V03.03n D
    public string VersionFromDate(string cDate) {
      // The cutoffs are checked from newest to oldest, and the first one that cDate is strictly
      // later than decides the label. A date equal to a cutoff gets the next older label. Any date
      // not later than every cutoff, including the placeholder "00.00.0000", gets the last label.
      if (DatumsVergleich("01.08.2018", cDate)) {
        return ("04.01D/01");
      }
      else if (DatumsVergleich("10.03.2018", cDate)) {
        return ("03.09X/15");
      }
      else if (DatumsVergleich("10.05.2017", cDate)) {
        return ("03.09W/14");
      }
      else if (DatumsVergleich("02.06.2015", cDate)) {
        return ("03.09R/09");
      }
      else if (DatumsVergleich("02.05.2015", cDate)) {
        return ("03.09Q/08");
      }
      else if (DatumsVergleich("28.02.2014", cDate)) {
        return ("03.09L/04");
      }
      else if (DatumsVergleich("10.01.2014", cDate)) {
        return ("03.09K/03");
      }
      else if (DatumsVergleich("02.01.2014", cDate)) {
        return ("03.09J/02");
      }
      else if (DatumsVergleich("30.06.2013", cDate)) {
        return ("03.09H/01");
      }
      else if (DatumsVergleich("30.06.2012", cDate)) {
        return ("03.09G/00");
      }
      else if (DatumsVergleich("20.01.2012", cDate)) {
        return ("03.08G/00");
      }
      else if (DatumsVergleich("10.03.2011", cDate)) {
        return ("03.07K/03");
      }
      else if (DatumsVergleich("12.02.2011", cDate)) {
        return ("03.07J/02");
      }
      else if (DatumsVergleich("12.11.2010", cDate)) {
        return ("03.07G/00");
      }
      else if (DatumsVergleich("30.07.2010", cDate)) {
        return ("03.06Q/08");
      }
      else if (DatumsVergleich("08.06.2010", cDate)) {
        return ("03.06O/06");
      }
      else if (DatumsVergleich("28.01.2010", cDate)) {
        return ("03.06N/05");
      }
      else if (DatumsVergleich("22.12.2009", cDate)) {
        return ("03.06M/04");
      }
      else if (DatumsVergleich("24.07.2009", cDate)) {
        return ("03.06K/03");
      }
      else if (DatumsVergleich("30.04.2009", cDate)) {
        return ("03.06J/02");
      }
      else if (DatumsVergleich("04.02.2009", cDate)) {
        return ("03.06H/01");
      }
      else if (DatumsVergleich("30.06.2008", cDate)) {
        return ("03.06G/00");
      }
      else if (DatumsVergleich("14.04.2008", cDate)) {
        return ("03.05M/04");
      }
      else if (DatumsVergleich("22.01.2008", cDate)) {
        return ("03.05J/02");
      }
      else if (DatumsVergleich("28.11.2007", cDate)) {
        return ("03.05H/01");
      }
      else if (DatumsVergleich("30.07.2007", cDate)) {
        return ("03.05G/00");
      }
      else if (DatumsVergleich("06.07.2007", cDate)) {
        return ("03.04N/05");
      }
      else if (DatumsVergleich("24.04.2007", cDate)) {
        return ("03.04M/04");
      }
      else if (DatumsVergleich("30.12.2006", cDate)) {
        return ("03.04K/03");
      }
      else if (DatumsVergleich("25.10.2006", cDate)) {
        return ("03.04J/02");
      }
      else if (DatumsVergleich("04.10.2006", cDate)) {
        return ("03.04H/01");
      }
      else if (DatumsVergleich("13.07.2006", cDate)) {
        return ("03.04G/00");
      }
      else if (DatumsVergleich("06.06.2006", cDate)) {
        return ("03.04C/00");
      }
      else if (DatumsVergleich("01.05.2006", cDate)) {
        return ("03.04B/00");
      }
      else if (DatumsVergleich("21.07.2005", cDate)) {
        return ("03.03P/07");
      }
      else if (DatumsVergleich("10.06.2005", cDate)) {
        return ("03.03O/06");
      }
      else {
        return ("03.03N/05");
      }
    }
    public string FileDateVBS(int nNr) {
      // Returned when the file is not found; Grid_CalcUserCol shows it as an empty cell.
      string cRet = "00.00.0000";
      if (FF.FindFirst("..\\VBS\\" + NameFromNr(nNr) + ".vbs")) {
        cRet = FF.LastWriteDate;
      }
      // Runs whether or not the search succeeded, so the shared finder is free for the next
      // lookup.
      FF.Close();
      return cRet;
    }
    public string FileDateXML(int nNr) {
      string cRet = "00.00.0000";
      if (FF.FindFirst("..\\VBS\\" + NameFromNr(nNr) + ".xml")) {
        cRet = FF.LastWriteDate;
      }
      FF.Close();
      return cRet;
    }
    public string FileDateINI(int nNr) {
      string cRet = "00.00.0000";
      if (FF.FindFirst("..\\VBS\\" + NameFromNr(nNr) + ".ini")) {
        cRet = FF.LastWriteDate;
      }
      FF.Close();
      return cRet;
    }
    public string FileDate(string cName) {
      string cRet = "00.00.0000";
      // Unlike the other FileDate* methods, this takes a complete path or pattern rather than a
      // form number.
      if (FF.FindFirst(CStr(cName))) {
        cRet = FF.LastWriteDate;
      }
      FF.Close();
      return cRet;
    }
    public string MinVersFromFile(string cName) {
      return VersionFromDate(FileDate(cName));
    }
    /// <summary>
    /// True when the .ini layout file was written strictly after cDateOld.
    /// </summary>
    public bool NewLayout(string cDateOld, int nNr) {
      return DatumsVergleich(cDateOld, FileDateINI(nNr));
    }
    public override string Grid_GenKeyPrefix() {
      return ("");
    }
    public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId) {
      string cVal = "";
      // The computed columns are numbered from 2003 to 2009. Any other id leaves the value empty.
      switch (nColId) {
      case 2003:
        cVal = FileDateXML(Data.x_Nr);
        break;
      case 2004:
        cVal = FileDateVBS(Data.x_Nr);
        break;
      case 2005:
        cVal = FileDateINI(Data.x_Nr);
        break;
      case 2006:
        // The flags of columns 2006 and 2007 are compared with the record's x_LastEdit date.
        cVal = CStr(Konflikt(Data.x_LastEdit, Data.x_Nr));
        break;
      case 2007:
        cVal = CStr(NewLayout(Data.x_LastEdit, Data.x_Nr));
        break;
      case 2008:
        cVal = MindestVersion(Data.x_Nr);
        break;
      case 2009:
        cVal = CalcDialogIcon(Data.x_Nr);
        break;
      }
      // Hides the not-found placeholder from the file-date columns.
      if (cVal == "00.00.0000") {
        cVal = "";
      }
      return cVal;
    }
    public override bool Grid_OnValidate() {
      // Input in computed columns (id 2000 and above) is rejected and not stored.
      if (DATA.InputCol >= 2000) {
        return false;
      }
      // Data columns are numbered from 1000, so input in column 1003 is written to field 3 of the
      // current record.
      string cFld = DATA.FieldName(DATA.InputCol - 1000);
      object oInput = DATA.InputText;
      DATA.Set(cFld, ref oInput);
      return true;
    }
    private bool IsDialogImplemented(int Nr) {
      return FormInstance.IsImplemented(Nr);
    }
  }
}
