namespace craftsBase.Modules
{
	/// <summary>
	/// Statische Systemfunktionen der Skripte (`using static craftsBase.Modules.vbsSystem`).
	/// </summary>
	public static class vbsSystem
	{
	}
}
