/*
 * Declares a COM-visible dual interface with a TeilCalc property and a record property, two
 * parameterless operations, and a lookup keyed by two strings. It also has two bool methods that
 * each take an object record, and two Toolbar click groups.
 */
using System;
using System.Runtime.InteropServices;


namespace dalririo.translated
{
[ComVisible(true)]
[Guid("7435426D-10C0-4B3A-9CA3-BF800004B6A0")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface Ifm001108_code
{
  TeilCalc TC
  {
    get;
    set;
  }
  craftsMgt.Database.IStammpositionen recLuTeil
  {
    get;
    set;
  }
  void OnAfterInit();
  void MarkierteEntfernen();
  void MarkierteBereitstellen();
  craftsMgt.Database.IStammpositionen luTeil(string bsLkz, string bsArtnr);
  bool PostenGegenBuchen(object recLabe);
  bool CheckFilter(object mRec);
  void OnSelect_Toolbar();
  object Source_Toolbar_C2001();
  void OnClick_Toolbar_C2001();
  object Source_Toolbar_C2002();
  void OnClick_Toolbar_C2002();
}
}
