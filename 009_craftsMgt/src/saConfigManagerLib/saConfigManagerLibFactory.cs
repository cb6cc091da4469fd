namespace craftsMgt.saConfigManagerLib
{
	/// <summary>
	/// Erzeugt den INI-Leser/-Schreiber.
	/// </summary>
	public static class saConfigManagerLibFactory
	{
		public static IsaConfigManager CreateInstance()
		{
			return new saConfigManager();
		}
	}
}
