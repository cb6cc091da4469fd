/*
 * Text box contract with focus events, change and modify flags, color, limits, width and a
 * measurement toggle.
 */
namespace craftsBase.Interfaces
{
  public interface IVbsTextBox : ICraftsControl
  {
    event __OnSetFocusHandler__  OnSetFocus;
    event __OnKillFocusHandler__ OnKillFocus;

    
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
    /// <summary>
    /// Unlike the read-only Changed, Modify can also be set.
    /// </summary>
    bool Modify
    {
      get;
      set;
    }
    int TextLimit
    {
      get;
      set;
    }
    int TextWidth
    {
      get;
      set;
    }
    bool ShowMeasurement
    {
      get;
      set;
    }


    /// <summary>
    /// SetFixedLimits sets length and width together; the second overload also takes an update
    /// flag.
    /// </summary>
    void SetFixedLimits( int nMaxLength, int nTextWidth );
    void SetFixedLimits( int nMaxLength, int nTextWidth, bool bWithUpdate );
  }
}
