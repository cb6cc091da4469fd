/*
 * Combobox contract that adds an item list with count, append and reset, and selection by index or
 * by text.
 */
namespace craftsBase.Interfaces
{
  public interface IVbsCombobox : ICraftsControl
  {
    event __OnChangeHandler__ OnChange;
    event __OnClickHandler__ OnClick;
    

    bool TabStop
    {
      get;
      set;
    }


    /// <summary>
    /// CbGetCount is read-only; the list changes only through CbAppendString and CbResetContent.
    /// </summary>
    int CbGetCount{ get; }
    void CbAppendString( string bsToAdd );
    void CbResetContent();

    int CbSelectedIndex
    {
      get;
      set;
    }
    string CbSelectedText
    {
      get;
      set;
    }
  }
}
