namespace craftsBase.Modules
{
	/// <summary>
	/// Static helpers and constants of the scripts (`using static craftsBase.Modules.STATICS`):
	/// available alike whether the caller is a module (CVbsClass) or not.
	/// </summary>
	public static class STATICS
	{
	}
}
