namespace craftsBase.Modules
{
	/// <summary>
	/// Statische Helfer und Konstanten der Skripte (`using static craftsBase.Modules.STATICS`):
	/// gleich vorhanden, ob der Aufrufer ein Modul (CVbsClass) ist oder nicht.
	/// </summary>
	public static class STATICS
	{
	}
}
