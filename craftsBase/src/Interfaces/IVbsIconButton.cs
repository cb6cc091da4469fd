/*
 * Icon button contract: click and properties events plus a tab-stop flag.
 */
namespace craftsBase.Interfaces
{
  public interface IVbsIconButton : ICraftsControl
  {
    event __OnClickHandler__ OnClick;
    event __OnPropertiesHandler__ OnProperties;


    bool TabStop
    {
      get;
      set;
    }
  }
}
