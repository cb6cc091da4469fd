/*
 * Checkbox control contract: click and properties events plus tab-stop and text-side flags.
 */
namespace craftsBase.Interfaces
{
  public interface IVbsCheckbox : ICraftsControl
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
  }
}
