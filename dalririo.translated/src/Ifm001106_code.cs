/*
 * Declares a small COM-visible dual interface with one read-write IAdressen property and four
 * named methods. It also has two Toolbar groups: C2001 with an OnChange_ handler and C2002 with an
 * OnValidate_ handler.
 */
using System;
using System.Runtime.InteropServices;


namespace dalririo.translated
{
[ComVisible(true)]
[Guid("7435426D-10C0-4B3A-9CA3-BF800004B3E0")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface Ifm001106_code
{
  craftsMgt.Database.IAdressen recLuLief
  {
    get;
    set;
  }
  void OnAfterInit();
  void UpdateSubform();
  void CalcSearchEnabled();
  string GetStatusText();
  void OnSelect_Toolbar();
  object Source_Toolbar_C2001();
  void OnChange_Toolbar_C2001();
  object Source_Toolbar_C2002();
  void OnValidate_Toolbar_C2002();
}
}
