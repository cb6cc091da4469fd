/*
 * Declares a COM-visible dual interface with no properties: nine named methods, then Page1001
 * control groups. The groups combine object-returning Source_ members, optional bool Enable_
 * members, and click, validate or focus handlers. Three of the named methods take a string
 * argument and return a string.
 */
using System;
using System.Runtime.InteropServices;


namespace dalririo.translated
{
[ComVisible(true)]
[Guid("7435426D-10C0-4B3A-9CA3-BF800004B410")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface Ifm000125_code
{
  void UpdateSubform();
  void OnProfileChanged();
  void SendTheMail();
  string GetStatusText();
  bool GetProfileData();
  string GetProfileDescription();
  string ReplaceTextElement(string bsText);
  /// <summary>
  /// The record is passed as object, so any record type can be handed over COM. FormatRecordField
  /// takes the same kind of record first and the field name second, the reverse of this method's
  /// argument order.
  /// </summary>
  string ReplaceFromRecord(string bsText, object rec);
  string FormatRecordField(object rec, string bsFieldName);
  void OnSelect_Page1001();
  object Source_Page1001_C2001();
  bool Enable_Page1001_C2001();
  void OnClick_Page1001_C2001();
  object Source_Page1001_C2008();
  void OnValidate_Page1001_C2008();
  object Source_Page1001_C2002();
  bool Enable_Page1001_C2002();
  void OnValidate_Page1001_C2002();
  object Source_Page1001_C2003();
  void OnValidate_Page1001_C2003();
  object Source_Page1001_C2004();
  bool Enable_Page1001_C2004();
  void OnValidate_Page1001_C2004();
  object Source_Page1001_C2007();
  bool Enable_Page1001_C2007();
  void OnClick_Page1001_C2007();
  object Source_Page1001_C2005();
  void OnValidate_Page1001_C2005();
  object Source_Page1001_C2011();
  bool Enable_Page1001_C2011();
  void OnClick_Page1001_C2011();
  object Source_Page1001_C2010();
  bool Enable_Page1001_C2010();
  void OnSetFocus_Page1001_C2010();
  void OnKillFocus_Page1001_C2010();
  object Source_Page1001_C2006();
  bool Enable_Page1001_C2006();
  void OnClick_Page1001_C2006();
  object Source_Page1001_C2009();
  bool Enable_Page1001_C2009();
  void OnClick_Page1001_C2009();
}
}
