/*
 * Declares a COM-visible dual interface with four read-write properties: a TeilCalc object and
 * three database-record interfaces. It has lookup methods returning typed records and a series of
 * Validate_ methods that take one or two strings and return bool. It ends with two Toolbar click
 * groups.
 */
using System;
using System.Runtime.InteropServices;


namespace dalririo.translated
{
[ComVisible(true)]
[Guid("7435426D-10C0-4B3A-9CA3-BF800004B540")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface Ifm001107_code
{
  TeilCalc TC
  {
    get;
    set;
  }
  craftsMgt.Database.IAdressen recLuLief
  {
    get;
    set;
  }
  craftsMgt.Database.IStammpositionen recLuTeil
  {
    get;
    set;
  }
  craftsMgt.Database.IKontenplan recLuKonto
  {
    get;
    set;
  }
  void OnAfterInit();
  void UpdateSubform();
  void Calculate();
  void CalcSearchEnabled();
  void BestellungEinfuegen();
  void KladdeBuchen();
  void KladdeLeeren();
  craftsMgt.Database.IStammpositionen luTeil(string bsLkz, string bsArtnr);
  craftsMgt.Database.IKontenplan luKonto(string Art, string Kto);
  craftsMgt.Database.IKontenplan luKonto2(string Art, string Kto);
  craftsMgt.Database.IKontenplan luUstSchl(string bsSchl);
  string GetStatusText();
  bool Validate_ARTNR(string bsLkz, string bsNr);
  bool Validate_PrjNr(string bsPrjNr);
  bool Validate_BelArt(string bsBelArt);
  bool Validate_BelNr(string bsBelNr);
  bool Validate_NRHW(string bsNRHW);
  bool Validate_Konto(string bsKonto);
  bool Validate_GKonto(string bsKonto);
  /// <summary>
  /// The record is passed as object, so any record type can be handed over COM; the bool result
  /// reaches callers as VARIANT_BOOL.
  /// </summary>
  bool InitNewRecord(object rec);
  void OnSelect_Toolbar();
  object Source_Toolbar_C2001();
  void OnClick_Toolbar_C2001();
  object Source_Toolbar_C2002();
  void OnClick_Toolbar_C2002();
}
}
