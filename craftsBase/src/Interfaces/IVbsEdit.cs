/*
 * Edit-field contract with focus, change, validation and properties events, plus color, text limit
 * and decimal settings.
 */
namespace craftsBase.Interfaces
{
  public interface IVbsEdit : ICraftsControl
  {
    event __OnSetFocusHandler__    OnSetFocus;
    event __OnKillFocusHandler__   OnKillFocus;
    event __OnChangeHandler__      OnChange;
    event __OnValidate2Handler__   OnValidate2;
    event __OnPropertiesHandler__  OnProperties;
    
    
    /// <summary>
    /// Changed can only be read; no member here resets it.
    /// </summary>
    bool Changed
    { 
      get;
    }
    bool TabStop
    {
      get;
      set;
    }
    int BackColor
    {
      get;
      set;
    }
    int TextLimit
    {
      get;
      set;
    }
    int Decimals
    {
      get;
      set;
    }
  }
}
