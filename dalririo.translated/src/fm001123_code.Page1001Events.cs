/*
 * Handles the pages of a form that edits an order header (Kopf) and its positions (DATA, typed as
 * Data). On Page1001, each Source_ method returns the header value a control shows. Each
 * OnValidate_ method reads the control text with GetControlData, writes it to the header's o_
 * field and calls Kopf.Update. On Page1002, position edits go through oUGL.OnFieldValidate, and
 * then the page object in SubForm.UserData refreshes the price. Article lookups use oTeil to fill
 * the position before CalcPosPreis runs. Other helpers add up delivered or called-off quantities
 * from keyed record scans, and classify an imported UGL file against the current header.
 */
#pragma warning disable 1591

namespace dalririo.translated
{
	using craftsBase = global::craftsBase;
	using craftsMgt = global::craftsMgt;
	using saRecordLib = global::saRecordLib;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	public partial class fm001123_code : craftsBase.Modules.CVbsFormModule, Ifm001123_code
	{
		/// <summary>
		/// Takes the gross price, applies RAB1 and then RAB2 in turn, and divides by a power of ten
		/// chosen by m_PE. The discounts compound: RAB2 is a percentage of the already reduced
		/// value. Example: BRUTTO 200 with RAB1 10 gives 180; RAB2 5 then gives 171; PE 2 returns
		/// Runden(1.71). Any PE outside 1..4, including 0, rounds the discounted price without
		/// dividing.
		/// </summary>
		private double private_CalcPosEP(craftsMgt.Database.IBestellpositionen recPos)
		{
			double result = 0;
			double rab = 0;

			rab = recPos.m_BRUTTO;
			rab -= rab * recPos.m_RAB1 / 100;
			rab -= rab * recPos.m_RAB2 / 100;
			
			switch (recPos.m_PE)
			{
				case 1:
					result = Runden(rab / 10);
					break;
				case 2:
					result = Runden(rab / 100);
					break;
				case 3:
					result = Runden(rab / 1000);
					break;
				case 4:
					result = Runden(rab / 10000);
					break;
				default:
					result = Runden(rab);
					break;
			}
			
			return result;
		}
		
		
		
		/// <summary>
		/// Validates against the record the form currently has open.
		/// </summary>
		public bool ValidateArtikelNr(string cKeyVal)
		{
			return ValidateArtikelNrEx(cKeyVal, base.DATA);
		}



		public bool ValidateArtikelNrEx(string cKeyVal, object rec)
		{
			// Wraps the raw record's innerRecord in a position record, so the private method works
			// on the same underlying data.
			return private_ValidateArtikelNrEx(cKeyVal, (rec != null) ? new craftsMgt.Database.CBestellpositionen(((saRecordLib.IsaRecord) rec).innerRecord) : null);
		}



		private bool private_ValidateArtikelNrEx(string cKeyVal, craftsMgt.Database.IBestellpositionen rec)
		{
			// Positions of type T or Z never take an article; they beep and return false without
			// touching the record.
			if (rec.m_PosTyp == "T" || rec.m_PosTyp == "Z")
			{
				bool result = false;
				base.FORM.Beep();
				return result;
			}
			// The lookup key is the upper-cased input plus the header's country code padded to 2
			// characters. bLkzOnly is passed through; OnSearchArtikelNr sets it to false for the
			// duration of its own call.
			if (! oTeil.FindByKey(craftsBase.Modules.CVbsBase.UCase(cKeyVal), craftsBase.Modules.CVbsBase.KeyStr(Kopf.m_LKZ, 2), bLkzOnly))
			{
				bool result = false;
				base.FORM.Beep();
				return result;
			}

			// ARTNRHWP is the 2-character padded Lkz followed by the article number.
			// OnSearchArtikelNr splits this same layout apart again.
			rec.o_ARTNRHWP = craftsBase.Modules.CVbsBase.KeyStr(oTeil.GetRecord().m_Lkz, 2) + oTeil.GetRecord().m_Artnr;
			rec.o_ARTNR = oTeil.GetRecord().m_Artnr;
			rec.o_TEXT1 = oTeil.GetRecord().m_Bez1;
			rec.o_TEXT2 = oTeil.GetRecord().m_Merkmal;
			rec.o_RAB1 = oTeil.GetRecord().m_Rabatt1;
			rec.o_RAB2 = oTeil.GetRecord().m_Rabatt2;
			rec.o_ME = oTeil.GetRecord().m_Einheit;
			// PE and BRUTTO come from oTeil's calculations rather than straight from the article
			// record.
			rec.o_PE = oTeil.CalcPeUGL();
			rec.o_BRUTTO = oTeil.CalcBruttoUGL();
			rec.o_PreisKz = 1;
			// Bez2 is written to TEXT2 only when m_TEXT2 reads empty at this point.
			if (rec.m_TEXT2 == "")
			{
				rec.o_TEXT2 = oTeil.GetRecord().m_Bez2;
			}
			// Must run after all fields above are set, because it prices the position from the new
			// values.
			CalcPosPreis(rec);
			return true;
		}



		/// <summary>
		/// Returns 0 to abort, 1 to reconcile the file with this order, or 2 to append its
		/// positions to this document. The file header is loaded into a fresh record, and a failed
		/// load returns 0. The method then branches three ways: the file names a different order,
		/// the file names no order, or the file matches this order.
		/// </summary>
		public int ConfirmUglImport(string cName)
		{
			int result = 0;
			var c = default(string);
			var recKopf = default(craftsMgt.Database.IBestellungen);

			recKopf = base.Create_Bestellungen();
			if (! oUGL.LoadKopfFromUglFile(cName, recKopf, true))
			{
				result = 0;
				return result;
			}

			// The file answers a different order than the one open here.
			if (recKopf.m_NRHW != Kopf.m_NRHW && recKopf.m_NRHW != "")
			{
				c = "Antwort auf Vorgang " + recKopf.m_NRHW + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "erwarteter Vorgang  " + Kopf.m_NRHW + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "Bearbeiter ist " + recKopf.m_BEARB + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "Soll der ursprüngliche Vorgang gesucht und geöffnet werden ? Sie können danach die Einlesung von dort aus neu beginnen.";
				// Yes looks up and opens the other order but still returns 0. No offers to append
				// instead and returns 2 on Yes. Cancel and any other answer fall through to 0.
				switch (base.Confirm("YesNoCancel", c))
				{
				case "Yes" :
					// Key 0 is searched with the order number padded to 15 characters.
					recKopf.CurrentKey = 0;
					if (recKopf.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(recKopf.m_NRHW, 15), 15))
					{
						this.BSH.Main.EditBestellung(recKopf.m_NRHW);
					}
					else
					{
						base.Confirm("", "Der Vorgang ist nicht mehr vorhanden.");
					}
					break;
				case "No" :

					c = "Antwort auf Vorgang " + recKopf.m_NRHW + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "Bearbeiter ist " + recKopf.m_BEARB + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "Wollen Sie die Positionen in diesen Beleg anfügen ?";
					if ("Yes" == base.Confirm("YesNo", c))
					{
						result = 2;
						return result;
					}
					break;
				}

				// Every path in the mismatch branch ends here with 0, except No followed by Yes.
				result = 0;
				return result;
			}
			
			// An empty order number in the file can only be appended (2) or rejected (0).
			if (recKopf.m_NRHW == "")
			{
				c = "ACHTUNG!  NEUER VORGANG " + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "Bearbeiter ist " + recKopf.m_BEARB + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "Wollen Sie die Positionen in diesen Beleg anfügen ?";
				if ("Yes" == base.Confirm("YesNo", c))
				{
					result = 2;
				}
				else
				{
					result = 0;
				}
				return result;
			}
			
			// The order numbers match, so the only choice is to reconcile (1) or not (0).
			c = "Antwort auf Vorgang " + recKopf.m_NRHW + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "zu Projekt Nr. " + Kopf.m_PRJNR + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "Bearbeiter der Anfrage ist " + Kopf.m_BEARB + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "Bearbeiter bei Händler ist " + recKopf.m_BEARB + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10) + "Wollen Sie den Vorgang abgleichen ?";
			if ("Yes" == base.Confirm("YesNo", c))
			{
				result = 1;
			}
			else
			{
				result = 0;
			}

