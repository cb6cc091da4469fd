/*
 * Builds Beleg documents from maintenance records and writes the outcome back to those records.
 * EinzelbelegPauschalEx makes one document with a single Pauschale position for one Meldung.
 * SammelbelegErrichten and SammelbelegPauschal walk a list of Meldung record positions and gather
 * every matching entry for one customer into a single document: the first adds title, text and
 * Wartungsposten positions per order, the second adds one Pauschale position per Meldung. Each of
 * the three follows the same order: CreateBeleg, open Beleg_vbs, add positions, set Vortext and
 * Nachtext, SummenAktuell, Save, Close, then spool when option 5337 is 0. The helpers at the end
 * resolve text numbers from Statusfelder or fs99 options and load the matching text blobs.
 */
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;
using craftsMgt.saScriptLib;




namespace dalririo.translated
{
	public partial class WartStamm
	: CDalriRio, IWartStamm
	
	{
			/// <summary>
			/// Creates the document for the one Meldung whose key is built from mAnlagenId,
			/// mMeldungsDatum and mLfdNr. result stays 0 on every path, both on the early returns
			/// and at the normal end.
			/// </summary>
			private int EinzelbelegPauschalEx(int nBelegArt, int mAnlagenId, string mMeldungsDatum, int mLfdNr)
{
int result = 0;

string tmpPrjNr = "";
string tmpBelegArt = "";
string tmpBelegNr = "";
string tmpWartStamm = "";
string tmpSuchStr = "";
string tmpText = "";
string tmpNachtext = "";
string tmpDatum = "";
string tmpAbrZeit = "";
string tmpVonDat = "";
string tmpBisDat = "";
double tmpPauschale = 0;

            craftsMgt.Database.IBelege objBeleg = null;
            Beleg_vbs frmBeleg_vbs = null;
            craftsMgt.Database.IBelPos rstBelPosMAAD;
            craftsMgt.Database.IWartungsAnlagen rstWA = this.Create_WartungsAnlagen();
            var rstWO = this.Create_WartungsObjekte();
            this.Create_Adressen();
            var rstWM = this.Create_WartungsMeldungen();
            this.Create_WartungsMeldungsZeilen();
            var rstWV = this.Create_WartungsVertraege();

// The 26-character key is AnlagenId (width 8), then the date turned from DD.MM.YYYY into
// YYYY-MM-DD, then LfdNr (width 8). Example: "07.03.2024" gives "2024-03-07", since Right(…,4)
// takes the year, Right(Left(…,5),2) the month and Left(…,2) the day.
tmpSuchStr = this.SYSTEM.FormatLong(mAnlagenId, 8) + Right(mMeldungsDatum, 4) + "-" + Right(Left(mMeldungsDatum, 5), 2) + "-" + Left(mMeldungsDatum, 2) + this.SYSTEM.FormatLong(mLfdNr, 8);
{ ((IsaRecord)rstWM).FindFirst(KeyStr(tmpSuchStr, 26), 26); }
// The lookups chain from Meldung to Anlage to Objekt to Vertrag, each on key 0 with an 8-wide id
// read from the record found before it, so this order must stay.
rstWA.CurrentKey = 0;
rstWA.FindFirst(this.SYSTEM.FormatLong(rstWM.m_AnlagenId, 8), 8);
((IsaRecord)rstWO).CurrentKey = 0;
((IsaRecord)rstWO).FindFirst(this.SYSTEM.FormatLong(rstWA.m_ObjektId, 8), 8);
((IsaRecord)rstWV).CurrentKey = 0;
((IsaRecord)rstWV).FindFirst(this.SYSTEM.FormatLong(rstWO.m_VertragId, 8), 8);

// The header is built from the Anlage and Objekt with an empty destination number. An empty result
// ends the method before any form is opened.
objBeleg = CreateBeleg(nBelegArt, null, rstWA, rstWO, "");
if (this.SYSTEM.IsEmpty(objBeleg))
{
    result = 0;
    return result;
}

tmpPrjNr = objBeleg.m_PRJNR;
tmpBelegArt = objBeleg.m_BELEGART;
tmpBelegNr = objBeleg.m_BELEGNR;
// The document date as day.month.year is the fallback for the Termin, period and Pauschale logic
// below.
tmpDatum = objBeleg.m_TAG + "." + objBeleg.m_MONAT + "." + objBeleg.m_JAHR;
tmpWartStamm = this.BSH.DateStr(tmpDatum);
if (((IsaRecord)rstWM).Recno > 0)
{
	// A Termin ending in 1900 or 0000 counts as unset here, so the document keeps its own date.
	// Otherwise the DateStr result is sliced at positions 1, 4 and 7 for day, month and year.
	if (rstWM.m_Termin != "" && Right(rstWM.m_Termin, 4) != "1900" && Right(rstWM.m_Termin, 4) != "0000")
	{
		tmpWartStamm = this.BSH.DateStr(rstWM.m_Termin);
		objBeleg.o_TAG = SubStr(tmpWartStamm, 1, 2);
		objBeleg.o_MONAT = SubStr(tmpWartStamm, 4, 2);
		objBeleg.o_JAHR = SubStr(tmpWartStamm, 7, 4);
	}
}

if (((IsaRecord)rstWO).Recno > 0 && rstWO.m_Standort != "")
{
	BelegObjekt(objBeleg, rstWO.m_Standort);
}

if (rstWA.Recno > 0 && rstWA.m_Mieter != "")
{
	BelegMieter(objBeleg, rstWA.m_Mieter);
}
if (((IsaRecord)rstWM).Recno > 0 && rstWM.m_Bearbeiter != "")
{
	objBeleg.o_UNSERZEI = rstWM.m_Bearbeiter;
	objBeleg.Update();
}

objBeleg.o_TITEL = false;

frmBeleg_vbs = new Beleg_vbs(this.FormModule);
// If the form cannot open the new document, the user is told and the method returns 0. The header
// created above stays as it is.
if (frmBeleg_vbs.Open(objBeleg.m_PRJNR, objBeleg.m_BELEGART, objBeleg.m_BELEGNR) == false)
{
	tmpText = "Der Beleg " + tmpPrjNr + "/" + tmpBelegArt + "/" + tmpBelegNr + CHR(13) + CHR(10) + "konnte nicht geöffnet werden.";
	base.Confirm("", tmpText);
	result = 0;
	return result;
}

tmpVonDat = "";
tmpBisDat = "";
// Billing date: it starts at the document date, moves to the Meldung Termin when set and is
// replaced by the Anlage RechDatum when that is set, so RechDatum takes precedence. Here only a
// 0000 year counts as unset.
tmpWartStamm = this.BSH.DateStr(tmpDatum);
tmpAbrZeit = this.BSH.DateStr(tmpDatum);
if (((IsaRecord)rstWM).Recno > 0)
{
	if (rstWM.m_Termin != "" && Right(rstWM.m_Termin, 4) != "0000")
	{
		tmpWartStamm = this.BSH.DateStr(rstWM.m_Termin);
	}
}
if (rstWA.Recno > 0)
{
	if (tmpWartStamm != "" && Right(tmpWartStamm, 4) != "0000")
	{
		tmpAbrZeit = this.BSH.DateStr(tmpWartStamm);
	}
	if (rstWA.m_RechDatum != "" && Right(rstWA.m_RechDatum, 4) != "0000")
	{
		tmpAbrZeit = this.BSH.DateStr(rstWA.m_RechDatum);
	}
}
// GetAbrechnungsZeitRaum returns both dates in one string. The first 10 and the last 10
// characters, right-trimmed, become the from and to dates.
string GetAbrechnungsZeitRaum_result = GetAbrechnungsZeitRaum(rstWM.m_AnlagenId, tmpAbrZeit);
tmpVonDat = RTrim(Left(GetAbrechnungsZeitRaum_result, 10));
tmpBisDat = RTrim(Right(GetAbrechnungsZeitRaum_result, 10));

// The Pauschale is looked up for the original document date tmpDatum, not for the Termin-adjusted
// date.
tmpPauschale = GetAbrechnungsPauschale(rstWM.m_AnlagenId, tmpDatum);

// The template is filled in steps from Objekt, Anlage, Vertrag and the period. ReplaceLeerText
// runs last, after every substitution.
tmpText = GetAbrechnungstext();
tmpText = FormatObjektText(rstWO, tmpText);
tmpText = FormatAnlageText(rstWA, tmpText);
tmpText = FormatVertragText(rstWV, tmpText);
tmpText = FormatAbrechnungsText(tmpVonDat, tmpBisDat, tmpText);
tmpText = ReplaceLeerText(tmpText);

if (frmBeleg_vbs.CreatePosition())
{
	rstBelPosMAAD = frmBeleg_vbs.CurrPosRec;
	if (!this.SYSTEM.IsEmpty(rstBelPosMAAD))
	{
		// Both price fields get the same Pauschale. KzDrk1 7 is kept only while there is no text.
		rstBelPosMAAD.o_KzDrk1 = 7;
		rstBelPosMAAD.o_DrkLF = 1;
		rstBelPosMAAD.o_Vk2Lohn = tmpPauschale;
		rstBelPosMAAD.o_VkLohn = tmpPauschale;
		rstBelPosMAAD.o_Vk2JN = true;
		rstBelPosMAAD.o_PosNr = "1";
		rstBelPosMAAD.o_Me = " ";
		// A non-empty text switches KzDrk1 to 1 and is attached to the current position before the
		// record is saved.
		if (tmpText != "")
		{
			rstBelPosMAAD.o_KzDrk1 = 1;
			frmBeleg_vbs.SetPosTextA(frmBeleg_vbs.CurrPos(), tmpText);
		}
		rstBelPosMAAD.o_Saved = false;
		rstBelPosMAAD.Update();
	}
}

// Customer-specific Vortext and Nachtext go into the form's text slots. The slot record is updated
// with KzDrk1 1 and its text number first, then the text is attached.
tmpText = GetVortextEx(objBeleg.m_KDNR);
tmpNachtext = GetNachtextEx(objBeleg.m_KDNR);
if (tmpText != "")
{
	frmBeleg_vbs.GotoVortext();
	frmBeleg_vbs.CurrPosRec.m_KzDrk1 = 1;
	frmBeleg_vbs.CurrPosRec.m_TxtNr = GetVortextNrEx(objBeleg.m_KDNR);
	frmBeleg_vbs.CurrPosRec.m_Saved = false;
	((IsaRecord)frmBeleg_vbs.CurrPosRec).Update();
	frmBeleg_vbs.SetPosTextA(frmBeleg_vbs.CurrPos(), tmpText);
}
if (tmpNachtext != "")
{
	frmBeleg_vbs.GotoNachtext();
	frmBeleg_vbs.CurrPosRec.m_KzDrk1 = 1;
	frmBeleg_vbs.CurrPosRec.m_TxtNr = GetNachtextNrEx(objBeleg.m_KDNR);
	frmBeleg_vbs.CurrPosRec.m_Saved = false;
	((IsaRecord)frmBeleg_vbs.CurrPosRec).Update();
	frmBeleg_vbs.SetPosTextA(frmBeleg_vbs.CurrPos(), tmpNachtext);
}
// Totals are refreshed after every position and text is in place and before Save.
frmBeleg_vbs.SummenAktuell();

frmBeleg_vbs.Save();
frmBeleg_vbs.Close();

// Spooling happens only when fs99 option 5337 is 0, after the form is saved and closed. The key
// comes from the form's Vorlauf record.
if (this.BSH.GetFs99OptLong(5337) == 0)
{
	TmpBelMain.BelegSpoolen(this.FormModule, CStr(frmBeleg_vbs.Vorlauf.m_PRJNR), CStr(frmBeleg_vbs.Vorlauf.m_BELEGART), CStr(frmBeleg_vbs.Vorlauf.m_BELEGNR));
}

tmpWartStamm = this.BSH.DateStr(tmpDatum);
tmpAbrZeit = this.BSH.DateStr(tmpDatum);
// Write-back: the Meldung is linked to the new PrjNr and BelNr and gets Status 5 and Vorgemerkt 0.
// This runs only after a successful open and save.
if (((IsaRecord)rstWM).Recno > 0)
{
	rstWM.o_PrjNr = tmpPrjNr;
	rstWM.o_BelNr = tmpBelegNr;
	rstWM.o_Status = 5;
	rstWM.o_Vorgemerkt = 0;
	((IsaRecord)rstWM).Update();
	if (rstWM.m_Termin != "" && Right(rstWM.m_Termin, 4) != "0000")
	{
		tmpWartStamm = this.BSH.DateStr(rstWM.m_Termin);
	}
}
// LRechDatum gets the Termin-based date. RechDatum gets the next date from GetNaechsteAbrechnung,
// which starts from the same RechDatum-first date used for the period. TestVorgemerkt then runs
// for this Anlage.
if (rstWA.Recno > 0)
{
	if (tmpWartStamm != "" && Right(tmpWartStamm, 4) != "0000")
	{
		tmpAbrZeit = this.BSH.DateStr(tmpWartStamm);
	}
	if (rstWA.m_RechDatum != "" && Right(rstWA.m_RechDatum, 4) != "0000")
	{
		tmpAbrZeit = this.BSH.DateStr(rstWA.m_RechDatum);
	}
	rstWA.o_LRechDatum = this.BSH.DateStr(tmpWartStamm);
	rstWA.o_RechDatum = GetNaechsteAbrechnung(rstWA.m_Ident, tmpAbrZeit, false);
	rstWA.Update();
	TestVorgemerkt(rstWA.m_Ident);
}

return result;
		}

			/// <summary>
			/// Gathers the list entries from mCurrIndex to the end into one document for customer
			/// mDestNr, item by item from each order's Wartungsposten. result stays 0 on every
			/// path.
			/// </summary>
			private int SammelbelegErrichten(int nBelegArt, craftsMgt.saScriptLib.IsaLongList mListe, int mCurrIndex, string mDestNr)
{
int result = 0;

string tmpPrjNr = "";
string tmpBelegArt = "";
string tmpBelegNr = "";
bool tmpFirst = false;
string tmpText = "";
string tmpVortext = "";
string tmpNachtext = "";
string tmpPosNr = "";
string tmpTag = "";
int I = 0;

            craftsMgt.Database.IBelege objBeleg = null;
            Beleg_vbs frmBeleg_vbs = null;
            craftsMgt.Database.IBelPos rstBelPosMAAD;
            craftsMgt.Database.IWartungsAnlagen rstWA = this.Create_WartungsAnlagen();
            var rstWO = this.Create_WartungsObjekte();
            var rstWP = this.Create_WartungsPosten();
            this.Create_Adressen();
            var rstWN = this.Create_WartungsAuftraege();
            var rstWM = this.Create_WartungsMeldungen();
            var rstWV = this.Create_WartungsVertraege();

// The header is created from the destination number alone, with no Anlage or Objekt.
objBeleg = CreateBeleg(nBelegArt, null, null, null, mDestNr);
if (this.SYSTEM.IsEmpty(objBeleg))
{
    result = 0;
    return result;
}

tmpPrjNr = objBeleg.m_PRJNR;
tmpBelegArt = objBeleg.m_BELEGART;
tmpBelegNr = objBeleg.m_BELEGNR;
tmpTag = objBeleg.m_TAG + "." + objBeleg.m_MONAT + "." + objBeleg.m_JAHR;

frmBeleg_vbs = new Beleg_vbs(this.FormModule);
if (frmBeleg_vbs.Open(objBeleg.m_PRJNR, objBeleg.m_BELEGART, objBeleg.m_BELEGNR) == false)
{
	tmpText = "Der Beleg " + tmpPrjNr + "/" + tmpBelegArt + "/" + tmpBelegNr + CHR(13) + CHR(10) + "konnte nicht geöffnet werden.";
	base.Confirm("", tmpText);
	result = 0;
	return result;
}
// The header is marked as titled here, whereas EinzelbelegPauschalEx clears o_TITEL.
frmBeleg_vbs.Vorlauf.m_TITEL = true;

// tmpPosNr numbers the title positions only, and IncString is applied after each title that is
// written.
tmpPosNr = "1";
I = mCurrIndex;
while (I <= mListe.Count - 1)
{
	// mListe holds values handed to SeekTo on the Meldung record. Each entry is read by setting
	// CurrPos and then Value.
	mListe.CurrPos = I;
	{ ((IsaRecord)rstWM).SeekTo(mListe.Value); }
	((IsaRecord)rstWN).CurrentKey = 0;
	// Key 0 is set on every record before each lookup, so the id searches below always use that
	// key.
	rstWA.CurrentKey = 0;
	((IsaRecord)rstWO).CurrentKey = 0;
	((IsaRecord)rstWV).CurrentKey = 0;
	rstWA.FindFirst(this.SYSTEM.FormatLong(rstWM.m_AnlagenId, 8), 8);
	((IsaRecord)rstWO).FindFirst(this.SYSTEM.FormatLong(rstWA.m_ObjektId, 8), 8);
	((IsaRecord)rstWV).FindFirst(this.SYSTEM.FormatLong(rstWO.m_VertragId, 8), 8);
	
	// An entry is taken only when all of these hold: Status 3 or 4, KdNr equal to mDestNr, Sammel
	// 1 on the Objekt, and the order found by AuftragId. Any other entry is skipped with no
	// change.
	if (rstWM.m_Status == 3 || rstWM.m_Status == 4)
	{
		if (rstWM.m_KdNr == mDestNr)
		{
			if (rstWO.m_Sammel == 1)
			{
				if (((IsaRecord)rstWN).FindFirst(this.SYSTEM.FormatLong(rstWM.m_AuftragId, 8), 8))
				{
					tmpVortext = GetWartungstext(rstWN.m_Art);
					tmpVortext = FormatObjektText(rstWO, tmpVortext);
					tmpVortext = FormatAnlageText(rstWA, tmpVortext);
					tmpVortext = FormatAuftragText(rstWN, tmpVortext);
					tmpVortext = FormatVertragText(rstWV, tmpVortext);
					tmpVortext = ReplaceLeerText(tmpVortext);

					// Each order that is taken opens with a title position with Menge 1 and the
					// next number. A BSA_TEXT position follows when the filled text is not empty.
					if (frmBeleg_vbs.CreateTitel())
					{
						rstBelPosMAAD = frmBeleg_vbs.CurrPosRec;
						if (!this.SYSTEM.IsEmpty(rstBelPosMAAD))
						{
							rstBelPosMAAD.o_Menge = 1;
							rstBelPosMAAD.o_Me = " ";
							rstBelPosMAAD.o_KzDrk1 = 7;
							rstBelPosMAAD.o_PosNr = tmpPosNr;
							rstBelPosMAAD.o_Saved = false;
							rstBelPosMAAD.Update();
							tmpPosNr = CVbsBase.IncString(tmpPosNr);
						}
					}
					if (tmpVortext != "")
					{
						if (frmBeleg_vbs.CreatePosition())
						{
							rstBelPosMAAD = frmBeleg_vbs.CurrPosRec;
							if (!this.SYSTEM.IsEmpty(rstBelPosMAAD))
							{
								rstBelPosMAAD.o_KzDrk1 = 1;
								rstBelPosMAAD.o_SatzArt = BSA_TEXT;
								rstBelPosMAAD.o_Saved = false;
								rstBelPosMAAD.Update();
								frmBeleg_vbs.SetPosTextA(frmBeleg_vbs.CurrPos(), tmpVortext);
							}
						}
					}

					// tmpFirst is reset for every order. Each order's first Pauschal post
					// therefore opens a new Paket through CreatePaket, and the posts after it are
					// added through CreatePaketPosition.
					tmpFirst = true;
					{ ((IsaRecord)rstWP).CurrentKey = 1; }
					{ ((IsaRecord)rstWP).FindFirst(this.SYSTEM.FormatLong(rstWN.m_Ident, 8) + "1", 9); }
					// Key 1 is searched with the order ident (width 8) plus the Pauschal flag "1",
					// 9 characters in all. The loop stops at the end, at a post of another order
					// or at a post with another flag.
					while (((IsaRecord)rstWP).Recno > 0 && (rstWP.m_AuftragId == rstWN.m_Ident) && (rstWP.m_Pauschal == 1))
					{
						if (tmpFirst)
						{
							if (frmBeleg_vbs.CreatePaket())
							{
								rstBelPosMAAD = frmBeleg_vbs.CurrPosRec;
								if (!this.SYSTEM.IsEmpty(rstBelPosMAAD))
								{
									// ArtNr is Lkz followed by ArtNr. The Paket head gets a blank
									// Me, while Paket positions get the unit text from GetMeText.
									rstBelPosMAAD.o_ArtNr = rstWP.m_Lkz + rstWP.m_ArtNr;
									rstBelPosMAAD.o_MatJN = rstWP.m_MatJN;
									rstBelPosMAAD.o_LohnJN = rstWP.m_LohnJN;
									rstBelPosMAAD.o_Ktxt1 = rstWP.m_Bez1;
									rstBelPosMAAD.o_Ktxt2 = rstWP.m_Bez2;
									rstBelPosMAAD.o_Ktxt3 = rstWP.m_Merkmal;
									// Vk2JN on the Paket head is false when fs99 option 9910 is 1
									// and true otherwise. Paket positions always get true.
									rstBelPosMAAD.o_Vk2JN = !(this.BSH.GetFs99OptLong(9910) == 1);
									rstBelPosMAAD.o_Zeit = rstWP.m_Minuten;
									rstBelPosMAAD.o_Vk2Mat = rstWP.m_VkMat;
									rstBelPosMAAD.o_Vk2Lohn = rstWP.m_VkLohn;
									rstBelPosMAAD.o_VkMat = rstWP.m_VkMat;
									rstBelPosMAAD.o_VkLohn = rstWP.m_VkLohn;
									rstBelPosMAAD.o_RabattVH = rstWP.m_RabattVH;
									rstBelPosMAAD.o_RabattDM = rstWP.m_RabattEUR;
									rstBelPosMAAD.o_Menge = rstWP.m_Menge;
									rstBelPosMAAD.o_Me = " ";
									rstBelPosMAAD.o_KzDrk1 = 7;

									tmpFirst = false;
									rstBelPosMAAD.o_Saved = false;
									rstBelPosMAAD.Update();
								}
							}
						}
						else
						{
							if (frmBeleg_vbs.CreatePaketPosition())
							{
								rstBelPosMAAD = frmBeleg_vbs.CurrPosRec;
								if (!this.SYSTEM.IsEmpty(rstBelPosMAAD))
								{
									rstBelPosMAAD.o_ArtNr = rstWP.m_Lkz + rstWP.m_ArtNr;
									rstBelPosMAAD.o_MatJN = rstWP.m_MatJN;
									rstBelPosMAAD.o_LohnJN = rstWP.m_LohnJN;
									rstBelPosMAAD.o_Ktxt1 = rstWP.m_Bez1;
									rstBelPosMAAD.o_Ktxt2 = rstWP.m_Bez2;
									rstBelPosMAAD.o_Ktxt3 = rstWP.m_Merkmal;
									rstBelPosMAAD.o_Menge = rstWP.m_Menge;
									rstBelPosMAAD.o_Zeit = rstWP.m_Minuten;
									rstBelPosMAAD.o_Me = this.BSH.Main.GetMeText(rstWP.m_Einheit);
									rstBelPosMAAD.o_KzDrk1 = 7;
									rstBelPosMAAD.o_Vk2Mat = rstWP.m_VkMat;
									rstBelPosMAAD.o_Vk2Lohn = rstWP.m_VkLohn;
									rstBelPosMAAD.o_VkMat = rstWP.m_VkMat;
									rstBelPosMAAD.o_VkLohn = rstWP.m_VkLohn;
									rstBelPosMAAD.o_Vk2JN = true;
									rstBelPosMAAD.o_RabattVH = rstWP.m_RabattVH;
									rstBelPosMAAD.o_RabattDM = rstWP.m_RabattEUR;
									rstBelPosMAAD.o_Saved = false;
									rstBelPosMAAD.Update();
								}
							}
						}
						((IsaRecord)rstWP).GoNext();
					}


					{ ((IsaRecord)rstWP).CurrentKey = 1; }
					{ ((IsaRecord)rstWP).FindFirst(this.SYSTEM.FormatLong(rstWN.m_Ident, 8) + "0", 9); }
					// A second pass with flag "0" adds the non-Pauschal posts as ordinary
					// positions, after all Paket entries of the same order.
					while (((IsaRecord)rstWP).Recno > 0 && (rstWP.m_AuftragId == rstWN.m_Ident) && (rstWP.m_Pauschal == 0))
					{
						if (frmBeleg_vbs.CreatePosition())
						{
							rstBelPosMAAD = frmBeleg_vbs.CurrPosRec;
							if (!this.SYSTEM.IsEmpty(rstBelPosMAAD))
							{
								rstBelPosMAAD.o_ArtNr = rstWP.m_Lkz + rstWP.m_ArtNr;
								rstBelPosMAAD.o_MatJN = rstWP.m_MatJN;
								rstBelPosMAAD.o_LohnJN = rstWP.m_LohnJN;
								rstBelPosMAAD.o_Ktxt1 = rstWP.m_Bez1;
								rstBelPosMAAD.o_Ktxt2 = rstWP.m_Bez2;
								rstBelPosMAAD.o_Ktxt3 = rstWP.m_Merkmal;
								rstBelPosMAAD.o_Menge = rstWP.m_Menge;
								rstBelPosMAAD.o_KzDrk1 = 7;
								rstBelPosMAAD.o_DrkLF = 1;
								rstBelPosMAAD.o_Zeit = rstWP.m_Minuten;
								rstBelPosMAAD.o_Me = this.BSH.Main.GetMeText(rstWP.m_Einheit);
								rstBelPosMAAD.o_Vk2Mat = rstWP.m_VkMat;
								rstBelPosMAAD.o_Vk2Lohn = rstWP.m_VkLohn;
								rstBelPosMAAD.o_VkMat = rstWP.m_VkMat;
								rstBelPosMAAD.o_VkLohn = rstWP.m_VkLohn;
								rstBelPosMAAD.o_Vk2JN = true;
								rstBelPosMAAD.o_RabattVH = rstWP.m_RabattVH;
								rstBelPosMAAD.o_RabattDM = rstWP.m_RabattEUR;
								rstBelPosMAAD.o_Saved = false;
								rstBelPosMAAD.Update();
							}
						}
						((IsaRecord)rstWP).GoNext();
					}
					// The order gets the document's PrjNr, BelArt and BelNr before
					// AbschlussTerminberechnung is called with the document date tmpTag.
					rstWN.o_PrjNr = tmpPrjNr;
					rstWN.o_BelArt = tmpBelegArt;
					rstWN.o_BelNr = tmpBelegNr;

					this.AbschlussTerminberechnung(rstWN, true, tmpTag);
				}
			}
		}
	}
	++I;
}


// The same Vortext, Nachtext, totals, save and spool sequence as the single document runs once,
// after the whole list.
tmpText = GetVortextEx(objBeleg.m_KDNR);
tmpNachtext = GetNachtextEx(objBeleg.m_KDNR);
if (tmpText != "")
{
	frmBeleg_vbs.GotoVortext();
	frmBeleg_vbs.CurrPosRec.m_KzDrk1 = 1;
	frmBeleg_vbs.CurrPosRec.m_TxtNr = GetVortextNrEx(objBeleg.m_KDNR);
	frmBeleg_vbs.CurrPosRec.m_Saved = false;
	((IsaRecord)frmBeleg_vbs.CurrPosRec).Update();
	frmBeleg_vbs.SetPosTextA(frmBeleg_vbs.CurrPos(), tmpText);
}
if (tmpNachtext != "")
{
	frmBeleg_vbs.GotoNachtext();
	frmBeleg_vbs.CurrPosRec.m_KzDrk1 = 1;
	frmBeleg_vbs.CurrPosRec.m_TxtNr = GetNachtextNrEx(objBeleg.m_KDNR);
	frmBeleg_vbs.CurrPosRec.m_Saved = false;
	((IsaRecord)frmBeleg_vbs.CurrPosRec).Update();
	frmBeleg_vbs.SetPosTextA(frmBeleg_vbs.CurrPos(), tmpNachtext);
}
frmBeleg_vbs.SummenAktuell();

frmBeleg_vbs.Save();
frmBeleg_vbs.Close();

if (this.BSH.GetFs99OptLong(5337) == 0)
{
	TmpBelMain.BelegSpoolen(this.FormModule, CStr(frmBeleg_vbs.Vorlauf.m_PRJNR), CStr(frmBeleg_vbs.Vorlauf.m_BELEGART), CStr(frmBeleg_vbs.Vorlauf.m_BELEGNR));
}

return result;
		}

			/// <summary>
			/// Gathers list entries with Status 1 or 2, KdNr equal to mDestNr and Sammel 1 on the
			/// Objekt into one document with one Pauschale position each. Each Meldung and its
			/// Anlage are updated inside the loop. result stays 0 on every path.
			/// </summary>
			private int SammelbelegPauschal(int nBelegArt, craftsMgt.saScriptLib.IsaLongList mListe, int mCurrIndex, string mDestNr)
{
int result = 0;

string tmpPrjNr = "";
string tmpBelegArt = "";
string tmpBelegNr = "";
string tmpText = "";
string tmpVortext = "";
string tmpNachtext = "";
string tmpPosNr = "";
string tmpWartStamm = "";
string tmpAbrZeit = "";
string tmpVonDat = "";
string tmpBisDat = "";
string tmpTag = "";
double tmpPauschale = 0;
int I = 0;

            craftsMgt.Database.IBelege objBeleg = null;
            Beleg_vbs frmBeleg_vbs = null;
            craftsMgt.Database.IBelPos rstBelPosMAAD;
            craftsMgt.Database.IWartungsAnlagen rstWA = this.Create_WartungsAnlagen();
            var rstWO = this.Create_WartungsObjekte();
            this.Create_Adressen();
            var rstWM = this.Create_WartungsMeldungen();
            var rstWV = this.Create_WartungsVertraege();

objBeleg = CreateBeleg(nBelegArt, null, null, null, mDestNr);
if (this.SYSTEM.IsEmpty(objBeleg))
{
    result = 0;
    return result;
}

tmpPrjNr = objBeleg.m_PRJNR;
tmpBelegArt = objBeleg.m_BELEGART;
tmpBelegNr = objBeleg.m_BELEGNR;
tmpTag = objBeleg.m_TAG + "." + objBeleg.m_MONAT + "." + objBeleg.m_JAHR;

frmBeleg_vbs = new Beleg_vbs(this.FormModule);
if (frmBeleg_vbs.Open(objBeleg.m_PRJNR, objBeleg.m_BELEGART, objBeleg.m_BELEGNR) == false)
{
	tmpText = "Der Beleg " + tmpPrjNr + "/" + tmpBelegArt + "/" + tmpBelegNr + CHR(13) + CHR(10) + "konnte nicht geöffnet werden.";
	base.Confirm("", tmpText);
	result = 0;
	return result;
}

tmpPosNr = "1";
I = mCurrIndex;
while (I <= mListe.Count - 1)
{
	mListe.CurrPos = I;
	{ ((IsaRecord)rstWM).SeekTo(mListe.Value); }
	rstWA.CurrentKey = 0;
	((IsaRecord)rstWO).CurrentKey = 0;
	((IsaRecord)rstWV).CurrentKey = 0;
	rstWA.FindFirst(this.SYSTEM.FormatLong(rstWM.m_AnlagenId, 8), 8);
	((IsaRecord)rstWO).FindFirst(this.SYSTEM.FormatLong(rstWA.m_ObjektId, 8), 8);
	((IsaRecord)rstWV).FindFirst(this.SYSTEM.FormatLong(rstWO.m_VertragId, 8), 8);
	
	// Status 1 or 2 here, whereas SammelbelegErrichten takes 3 or 4. The KdNr and Sammel checks
	// are the same.
	if (rstWM.m_Status == 1 || rstWM.m_Status == 2)
	{
		if (rstWM.m_KdNr == mDestNr)
		{
			if (rstWO.m_Sammel == 1)
			{
				tmpVonDat = "";
				tmpBisDat = "";
				// The dates restart from the document date tmpTag for each entry, so nothing
				// carries over from the previous entry.
				tmpWartStamm = this.BSH.DateStr(tmpTag);
				tmpAbrZeit = this.BSH.DateStr(tmpTag);
				if (((IsaRecord)rstWM).Recno > 0)
				{
					if (rstWM.m_Termin != "" && Right(rstWM.m_Termin, 4) != "0000")
					{
						tmpWartStamm = this.BSH.DateStr(rstWM.m_Termin);
					}
				}
				if (rstWA.Recno > 0)
				{
					if (tmpWartStamm != "" && Right(tmpWartStamm, 4) != "0000")
					{
						tmpAbrZeit = this.BSH.DateStr(tmpWartStamm);
					}
					if (rstWA.m_RechDatum != "" && Right(rstWA.m_RechDatum, 4) != "0000")
					{
						tmpAbrZeit = this.BSH.DateStr(rstWA.m_RechDatum);
					}
				}
				string GetAbrechnungsZeitRaum_result = GetAbrechnungsZeitRaum(rstWM.m_AnlagenId, tmpAbrZeit);
				tmpVonDat = RTrim(Left(GetAbrechnungsZeitRaum_result, 10));
				tmpBisDat = RTrim(Right(GetAbrechnungsZeitRaum_result, 10));

				// The Pauschale uses the shared document date tmpTag for every entry, not each
				// Meldung's Termin.
				tmpPauschale = GetAbrechnungsPauschale(rstWM.m_AnlagenId, tmpTag);

				tmpText = GetAbrechnungstext();
				tmpText = FormatObjektText(rstWO, tmpText);
				tmpText = FormatAnlageText(rstWA, tmpText);
				tmpText = FormatVertragText(rstWV, tmpText);
				tmpText = FormatAbrechnungsText(tmpVonDat, tmpBisDat, tmpText);
				tmpText = ReplaceLeerText(tmpText);

				// Unlike the single document, these positions set Menge 1 and take the running
				// tmpPosNr, which IncString advances after each position that is written.
				if (frmBeleg_vbs.CreatePosition())
				{
					rstBelPosMAAD = frmBeleg_vbs.CurrPosRec;
					if (!this.SYSTEM.IsEmpty(rstBelPosMAAD))
					{
						rstBelPosMAAD.o_Menge = 1;
						rstBelPosMAAD.o_Me = " ";
						rstBelPosMAAD.o_KzDrk1 = 7;
						rstBelPosMAAD.o_Vk2Lohn = tmpPauschale;
						rstBelPosMAAD.o_VkLohn = tmpPauschale;
						rstBelPosMAAD.o_Vk2JN = true;
						rstBelPosMAAD.o_PosNr = tmpPosNr;
						if (tmpText != "")
						{
							rstBelPosMAAD.o_KzDrk1 = 1;
							frmBeleg_vbs.SetPosTextA(frmBeleg_vbs.CurrPos(), tmpText);
						}
						rstBelPosMAAD.o_Saved = false;
						rstBelPosMAAD.Update();
						tmpPosNr = CVbsBase.IncString(tmpPosNr);
					}
				}
				
// This write-back runs whether or not a position was created above. It links the Meldung, sets
// Status 5 and moves the Anlage dates on as in EinzelbelegPauschalEx.
tmpWartStamm = this.BSH.DateStr(tmpTag);
tmpAbrZeit = this.BSH.DateStr(tmpTag);
if (((IsaRecord)rstWM).Recno > 0)
{
	rstWM.o_PrjNr = tmpPrjNr;
	rstWM.o_BelNr = tmpBelegNr;
	rstWM.o_Status = 5;
	rstWM.o_Vorgemerkt = 0;
	((IsaRecord)rstWM).Update();
	if (rstWM.m_Termin != "" && Right(rstWM.m_Termin, 4) != "1900" && Right(rstWM.m_Termin, 4) != "0000")
	{
		tmpWartStamm = this.BSH.DateStr(rstWM.m_Termin);
	}
}
if (rstWA.Recno > 0)
{
	if (tmpWartStamm != "" && Right(tmpWartStamm, 4) != "0000")
	{
		tmpAbrZeit = this.BSH.DateStr(tmpWartStamm);
	}
	if (rstWA.m_RechDatum != "" && Right(rstWA.m_RechDatum, 4) != "0000")
	{
		tmpAbrZeit = this.BSH.DateStr(rstWA.m_RechDatum);
	}
	rstWA.o_LRechDatum = this.BSH.DateStr(tmpWartStamm);
	rstWA.o_RechDatum = GetNaechsteAbrechnung(rstWA.m_Ident, tmpAbrZeit, false);
	rstWA.Update();
	TestVorgemerkt(rstWA.m_Ident);
}
				
			}
		}
	}
	++I;
}

// Vortext, Nachtext, totals, save and spool follow once after the loop.
tmpVortext = GetVortextEx(objBeleg.m_KDNR);
tmpNachtext = GetNachtextEx(objBeleg.m_KDNR);
if (tmpVortext != "")
{
	frmBeleg_vbs.GotoVortext();
	frmBeleg_vbs.CurrPosRec.m_KzDrk1 = 1;
	frmBeleg_vbs.CurrPosRec.m_TxtNr = GetVortextNrEx(objBeleg.m_KDNR);
	frmBeleg_vbs.CurrPosRec.m_Saved = false;
	((IsaRecord)frmBeleg_vbs.CurrPosRec).Update();
	frmBeleg_vbs.SetPosTextA(frmBeleg_vbs.CurrPos(), tmpVortext);
}
if (tmpNachtext != "")
{
	frmBeleg_vbs.GotoNachtext();
	frmBeleg_vbs.CurrPosRec.m_KzDrk1 = 1;
	frmBeleg_vbs.CurrPosRec.m_TxtNr = GetNachtextNrEx(objBeleg.m_KDNR);
	frmBeleg_vbs.CurrPosRec.m_Saved = false;
	((IsaRecord)frmBeleg_vbs.CurrPosRec).Update();
	frmBeleg_vbs.SetPosTextA(frmBeleg_vbs.CurrPos(), tmpNachtext);
}
frmBeleg_vbs.SummenAktuell();

frmBeleg_vbs.Save();
frmBeleg_vbs.Close();

if (this.BSH.GetFs99OptLong(5337) == 0)
{
	TmpBelMain.BelegSpoolen(this.FormModule, CStr(frmBeleg_vbs.Vorlauf.m_PRJNR), CStr(frmBeleg_vbs.Vorlauf.m_BELEGART), CStr(frmBeleg_vbs.Vorlauf.m_BELEGNR));
}

return result;
		}

			/// <summary>
			/// Statusfelder key: the customer number sized to 23 by KeyStr plus the 10-character
			/// tag "W-VORTEXT " (trailing space included), 33 characters in all. A found record
			/// with non-empty StText wins. Otherwise fs99 option 9920 is used, sized to 20.
			/// </summary>
			private string GetVortextNrEx(string bsKdNr)
{
string result = "";

craftsMgt.Database.IStatusfelder rstSF = this.Create_Statusfelder();

if (rstSF.FindFirst(KeyStr(bsKdNr, 23) + "W-VORTEXT ", 33))
{
	if (rstSF.m_StText != "")
	{
		result = rstSF.m_StText;
		return result;
	}
}

result = KeyStr(this.BSH.GetFs99OptString(9920), 20);

return result;
		}

			/// <summary>
			/// Passes an empty customer number, so only a Statusfelder record under that key or
			/// option 9920 decides.
			/// </summary>
			private string GetVortextNr()
		{
			return this.GetVortextNrEx("");
		}

			/// <summary>
			/// Loads the Vortext from blob group 31 under the resolved number. A missing blob gives
			/// "", which the builders above treat as no Vortext.
			/// </summary>
			private string GetVortextEx(string bsKdNr)
{
string result = "";

	string vortextNr = "";
vortextNr = GetVortextNrEx(bsKdNr);

if (this.BSH.ExistsTextBlob(31, "", vortextNr))
{
	result = this.BSH.LoadTextBlob(31, "", vortextNr);
}
else
{
	result = "";
}

return result;
		}

			private string GetVortext()
		{
			return this.GetVortextEx("");
		}

			/// <summary>
			/// Same lookup as GetVortextNrEx, with the tag "W-NACHTEXT" (also 10 characters, 23 +
			/// 10 = 33) and the fallback option 9921.
			/// </summary>
			private string GetNachtextNrEx(string bsKdNr)
{
string result = "";

craftsMgt.Database.IStatusfelder rstSF = this.Create_Statusfelder();

if (rstSF.FindFirst(KeyStr(bsKdNr, 23) + "W-NACHTEXT", 33))
{
	if (rstSF.m_StText != "")
	{
		result = rstSF.m_StText;
		return result;
	}
}

result = KeyStr(this.BSH.GetFs99OptString(9921), 20);

return result;
		}

			private string GetNachtextNr()
		{
			return this.GetNachtextNrEx("");
		}

			/// <summary>
			/// Loads the Nachtext from blob group 31. An empty result makes the builders skip the
			/// Nachtext slot.
			/// </summary>
			private string GetNachtextEx(string bsKdNr)
{
string result = "";

	string nachtextNr = "";
nachtextNr = GetNachtextNrEx(bsKdNr);

if (this.BSH.ExistsTextBlob(31, "", nachtextNr))
{
	result = this.BSH.LoadTextBlob(31, "", nachtextNr);
}
else
{
	result = "";
}

return result;
		}

			private string GetNachtext()
		{
			return this.GetNachtextEx("");
		}

			/// <summary>
			/// The Abrechnungstext number comes only from fs99 option 9923, sized to 20, with no
			/// per-customer lookup.
			/// </summary>
			private string GetAbrechnungstextNr()
{
string result = "";

result = KeyStr(this.BSH.GetFs99OptString(9923), 20);

return result;
		}

			private string GetAbrechnungstext()
{
string result = "";

	string abrNr = "";
abrNr = GetAbrechnungstextNr();

// The 20-character number is split into a 2-character first part and an 18-character rest for blob
// group 11 (2 + 18 = 20). A missing blob yields "", and the Pauschale position then gets no
// attached text.
if (this.BSH.ExistsTextBlob(11, Left(abrNr, 2), Right(abrNr, 18)))
{
	result = this.BSH.LoadTextBlob(11, Left(abrNr, 2), Right(abrNr, 18));
}
else
{
	result = "";
}

return result;
		}
	}
	}
