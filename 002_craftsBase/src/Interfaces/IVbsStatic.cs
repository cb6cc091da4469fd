namespace craftsBase.Interfaces
{
  /// <summary>
  /// Statischer Text (Label) eines Formulars.
  /// </summary>
  public interface IVbsStatic : ICraftsControl
  {
  }
}
