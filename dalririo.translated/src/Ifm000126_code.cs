/*
 * Declares a small COM-visible dual interface with four read-write properties, three named methods
 * and three Page1001 control groups. Each group has an object-returning Source_ member plus focus
 * or click handlers, and TextBoxSetup maps an int control id to a string.
 */
using System;
using System.Runtime.InteropServices;


namespace dalririo.translated
{
[ComVisible(true)]
[Guid("7435426D-10C0-4B3A-9CA3-BF800004B570")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface Ifm000126_code
{
  bool bModal
  {
    get;
    set;
  }
  string bsText
  {
    get;
    set;
  }
  int MaxLen
  {
    get;
    set;
  }
  int LineWidth
  {
    get;
    set;
  }
  void OnAfterInit();
  void UpdateSubform();
  string TextBoxSetup(int nCtlId);
  void OnSelect_Page1001();
  object Source_Page1001_C2003();
  void OnSetFocus_Page1001_C2003();
  void OnKillFocus_Page1001_C2003();
  object Source_Page1001_C2001();
  void OnClick_Page1001_C2001();
  object Source_Page1001_C2002();
  void OnClick_Page1001_C2002();
}
}
