namespace craftsBase.Modules
{
	/// <summary>
	/// Static system functions of the scripts (`using static craftsBase.Modules.vbsSystem`).
	/// </summary>
	public static class vbsSystem
	{
	}
}
