/*
 * Declares a COM-visible dual interface with one read-write GAEBFileSelect property, seven named
 * methods and Page1001 control groups. Five of those groups (C2004, C2008, C2007, C2010, C2009)
 * declare only a Source_ member and no handler.
 */
using System;
using System.Runtime.InteropServices;


namespace dalririo.translated
{
[ComVisible(true)]
[Guid("7435426D-10C0-4B3A-9CA3-BF800004B0C0")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface Ifm000231_code
{
  GAEBFileSelect oFSelect
  {
    get;
    set;
  }
  void UpdateSubform();
  void DoImport();
  string GetStatusText();
  bool IsXmlPossible();
  bool IsGaeb2kPossible();
  bool IsGaeb90Possible();
  /// <summary>
  /// Takes a single string argument and returns a bool, which COM callers receive as VARIANT_BOOL.
  /// </summary>
  bool Kopieren(string bsSrcFile);
  void OnSelect_Page1001();
  object Source_Page1001_C2005();
  bool Enable_Page1001_C2005();
  void OnClick_Page1001_C2005();
  object Source_Page1001_C2003();
  bool Enable_Page1001_C2003();
  void OnClick_Page1001_C2003();
  object Source_Page1001_C2002();
  bool Enable_Page1001_C2002();
  void OnClick_Page1001_C2002();
  object Source_Page1001_C2001();
  void OnClick_Page1001_C2001();
  object Source_Page1001_C2004();
  object Source_Page1001_C2008();
  object Source_Page1001_C2007();
  object Source_Page1001_C2010();
  object Source_Page1001_C2009();
  object Source_Page1001_C2006();
  void OnValidate_Page1001_C2006();
}
}
