/*
 * Declares a COM-visible dual interface with three read-write properties, a few named operations,
 * and control groups under Page1001 and Toolbar. Each group pairs an object-returning Source_
 * member with an OnValidate_, OnChange_ or OnClick_ handler, and some groups also have a bool
 * Enable_ member.
 */
using System;
using System.Runtime.InteropServices;


namespace dalririo.translated
{
[ComVisible(true)]
[Guid("7435426D-10C0-4B3A-9CA3-BF800004B2B0")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface Ifm000124_code
{
  string mToSearch
  {
    get;
    set;
  }
  craftsMgt.Database.IMailSetup mRecSearch
  {
    get;
    set;
  }
  string m_TestMailAddr
  {
    get;
    set;
  }
  void OnAfterInit();
  void UpdateSubform();
  void SendTest();
  /// <summary>
  /// The combo arrives as object, meaning a VARIANT over COM, so its concrete type is not checked
  /// at compile time. The implementation has to inspect the type before using it.
  /// </summary>
  string SelectClientTypeCombo(object oCombo);
  string GetDecryptedPassword();
  void OnSelect_Page1001();
  object Source_Page1001_C2001();
  void OnChange_Page1001_C2001();
  object Source_Page1001_C2002();
  bool Enable_Page1001_C2002();
  void OnValidate_Page1001_C2002();
  object Source_Page1001_C2003();
  bool Enable_Page1001_C2003();
  void OnValidate_Page1001_C2003();
  object Source_Page1001_C2004();
  bool Enable_Page1001_C2004();
  void OnValidate_Page1001_C2004();
  object Source_Page1001_C2005();
  bool Enable_Page1001_C2005();
  void OnValidate_Page1001_C2005();
  object Source_Page1001_C2006();
  void OnValidate_Page1001_C2006();
  object Source_Page1001_C2007();
  void OnValidate_Page1001_C2007();
  object Source_Page1001_C2013();
  void OnClick_Page1001_C2013();
  object Source_Page1001_C2011();
  void OnValidate_Page1001_C2011();
  object Source_Page1001_C2012();
  void OnClick_Page1001_C2012();
  object Source_Page1001_C2008();
  void OnValidate_Page1001_C2008();
  object Source_Page1001_C2009();
  void OnValidate_Page1001_C2009();
  object Source_Page1001_C2010();
  void OnClick_Page1001_C2010();
  void OnSelect_Toolbar();
  object Source_Toolbar_C2001();
  void OnChange_Toolbar_C2001();
  object Source_Toolbar_C2002();
  void OnValidate_Toolbar_C2002();
}
}
