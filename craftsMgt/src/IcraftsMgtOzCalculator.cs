using saRecordLib;

namespace craftsMgt
{
	/// <summary>
	/// Calculator of the ordinal numbers (OZ) of a bill of quantities: the levels (lot, titles,
	/// position, index) of a document and their GAEB and ÖNORM forms. The document in memory
	/// (ITmpBelMain.oOzCalc) holds it; Init binds it to the document header (Belege and
	/// BelKopfExt), and the methods that change levels write them back into these records (the
	/// callers save them).
	/// A level's pattern (GetPattern) reads "wNa" plus the level's OZ mask token: w is the GAEB
	/// width (0-9), N numeric or A alphanumeric, a the alignment R, L or X (none); the token is
	/// the level's part of the OZ mask, e.g. "4NR0010".
	/// Keys: "T1".."Tn" the title levels from the top (T1 is the lot when the document has lots),
	/// "P1" the position, "U1" the index.
	/// </summary>
	public interface IcraftsMgtOzCalculator
	{
		void Init(IsaRecord recVorlauf, IsaRecord recVorlaufEx);

		/// <summary>
		/// Removes all levels (no lots, no titles), before Add* build the levels of an imported
		/// bill of quantities.
		/// </summary>
		void ResetAll();
		void AddLos(int nLen, bool bNum, int nAlign);
		void AddTitel(int nLen, bool bNum, int nAlign);
		void AddPosition(int nLen, bool bNum, int nAlign);
		void AddIndex(int nLen, bool bNum, int nAlign);

		/// <summary>
		/// Number of title levels, lot included.
		/// </summary>
		int GetTitel();
		string GetPattern(string bsKey);
		void SetPattern(string bsKey, string bsPattern);

		/// <summary>
		/// The detailed breakdown: the "wNa" of every level, titles first, then position and
		/// index, joined by ';' (BelKopfExt.OzFormel holds it while it is switched on).
		/// </summary>
		string GetOzFormel();

		/// <summary>
		/// The OZ mask of the numbering (Belege.OZMASKE): one token per level, joined by '.',
		/// e.g. "01.001.01"; a token is the first number of its level and its step.
		/// </summary>
		string GetOzMaske();
		void SetOzMaske(string bsMaske);

		/// <summary>
		/// The GAEB OZ mask (BelKopfExt.GaebOz): "#" and one width digit per level ("#224"), or
		/// the GAEB 90 form, one run of a character per level ("1122PPPPI").
		/// </summary>
		string GetGaebOzMaske();
		void SetGaebOzMaske(string bsMaske);

		/// <summary>
		/// The levels in the GAEB 90 form: L for the lot, 1-9 for the titles, P for the position,
		/// I for the index, each as often as the level is wide.
		/// </summary>
		string GetGaeb90Maske();

		/// <summary>
		/// The ÖNORM layout, "#" with 2 per group level and 4 for the position; "" when the
		/// document has 1 or more than 4 title levels, which ÖNORM cannot hold.
		/// </summary>
		string GetOenormMaske();

		/// <summary>
		/// Part nEbene (from 1) of a number or mask whose parts are separated by '.', '/' or ','.
		/// </summary>
		string GetOzToken(string bsNr, int nEbene);

		/// <summary>
		/// The GAEB OZ of the position number bsPosNr on level nEbene: every part fitted into the
		/// width of its level (numeric parts filled with zeros), bPosition: the last part is the
		/// position and a following part the index.
		/// </summary>
		string CalcGaebOzEx(string bsPosNr, int nEbene, bool bPosition);
		string CalcGaebOzR(IsaRecord recPos);
		string CalcOenormOzR(IsaRecord recPos);

		/// <summary>
		/// ÖNORM B 2063 record type of a level's heading: N for the position level, from the
		/// lowest group level up F, E, D and C.
		/// </summary>
		string GetOenormSatzArt_Header(int nEbene);
		string GetOenormSatzArt_Text(int nEbene);
		string GetOenormSatzArt_Summe(int nEbene);
	}
}
