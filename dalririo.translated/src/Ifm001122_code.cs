/*
 * Declares a COM-visible dual interface with no properties and five named methods, including
 * OnSearchData, which maps a string to an int. It has three Toolbar groups, of which C2002 has
 * only a Source_ member.
 */
using System;
using System.Runtime.InteropServices;


namespace dalririo.translated
{
[ComVisible(true)]
[Guid("7435426D-10C0-4B3A-9CA3-BF800004B0C0")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface Ifm001122_code
{
  void UpdateSubform();
  void OnAfterInit();
  void SearchDataToolbar();
  string GetStatusText();
  int OnSearchData(string szText);
  void OnSelect_Toolbar();
  object Source_Toolbar_C2001();
  void OnChange_Toolbar_C2001();
  object Source_Toolbar_C2002();
  object Source_Toolbar_C2003();
  void OnClick_Toolbar_C2003();
}
}
