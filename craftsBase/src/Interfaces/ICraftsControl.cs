/*
 * Declares the event delegate types shared by the script controls, the craftsInputType values that
 * select a control or grid column kind, and ICraftsControl, the base interface that every control
 * interface here extends. It carries position, visibility, enabled state, text, tooltip and input
 * type.
 */
using System;


namespace craftsBase.Interfaces
{
  #region Delegates

  public delegate void __OnChangeHandler__();
  public delegate void __OnClickHandler__();
  public delegate void __OnColumnChangeHandler__();
  public delegate void __OnDblClickHandler__();
  /// <summary>
  /// The bool-returning delegates give the raiser a result; with several subscribers, a C#
  /// multicast invoke returns only the last handler's value.
  /// </summary>
  public delegate bool __OnDeleteHandler__();
  public delegate bool __OnGetEnabledHandler__();
  public delegate object __OnGetSourceHandler__();
  public delegate void __OnGridDesignHandler__(saRecordLib.IsaGridRecord GridControl, string FormName, string GridName, string LayoutName, string TableName);
  public delegate void __OnHdrClickHandler__();
  public delegate bool __OnInsertHandler__();
  public delegate void __OnKillFocusHandler__();
  public delegate string __OnMapLocalFileHandler__( string bsLocalName );
  public delegate void __OnNotifyHandler__( string bsMsg );
  public delegate void __OnPrintHandler__();
  public delegate void __OnPropertiesHandler__();
  public delegate bool __OnRecordFilterHandler__();
  public delegate void __OnSetFocusHandler__();
  public delegate void __OnValidate2Handler__();
  public delegate bool __OnValidateHandler__();
  /// <summary>
  /// Receives the grid record and a column id and returns the text for that column.
  /// </summary>
  public delegate string __OnCalcUserColumnHandler__( saRecordLib.IsaGridRecord oCtl, int nColId );
  #endregion

  #region Input-Types
  /// <summary>
  /// Every value is explicit and some numbers are left unused, so stored integers map to names only
  /// through these assignments.
  /// </summary>
  public enum craftsInputType:int
  {
    Text           =  0,
    Decimal        =  1,
    Amount_SH      =  2,
    Integer        =  3,

    Bool           =  5,
    Date           =  6,
    Label_Left     =  7,
    Label_LeftCenter = 8,
    Label_Right    =  9,
    Label_RightCenter = 10,

    Search         = 11,
    Text_Center    = 12,
    Text_Right     = 13,
    Static         = 14,

    // expansion
    Bookmark       = 28,
    Picture        = 29,
    TreePicture    = 30,
    PushButton     = 40,
    /// <summary>
    /// PushButton and IconButton share the value 40, so they compare equal and ToString of 40
    /// yields only one of the two names.
    /// </summary>
    IconButton     = 40,
    Label_Center   = 41,
    WebView        = 42,
    Button_Center  = 43,
    TrueFalse      = 44,
    TIMER          = 45,
    /// <summary>
    /// WEBVIEW is a different value from WebView (42), even though the two names differ only in
    /// case.
    /// </summary>
    WEBVIEW        = 46,

    // Column types of the web grid: their names go to the page as text, hence own values
    // (ToString() stays unique). Stored column types (0..41) arrive under the names above.
    ci_Blank            = 100,
    ci_Text             = 101,
    ci_TextReadOnly     = 102,
    ci_Bool             = 103,
    ci_Date             = 104,
    ci_Integer          = 105,
    ci_Float            = 106,
    ci_Currency         = 107,
    ci_Badge            = 108,
    ci_TextBadgeDummy   = 109,
    ci_TextNumberDummy  = 110,
    ci_GridRowSelector  = 111,
    ci_Combobox         = 112,
    ci_ComboboxReadOnly = 113
  }
  #endregion


  /// <summary>
  /// OnGetSource and OnGetEnabled let a subscriber supply an object and an enabled flag on request.
  /// </summary>
  public interface ICraftsControl
  {
    event __OnGetSourceHandler__ OnGetSource;
    event __OnGetEnabledHandler__ OnGetEnabled;

    int x
    {
      get;
      set;
    }

    int y
    {
      get;
      set;
    }

    int cx
    {
      get;
      set;
    }

    int cy
    {
      get;
      set;
    }

    bool Visible
    {
      get;
      set;
    }
    bool Enabled
    {
      get;
      set;
    }

    string Text
    {
      get;
      set;
    }

    string Tooltip
    {
      get;
      set;
    }

    craftsInputType InputType
    {
      get;
      set;
    }
  }
}
