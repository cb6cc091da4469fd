/*
 * Declares the largest COM-visible dual interface in this set. It has no properties, a long block
 * of named methods taking strings, doubles, ints and object handles, and then control groups for
 * Toolbar, Page1001, Page1002, Page1003 and Page1004. Page1001 and Page1003 each include a group
 * whose OnInsert_ and OnDelete_ members return bool. Page1004 has only Source_ members and no
 * OnSelect_Page1004 entry.
 */
using System;
using System.Runtime.InteropServices;


namespace dalririo.translated
{
[ComVisible(true)]
[Guid("7435426D-10C0-4B3A-9CA3-BF800004BC80")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface Ifm000890_code
{
  void UpdateSubform();
  void OnCmdFilter();
  void OnCmdInsertDetail();
  void SetAmountFilter();
  void SetKontoFilter();
  void SetKundenFilter();
  void SetBuchDatum();
  void SetBelNr();
  void SetBelDatum();
  void SetExtBelNr();
  void SetVorgang();
  void SetKst();
  void SearchDataRequested();
  /// <summary>
  /// The amount is a double and the two other arguments are strings; the result comes back to COM
  /// callers as VARIANT_BOOL.
  /// </summary>
  bool BetragVerteilen(string pKunde, double pBetrag, string pTableName);
  bool IsBelegArtRelevant(string bsBa);
  /// <summary>
  /// CalcUserCol_ members share one signature: an object control and an int column id in, a string
  /// out. The same shape is used by the Page1003 and Page1001 variants further down.
  /// </summary>
  string CalcUserCol_BelegGrid(object oCtl, int nColID);
  void BelegGrid_Journal(object oGrid);
  void BelegExport_XML(object oVorlauf);
  void BelegImport_XML(object oVorlauf);
  bool OnKontext_BelegGridEx(object oGrid);
  void BelegStatusVerbuchtReset(object oGrid);
  void BelegStatusVerbuchtSet(object oGrid);
  bool OnValidateBelegGrid(object recGrid);
  string GetStatusText();
  int GetBelegStatus(object xRec);
  /// <summary>
  /// luBeleg, luAdresse and luKunde return typed craftsMgt.Database interfaces rather than object.
  /// Changing any of those return types alters the vtable signature that compiled clients rely on.
  /// </summary>
  craftsMgt.Database.IBelege luBeleg(string cBelKey);
  craftsMgt.Database.IBelAdresse luAdresse(string cBelKey);
  bool SelectDataKey(bool bGoCurrent);
  bool OnBuchen();
  bool OnVerteilen(bool bGutschrift);
  /// <summary>
  /// The three doubles are positional. A late-bound caller must keep the declared order nWert,
  /// nKursBeleg, nKursStamm, because swapping them is not caught at compile time.
  /// </summary>
  double BetragInBasis(double nWert, double nKursBeleg, double nKursStamm);
  int OnSearchData(string szText);
  /// <summary>
  /// The date arrives as a string, not a DateTime, so parsing it and handling malformed input fall
  /// to the implementation. Ifm000891 declares the same signature.
  /// </summary>
  int Taganzahl(string pDatum);
  bool MarkColumnByKey(int nKey);
  craftsMgt.Database.IAdressen luKunde(string cDESTDEBNR);
  string FillKundenUmsatzTable(string cKdNr);
  string CalcKundenMonatsFilter(object oCtl);
  string CalcUserCol_Page1003_C2001(object oCtl, int nColID);
  string BTrim(string cBS);
  string CalcUserCol_Page1001_C2001(object oCtl, int nColID);
  void OnSelect_Toolbar();
  object Source_Toolbar_C2005();
  bool Enable_Toolbar_C2005();
  void OnClick_Toolbar_C2005();
  object Source_Toolbar_C2001();
  void OnChange_Toolbar_C2001();
  object Source_Toolbar_C2002();
  void OnValidate_Toolbar_C2002();
  object Source_Toolbar_C2003();
  bool Enable_Toolbar_C2003();
  void OnValidate_Toolbar_C2003();
  object Source_Toolbar_C2004();
  void OnClick_Toolbar_C2004();
  void OnSelect_Page1001();
  object Source_Page1001_C2002();
  bool Enable_Page1001_C2002();
  void OnValidate_Page1001_C2002();
  object Source_Page1001_C2003();
  bool Enable_Page1001_C2003();
  void OnValidate_Page1001_C2003();
  object Source_Page1001_C2004();
  bool Enable_Page1001_C2004();
  void OnValidate_Page1001_C2004();
  object Source_Page1001_C2009();
  bool Enable_Page1001_C2009();
  void OnClick_Page1001_C2009();
  object Source_Page1001_C2005();
  bool Enable_Page1001_C2005();
  void OnValidate_Page1001_C2005();
  object Source_Page1001_C2010();
  bool Enable_Page1001_C2010();
  void OnValidate_Page1001_C2010();
  object Source_Page1001_C2006();
  bool Enable_Page1001_C2006();
  void OnValidate_Page1001_C2006();
  object Source_Page1001_C2007();
  bool Enable_Page1001_C2007();
  void OnValidate_Page1001_C2007();
  object Source_Page1001_C2008();
  bool Enable_Page1001_C2008();
  void OnValidate_Page1001_C2008();
  object Source_Page1001_C2012();
  bool Enable_Page1001_C2012();
  void OnValidate_Page1001_C2012();
  object Source_Page1001_C2001();
  /// <summary>
  /// OnInsert_ and OnDelete_ return bool, unlike the void OnValidate_ and OnClick_ handlers, so the
  /// caller gets a result back for each insert or delete.
  /// </summary>
  bool OnInsert_Page1001_C2001();
  bool OnDelete_Page1001_C2001();
  object Source_Page1001_C2011();
  bool Enable_Page1001_C2011();
  void OnClick_Page1001_C2011();
  void OnSelect_Page1002();
  object Source_Page1002_C2001();
  void OnValidate_Page1002_C2001();
  object Source_Page1002_C2002();
  void OnValidate_Page1002_C2002();
  object Source_Page1002_C2003();
  void OnValidate_Page1002_C2003();
  object Source_Page1002_C2004();
  void OnValidate_Page1002_C2004();
  object Source_Page1002_C2005();
  void OnValidate_Page1002_C2005();
  object Source_Page1002_C2006();
  void OnValidate_Page1002_C2006();
  object Source_Page1002_C2007();
  void OnValidate_Page1002_C2007();
  object Source_Page1002_C2008();
  void OnValidate_Page1002_C2008();
  object Source_Page1002_C2009();
  void OnValidate_Page1002_C2009();
  object Source_Page1002_C2010();
  void OnValidate_Page1002_C2010();
  object Source_Page1002_C2011();
  void OnValidate_Page1002_C2011();
  object Source_Page1002_C2012();
  void OnValidate_Page1002_C2012();
  object Source_Page1002_C2013();
  void OnValidate_Page1002_C2013();
  object Source_Page1002_C2014();
  void OnValidate_Page1002_C2014();
  object Source_Page1002_C2015();
  void OnValidate_Page1002_C2015();
  object Source_Page1002_C2016();
  void OnValidate_Page1002_C2016();
  void OnSelect_Page1003();
  object Source_Page1003_C2001();
  bool OnInsert_Page1003_C2001();
  bool OnDelete_Page1003_C2001();
  object Source_Page1004_C2001();
  object Source_Page1004_C2002();
}
}