			return result;
		}



		/// <summary>
		/// Adds up the delivered quantity of one position. The scan uses index 2 with a
		/// 28-character key: header number padded to 15, position padded to 10, then "Z 0". It
		/// stops at the first record whose number, position, BelTyp or UPosNr no longer matches, or
		/// when Recno drops to 0. The sum is rounded to 3 decimals after each addition, so 1.25 and
		/// 2.5 give 3.75. An empty recGeliefert or no hit returns 0.
		/// </summary>
		public double GelieferteMenge(string cPosNr)
		{
			double result = 0;
			if (! base.SYSTEM.IsEmpty(recGeliefert))
			{
				recGeliefert.CurrentKey = 2;
				if (recGeliefert.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(Kopf.m_NRHW, 15) + craftsBase.Modules.CVbsBase.KeyStr(cPosNr, 10) + "Z 0", 28))
				{
					while (recGeliefert.Recno > 0 && (recGeliefert.m_NRHW == Kopf.m_NRHW && (recGeliefert.m_POSNRHW == cPosNr && (recGeliefert.m_BelTyp == "Z" && recGeliefert.m_UPosNr == 0))))
					{
						if (recGeliefert.m_UPosNr == 0)
						{
							result = base.SYSTEM.Round(result + recGeliefert.m_Menge, 3);
						}
						recGeliefert.GoNext();
					}
				}
			}
			return result;
		}



		/// <summary>
		/// Splits the current ARTNRHWP into a 2-character Lkz and the last 18 characters of its
		/// 20-character padded form, then opens the article search. Whatever happens, bLkzOnly is
		/// restored to its prior value before returning.
		/// </summary>
		public bool OnSearchArtikelNr()
		{
			bool result = false;
			var oFafTeil = default(craftsMgt.Database.IStammpositionen);
			var cLkz = default(string);
			var cArtnr = default(string);
			var lkzOnly2 = default(bool);

			cLkz = craftsBase.Modules.CVbsBase.KeyStr(Data.m_ARTNRHWP, 2);
			cArtnr = craftsBase.Modules.CVbsBase.Right(craftsBase.Modules.CVbsBase.KeyStr(Data.m_ARTNRHWP, 20), 18);
			lkzOnly2 = bLkzOnly;
			
			oFafTeil = this.BSH.Main.Search_Stammpositionen((craftsBase.Modules.CVbsFormModule) this, cLkz, cArtnr);
			// Forces bLkzOnly false so that the FindByKey in the validation below receives false
			// for the chosen article.
			bLkzOnly = false;
			if (base.SYSTEM.IsEmpty(oFafTeil))
			{
				result = false;
			}
			else
			{
				// Rebuilds the key in the same Lkz-plus-number layout that
				// private_ValidateArtikelNrEx expects.
				if (ValidateArtikelNr(craftsBase.Modules.CVbsBase.KeyStr(oFafTeil.m_Lkz, 2) + oFafTeil.m_Artnr))
				{
					result = true;
					base.DATA.Update();
					UpdateSubform();
				}
				else
				{
					result = false;
				}
			}
			
			bLkzOnly = lkzOnly2;
			return result;
		}



		/// <summary>
		/// Keeps one delivery address record. It searches by LADRNR (padded to 15) only when the
		/// loaded record's DESTDEBNR differs from the header's. The FindFirst result is not
		/// checked; the record is returned either way.
		/// </summary>
		public craftsMgt.Database.IAdressen LieferAdr()
		{
			if (recLieferAdr.m_DESTDEBNR != Kopf.m_LADRNR)
			{
				recLieferAdr.CurrentKey = 0;
				recLieferAdr.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(Kopf.m_LADRNR, 15), 15);
			}
			
			return recLieferAdr;
		}



		public string SelectGaebAnfrArt(object oCtl)
		{
			return private_SelectGaebAnfrArt((oCtl != null) ? (craftsBase.Interfaces.IVbsCombobox) oCtl : null);
		}



		/// <summary>
		/// Fills the list only when it is empty, so repeated calls don't duplicate entries. It maps
		/// AnfrArt S to index 1 and A to index 2; any other value, including empty, selects index
		/// 0. Returns the text of the selected item.
		/// </summary>
		private string private_SelectGaebAnfrArt(craftsBase.Interfaces.IVbsCombobox oCtl)
		{
			if (oCtl.CbGetCount == 0)
			{
				oCtl.CbAppendString("Projektanfrage");
				oCtl.CbAppendString("Sofortbedarf");
				oCtl.CbAppendString("Ausstellung");
			}

			switch (Kopf.m_AnfrArt)
			{
				case "S":
					oCtl.CbSelectedIndex = 1;
					break;
				case "A":
					oCtl.CbSelectedIndex = 2;
					break;
				default:
					oCtl.CbSelectedIndex = 0;
					break;
			}
			
			return oCtl.CbSelectedText;
		}



		public string SelectGaebPhase(object oCtl)
		{
			return private_SelectGaebPhase((oCtl != null) ? (craftsBase.Interfaces.IVbsCombobox) oCtl : null);
		}



		/// <summary>
		/// KzGaeb values 93, 94, 96 and 97 select indexes 1 to 4. Any other non-zero value is reset
		/// to 0 and saved on the header, so the stored value matches the UGL entry the list shows.
		/// </summary>
		private string private_SelectGaebPhase(craftsBase.Interfaces.IVbsCombobox oCtl)
		{
			if (oCtl.CbGetCount == 0)
			{
				oCtl.CbAppendString("UGL");
				oCtl.CbAppendString("93");
				oCtl.CbAppendString("94");
				oCtl.CbAppendString("96");
				oCtl.CbAppendString("97");
			}

			switch (Kopf.m_KzGaeb)
			{
				case 93:
					oCtl.CbSelectedIndex = 1;
					break;
				case 94:
					oCtl.CbSelectedIndex = 2;
					break;
				case 96:
					oCtl.CbSelectedIndex = 3;
					break;
				case 97:
					oCtl.CbSelectedIndex = 4;
					break;
				default:
					if (Kopf.m_KzGaeb != 0)
					{
						Kopf.o_KzGaeb = 0;
						Kopf.Update();
					}
					oCtl.CbSelectedIndex = 0;
					break;
			}
			
			return oCtl.CbSelectedText;
		}



		/// <summary>
		/// Adds up the called-off quantity of one position. It uses index 1 with a 25-character
		/// key: header number padded to 15 plus position padded to 10. Every following record with
		/// the same header number and position is added, rounded to 3 decimals after each step.
		/// Unlike GelieferteMenge, it makes no IsEmpty check first.
		/// </summary>
		public double AbgerufeneMenge(string cPosNr)
		{
			double result = 0;
			
			recAbrufMenge.CurrentKey = 1;
			if (recAbrufMenge.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(Kopf.m_NRHW, 15) + craftsBase.Modules.CVbsBase.KeyStr(cPosNr, 10), 25))
			{
				while (recAbrufMenge.Recno > 0 && (recAbrufMenge.m_NRHW == Kopf.m_NRHW && recAbrufMenge.m_POSNRHW == cPosNr))
				{
					result = base.SYSTEM.Round(result + recAbrufMenge.m_MENGE, 3);
					recAbrufMenge.GoNext();
				}
			}
			
			return result;
		}



		/// <summary>
		/// Looks up a status field keyed by the supplier's DESTDEBNR padded to 23 plus "IDS-URL"
		/// padded to 10, 33 characters in all. It returns true only when that record exists and its
		/// text is non-empty.
		/// </summary>
		public bool IsIdsLieferant()
		{
			var recStatus = default(craftsMgt.Database.IStatusfelder);

			recStatus = base.Create_Statusfelder();
			if (recStatus.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(Lieferant().m_DESTDEBNR, 23) + craftsBase.Modules.CVbsBase.KeyStr("IDS-URL", 10), 33) && recStatus.m_StText != "")
			{
				return true;
			}

			return false;
		}



		/// <summary>
		/// Deletes the temporary file named by tmpWarenkorbName; the returned value is always
		/// false.
		/// </summary>
		public bool tmpWarenkorbLoeschen()
		{
			bool result = false;

			craftsMgt.craftsMgtTools.DeleteFile(tmpWarenkorbName);
			
			return result;
		}



		/// <summary>
		/// Keeps the last looked-up article. The 20-character padded input is compared with the
		/// record's Lkz (2) plus Artnr (18), and the search runs only when they differ. On a miss,
		/// the record is moved to 0 and given the requested Lkz and Artnr, so callers still get a
		/// record carrying the number they asked for. Example: "DE4711" splits into Lkz "DE" and
		/// the remaining 18 padded characters.
		/// </summary>
		public craftsMgt.Database.IStammpositionen LookupTeil(string cArtnrParam)
		{
			var cArtnr = default(string);
			var c = default(string);

			cArtnr = craftsBase.Modules.CVbsBase.KeyStr(cArtnrParam, 20);
			c = craftsBase.Modules.CVbsBase.KeyStr(rec_lookupTeil.m_Lkz, 2) + craftsBase.Modules.CVbsBase.KeyStr(rec_lookupTeil.m_Artnr, 18);
			
			if (cArtnr != c)
			{
				rec_lookupTeil.CurrentKey = 0;
				if (! rec_lookupTeil.FindFirst(cArtnr, 20))
				{
					rec_lookupTeil.SeekTo(0);
					rec_lookupTeil.o_Lkz = craftsBase.Modules.CVbsBase.Left(cArtnr, 2);
					rec_lookupTeil.o_Artnr = craftsBase.Modules.CVbsBase.Right(cArtnr, 18);
				}
			}
			
			return rec_lookupTeil;
		}



		/// <summary>
		/// Sets a 32000 limit and the given width on the text box, then returns the header's text
		/// blob of kind 26 under the current mTextArt.
		/// </summary>
		public string VTNTTextBoxSetup(int nCtlId, int nBreite)
		{
			base.FORM.SubForm.GetTextBox(nCtlId).SetFixedLimits(32000, nBreite);
			return this.BSH.LoadTextBlob(26, mTextArt, Kopf.m_NRHW);
		}



		/// <summary>
		/// The label comes from the column id alone, as "Column " plus the id formatted to width 4;
		/// the record is not read.
		/// </summary>
		public string CalcUserCol_Page1003_C2015(object oCtl, int nColID)
		{
			return private_CalcUserCol_Page1003_C2015((oCtl != null) ? new craftsMgt.Database.CBestellAbruf(((saRecordLib.IsaRecord) oCtl).innerRecord) : null, nColID);
		}



		private string private_CalcUserCol_Page1003_C2015(craftsMgt.Database.IBestellAbruf oCtl, int nColID)
		{
			return "Column " + base.SYSTEM.FormatLong(nColID, 4);
		}



		public string CalcUserCol_Page1002_C2013(object oCtl, int nColID)
		{
			return private_CalcUserCol_Page1002_C2013((oCtl != null) ? new craftsMgt.Database.CBestellAbrufMengen(((saRecordLib.IsaRecord) oCtl).innerRecord) : null, nColID);
		}



		private string private_CalcUserCol_Page1002_C2013(craftsMgt.Database.IBestellAbrufMengen oCtl, int nColID)
		{
			return "Column " + base.SYSTEM.FormatLong(nColID, 4);
		}



		/// <summary>
		/// Page1001 hides the grid. The page object must be attached as UserData before
		/// UpdateControls pulls the values.
		/// </summary>
		public void OnSelect_Page1001()
		{
			base.FORM.GridVisible = false;
			base.FORM.SetSubForm("Page1001", 0, 0);
			base.FORM.SubForm.UserData = new fm001123_code_classes.Page1001(this);
			base.FORM.SubForm.UpdateControls();
		}



		public object Source_Page1001_C2001()
		{
			return Kopf.m_PRJNR;
		}



		public object Source_Page1001_C2006()
		{
			return Kopf.m_WAEHR;
		}



		public object Source_Page1001_C2002()
		{
			return Kopf.m_BETREFF;
		}



		/// <summary>
		/// Every header field on this page follows the same steps: read the control text, assign it
		/// to the o_ field, then persist it with Kopf.Update.
		/// </summary>
		public void OnValidate_Page1001_C2002()
		{
			var control = default(int);
			var data = default(string);

			control = 2002;
			data = base.FORM.SubForm.GetControlData(control);
			Kopf.o_BETREFF = data;
			Kopf.Update();
		}



		public object Source_Page1001_C2003()
		{
			return Kopf.m_BEARB;
		}



		public void OnValidate_Page1001_C2003()
		{
			var control = default(int);
			var data = default(string);

			control = 2003;
			data = base.FORM.SubForm.GetControlData(control);
			Kopf.o_BEARB = data;
			Kopf.Update();
		}



		public object Source_Page1001_C2004()
		{
			return Kopf.m_KDNRHW;
		}



		public void OnValidate_Page1001_C2004()
		{
			var control = default(int);
			var data = default(string);

			control = 2004;
			data = base.FORM.SubForm.GetControlData(control);
			// Stored upper-cased.
			Kopf.o_KDNRHW = craftsBase.Modules.CVbsBase.UCase(data);
			Kopf.Update();
		}



		public object Source_Page1001_C2007()
		{
			return Kopf.m_NRHW;
		}



		public object Source_Page1001_C2005()
		{
			return Kopf.m_KDNRGH;
		}



		public object Source_Page1001_C2008()
		{
			return Kopf.m_NRGH;
		}



		public object Source_Page1001_C2015()
		{
			return Kopf.m_Datum;
		}



		public void OnValidate_Page1001_C2015()
		{
			var control = default(int);
			var data = default(string);

			control = 2015;
			data = base.FORM.SubForm.GetControlData(control);
			// Converted with DateStr before it is stored.
			Kopf.o_Datum = this.BSH.DateStr(data);
			Kopf.Update();
		}



		public object Source_Page1001_C2020()
		{
			return Kopf.m_TERMIN;
		}



		public void OnValidate_Page1001_C2020()
		{
			var control = default(int);
			var data = default(string);

			control = 2020;
			data = base.FORM.SubForm.GetControlData(control);
			Kopf.o_TERMIN = this.BSH.DateStr(data);
			Kopf.Update();
		}



		public object Source_Page1001_C2009()
		{
			return Kopf.m_INFO1;
		}
		
		public bool Enable_Page1001_C2009()
		{
			return true;
		}



		public void OnValidate_Page1001_C2009()
		{
			var control = default(int);
			var data = default(string);

			control = 2009;
			data = base.FORM.SubForm.GetControlData(control);
			Kopf.o_INFO1 = data;
			Kopf.Update();
		}



		public object Source_Page1001_C2010()
		{
			return Kopf.m_INFO2;
		}



		public void OnValidate_Page1001_C2010()
		{
			var control = default(int);
			var data = default(string);

			control = 2010;
			data = base.FORM.SubForm.GetControlData(control);
			Kopf.o_INFO2 = data;
			Kopf.Update();
		}



		public object Source_Page1001_C2011()
		{
			return Kopf.m_INFO3;
		}



		public void OnValidate_Page1001_C2011()
		{
			var control = default(int);
			var data = default(string);

			control = 2011;
			data = base.FORM.SubForm.GetControlData(control);
			Kopf.o_INFO3 = data;
			Kopf.Update();
		}



		public object Source_Page1001_C2012()
		{
			return Kopf.m_INFO4;
		}



		public void OnValidate_Page1001_C2012()
		{
			var control = default(int);
			var data = default(string);

			control = 2012;
			data = base.FORM.SubForm.GetControlData(control);
			Kopf.o_INFO4 = data;
			Kopf.Update();
		}



		public object Source_Page1001_C2013()
		{
			return Kopf.m_LADRNR;
		}



		/// <summary>
		/// Search is enabled only while this field has focus.
		/// </summary>
		public void OnSetFocus_Page1001_C2013()
		{
			base.FORM.SearchEnabled = true;
		}



		public void OnKillFocus_Page1001_C2013()
		{
			base.FORM.SearchEnabled = false;
		}



		public void OnValidate_Page1001_C2013()
		{
			var control = default(int);
			var data = default(string);

			control = 2013;
			data = base.FORM.SubForm.GetControlData(control);
			// Accepted when an address with this 15-character key exists, or when the input is
			// blank, which clears the delivery address. Control 2014 is refreshed too, because it
			// shows the name through LieferAdr.
			if (base.Create_Adressen().FindFirst(craftsBase.Modules.CVbsBase.KeyStr(data, 15), 15) || craftsBase.Modules.CVbsBase.LTrim(data) == "")
			{
				Kopf.o_LADRNR = craftsBase.Modules.CVbsBase.UCase(data);
				Kopf.Update();
				base.FORM.SubForm.UpdateItem(2013);
				base.FORM.SubForm.UpdateItem(2014);
			}
			else
			{
				base.FORM.Beep();
			}
		}



		public object Source_Page1001_C2014()
		{
			// LieferAdr reloads the address only when LADRNR has changed.
			return LieferAdr().m_Name1;
		}



		/// <summary>
		/// Controls 2017 and 2018 switch mTextArt between VT and NT. The refresh that follows makes
		/// 2016 load the text of the chosen kind.
		/// </summary>
		public object Source_Page1001_C2017()
		{
			return mTextArt == "VT";
		}



		public void OnClick_Page1001_C2017()
		{
			mTextArt = "VT";
			base.FORM.SubForm.UpdateControls();
		}



		public object Source_Page1001_C2018()
		{
			return mTextArt == "NT";
		}



		public void OnClick_Page1001_C2018()
		{
			mTextArt = "NT";
			base.FORM.SubForm.UpdateControls();
		}



		public object Source_Page1001_C2016()
		{
			// Shows the header text of the kind selected in mTextArt.
			return VTNTTextBoxSetup(2016, nTextBreite);
		}



		/// <summary>
		/// Clearing Modify on entry lets the focus-loss handler tell whether the user actually
		/// edited the text.
		/// </summary>
		public void OnSetFocus_Page1001_C2016()
		{
			base.FORM.SubForm.GetTextBox(2016).Modify = false;
		}



		/// <summary>
		/// Saves only when the text was changed, under the mTextArt that is current at that moment.
		/// </summary>
		public void OnKillFocus_Page1001_C2016()
		{
			var oText = default(craftsBase.Interfaces.IVbsTextBox);

			oText = base.FORM.SubForm.GetTextBox(2016);
			if (oText.Modify)
			{
				this.BSH.SaveTextBlob(26, mTextArt, Kopf.m_NRHW, oText.Text, false);
			}
		}



		public object Source_Page1001_C2019()
		{
			return "";
		}



		/// <summary>
		/// Copies a long text found by search into the header text of the current kind, replacing
		/// what was there. It loads the text by the record's Art, Lkz and Nr, saves it, and then
		/// refreshes the page. WaitCount is raised for the copy and lowered afterwards.
		/// </summary>
		public void OnClick_Page1001_C2019()
		{
			var cType = default(int);
			var cBlob = default(string);
			var rec = default(craftsMgt.Database.ILangtexte);

			rec = this.BSH.Main.Search_Langtext75((craftsBase.Modules.CVbsFormModule) this, "", "");
			if (! base.SYSTEM.IsEmpty(rec))
			{
				base.WaitCount++;
				cType = base.SYSTEM.CastLong(rec.m_Art);
				cBlob = this.BSH.LoadTextBlob(cType, rec.m_Lkz, rec.m_Nr);
				this.BSH.SaveTextBlob(26, mTextArt, Kopf.m_NRHW, cBlob, false);
				base.FORM.SubForm.UpdateControls();
				base.WaitCount--;
			}
		}



		/// <summary>
		/// Page1002 shows the grid and refreshes through UpdateSubform rather than UpdateControls.
		/// </summary>
		public void OnSelect_Page1002()
		{
			base.FORM.GridVisible = true;
			base.FORM.SetSubForm("Page1002", 0, 0);
			base.FORM.SubForm.UserData = new fm001123_code_classes.Page1002(this);
			UpdateSubform();
		}



		public object Source_Page1002_C2002()
		{
			// The quantity is formatted to width 12 with 3 decimals, then left-trimmed.
			return craftsBase.Modules.CVbsBase.LTrim(base.SYSTEM.FormatDouble(Data.m_MENGE, 12, 3));
		}



		public void OnSetFocus_Page1002_C2002()
		{
		}



		public void OnValidate_Page1002_C2002()
		{
			var control = default(int);
			var data = default(string);

			control = 2002;
			data = base.FORM.SubForm.GetControlData(control);
			// oUGL applies the edit under the field name "Menge". UpdatePreis is then called on
			// the Page1002 object held in UserData, resolved at run time.
			oUGL.OnFieldValidate(base.DATA, "Menge", data);
			
			((dynamic) base.FORM.SubForm.UserData).UpdatePreis();
		}



		public object Source_Page1002_C2006()
		{
			// Shows the text for the unit code, not the stored code.
			return base.BSH.Main.GetMeText(Data.m_ME);
		}



		public void OnSetFocus_Page1002_C2006()
		{
		}



		public void OnValidate_Page1002_C2006()
		{
			var control = default(int);
			var data = default(string);

			control = 2006;
			data = base.FORM.SubForm.GetControlData(control);
			oUGL.OnFieldValidate(base.DATA, "Einheit", data);
		}



		public object Source_Page1002_C2008()
		{
			return craftsBase.Modules.CVbsBase.RTrim(Data.m_ARTNRHWP);
		}



		public void OnSetFocus_Page1002_C2008()
		{
			base.FORM.SearchEnabled = true;
		}



		public void OnKillFocus_Page1002_C2008()
		{
			base.FORM.SearchEnabled = false;
		}



		/// <summary>
		/// On failure the validation has already beeped and the position is not saved; on success
		/// it is saved and the page refreshed.
		/// </summary>
		public void OnValidate_Page1002_C2008()
		{
			var control = default(int);
			var data = default(string);

			control = 2008;
			data = base.FORM.SubForm.GetControlData(control);
			if (ValidateArtikelNr(craftsBase.Modules.CVbsBase.UCase(data)))
			{
				base.DATA.Update();
				UpdateSubform();
			}
		}



		public object Source_Page1002_C2005()
		{
			return craftsBase.Modules.CVbsBase.LTrim(base.SYSTEM.FormatDouble(Data.m_BRUTTO, 10, 2));
		}



		public void OnSetFocus_Page1002_C2005()
		{
		}



		public void OnValidate_Page1002_C2005()
		{
			var control = default(int);
			var data = default(string);

			control = 2005;
			data = base.FORM.SubForm.GetControlData(control);
			oUGL.OnFieldValidate(base.DATA, "Brutto", data);
			
			((dynamic) base.FORM.SubForm.UserData).UpdatePreis();
		}



		public object Source_Page1002_C2003()
		{
			return craftsBase.Modules.CVbsBase.LTrim(base.SYSTEM.FormatDouble(Data.m_RAB1, 5, 2));
		}



		public void OnSetFocus_Page1002_C2003()
		{
		}



		public void OnValidate_Page1002_C2003()
		{
			var control = default(int);
			var data = default(string);

			control = 2003;
			data = base.FORM.SubForm.GetControlData(control);
			oUGL.OnFieldValidate(base.DATA, "Rab1", data);
			
			((dynamic) base.FORM.SubForm.UserData).UpdatePreis();
		}



		public object Source_Page1002_C2004()
		{
			return craftsBase.Modules.CVbsBase.LTrim(base.SYSTEM.FormatDouble(Data.m_RAB2, 5, 2));
		}



		public void OnSetFocus_Page1002_C2004()
		{
		}



		public void OnValidate_Page1002_C2004()
		{
			var control = default(int);
			var data = default(string);

			control = 2004;
			data = base.FORM.SubForm.GetControlData(control);
			oUGL.OnFieldValidate(base.DATA, "Rab2", data);
			
			((dynamic) base.FORM.SubForm.UserData).UpdatePreis();
		}



		public object Source_Page1002_C2001()
		{
			return oUGL.GetPosText(base.DATA);
		}



		public void OnSetFocus_Page1002_C2001()
		{
			base.FORM.SubForm.GetTextBox(2001).Modify = false;
		}



		public void OnKillFocus_Page1002_C2001()
		{
			var text = default(craftsBase.Interfaces.IVbsTextBox);

			text = base.FORM.SubForm.GetTextBox(2001);
			if (text.Modify)
			{
				oUGL.SavePosText(base.DATA, text.Text);
			}
		}



		public object Source_Page1002_C2009()
		{
			// The unit price shown is computed from the current position each time and is not read
			// from a stored field.
			return craftsBase.Modules.CVbsBase.LTrim(base.SYSTEM.FormatDouble(CalcPosEP(base.DATA), 10, 2));
		}
		
		
		public object Source_Page1002_C2007()
		{
			return craftsBase.Modules.CVbsBase.LTrim(base.SYSTEM.FormatDouble(Data.m_NETTO, 10, 2));
		}



		public object Source_Page1002_C2012()
		{
			return craftsBase.Modules.CVbsBase.RTrim(Data.m_ARTNR);
		}



		public void OnSetFocus_Page1002_C2012()
		{
		}



		public void OnValidate_Page1002_C2012()
		{
			var control = default(int);
			var data = default(string);

			control = 2012;
			data = base.FORM.SubForm.GetControlData(control);
			// Unlike the other fields, this one is assigned through m_ARTNR and saved with
			// DATA.Update.
			Data.m_ARTNR = craftsBase.Modules.CVbsBase.UCase(data);
			base.DATA.Update();
		}



		public object Source_Page1002_C2011()
		{
			// Trimmed on both sides.
			return craftsBase.Modules.CVbsBase.LTrim(craftsBase.Modules.CVbsBase.RTrim(Data.m_POSNRGH));
		}



		public void OnSetFocus_Page1002_C2011()
		{
		}



		public object Source_Page1002_C2010()
		{
			return craftsBase.Modules.CVbsBase.RTrim(Data.m_LVNR);
		}



		public void OnSetFocus_Page1002_C2010()
		{
		}
	}
}
