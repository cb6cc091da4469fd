namespace craftsBase.Interfaces
{
  /// <summary>
  /// Static text (label) of a form.
  /// </summary>
  public interface IVbsStatic : ICraftsControl
  {
  }
}
