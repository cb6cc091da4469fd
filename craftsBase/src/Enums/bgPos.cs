namespace craftsBase.Enums
{
	/// <summary>
	/// Record types (BelPos.SatzArt) of the document tree that the measurement export walks:
	/// groups (titles) hold positions, packages and positions carry measurements.
	/// </summary>
	public enum bgPos
	{
		bpGruppe = 4,
		bpImmopos = 6,
		bpPosition = 7
	}
}
