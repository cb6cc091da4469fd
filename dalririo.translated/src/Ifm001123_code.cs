/*
 * Declares a COM-visible dual interface with three read-write string properties, a long list of
 * named methods, and control groups for Page1001, Page1002, Toolbar and Page1003. Most Page1002
 * groups pair a Source_ member with an OnSetFocus_ handler. Page1002 and Page1003 each end with a
 * group whose OnInsert_ and OnDelete_ members return bool. Page1003_C2002 is the only group with
 * an OnProperties_ handler.
 */
using System;
using System.Runtime.InteropServices;


namespace dalririo.translated
{
[ComVisible(true)]
[Guid("7435426D-10C0-4B3A-9CA3-BF800004B220")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface Ifm001123_code
{
  /// <summary>
  /// The three bsPostOpen properties are separate COM properties of the same string type, so each
  /// one is read or written by its own call.
  /// </summary>
  string bsPostOpenPrjNr
  {
    get;
    set;
  }
  string bsPostOpenBelArt
  {
    get;
    set;
  }
  string bsPostOpenBelNr
  {
    get;
    set;
  }
  void UpdateSubform();
  void OnCmdInsertDetail();
  void AllesNeuRechnen();
  void OnAfterInit();
  void OnPostBelegOpen();
  void OnCmdSendPerIDS();
  void OnCmdReceiveFromIDS();
  /// <summary>
  /// ProcessBasket_ exists in three forms: one taking a file name string, one taking a text string,
  /// and one taking an object for XML. Giving each form a distinct name keeps it reachable by name
  /// through IDispatch.
  /// </summary>
  void ProcessBasket_File(string bsName);
  void ProcessBasket_Text(string bsBasket);
  void ProcessBasket_Xml(object xWkXml);
  craftsMgt.Database.IAdressen Lieferant();
  string SelectStatusCombo(object oCtl);
  /// <summary>
  /// CalcPosPreis, CalcPosEP and Runden all yield doubles, so price values cross the COM boundary
  /// as binary floating point rather than as a decimal or currency type.
  /// </summary>
  double CalcPosPreis(object recPos);
  double Runden(double dPreis);
  string GetPosText(object recPos);
  bool SavePosText(object recPos, string cText);
  double CalcPosEP(object recPos);
  bool ValidateArtikelNr(string cKeyVal);
  bool ValidateArtikelNrEx(string cKeyVal, object rec);
  /// <summary>
  /// The result is an int rather than a bool, so more than two outcomes can be returned, and
  /// callers must compare it against the values the implementation uses.
  /// </summary>
  int ConfirmUglImport(string cName);
  double GelieferteMenge(string cPosNr);
  bool OnSearchArtikelNr();
  craftsMgt.Database.IAdressen LieferAdr();
  /// <summary>
  /// SelectStatusCombo, SelectGaebAnfrArt and SelectGaebPhase share one shape: an object control
  /// in, a string out.
  /// </summary>
  string SelectGaebAnfrArt(object oCtl);
  string SelectGaebPhase(object oCtl);
  double AbgerufeneMenge(string cPosNr);
  bool IsIdsLieferant();
  bool tmpWarenkorbLoeschen();
  craftsMgt.Database.IStammpositionen LookupTeil(string cArtnrParam);
  /// <summary>
  /// Unlike the single-argument TextBoxSetup in Ifm000126, this method takes a second int, nBreite,
  /// alongside the control id.
  /// </summary>
  string VTNTTextBoxSetup(int nCtlId, int nBreite);
  string CalcUserCol_Page1003_C2015(object oCtl, int nColID);
  string CalcUserCol_Page1002_C2013(object oCtl, int nColID);
  void OnSelect_Page1001();
  object Source_Page1001_C2001();
  object Source_Page1001_C2006();
  object Source_Page1001_C2002();
  void OnValidate_Page1001_C2002();
  object Source_Page1001_C2003();
  void OnValidate_Page1001_C2003();
  object Source_Page1001_C2004();
  void OnValidate_Page1001_C2004();
  object Source_Page1001_C2007();
  object Source_Page1001_C2005();
  object Source_Page1001_C2008();
  object Source_Page1001_C2015();
  void OnValidate_Page1001_C2015();
  object Source_Page1001_C2020();
  void OnValidate_Page1001_C2020();
  object Source_Page1001_C2009();
  bool Enable_Page1001_C2009();
  void OnValidate_Page1001_C2009();
  object Source_Page1001_C2010();
  void OnValidate_Page1001_C2010();
  object Source_Page1001_C2011();
  void OnValidate_Page1001_C2011();
  object Source_Page1001_C2012();
  void OnValidate_Page1001_C2012();
  /// <summary>
  /// C2013 carries focus, kill-focus and validate handlers together, the widest handler set on
  /// Page1001.
  /// </summary>
  object Source_Page1001_C2013();
  void OnSetFocus_Page1001_C2013();
  void OnKillFocus_Page1001_C2013();
  void OnValidate_Page1001_C2013();
  object Source_Page1001_C2014();
  object Source_Page1001_C2017();
  void OnClick_Page1001_C2017();
  object Source_Page1001_C2018();
  void OnClick_Page1001_C2018();
  object Source_Page1001_C2016();
  void OnSetFocus_Page1001_C2016();
  void OnKillFocus_Page1001_C2016();
  object Source_Page1001_C2019();
  void OnClick_Page1001_C2019();
  void OnSelect_Page1002();
  object Source_Page1002_C2002();
  void OnSetFocus_Page1002_C2002();
  void OnValidate_Page1002_C2002();
  object Source_Page1002_C2006();
  void OnSetFocus_Page1002_C2006();
  void OnValidate_Page1002_C2006();
  object Source_Page1002_C2008();
  void OnSetFocus_Page1002_C2008();
  void OnKillFocus_Page1002_C2008();
  void OnValidate_Page1002_C2008();
  object Source_Page1002_C2005();
  void OnSetFocus_Page1002_C2005();
  void OnValidate_Page1002_C2005();
  object Source_Page1002_C2003();
  void OnSetFocus_Page1002_C2003();
  void OnValidate_Page1002_C2003();
  object Source_Page1002_C2004();
  void OnSetFocus_Page1002_C2004();
  void OnValidate_Page1002_C2004();
  object Source_Page1002_C2001();
  void OnSetFocus_Page1002_C2001();
  void OnKillFocus_Page1002_C2001();
  object Source_Page1002_C2009();
  object Source_Page1002_C2007();
  object Source_Page1002_C2012();
  void OnSetFocus_Page1002_C2012();
  void OnValidate_Page1002_C2012();
  object Source_Page1002_C2011();
  void OnSetFocus_Page1002_C2011();
  object Source_Page1002_C2010();
  void OnSetFocus_Page1002_C2010();
  void OnValidate_Page1002_C2010();
  object Source_Page1002_C2013();
  void OnValidate_Page1002_C2013();
  /// <summary>
  /// OnInsert_ and OnDelete_ return bool while every other Page1002 handler returns void, so these
  /// two are the only Page1002 handlers whose result reaches the caller.
  /// </summary>
  bool OnInsert_Page1002_C2013();
  bool OnDelete_Page1002_C2013();
  void OnSelect_Toolbar();
  object Source_Toolbar_C2004();
  void OnChange_Toolbar_C2004();
  object Source_Toolbar_C2005();
  void OnClick_Toolbar_C2005();
  object Source_Toolbar_C2002();
  void OnValidate_Toolbar_C2002();
  object Source_Toolbar_C2003();
  void OnValidate_Toolbar_C2003();
  object Source_Toolbar_C2001();
  bool Enable_Toolbar_C2001();
  void OnValidate_Toolbar_C2001();
  object Source_Toolbar_C2006();
  void OnClick_Toolbar_C2006();
  void OnSelect_Page1003();
  object Source_Page1003_C2001();
  void OnChange_Page1003_C2001();
  object Source_Page1003_C2002();
  void OnValidate_Page1003_C2002();
  void OnProperties_Page1003_C2002();
  object Source_Page1003_C2003();
  object Source_Page1003_C2004();
  void OnValidate_Page1003_C2004();
  object Source_Page1003_C2005();
  void OnValidate_Page1003_C2005();
  object Source_Page1003_C2006();
  object Source_Page1003_C2007();
  void OnChange_Page1003_C2007();
  object Source_Page1003_C2009();
  void OnValidate_Page1003_C2009();
  object Source_Page1003_C2008();
  void OnValidate_Page1003_C2008();
  object Source_Page1003_C2010();
  void OnClick_Page1003_C2010();
  object Source_Page1003_C2011();
  void OnClick_Page1003_C2011();
  object Source_Page1003_C2012();
  void OnClick_Page1003_C2012();
  object Source_Page1003_C2013();
  void OnClick_Page1003_C2013();
  object Source_Page1003_C2014();
  void OnClick_Page1003_C2014();
  object Source_Page1003_C2016();
  void OnClick_Page1003_C2016();
  object Source_Page1003_C2015();
  void OnClick_Page1003_C2015();
  void OnValidate_Page1003_C2015();
  bool OnInsert_Page1003_C2015();
  bool OnDelete_Page1003_C2015();
}
}
