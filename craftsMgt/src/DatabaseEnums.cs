namespace craftsMgt.Database
{
	/// <summary>
	/// Record types (BelPos.SatzArt) of a document's tree, as the document exchange file
	/// (BelegImpEx) names them: 4 Titel, 6 Paket, 7 Position, 9 Zwischensumme, 12 Mehrwertsteuer,
	/// 13 Betragszeile, 17 Summenreferenz; 5 and 8 as the GAEB XML export marks them.
	/// </summary>
	public enum SaetzeArten
	{
		satzUTitel = 4,
		satzBetreff = 5,
		satzVB = 6,
		satzNTe = 7,
		satzKopf = 8,
		satzZusLohn = 9,
		satzVKMwst = 12,
		satzPostenFrei = 13,
		satzInfoZeile = 17
	}

	// The lookups below pass these values to FindFirst/FindLast as the length of the searched
	// key prefix on key 0 of their table: the value is the length of the text the caller builds,
	// a document key being PrjNr 8 + BelArt 2 + BelNr 8.

	public enum DbBelegIndex
	{
		ixBelKalkGruppe_BelegNr = 18,
		ixAufmassReferenz_BelegNr = 18
	}

	/// <summary>
	/// Stammpositionen: Lkz + Artnr.
	/// </summary>
	public enum StammpositionenIndex
	{
		ixArtnrStp = 20
	}

	/// <summary>
	/// Kalkulationsgruppen: the two-digit group number.
	/// </summary>
	public enum DBL5Index
	{
		stgrp_Nr = 2
	}

	/// <summary>
	/// Pakete: the head row of a package, LfdNr "000" + PktNr (the package's article number).
	/// </summary>
	public enum DBStammPaketeIndex
	{
		ixPaket_ArtNr = 20
	}

	/// <summary>
	/// Langtexte: Art + Lkz + Nr.
	/// </summary>
	public enum DBLangtexteIndex
	{
		ixNLL = 22
	}

	/// <summary>
	/// BelSummenSpeicher: the registers of one document.
	/// </summary>
	public enum enBelSpIndex
	{
		BelArt_BelNr_SpNr = 18
	}

	/// <summary>
	/// BelAdresse: document key + the one-character address number (0 customer, 1 site
	/// manager, 2 and 3 places).
	/// </summary>
	public enum enBelAdrIndex
	{
		BelArt_BelNr_Supino = 19
	}

	/// <summary>
	/// Keys (CurrentKey, from 0) of KladdenZeile: Code is the key that starts with a
	/// one-character flag and the journal code (key 3 of KladdenZeile.str).
	/// </summary>
	public enum TKZ
	{
		Code = 3
	}
}
