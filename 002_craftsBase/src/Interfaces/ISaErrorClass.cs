namespace craftsBase.Interfaces
{
	/// <summary>
	/// Fehler der Datenbank: Nummer (0 = keine Nummer) und Beschreibung.
	/// </summary>
	public interface ISaErrorClass
	{
		int ErrorNumber { get; }
		string Description { get; }
	}
}
