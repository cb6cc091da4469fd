namespace craftsBase.Interfaces
{
	/// <summary>
	/// Error of the database: number (0 = no number) and description.
	/// </summary>
	public interface ISaErrorClass
	{
		int ErrorNumber { get; }
		string Description { get; }
	}
}
