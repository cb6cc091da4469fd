/*
 * Radio button contract: click and properties events, tab stop, text side and an integer SubType.
 */
namespace craftsBase.Interfaces
{
  public interface IVbsRadioButton : ICraftsControl
  {
    event __OnClickHandler__ OnClick;
    event __OnPropertiesHandler__ OnProperties;
    
    
    bool TabStop
    {
      get;
      set;
    }

    bool TextAtLeft
    {
      get;
      set;
    }

    int SubType
    {
      get;
      set;
    }
  }
}
