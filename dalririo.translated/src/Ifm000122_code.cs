/*
 * Declares a COM-visible dual interface, so its members can be called early-bound through the
 * vtable or late-bound by name through IDispatch. It carries five read-write properties and eight
 * named methods, followed by member groups keyed by page and control number. Most groups pair an
 * object-returning Source_ member with a void handler, often alongside a bool Enable_ member. Any
 * implementing class must supply every member declared here.
 */
using System;
using System.Runtime.InteropServices;


namespace dalririo.translated
{
/// <summary>
/// The fixed Guid is the identity COM clients bind to. Changing it, or reordering or removing
/// members, breaks early-bound clients, because a dual interface lays out its vtable in declaration
/// order.
/// </summary>
[ComVisible(true)]
[Guid("7435426D-10C0-4B3A-9CA3-BF800004AFF0")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface Ifm000122_code
{
  bool bModal
  {
    get;
    set;
  }
  craftsBase.Interfaces.ICraftsSubForm Toolbar
  {
    get;
    set;
  }
  string mToSearch
  {
    get;
    set;
  }
  craftsMgt.Database.IBelegDocumentType mRecSearch
  {
    get;
    set;
  }
  bool bShowDisclPDF
  {
    get;
    set;
  }
  void OnAfterInit();
  void UpdateSubform();
  string GetStatusText();
  /// <summary>
  /// Over COM the bool travels as VARIANT_BOOL, so late-bound callers see -1 for true and 0 for
  /// false.
  /// </summary>
  bool ValidateKind(int nNewKind);
  string GetDisclaimerText();
  string GetDisclaimerNo();
  void OnSelect_Page1001();
  /// <summary>
  /// Source_ members return object, which marshals as a VARIANT, so callers must check the runtime
  /// type of what comes back.
  /// </summary>
  object Source_Page1001_C2012();
  void OnValidate_Page1001_C2012();
  object Source_Page1001_C2013();
  void OnClick_Page1001_C2013();
  object Source_Page1001_C2004();
  bool Enable_Page1001_C2004();
  void OnValidate_Page1001_C2004();
  object Source_Page1001_C2005();
  bool Enable_Page1001_C2005();
  void OnClick_Page1001_C2005();
  object Source_Page1001_C2001();
  void OnValidate_Page1001_C2001();
  object Source_Page1001_C2002();
  bool Enable_Page1001_C2002();
  void OnValidate_Page1001_C2002();
  object Source_Page1001_C2006();
  bool Enable_Page1001_C2006();
  void OnClick_Page1001_C2006();
  object Source_Page1001_C2007();
  bool Enable_Page1001_C2007();
  void OnClick_Page1001_C2007();
  object Source_Page1001_C2008();
  bool Enable_Page1001_C2008();
  void OnClick_Page1001_C2008();
  object Source_Page1001_C2009();
  bool Enable_Page1001_C2009();
  void OnClick_Page1001_C2009();
  object Source_Page1001_C2010();
  void OnClick_Page1001_C2010();
  object Source_Page1001_C2014();
  void OnClick_Page1001_C2014();
  object Source_Page1001_C2011();
  bool Enable_Page1001_C2011();
  void OnSetFocus_Page1001_C2011();
  void OnKillFocus_Page1001_C2011();
  void OnSelect_Toolbar();
  object Source_Toolbar_C2001();
  void OnChange_Toolbar_C2001();
  object Source_Toolbar_C2002();
  void OnValidate_Toolbar_C2002();
  void OnSelect_Page1002();
  object Source_Page1002_C2006();
  bool Enable_Page1002_C2006();
  void OnValidate_Page1002_C2006();
  object Source_Page1002_C2001();
  bool Enable_Page1002_C2001();
  void OnValidate_Page1002_C2001();
  object Source_Page1002_C2002();
  bool Enable_Page1002_C2002();
  void OnValidate_Page1002_C2002();
  object Source_Page1002_C2003();
  bool Enable_Page1002_C2003();
  void OnValidate_Page1002_C2003();
  object Source_Page1002_C2004();
  bool Enable_Page1002_C2004();
  void OnValidate_Page1002_C2004();
  object Source_Page1002_C2005();
  bool Enable_Page1002_C2005();
  void OnValidate_Page1002_C2005();
}
}
