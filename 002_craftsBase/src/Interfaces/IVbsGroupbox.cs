namespace craftsBase.Interfaces
{
  /// <summary>
  /// Rahmen mit Überschrift um eine Gruppe von Controls.
  /// </summary>
  public interface IVbsGroupbox : ICraftsControl
  {
  }
}
