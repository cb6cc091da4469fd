namespace craftsMgt.saConfigManagerLib
{
	/// <summary>
	/// Creates the INI reader/writer.
	/// </summary>
	public static class saConfigManagerLibFactory
	{
		public static IsaConfigManager CreateInstance()
		{
			return new saConfigManager();
		}
	}
}
