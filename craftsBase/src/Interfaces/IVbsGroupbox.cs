namespace craftsBase.Interfaces
{
  /// <summary>
  /// Frame with a caption around a group of controls.
  /// </summary>
  public interface IVbsGroupbox : ICraftsControl
  {
  }
}
