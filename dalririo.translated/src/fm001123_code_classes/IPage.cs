namespace dalririo.translated.fm001123_code_classes
{
	/// <summary>
	/// What form 1123 calls on the object of its header page (SubForm.UserData).
	/// </summary>
	public interface IPage1001
	{
		void OnUpdateSubform();
		void Handle_CmdSearch();
	}

	/// <summary>
	/// The lines page also refreshes its prices when a price field changes.
	/// </summary>
	public interface IPage1002
	{
		void OnUpdateSubform();
		void UpdatePreis();
		void Handle_CmdSearch();
	}
}
