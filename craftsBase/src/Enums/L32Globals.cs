namespace craftsWin
{
	/// <summary>
	/// Constants of the calculation kernel that the document scripts use.
	/// </summary>
	public static class L32Globals
	{
		/// <summary>
		/// Record types (BelPos.SatzArt) of the calculation tree by how they count in the cost
		/// group totals: a group that only collects (title), a group that multiplies its parts
		/// by its quantity (package), and a service (position).
		/// </summary>
		public enum craft_l32KType
		{
			l32kt_Kg = 4,
			l32kt_KgVk = 6,
			l32kt_Leistung = 7
		}
	}
}
