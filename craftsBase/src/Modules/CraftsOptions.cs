namespace craftsBase.Modules
{
	/// <summary>
	/// Numbers of the program options (BSH.GetFs99OptLong) that the document history reads; they
	/// are set on the XML document page of the program settings (form 104).
	/// </summary>
	public enum CraftsBshOptions
	{
		/// <summary>Structured (revision) entries instead of plain document entries: 1 = on.</summary>
		CRAFTSOPT_BELEG_PRESTRUCT_ENABLE = 5241,
		/// <summary>0 = only store a document again when its file changed.</summary>
		CRAFTSOPT_BELEGVER_OPTS = 5242,
		/// <summary>Most history entries per document (0, 20, 50 or 200).</summary>
		CRAFTSOPT_BELHIS_MAXANZAHL = 5244
	}

	/// <summary>
	/// Option numbers (BSH.GetFs99OptLong) of the system settings.
	/// </summary>
	public static class CraftsFsOpt
	{
		/// <summary>Order period: days from today to the delivery date of a new order.</summary>
		public const int craftsSys_BestellfristWochenStd = 7211;
	}

	/// <summary>
	/// Kinds of entries in the document history (BelegArchiv.Type): stored documents, from
	/// plain document to revision, and archived prints.
	/// </summary>
	public enum BelegArType
	{
		BELEGART_INVOICE = 1,
		BELEGART_REVISION = 2,
		BELEGART_PREVIEW = 3
	}
}
