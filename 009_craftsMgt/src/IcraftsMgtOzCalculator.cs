namespace craftsMgt
{
	/// <summary>
	/// Rechner der Ordnungszahlen (OZ) eines Leistungsverzeichnisses: Maske und Muster der
	/// GAEB-/ÖNORM-Stufen (Los, Titel, Position, Index) eines Beleges. Der Beleg im Speicher
	/// (ITmpBelMain.oOzCalc) hält ihn; die Member kommen mit ihren Aufrufern (TmpBelMain,
	/// fm004000_code) in den Build.
	/// </summary>
	public interface IcraftsMgtOzCalculator
	{
	}
}
